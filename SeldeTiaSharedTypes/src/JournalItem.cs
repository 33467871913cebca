/*
 * Pairs an item's metadata (an ItemInfo) with its byte content (an ItemContent) and exposes both
 * through flat properties. The Matches overloads compare the metadata against another item, an
 * ItemInfo or filters. MatchesExact adds a byte-wise content check. GetItemInfoCopy and
 * ToItemInfos hand out instances built by ItemInfo's copy constructor.
 */
using System;
using System.Collections.Generic;


namespace SeldeTia.SharedTypes
{
    /// <summary>
    /// Represents data and meta data. 
    /// content represents the journaled data. The remainder is the meta data that allows us to sort and query the journal.
    /// </summary>
	[Serializable]
	public class JournalItem
	{

        /// <summary>
        /// Both start non-null, so the properties delegate to them without null checks.
        /// </summary>
        private ItemInfo itemInfo = new ItemInfo();
        private ItemContent itemContent = new ItemContent();

		public JournalItem() { }

        /// <summary>
        /// Copies all seven metadata fields, unlike SetItemInfo, which copies four. String.Copy
        /// throws if Topic or InfoType is null.
        /// </summary>
        public JournalItem(ItemInfo iinfo)
        {           
            itemInfo.DateTimeStamp = iinfo.DateTimeStamp;
            itemInfo.Topic = String.Copy(iinfo.Topic);
            itemInfo.InfoType = String.Copy(iinfo.InfoType);
            itemInfo.ItemType = iinfo.ItemType;
            itemInfo.DateCreated = iinfo.DateCreated;
            itemInfo.DateLastModified = iinfo.DateLastModified;
            itemInfo.DocID = iinfo.DocID;
        }

        public DateTime DateCreated
        {
            get { return itemInfo.DateCreated; }
            set { itemInfo.DateCreated = value; }
        }
        public DateTime DateLastModified
        {
            get { return itemInfo.DateLastModified; }
            set { itemInfo.DateLastModified = value; }
        }
        public Guid DocID
        {
            get { return itemInfo.DocID; }
            set { itemInfo.DocID = value; }
        }
        public DateTime Date
        {
            get { return itemInfo.Date; }
            set { itemInfo.Date = value; }
        }
        public TimeSpan Time
        {
            get { return itemInfo.Time; }
            set { itemInfo.Time = value; }
        }
        public DateTime DateTimeStamp
        {
            get
            {
                return itemInfo.DateTimeStamp;
            }
            set
            {
                itemInfo.DateTimeStamp = value;
            }
        }

		/// <summary>
		/// Both accessors go through String.Copy, so a null Topic throws here rather than being
		/// returned or stored.
		/// </summary>
		public string Topic
		{
			get 
			{
				return String.Copy(itemInfo.Topic);
			}
			set
			{
				itemInfo.Topic = String.Copy(value);
			}
		}

		public string InfoType
		{
			get 
			{
				return String.Copy(itemInfo.InfoType);
			}
			set
			{
				itemInfo.InfoType = String.Copy(value);
			}
		}

        public Guid ItemType
        {
            get
            {
                return itemInfo.ItemType;
            }
            set
            {
                itemInfo.ItemType = value;
            }
        }
        public byte[] Content
        {
            get
            {
                return itemContent.Content;
            }
            set
            {
                itemContent.Content = value;
            }
        }

