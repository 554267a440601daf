using System.Collections.Generic;

namespace YEngine
{
	/// <summary>
	/// A process-wide store of named values, shared by the engine and the game.
	/// </summary>
	public static class GlobalVariablePool
	{
		private static Dictionary<string, object> pool = new Dictionary<string, object>();

		/// <summary>
		/// Stores a value under a key; a value already stored under that key is replaced.
		/// </summary>
		public static void Add<T>(string key, T value)
		{
			pool[key] = value;
		}

		public static object GetValue(string key)
		{
			return pool[key];
		}

		public static void SetValue(string key, object value)
		{
			pool[key] = value;
		}

		public static bool KeyExists(string key)
		{
			return pool.ContainsKey(key);
		}
	}
}
