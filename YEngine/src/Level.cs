using Microsoft.Xna.Framework;

namespace YEngine
{
	/// <summary>
	/// A level: screen 0 is its loading screen and screen 1 the screen it is played on.
	/// </summary>
	public class Level
	{
		public string Name;
		public int Number;
		public Vector3 Position;

		/// <summary>
		/// Set by the level manager when it starts the level; the game clears it once it has set
		/// the level up, and sets it again to have it set up anew.
		/// </summary>
		public bool Initialized;

		private GameScreen[] screens;

		public Level(string name, int number, Vector3 position)
		{
			Name = name;
			Number = number;
			Position = position;
			screens = new GameScreen[] { new GameScreen(name + "Loading"), new GameScreen(name) };
		}

		public GameScreen this[int index]
		{
			get { return screens[index]; }
		}

		/// <summary>
		/// Shows or hides every screen of the level.
		/// </summary>
		public void SetVisible(bool visible)
		{
			foreach (GameScreen screen in screens)
				screen.Visible = visible;
		}

		public void Update()
		{
			foreach (GameScreen screen in screens)
				screen.Update();
		}
	}
}
