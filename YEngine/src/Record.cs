using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

using System.Xml.Serialization;

namespace YEngine
{
	/// <summary>
	/// A record for the player's names,scores and levels
	/// </summary>
	public class Record
	{
		/// <summary>
		/// Compared with == when a save looks up the current player, so matching is exact and
		/// case-sensitive.
		/// </summary>
		public string name;//the player's name
		public int score;//the player's scores
		public string storedgametheme;// the player's gametheme to pass values
		public int prestigePoints;
		public int totalScore;
		public int level;
		public int difficulty;
		/// <summary>
		/// Finished flags for the first, second and third stage, in that order. They are set by
		/// the six-argument constructor, or copied in by the level save.
		/// </summary>
		public bool FLFinished;
		public bool SLFinished;
		public bool TLFinished;
		/// <summary>
		/// Construct a record for the player's names and scores
		/// </summary>
		/// <param name="name">The input name</param>
		/// <param name="score">The input score</param>
		public Record(string name, int score, int prestigePoints, bool flFinished, bool slFinished, bool tlFinished)
		{
			//assign values to the variables
			this.score = score;
			this.name = name;
			this.prestigePoints = prestigePoints;
			this.FLFinished = flFinished;
			this.SLFinished = slFinished;
			this.TLFinished = tlFinished;

		}
		
		/// <summary>
		/// Construct a record for the player's names and scores and level, just constructing a new one for the record list
		/// </summary>
		/// <param name="name">The input name</param>
		/// <param name="score">The input score</param>
		/// <param name="level">The input level</param>
		public Record(string name, int score, int level, string gameTheme)
		{
			//assign values to the variables
			this.score = score;
			this.name = name;
			this.level = level;
			this.storedgametheme = gameTheme;
		}
		
		/// <summary>
		/// Construct a record for the player's names and scores and level, just constructing a new one for the record list
		/// </summary>
		/// <param name="name">The input name</param>
		/// <param name="score">The input score</param>
		/// <param name="level">The input level</param>
		public Record(string name, int score, int level)
		{
			//assign values to the variables
			this.score = score;
			this.name = name;
			this.level = level;
		}
	}
}
