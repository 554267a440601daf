using System.Collections.Generic;

namespace YEngine
{
	/// <summary>
	/// The players' profiles, as parallel lists indexed by player. HighScores builds its first
	/// list from them when no high score file exists yet.
	/// </summary>
	public class ProfileData
	{
		public List<string> PlayerName = new List<string>();
		public List<int> Score = new List<int>();
		public List<int> Achievement = new List<int>();
		public List<int> DifficultyLevel = new List<int>();
		public List<string> StoredTheme = new List<string>();
		public List<bool> FLFinished = new List<bool>();
		public List<bool> SLFinished = new List<bool>();
		public List<bool> TLFinished = new List<bool>();
	}

	/// <summary>
	/// Difficulty stored with each high score entry.
	/// </summary>
	public enum DifficultyLevel
	{
		Normal,
		Expert
	}
}
