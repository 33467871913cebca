using System;
using System.Collections;
using SeldeTia.SharedTypes;

namespace SeldeTia.ItemCollection
{
	/// <summary>
	/// Represents a collection of ItemInfo objects.  It can be constructed based
	/// on a set of ItemInfo objects.
	/// </summary>
	public class ItemInfoCollection
	{
		#region Fields

		ArrayList _ItemInfos = new ArrayList();

		#endregion

		#region Public Methods

		/// <summary>
		/// Create a collection of item info from an array of ítem info.
		/// </summary>
		/// <param name="iinfos">An array of ItemInfo objects</param>
		public ItemInfoCollection(ItemInfo[] iinfos)
		{
			AddItemInfos(iinfos);
		}

		

		/// <summary>
		/// Contains the array of ItemInfos.
		/// </summary>
		public ItemInfo[] ItemInfos
		{
			get {
				return (ItemInfo[])_ItemInfos.ToArray(typeof(ItemInfo)) ;
			}
		}

		/// <summary>
		///  The number of items in the collection.	 
		///  </summary>
		public int Count
		{
			get { return _ItemInfos.Count; }
		}

		/// <summary>
		/// An array of each distinct Topic in the items collection.
		/// </summary>
		public string[] Topics
		{
			get
			{
				ArrayList al = new ArrayList();
				foreach (ItemInfo item in ItemInfos)
				{
					if (! al.Contains(item.Topic)) al.Add(item.Topic);
				}
				return (string[])al.ToArray(typeof(string));
			}
		}

		/// <summary>
		/// An array of each distinct InfoType in the items collection.
		/// </summary>
		public string[] InfoTypes
		{
			get
			{
				ArrayList al = new ArrayList();
				foreach (ItemInfo item in ItemInfos)
				{
					if (! al.Contains(item.InfoType)) al.Add(item.InfoType);
				}
				return (string[])al.ToArray(typeof(string));
			}
		}

		/// <summary>
		/// An array of each distinct ItemType in the items collection.
		/// </summary>
		public Guid[] ItemTypes
		{
			get
			{
				ArrayList al = new ArrayList();
				foreach (ItemInfo item in ItemInfos)
				{
					if (! al.Contains(item.ItemType)) al.Add(item.ItemType);
				}
				return (Guid[])al.ToArray(typeof(Guid));
			}
		}

		/// <summary>
		/// The earliest (oldest) time in the collection.
		/// </summary>
		public System.DateTime FromDate
		{
			get
			{
				if (this.Count == 0) 
					return new System.DateTime();

				System.DateTime result = ItemInfos[0].DateTimeStamp;

				foreach (ItemInfo item in ItemInfos)
				{ 
					if (item.DateTimeStamp < result)
						result = item.DateTimeStamp;
				}

				return result;
			}
		}

		/// <summary>
		/// The latest (newest) time in the collection.
		/// </summary>
		public System.DateTime ToDate
		{
			get
			{
				if (this.Count == 0) 
					return new System.DateTime();

				System.DateTime result = ItemInfos[0].DateTimeStamp;

				foreach (ItemInfo item in ItemInfos)
				{ 
					if (item.DateTimeStamp > result)
						result = item.DateTimeStamp;
				}

				return result;
			}
		}



		/// <summary>
		/// True if items contains no content.
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				if (_ItemInfos == null)
					return true;

				return _ItemInfos.Count == 0;
			}
		}

		/// <summary>
		/// Returns true if the this collection contains a ItemInfo that matches the given ItemInfo.
		/// </summary>
		/// <param name="iinfo">An ItemInfo structure.</param>
		/// <returns>True if this collection has a match for iinfo.</returns>
		/// <remarks>Exact matches are required (using Matches).</remarks>
		public bool ExistsItemInfo(ItemInfo iinfo)
		{
			if (this.IsEmpty)
				return false;

			foreach (ItemInfo ii in this.ItemInfos)
			{
				if (ii.Matches(iinfo))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Add a ItemInfo to the collection.
		/// </summary>
		/// <param name="iinfo">An ItemInfo to be added.  </param>
		public void AddItemInfo(ItemInfo iinfo)
		{
			if (! this.ExistsItemInfo(iinfo))
			{
					_ItemInfos.Add(iinfo);
			}
		}

		/// <summary>
		/// Add an array of ItemInfos to the collection.
		/// </summary>
		/// <param name="iinfos">An array of ItemInfos to be added.</param>
		public void AddItemInfos(ItemInfo[] iinfos)
		{
			foreach( ItemInfo iinfo in iinfos)
			{
				AddItemInfo(iinfo);
			}
		}

		/// <summary>
		/// Adjusts all ItemInfos in the collection to local time.
		/// </summary>
		/// <remarks>Useful if the source is in UTC; this converts to the system time.</remarks>
		public void ToLocalTime()
		{
			foreach (ItemInfo item in ItemInfos)
			{
				item.DateTimeStamp = item.DateTimeStamp.ToLocalTime();
			}
		}
		#endregion
	}
}