        public bool Matches(JournalItem jitem)
        {
            if (jitem == null)
            {
                return false;
            }
            return this.Matches( jitem.itemInfo );
        }
        public bool Matches(ItemInfo iinfo)
        {
            if (iinfo == null)
            {
                return false;
            }

            // Metadata identity is timestamp, topic, info type and item type. Creation and
            // modification dates, DocID and content are ignored.
            return (
                DateTimeStamp == iinfo.DateTimeStamp &&
                Topic == iinfo.Topic &&
                InfoType == iinfo.InfoType &&
                ItemType == iinfo.ItemType
            );

        }
        /// <summary>
        /// Unset filter fields act as wildcards: DateTime.MinValue, null or empty strings and
        /// Guid.Empty each skip their check. Example: a filter with only Topic set matches every
        /// item with that Topic, whatever its date or types.
        /// </summary>
        public bool Matches(ItemInfoFilter iiFilter)
        {
            if (iiFilter == null)
                return true;

            if (!(iiFilter.DateTimeStamp == DateTime.MinValue))
                if (iiFilter.DateTimeStamp != this.DateTimeStamp)
                    return false;

            if (!String.IsNullOrEmpty(iiFilter.Topic))
                if (iiFilter.Topic != this.Topic)
                    return false;

            if (!String.IsNullOrEmpty(iiFilter.InfoType))
                if (iiFilter.InfoType != this.InfoType)
                    return false;

            if (iiFilter.ItemType != Guid.Empty)
                if (iiFilter.ItemType != this.ItemType)
                    return false;

            
            return true;
        }
        /// <summary>
        /// The range check is done entirely by ItemInfo.Matches on the inner metadata.
        /// </summary>
        public bool Matches(ItemInfoFilter iinfoFrom, ItemInfoFilter iinfoTo)
        {
            return itemInfo.Matches(iinfoFrom, iinfoTo);
                       
        }

        /// <summary>
        /// Two items with null content count as equal; one null and one non-null do not. Otherwise
        /// lengths are compared, then bytes.
        /// </summary>
        public bool MatchesExact(JournalItem jitem)
        {
            if (jitem == null)
                return false;

            if (!this.Matches(jitem.itemInfo))
                return false;

            if (this.Content == null)
            {
                if (jitem.Content == null)
                    return true;
                else
                    return false;
            }
            else if (jitem.Content == null)
                return false;


            byte[] c1 = this.Content;
            byte[] c2 = jitem.Content;

            int c1Length = c1.Length;
            int c2Length = c2.Length;

            if (c1Length != c2Length)
                return false;

            for (int i = 0; i < c1Length; i++)
                if (c1[i] != c2[i])
                    return false;

            return true;

        }

        /// <summary>
        /// A null array yields an empty one; a null element throws when GetItemInfoCopy is called
        /// on it.
        /// </summary>
        public static ItemInfo[] ToItemInfos(JournalItem[] jitems)
        {
            if (jitems == null)
            { 
                return new ItemInfo[] { };
            }

            List<ItemInfo> itemInfosList = new List<ItemInfo>();
            foreach (JournalItem ji in jitems)
            {
                itemInfosList.Add( ji.GetItemInfoCopy() );
            }
            return itemInfosList.ToArray();
        }

        public ItemInfo GetItemInfoCopy()
        {
            return new ItemInfo(this.itemInfo);
        }

        /// <summary>
        /// Unlike the ItemInfo constructor, leaves DateCreated, DateLastModified and DocID as they
        /// were.
        /// </summary>
        public void SetItemInfo(ItemInfo iinfo)
        {            
            itemInfo.DateTimeStamp = iinfo.DateTimeStamp;
            itemInfo.Topic = String.Copy(iinfo.Topic);
            itemInfo.InfoType = String.Copy(iinfo.InfoType);
            itemInfo.ItemType = iinfo.ItemType;
           
        }

        /// <summary>
        /// Four lines separated by Environment.NewLine: short date, topic, info type and the item
        /// type Guid.
        /// </summary>
        public override string ToString()
        {
            return this.Date.ToShortDateString() + System.Environment.NewLine +
                          this.Topic + System.Environment.NewLine +
                          this.InfoType + System.Environment.NewLine +
                          this.ItemType.ToString();
        }

        /// <summary>
        /// Applies the change through the inner ItemInfo, so every property view of this item
        /// reflects it.
        /// </summary>
        public void Modify(ItemInfoFilter changeTemplate)
        {
            this.itemInfo.Modify( changeTemplate );
        }
	}
}
