using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace YEngine
{
	/// <summary>
	/// Runs the game's levels: starts the level the menu chose, hands the screen back to the menu
	/// when the game returns to the title, asks for the storage device once the start screen is
	/// confirmed, and shows the exit confirmation.
	/// </summary>
	public class LevelManager
	{
		/// <summary>
		/// A theme chosen through the level manager's own menu.
		/// </summary>
		public enum LMGameTheme
		{
			None,
			Adventure,
			actionAdventure
		}

		/// <summary>
		/// The number of entries in the high score list.
		/// </summary>
		public const int HighScoreCount = 5;

		public static StorageContainer container;
		public static StorageDevice storageDevice;
		public static DecisionState decisionState;
		public static bool confirmExit;
		public static bool IsBacktoMenuCalled;
		public static string playerName;
		public static int StartLevelIndex;

		public List<Level> Levels = new List<Level>();
		public Level CurrentLevel;
		public MenuSystem MenuSystem;
		public LevelManagerState levelManagerState;
		public bool IsExitGotRequest;
		public bool isPauseingEnabled;

		/// <summary>
		/// Set while the splash screen shows; the exit confirmation cannot open then.
		/// </summary>
		public bool blockMenuUpdate;

		public bool levelCompletionFlag;
		public bool levelCompletionHalfFlag;

		private LMGameTheme gameTheme;
		private Texture2D plainTexture;

		public LevelManager(Game game)
		{
			Engine.levelManager = this;
		}

		public LMGameTheme GameThemeReturn
		{
			get { return gameTheme; }
		}

		public void AddLevel(Level level)
		{
			Levels.Add(level);
		}

		public void AddMenuSystem(ref Texture2D background)
		{
			MenuSystem = new MenuSystem();
		}

		public void Update()
		{
			if (decisionState == DecisionState.None && Engine.LockGamePaddevice)
			{
				decisionState = DecisionState.Pending;
				StorageDevice.BeginShowSelector(Engine.GamePadDevice.PlayerIndex, StorageDeviceSelected, null);
			}

			switch (levelManagerState)
			{
				case LevelManagerState.DebugEndEphysics:
					if (Engine.StateOfGame == StateOfGame.InLevel)
					{
						CurrentLevel = Levels.Find(level => level.Number == StartLevelIndex);
						CurrentLevel.Initialized = true;
						CurrentLevel.SetVisible(true);
						Engine.StateOfGame = StateOfGame.LevelCompleted;
						levelManagerState = LevelManagerState.InsideMenu;
					}
					break;
				case LevelManagerState.StartLevel:
				case LevelManagerState.StartScreen:
				case LevelManagerState.Resuming:
					if (CurrentLevel != null)
						CurrentLevel.SetVisible(false);
					levelManagerState = LevelManagerState.NotSet;
					break;
			}

			// Once the game has set the started level up it clears Initialized, and play begins.
			if (Engine.StateOfGame == StateOfGame.LevelCompleted && CurrentLevel != null && !CurrentLevel.Initialized)
				Engine.StateOfGame = StateOfGame.Gameplay;

			foreach (Level level in Levels)
				level.Update();
		}

		private void StorageDeviceSelected(IAsyncResult result)
		{
			storageDevice = StorageDevice.EndShowSelector(result);
			new HighScores(HighScoreCount, storageDevice);
			decisionState = DecisionState.Accepted;
		}

		/// <summary>
		/// Draws the exit confirmation inside the game's sprite batch.
		/// </summary>
		public void Draw()
		{
			if (!confirmExit)
				return;
			if (plainTexture == null)
				plainTexture = Util.DrawRectangle(Color.Black);
			SpriteFont font = Engine.Services.GetService<FontManager>().DefaultFont;
			string text = "Exit the game?   A: Yes   B: No";
			Viewport viewport = Engine.GraphicsDevice.Viewport;
			Vector2 size = font.MeasureString(text);
			Vector2 position = new Vector2(viewport.Width - size.X, viewport.Height - size.Y) / 2;
			Engine.SpriteBatch.Draw(plainTexture, new Rectangle(0, 0, viewport.Width, viewport.Height), Color.Black * 0.7f);
			Engine.SpriteBatch.DrawString(font, text, position, Color.White);
		}
	}
}
