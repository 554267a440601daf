using System.Collections.Generic;

namespace YEngine
{
	/// <summary>
	/// A screen of a level (or the engine's background screen) that holds components.
	/// </summary>
	public class GameScreen
	{
		public string Name;
		public List<Component> Components = new List<Component>();

		/// <summary>
		/// Only visible screens have their components updated.
		/// </summary>
		public bool Visible;

		public GameScreen(string name)
		{
			Name = name;
		}

		public void Update()
		{
			if (!Visible)
				return;
			// A component may add or remove components while it updates.
			foreach (Component component in Components.ToArray())
				component.Update();
		}
	}
}
