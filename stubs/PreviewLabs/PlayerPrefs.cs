// Replacement of the PlayerPrefs script that the game calls: values are kept in memory, read from a
// plain text file by Load and written back to it by Flush, a line a key: name, type and value.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		static string fileName;
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static void Load(string file)
		{
			fileName = file;
			values.Clear();
			if (!File.Exists(file))
			{
				return;
			}
			foreach (string line in File.ReadAllLines(file))
			{
				string[] parts = line.Split('\t', 3);
				if (parts[1] == "int")
				{
					values[parts[0]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
				}
				else if (parts[1] == "float")
				{
					values[parts[0]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
				}
				else
				{
					values[parts[0]] = parts[2];
				}
			}
		}

		public static void Flush()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in values)
			{
				string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
				lines.Add(pair.Key + "\t" + type + "\t" + string.Format(CultureInfo.InvariantCulture, "{0}", pair.Value));
			}
			File.WriteAllLines(fileName, lines);
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return values.ContainsKey(key) ? (int)values[key] : 0;
		}

		public static float GetFloat(string key)
		{
			return values.ContainsKey(key) ? (float)values[key] : 0;
		}

		public static string GetString(string key)
		{
			return values.ContainsKey(key) ? (string)values[key] : "";
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}
	}
}
