using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace YEngine
{
	/// <summary>
	/// The game's fonts by name, with a default font for the engine's own text.
	/// </summary>
	public class FontManager
	{
		public SpriteFont DefaultFont;
		private Dictionary<string, SpriteFont> fonts = new Dictionary<string, SpriteFont>();

		public FontManager(ref SpriteFont defaultFont)
		{
			DefaultFont = defaultFont;
		}

		public void Add(string name, ref SpriteFont font)
		{
			fonts[name] = font;
		}
	}

	/// <summary>
	/// The engine's frame-rate counter component, kept on the background screen.
	/// </summary>
	public class FrameRateCounter : Component
	{
		public FrameRateCounter()
			: base(Engine.BackgroundScreen)
		{
		}
	}

	/// <summary>
	/// The engine's message log.
	/// </summary>
	public static class SystemConsole
	{
		public static List<string> Messages = new List<string>();

		/// <summary>
		/// Logs a message at the given level.
		/// </summary>
		public static void AddMessage(string message, int level)
		{
			Messages.Add(level + ": " + message);
		}
	}
}
