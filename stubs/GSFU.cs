// Stand-in for the sheet server's client (GSFU): GetTable answers through responseCallback with the
// rows of sheets/<name>.json (stand-in data copied beside the build).
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using UnityEngine;

public static class CloudConnectorCore
{
	public enum QueryType { getTable }

	public static Action<QueryType, List<string>, List<string>> responseCallback;

	/// <summary>
	/// Answers at once from a file, and ignores runtime; GSFU answers later, from the server.
	/// </summary>
	public static void GetTable(string tableName, bool runtime)
	{
		string json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sheets", tableName + ".json"));
		Debug.Log("[Sheets] " + tableName);
		responseCallback?.Invoke(QueryType.getTable, new List<string> { tableName }, new List<string> { json });
	}
}

public static class GSFUJsonHelper
{
	public static T[] JsonArray<T>(string json) { return JsonConvert.DeserializeObject<T[]>(json); }
}
