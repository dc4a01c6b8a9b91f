// Stand-in for the Unity engine: PlayerPrefs kept in PlayerPrefs.txt in the working directory, one key=value a line.
namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if(values == null)
				{
					values = new Dictionary<string, string>();
					if(File.Exists(file))
					{
						foreach(string line in File.ReadAllLines(file))
						{
							int split = line.IndexOf('=');
							if(split > 0)
								values[line.Substring(0, split)] = line.Substring(split + 1);
						}
					}
				}
				return values;
			}
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			string value;
			int result;
			// A key written with SetString as digits reads back here as that int, unlike Unity,
			// which returns the default when the stored type differs.
			return Values.TryGetValue(key, out value) && int.TryParse(value, out result) ? result : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value.ToString();
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static void DeleteAll()
		{
			Values.Clear();
		}

		public static void Save()
		{
			File.WriteAllLines(file, Values.Select(pair => pair.Key + "=" + pair.Value));
		}

		internal static void Reload()
		{
			values = null;
		}
	}
}
