using System;

namespace BizTalk.Main.Conversation
{
	/// <summary>
	/// Flags, so one value can carry several menu items at once.
	/// </summary>
	[Flags]
	public enum MenuItemType
	{
		None = 0,
		Task = 1 << 0,
		Notice = 1 << 1,
		Copy = 1 << 2,
		Delete = 1 << 3,
		Reply = 1 << 4,
		Forward = 1 << 5,
		Download = 1 << 6,
		Translate = 1 << 7,

		/// <summary>
		/// The items of a bubble not worked out yet: none.
		/// </summary>
		NotFound = None,
	}
}
