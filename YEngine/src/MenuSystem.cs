using System.Collections.Generic;

namespace YEngine
{
	/// <summary>
	/// What the level manager's menu system is doing.
	/// </summary>
	public enum MenuState
	{
		None,
		Level_Pauseing
	}

	/// <summary>
	/// The level manager's own menu system: the profile's player name and its option screens.
	/// </summary>
	public class MenuSystem
	{
		public MenuState MenuState;
		public string PlayerName;
		public List<MenuScreen> MenuScreens = new List<MenuScreen>();
	}

	/// <summary>
	/// A screen of the level manager's menu; an item's choice moves left or right.
	/// </summary>
	public class MenuScreen
	{
		public enum Selection
		{
			Left,
			Right
		}

		public List<MenuItem> itemList = new List<MenuItem>();

		/// <summary>
		/// Moves the item's choice to the given side.
		/// </summary>
		public void UpDateWithMenu(MenuItem item, Selection selection)
		{
			item.Selected = selection;
		}
	}

	public class MenuItem
	{
		public MenuScreen.Selection Selected;
	}
}
