namespace YEngine
{
	/// <summary>
	/// Where the game as a whole is.
	/// </summary>
	public enum StateOfGame
	{
		/// <summary>At the start screen and the title menus.</summary>
		Start,
		TitleScreen,
		/// <summary>A level was chosen; the level manager is to start it.</summary>
		InLevel,
		/// <summary>The level manager has started the level and waits for the game to set it up.</summary>
		LevelCompleted,
		/// <summary>The level is set up and being played.</summary>
		Gameplay,
		Level_Started,
		Suspended
	}

	/// <summary>
	/// What the level manager is doing.
	/// </summary>
	public enum LevelManagerState
	{
		/// <summary>No level is running; the game's menu has the screen.</summary>
		NotSet,
		/// <summary>The game asked for level StartLevelIndex to be started.</summary>
		DebugEndEphysics,
		/// <summary>A level runs; the title menu waits inside the level manager.</summary>
		InsideMenu,
		/// <summary>Back to the title: these three hide the level and give the screen back to the menu.</summary>
		StartLevel,
		StartScreen,
		Resuming,
		Uninitialize
	}

	/// <summary>
	/// The engine's reading of the locked pad this frame.
	/// </summary>
	public enum TriggerStates
	{
		None,
		A,
		Start,
		/// <summary>The player confirmed leaving the game.</summary>
		EscapeStateTriggered
	}

	/// <summary>
	/// The player's decision on the storage device.
	/// </summary>
	public enum DecisionState
	{
		None,
		Pending,
		Accepted
	}

	/// <summary>
	/// Behaviours of BasicInPathMovement.
	/// </summary>
	public enum BasicInPathMovementTypes
	{
		None,
		MoveInPath
	}

	/// <summary>
	/// How a moving enemy picks its way at a junction.
	/// </summary>
	public enum MoveInPathBehaviour
	{
		Chase,
		Evade
	}
}
