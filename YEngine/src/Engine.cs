using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace YEngine
{
	/// <summary>
	/// The engine's shared state: graphics, content, input devices, camera, sound, and the
	/// per-frame update of the input and the level manager.
	/// </summary>
	public static class Engine
	{
		public static GraphicsDevice GraphicsDevice;
		public static SpriteBatch SpriteBatch;

		/// <summary>
		/// Rooted at the program's folder, so "Content/X" finds the same files as the game's
		/// own content manager finds under "X".
		/// </summary>
		public static ContentManager Content;
		public static GameServiceContainer Services;
		public static GameTime GameTime = new GameTime();
		public static Rectangle SafeArea;

		public static Camera camera;
		public static Sound GameSound;

		/// <summary>
		/// A screen that is always updated, for components that live outside the levels.
		/// </summary>
		public static GameScreen BackgroundScreen = new GameScreen("Background") { Visible = true };

		public static StateOfGame StateOfGame;
		public static TriggerStates TriggerState;
		public static bool IsPaused;
		public static bool InvertY;
		public static bool IsVibrationOn = true;

		/// <summary>
		/// Radians turned per frame at full stick.
		/// </summary>
		public static float TurnSpeed = 0.05f;

		/// <summary>
		/// Set once a pad has been chosen as the game's controller.
		/// </summary>
		public static bool LockGamePaddevice;

		public static KeyboardDevice KeyBoardDevice;
		public static GamepadDevice GamePadDevice;
		public static AvatarRenderer avatarRenderer;
		public static AvatarDescription avatarDescription;

		internal static LevelManager levelManager;
		private static bool wasPadLocked;

		public static void SetupEngine(GraphicsDeviceManager graphics)
		{
			GraphicsDevice = graphics.GraphicsDevice;
			SpriteBatch = new SpriteBatch(GraphicsDevice);
			Services = new GameServiceContainer();
			Services.AddService(typeof(IGraphicsDeviceService), graphics);
			Content = new ContentManager(Services);
			SafeArea = GraphicsDevice.Viewport.TitleSafeArea;
		}

		public static void Update(GameTime gameTime)
		{
			GameTime = gameTime;
			if (!IsPaused)
			{
				KeyBoardDevice.Update();
				GamePadDevice.Update();
			}
			UpdateTriggerState();
			if (levelManager != null)
				levelManager.Update();
			BackgroundScreen.Update();
		}

		/// <summary>
		/// A or Start on the game's pad. Back on the pad or Escape on the keyboard, while no pad is
		/// locked yet (the start screen), asks to leave the game; A or Enter then confirms and B
		/// cancels.
		/// </summary>
		private static void UpdateTriggerState()
		{
			TriggerState = TriggerStates.None;
			if (LevelManager.confirmExit)
			{
				if (GamePadDevice.WasButtonPressed(Buttons.A) || KeyBoardDevice.WasKeyPressed(Keys.Enter))
					TriggerState = TriggerStates.EscapeStateTriggered;
				else if (GamePadDevice.WasButtonPressed(Buttons.B))
					LevelManager.confirmExit = false;
			}
			else if (GamePadDevice.WasButtonPressed(Buttons.A))
				TriggerState = TriggerStates.A;
			else if (GamePadDevice.WasButtonPressed(Buttons.Start))
				TriggerState = TriggerStates.Start;
			else if ((GamePadDevice.WasButtonPressed(Buttons.Back) || KeyBoardDevice.WasKeyPressed(Keys.Escape))
				&& !wasPadLocked && !LockGamePaddevice && (levelManager == null || !levelManager.blockMenuUpdate))
				LevelManager.confirmExit = true;
			wasPadLocked = LockGamePaddevice;
		}
	}
}
