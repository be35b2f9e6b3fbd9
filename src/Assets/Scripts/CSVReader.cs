/*
 * Loads a CSV text asset from Resources and turns each line after the header into a dictionary
 * from column name to value. A value is stored as an int when int.TryParse accepts it, and as a
 * string otherwise.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Rows of Resources/<file>.csv as column -> value; whole numbers come as int
public class CSVReader
{
	public static List<Dictionary<string, object>> Read(string _file)
	{
		List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
		TextAsset data = Resources.Load<TextAsset> (_file);

		// Splitting on both '\n' and '\r' with RemoveEmptyEntries drops blank lines, so CRLF files
		// give no empty rows.
		string[] lines = data.text.Split (new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
		string[] header = lines [0].Split (',');

		for (int i = 1; i < lines.Length; i++) {

			string[] values = lines [i].Split (',');
			Dictionary<string, object> entry = new Dictionary<string, object>();

			// A short row gets only the columns it has, and values beyond the header are dropped.
			for (int j = 0; j < header.Length && j < values.Length; j++) {

				int number;
				entry [header [j]] = int.TryParse (values [j], out number) ? (object)number : values [j];
			}

			list.Add (entry);
		}

		return list;
	}
}
