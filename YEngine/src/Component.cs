using System;

namespace YEngine
{
	/// <summary>
	/// A part of a game screen that the engine updates every frame while its screen is visible.
	/// </summary>
	public abstract class Component : IDisposable
	{
		/// <summary>
		/// The screen that owns and updates this component; null for a component no screen owns.
		/// </summary>
		public GameScreen parent;

		public string Name;

		/// <summary>
		/// Cleared for components that must live as long as the game.
		/// </summary>
		public bool IsDisposable = true;

		protected Component(GameScreen parent)
		{
			this.parent = parent;
			if (parent != null)
				parent.Components.Add(this);
		}

		public virtual void Update()
		{
		}

		public virtual void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && parent != null)
				parent.Components.Remove(this);
		}
	}
}
