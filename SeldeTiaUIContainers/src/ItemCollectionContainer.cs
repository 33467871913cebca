/*
 * Abstract base for a container bound to one dimension of a MetaItemInfo. The constructor turns
 * that dimension into a level and throws if it is unknown. Dimension maps the level back on each
 * read. Subclasses supply navigation, item lookup, activation and closing.
 */
using System;
using SeldeTia.SharedTypes;

namespace SeldeTia.UIContainers
{
	public abstract class ItemCollectionContainer
	{
		private MetaItemInfo _ItemSortInfo;
		/// <summary>
		/// -1 marks an unknown level; an instance with it cannot be built because the constructor
		/// throws first.
		/// </summary>
		private int _Level = -1;

		public ItemCollectionContainer(MetaItemInfo metaItemInfo,
									   MetaItemInfo.ItemDimension thisDimension)
		{
			_Level = metaItemInfo.GetLevel(thisDimension);
			if (_Level == -1)
				throw new ArgumentException("Unknown item dimension", "thisDimension");

			_ItemSortInfo = metaItemInfo;
		}

		public MetaItemInfo MetaItemInfo
		{
			get { return _ItemSortInfo; }
		}

		public MetaItemInfo.ItemDimension Dimension
		{
			get { return MetaItemInfo.GetDimension(_Level); }
		}

		public abstract bool NavigateTo(ItemInfoBase iinfo);

		public abstract JournalItem GetJournalItem(ItemInfo iinfo);
		public abstract JournalItem[] GetJournalItems(ItemInfoBase iinfo);
		public abstract JournalItem[] GetJournalItems();

		public abstract IPluginItem GetPluginItem(ItemInfo iinfo);
		public abstract IPluginItem[] GetPluginItems(ItemInfoBase iinfo);
		public abstract IPluginItem[] GetPluginItems();

		public abstract IPluginItem SetActiveItem(ItemInfo iinfo);

		public abstract bool CloseItem(ItemInfo iinfo);
	}
}
