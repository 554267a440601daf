using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace YEngine
{
	/// <summary>
	/// The keyboard, with this frame's and last frame's state.
	/// </summary>
	public class KeyboardDevice
	{
		public KeyboardState State;
		public KeyboardState LastState;

		public void Update()
		{
			LastState = State;
			State = Keyboard.GetState();
		}

		public bool IsKeyDown(Keys key)
		{
			return State.IsKeyDown(key);
		}

		/// <summary>
		/// True in the frame the key goes down.
		/// </summary>
		public bool WasKeyPressed(Keys key)
		{
			return State.IsKeyDown(key) && LastState.IsKeyUp(key);
		}
	}

	/// <summary>
	/// One player's gamepad, with this frame's and last frame's state and its vibration.
	/// </summary>
	public class GamepadDevice
	{
		public PlayerIndex PlayerIndex;
		public GamePadState State;
		public GamePadState LastState;

		/// <summary>
		/// The motor strengths last asked for.
		/// </summary>
		public float leftMotor, rightMotor;

		/// <summary>
		/// While paused the motors are stopped; resuming restores leftMotor and rightMotor.
		/// </summary>
		public bool vibrationPaused;

		public GamepadDevice(PlayerIndex playerIndex)
		{
			PlayerIndex = playerIndex;
		}

		public void Update()
		{
			LastState = State;
			State = GamePad.GetState(PlayerIndex);
		}

		public bool IsConnected
		{
			get { return State.IsConnected; }
		}

		public Vector2 LeftStickPosition
		{
			get { return State.ThumbSticks.Left; }
		}

		public bool IsButtonDown(Buttons button)
		{
			return State.IsButtonDown(button);
		}

		/// <summary>
		/// True in the frame the button goes down.
		/// </summary>
		public bool WasButtonPressed(Buttons button)
		{
			return State.IsButtonDown(button) && LastState.IsButtonUp(button);
		}

		/// <summary>
		/// True in the frame the button comes up.
		/// </summary>
		public bool WasButtonReleased(Buttons button)
		{
			return State.IsButtonUp(button) && LastState.IsButtonDown(button);
		}

		public void SetVibration(float left, float right)
		{
			leftMotor = left;
			rightMotor = right;
			if (!vibrationPaused)
				GamePad.SetVibration(PlayerIndex, left, right);
		}

		public void PauseVibration()
		{
			vibrationPaused = true;
			GamePad.SetVibration(PlayerIndex, 0, 0);
		}

		public void ResumeVibration()
		{
			vibrationPaused = false;
			GamePad.SetVibration(PlayerIndex, leftMotor, rightMotor);
		}
	}

	/// <summary>
	/// Menu input from all four pads: a press is new when the button was up in the previous
	/// update.
	/// </summary>
	public class InputState
	{
		private const int MaxInputs = 4;
		public GamePadState[] CurrentGamePadStates = new GamePadState[MaxInputs];
		public GamePadState[] LastGamePadStates = new GamePadState[MaxInputs];

		public void Update()
		{
			for (int i = 0; i < MaxInputs; i++)
			{
				LastGamePadStates[i] = CurrentGamePadStates[i];
				CurrentGamePadStates[i] = GamePad.GetState((PlayerIndex)i);
			}
		}

		/// <summary>
		/// A new press of the button on the given player's pad, or on any pad when no player is
		/// given; playerIndex tells whose pad it was.
		/// </summary>
		public bool IsNewButtonPress(Buttons button, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
		{
			if (controllingPlayer.HasValue)
			{
				playerIndex = controllingPlayer.Value;
				int i = (int)playerIndex;
				return CurrentGamePadStates[i].IsButtonDown(button) && LastGamePadStates[i].IsButtonUp(button);
			}
			for (int i = 0; i < MaxInputs; i++)
				if (IsNewButtonPress(button, (PlayerIndex)i, out playerIndex))
					return true;
			playerIndex = PlayerIndex.One;
			return false;
		}

		/// <summary>
		/// A or Start.
		/// </summary>
		public bool IsMenuSelect(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
		{
			return IsNewButtonPress(Buttons.A, controllingPlayer, out playerIndex) ||
				IsNewButtonPress(Buttons.Start, controllingPlayer, out playerIndex);
		}

		/// <summary>
		/// Up on the d-pad or left stick.
		/// </summary>
		public bool IsMenuUp(PlayerIndex? controllingPlayer)
		{
			PlayerIndex playerIndex;
			return IsNewButtonPress(Buttons.DPadUp, controllingPlayer, out playerIndex) ||
				IsNewButtonPress(Buttons.LeftThumbstickUp, controllingPlayer, out playerIndex);
		}

		/// <summary>
		/// Down on the d-pad or left stick.
		/// </summary>
		public bool IsMenuDown(PlayerIndex? controllingPlayer)
		{
			PlayerIndex playerIndex;
			return IsNewButtonPress(Buttons.DPadDown, controllingPlayer, out playerIndex) ||
				IsNewButtonPress(Buttons.LeftThumbstickDown, controllingPlayer, out playerIndex);
		}
	}
}
