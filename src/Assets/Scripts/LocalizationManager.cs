/*
 * Keeps one persistent instance that loads a language table from JSON and answers key lookups.
 * LoadLocalizedText empties the dictionary and starts a coroutine that reads the file, parses it,
 * sets the ready flag and refreshes the labels. Lookups made before parsing finishes return the
 * not-found text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LocalizationManager : MonoBehaviour {

	public static LocalizationManager Ins;
	private Dictionary<string, string> localizedText;
	private bool isReady = false;
	private string filePath;
	private string missingTextString = "Localized text not found";
	private bool androidFileLoaded = false;

	void Awake() {
		// A second copy destroys its own object, and the surviving instance is kept across scene
		// loads.
		if (Ins == null) {
			Ins = this;
		} else if (Ins != this) {
			Destroy(gameObject);
		}
		DontDestroyOnLoad(gameObject);
	}

	public IEnumerator loadFileAndroid(string _fileName) {
		string filePath = "jar:file://" + Application.dataPath + "!/assets/" + _fileName;
		WWW _www = new WWW(filePath);
		yield return _www;
		// A read error is only logged, and parsing still runs on whatever text came back.
		if (!string.IsNullOrEmpty(_www.error)) {
			Debug.LogError("Can't read");
		}

		parseData(_www.text);

		isReady = true;
		LocalizationLabels.Ins.setLabelsText();
	}

	public void LoadLocalizedText(string fileName) {
		localizedText = new Dictionary<string, string>();

		StartCoroutine(loadFileAndroid(fileName));
	}

	public void parseData(string _data) {
		LocalizationData loadedData = JsonUtility.FromJson<LocalizationData>(_data);

		for (int i = 0; i < loadedData.items.Length; i++) {
			// Dictionary.Add throws on a repeated key, so each key may appear only once per file.
			localizedText.Add(loadedData.items[i].key, loadedData.items[i].value);
		}
	}

	public string GetLocalizedValue(string key) {
		string result = missingTextString;
		if (localizedText.ContainsKey(key)) {
			result = localizedText[key];
		}

		return result;
	}

	public bool GetIsReady() {
		return isReady;
	}

}
