/*
 * Carries the affected item's ItemInfo to item event subscribers.
 */
namespace SeldeTia.SharedTypes
{
	using System;

	public class ItemEventArgs : EventArgs
	{
		public readonly ItemInfo ItemInfo;
		public ItemEventArgs(ItemInfo iinfo)
		{
			ItemInfo = iinfo;
		}
	}
}
