using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace YEngine
{
	/// <summary>
	/// A menu made of numbered screens; a screen's number is its index in MenuScreenList.
	/// </summary>
	public class MenuSysteme
	{
		public Texture2D backgroundImage;
		public List<MenuScreene> MenuScreenList = new List<MenuScreene>();

		public MenuSysteme(Texture2D backgroundImage)
		{
			this.backgroundImage = backgroundImage;
		}

		public void AddMenuScreen(Texture2D backgroundImage, int screenNumber, int previousScreenNumber)
		{
			MenuScreenList.Add(new MenuScreene(backgroundImage, screenNumber, previousScreenNumber));
		}
	}

	/// <summary>
	/// One menu screen: a background and a list of items.
	/// </summary>
	public class MenuScreene
	{
		public Texture2D backgroundImage;
		public int ScreenNumber;

		/// <summary>
		/// The screen Back leads to when the screen has no next screen; 200 means none.
		/// </summary>
		public int PreviousScreenNumber;

		/// <summary>
		/// Set when the screen only shows something and leads nowhere.
		/// </summary>
		public bool NoNextScreenPresent;

		public List<MenuIteme> lstMenuItems = new List<MenuIteme>();

		public MenuScreene(Texture2D backgroundImage, int screenNumber, int previousScreenNumber)
		{
			this.backgroundImage = backgroundImage;
			ScreenNumber = screenNumber;
			PreviousScreenNumber = previousScreenNumber;
		}

		/// <summary>
		/// Adds an item leading to nextScreenNumber (100: none) and back to prevScreenNumber
		/// (200: none).
		/// </summary>
		public void AddMenuItem(string name, int nextScreenNumber, int prevScreenNumber)
		{
			lstMenuItems.Add(new MenuIteme(name, nextScreenNumber, prevScreenNumber));
		}

		public void RemoveMenuItem(int index)
		{
			lstMenuItems.RemoveAt(index);
		}
	}

	/// <summary>
	/// A menu item: its textures (plain, selected, locked), where it is drawn, the screens it
	/// leads to, and an optional on/off sub item.
	/// </summary>
	public class MenuIteme
	{
		public string Name;
		public int NextScreenNumber;
		public int PrevScreenNumber;
		public Vector2 position;
		public Texture2D ItemTexure;
		public Texture2D ItemTextureSel;
		public Texture2D ItemTexureLocked;
		public Texture2D ItemTexureLockedSel;
		public bool IsLocked;
		public bool IsHavingSubItem;
		public bool IsSubItemOn;
		public Texture2D SubItemOnTex;
		public Texture2D SubItemOffTex;

		public MenuIteme(string name, int nextScreenNumber, int prevScreenNumber)
		{
			Name = name;
			NextScreenNumber = nextScreenNumber;
			PrevScreenNumber = prevScreenNumber;
		}
	}
}
