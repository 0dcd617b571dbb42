// Stand-in for the Unity engine's PlayerPrefs, not rebuilt here: ints, floats and strings kept
// for a later launch in a plain file, PlayerPrefs.txt in the current folder, one "type key value"
// line a key, read at the first use and written by Save().
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {
	public static class PlayerPrefs {
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs;

		static Dictionary<string, object> Prefs()
		{
			if(prefs == null) {
				prefs = new Dictionary<string, object>();
				if(File.Exists(FileName)) {
					foreach(string line in File.ReadAllLines(FileName)) {
						string[] parts = line.Split('\t', 3);
						if(parts[0] == "i") {
							prefs[parts[1]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
						}
						else if(parts[0] == "f") {
							prefs[parts[1]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
						}
						else {
							prefs[parts[1]] = parts[2];
						}
					}
				}
			}
			return prefs;
		}
		static T Get<T>(string key, T missing)
		{
			object value;
			return Prefs().TryGetValue(key, out value) && value is T ? (T)value : missing;
		}

		public static int GetInt(string key)
		{
			return Get(key, 0);
		}
		public static float GetFloat(string key)
		{
			return Get(key, 0f);
		}
		public static float GetFloat(string key, float defaultValue)
		{
			return Get(key, defaultValue);
		}
		public static string GetString(string key)
		{
			return Get(key, "");
		}
		public static void SetInt(string key, int value)
		{
			Prefs()[key] = value;
		}
		public static void SetFloat(string key, float value)
		{
			Prefs()[key] = value;
		}
		public static void SetString(string key, string value)
		{
			Prefs()[key] = value;
		}
		public static void DeleteAll()
		{
			prefs = new Dictionary<string, object>();
		}
		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach(KeyValuePair<string, object> pair in Prefs()) {
				string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
				lines.Add(type + "\t" + pair.Key + "\t" + string.Format(CultureInfo.InvariantCulture, "{0}", pair.Value));
			}
			File.WriteAllLines(FileName, lines);
		}
	}
}
