using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinSchedule
{
	#region RecurringDateSettingsCollection

	/// <summary>
	/// 	A collection of instances of the <see cref="OwnerRecurringDateSettings"/> class that provide scheduling 
	/// services (display settings and editing) for dates that match a defined <b>DateRecurrence</b>.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// The <b>RecurringDateSettingsCollection</b> maintains a List of <see cref="OwnerRecurringDateSettings"/>
	/// instances each of which contains a <see cref="DateRecurrence"/> signifying a recurring date, for example
	/// every Saturday or the last Sunday of the month, etc.  The instances are consulted in the order in which
	/// they are held in the collection. A <see cref="OwnerRecurringDateSettings"/> qualifies to be a match for
	/// a particular date if <see cref="OwnerRecurringDateSettings.HasOccurrence"/> returns true.
	/// </para>
	/// <para class="body">
	/// This class supports using the [] operator to get an instance with a particular index. The collection
	/// may be modified using the Add, <see cref="Insert(int,OwnerRecurringDateSettings)"/>, Remove,
	/// <see cref="RemoveAt"/> and <see cref="Clear"/> methods.
	/// </para>
	///	<seealso cref="OwnerDateSettings"/>
	///	<seealso cref="OwnerRecurringDateSettings"/>
	///	<seealso cref="DateRecurrence"/>
	/// </remarks>
	[Serializable]
	public class OwnerRecurringDateSettingsCollection : SubObjectsCollectionBase, System.Collections.Generic.IEnumerable<OwnerRecurringDateSettings>, System.Runtime.Serialization.ISerializable


	{
		#region Constants

		private const int initialCapacity = 5;

		#endregion //Constants

		#region Member Vars

		private UltraCalendarInfo calendarInfo;
		private List<OwnerRecurringDateSettings> internalList;

		#endregion //Member Vars

		#region Constructor
		internal OwnerRecurringDateSettingsCollection(UltraCalendarInfo calendarInfo)
		{
			this.calendarInfo = calendarInfo;
		}

		#endregion //Constructor

		#region Properties

		private List<OwnerRecurringDateSettings> InternalList
		{
			get
			{
				if (this.internalList == null)
					this.internalList = new List<OwnerRecurringDateSettings>(OwnerRecurringDateSettingsCollection.initialCapacity);
				return this.internalList;
			}
		}

		#endregion //Properties

		#region Public

		#region Count

		/// <summary>
		/// 	Returns the number of <b>RecurringDateSettings</b> instances in the collection.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property allows you to determine how many recurring date settings are currently present in the
		/// collection.
		/// </para>
		/// </remarks>
		public override int Count
		{
			get
			{
				return this.InternalList.Count;
			}
		}
		#endregion //Count

		#region Indexer
		/// <summary>
		/// Returns the <see cref="OwnerRecurringDateSettings"/> instance at a specific location in the collection.
		/// </summary>
		/// <param name="index">0 based index to retrieve from the collection.</param>
		/// <returns>The <b>RecurringDateSettings</b> instance present at the location specified by index.</returns>
		/// <remarks>
		/// <para class="body">
		/// This property allows you to retrieve a <see cref="OwnerRecurringDateSettings"/> for a particular
		/// position within the collection. If an invalid index, that outside of the range of 0 to Count -1,
		/// is specified a runtime exception will be thrown.
		/// </para>
		/// </remarks>
		public OwnerRecurringDateSettings this[int index]
		{
			get
			{
				return this.InternalList[index];
			}
		}
		#endregion //Indexer

		#region Add/Remove/Insert/Clear

		/// <summary>
		/// Adds a new <see cref="OwnerRecurringDateSettings"/> instance to the collection.
		/// </summary>
		/// <param name="recurrence">Recurring date information to use when adding to the collection.</param>
		/// <returns>
		/// New <see cref="OwnerRecurringDateSettings"/> instance that has been added to the collection for the
		/// specified date recurrence.
		/// </returns>
		/// <remarks>
		/// <para class="body">
		/// This method allows you to programmatically add a new <see cref="OwnerRecurringDateSettings"/>
		/// to the end of the collection using a specified recurrence and return the resultant instance that
		/// has been added to the collection.
		/// </para>
		/// </remarks>
		public OwnerRecurringDateSettings Add(DateRecurrence recurrence)
		{
			OwnerRecurringDateSettings previousDateSettings = new OwnerRecurringDateSettings (recurrence);
			this.AddHelper(previousDateSettings, true);
			return previousDateSettings;
		}

		/// <summary>
		/// 	Adds a new <see cref="OwnerRecurringDateSettings"/> instance to the collection.
		/// </summary>
		/// <param name="dateSettings">New recurring date settings instance to add to the collection.</param>
		/// <remarks>
		/// <para class="body">
		/// This method allows you to add a pre-initialized <see cref="OwnerRecurringDateSettings"/> to the
		/// end of the collection. If the instance is already present in the collection, nothing is done.
		/// </para>
		/// </remarks>
		public void Add(OwnerRecurringDateSettings dateSettings)
		{
			if (this.internalList != null && this.internalList.Contains(dateSettings))
				return;

			this.AddHelper(dateSettings, true);
		}

		private void AddHelper(OwnerRecurringDateSettings dateSettings, bool notify)
		{
			this.InsertHelper(dateSettings, this.Count, notify);
		}

		/// <summary>
		/// Insert a specified <see cref="OwnerRecurringDateSettings"/> instance to the collection at
		/// a specific location.
		/// </summary>
		/// <param name="index">0 based location to insert this instance.</param>
		/// <param name="recurrence">Date recurrence used to construct instance to insert.</param>
		/// <returns>
		/// New <see cref="OwnerRecurringDateSettings"/> instance that has been added to the collection for the
		/// specified date recurrence.
		/// </returns>
		/// <remarks>
		/// <para class="body">
		/// This method allows you to programmatically add a new <see cref="OwnerRecurringDateSettings"/>
		/// to the collection using a specified recurrence and return the resultant instance that has been
		/// added to the collection with the specified ordering.
		/// </para>
		/// </remarks>
		public OwnerRecurringDateSettings Insert(int index, DateRecurrence recurrence)
		{
			OwnerRecurringDateSettings previousDateSettings = new OwnerRecurringDateSettings (recurrence);
			this.Insert(index, previousDateSettings);
			return previousDateSettings;
		}

		/// <summary>
		/// 	Inserts a specified <see cref="OwnerRecurringDateSettings"/> instance to the collection at
		/// a specific location.
		/// </summary>
		/// <param name="index">0 based location to insert this instance.</param>
		/// <param name="dateSettings"><b>RecurringDateSettings</b> to insert into the collection.</param>
		/// <remarks>
		/// <para class="body">
		/// This method allows you to add a pre-initialized <see cref="OwnerRecurringDateSettings"/> to the
		/// collection at the specified location. If the instance is already present in the collection, it is
		/// moved to the specified location.
		/// </para>
		/// </remarks>
		public void Insert(int index, OwnerRecurringDateSettings dateSettings)
		{
			if (this.internalList != null && this.internalList.Contains(dateSettings))
			{
				this.internalList.Remove(dateSettings);
				dateSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			}

			this.InsertHelper(dateSettings, index, true);
		}

		private void InsertHelper(OwnerRecurringDateSettings dateSettings, int index, bool notify)
		{
			if (null == dateSettings)
				throw new System.ArgumentNullException("dateSettings");

			index = (int) System.Math.Min(index, this.Count);

			this.InternalList.Insert(index, dateSettings);

			dateSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if (notify)
				this.NotifyPropChange(PropertyIds.OwnerRecurringDateSettingsCollection);
		}

		/// <summary>
		/// Removes a <see cref="OwnerRecurringDateSettings"/> instance from the collection.
		/// </summary>
		/// <param name="dateSettings"><b>RecurringDateSettings</b> to remove from collection.</param>
		/// <remarks>
		/// <para class="body">
		/// This method removes a <see cref="OwnerRecurringDateSettings"/> from the collection. Note an exception
		/// will be thrown if the instance is not present in the collection already.
		/// </para>
		/// </remarks>
		public void Remove(OwnerRecurringDateSettings dateSettings)
		{
			int index = this.internalList != null ? this.internalList.IndexOf(dateSettings) : -1;

			if (index < 0)
				throw new Exception(SR.GetString("LE_OwnerRecurringDateSettingsCollection_Remove"));

			this.RemoveAt(index);
		}

		/// <summary>
		/// 	Removes the <see cref="OwnerRecurringDateSettings"/> instance at the specified location.
		/// </summary>
		/// <param name="index">0 based location of instance in collection to remove.</param>
		/// <remarks>
		/// <para class="body">
		/// This method removes a <see cref="OwnerRecurringDateSettings"/> from the collection at a
		/// particular location. Note an exception will be thrown if the index is invalid.
		/// </para>
		/// </remarks>
		public void RemoveAt(int index)
		{
			this.RemoveHelper(index, true);
		}

		private void RemoveHelper(int index, bool notify)
		{
			if (index < 0 || index >= this.InternalList.Count)
				throw new IndexOutOfRangeException();

			OwnerRecurringDateSettings dateSettings = this[index];

			this.InternalList.RemoveAt(index);

			dateSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

			if (notify)
				this.NotifyPropChange(PropertyIds.OwnerRecurringDateSettingsCollection);
		}

		/// <summary>
		/// Clears the collection.
		/// </summary>
		public void Clear()
		{
			this.ClearHelper(true);
		}

		internal void ClearHelper(bool notify)
		{
			int oldCount = null != this.internalList ? this.internalList.Count : 0;

			if (oldCount > 0)
			{
				for (int i = oldCount - 1; i >= 0; i--)
				{
					this.RemoveHelper(i, false);
				}

				if (notify)
					this.NotifyPropChange(PropertyIds.OwnerRecurringDateSettingsCollection);
			}
		}

		#endregion //Add/Remove/Insert/Clear

		#region Misc Event/Overrides

		/// <summary>
		/// Called when a property within a sub objects has been modified.
		/// </summary>
		/// <param name="propChange">Information about the modifications.</param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			this.NotifyPropChange(PropertyIds.OwnerRecurringDateSettingsCollection, propChange);
		}


		/// <summary>
		/// Called when disposing this object.
		/// </summary>
		protected override void OnDispose()
		{
			foreach (OwnerRecurringDateSettings item in (IEnumerable<OwnerRecurringDateSettings>)this)
			{
				item.Dispose();
			}

			this.ClearHelper(false);

			base.OnDispose();
		}

		#endregion //Misc Event/Overrides

		#endregion //Public

		#region Private

		internal List<OwnerRecurringDateSettings> GetDateSettings(DateTime date)
		{
			List<OwnerRecurringDateSettings> matchingItems = new List<OwnerRecurringDateSettings>(0);
			if (this.internalList != null)
			{
				foreach (OwnerRecurringDateSettings setting in this.internalList)
				{
					if (setting.HasOccurrence(date))
						matchingItems.Add(setting);
				}
			}
			return matchingItems;
		}

		internal static DefaultableBoolean IsWorkDay(List<OwnerRecurringDateSettings> items)
		{
			DefaultableBoolean value = DefaultableBoolean.Default;
			foreach (OwnerRecurringDateSettings setting in items)
			{
				value = setting.IsWorkDay;
				if (value != DefaultableBoolean.Default)
					break;
			}
			return value;
		}

		internal static DefaultableBoolean IsInWorkingHours(ref System.TimeSpan timeSlotStart, ref System.TimeSpan timeSlotEnd, List<OwnerRecurringDateSettings> items)
		{
			DefaultableBoolean value = DefaultableBoolean.Default;
			foreach (OwnerRecurringDateSettings setting in items)
			{
				value = setting.IsInWorkingHours(ref timeSlotStart, ref timeSlotEnd);
				if (value != DefaultableBoolean.Default)
					break;
			}
			return value;
		}

		internal static void ResolveTimeSlotAppearance(List<OwnerRecurringDateSettings> items, ref System.TimeSpan timeSlotStart, ref System.TimeSpan timeSlotEnd, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			foreach (OwnerRecurringDateSettings setting in items)
			{
				setting.ResolveTimeSlotAppearance(ref timeSlotStart, ref timeSlotEnd, ref appearance, ref requestedProps);
			}
		}

		internal bool ShouldSerialize()
		{
			return this.Count > 0 || this.ShouldSerializeTag();
		}

		internal void Reset()
		{
			int oldCount = null != this.internalList ? this.internalList.Count : 0;
			object oldTagValue = this.tagValue;

			this.ClearHelper(false);
			this.ResetTag();

			if (oldCount > 0 || null != oldTagValue)
				this.NotifyPropChange(PropertyIds.OwnerRecurringDateSettingsCollection);
		}

		#endregion //Private

		#region Base Overrides

		#region All
		/// <summary>
		/// Returns an array of all the <see cref="OwnerRecurringDateSettings"/> instances present in the collection.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This method allows you to obtain an array of all the <see cref="OwnerRecurringDateSettings"/>
		/// instances held within the collection.
		/// </para>
		/// </remarks>
		public override object[] All
		{
			get
			{
				if (this.internalList != null)
					return this.internalList.ToArray();

				return new OwnerRecurringDateSettings[] { };
			}
			set
			{
				throw new NotSupportedException();
			}
		}
		#endregion //All

		#region InitialCapacity
		/// <summary>
		/// Returns the initial capacity of the internal list.
		/// </summary>
		protected override int InitialCapacity
		{
			get
			{
				return OwnerRecurringDateSettingsCollection.initialCapacity;
			}
		}
		#endregion //InitialCapacity

		#region IsReadOnly
		/// <summary>
		/// Returns false to indicate this collection class is not readonly
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}
		#endregion //IsReadOnly

		#endregion //Base Overrides

		#region IEnumerable<OwnerRecurringDateSettings> Members

		System.Collections.Generic.IEnumerator<OwnerRecurringDateSettings> System.Collections.Generic.IEnumerable<OwnerRecurringDateSettings>.GetEnumerator()
		{
			foreach (OwnerRecurringDateSettings ds in this.InternalList)
				yield return ds;			
		}

		#endregion

		#region ISerializable Implementation

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="OwnerRecurringDateSettingsCollection"/> class with serialized data.
		/// </summary>
		/// <param name="info">A <see cref="SerializationInfo"/> that contains the information required to serialize the new instance.</param>
		/// <param name="context">A <see cref="StreamingContext"/> that contains the source and destination of the serialized stream associated with the new instance.</param>
		protected OwnerRecurringDateSettingsCollection(SerializationInfo info, StreamingContext context)
		{
			SerializationInfoEnumerator infoEnum = info.GetEnumerator();

			while (infoEnum.MoveNext())
			{
				SerializationEntry entry = infoEnum.Current;

				if (entry.Value is OwnerRecurringDateSettings)
				{
					OwnerRecurringDateSettings item = Utils.DeserializeProperty(entry, typeof(OwnerRecurringDateSettings), null) as OwnerRecurringDateSettings;

					this.AddHelper(item, false);
				}
				else
				{
					switch (entry.Name)
					{
						case "Count":
							int count = (int)Utils.DeserializeProperty(entry, typeof(int), 0);

							if (null == this.internalList)
								this.internalList = new List<OwnerRecurringDateSettings>(count);
							break;

						case "Tag":
							this.DeserializeTag(entry);
							break;
					}
				}
			}
		}

		#endregion //Constructor

		#region GetObjectData
		/// <summary>
		/// Used to serialize this instance of <see cref="OwnerRecurringDateSettingsCollection"/>.
		/// </summary>
		/// <param name="info">A <see cref="SerializationInfo"/> that contains the information required to serialize the new instance.</param>
		/// <param name="context">A <see cref="StreamingContext"/> that contains the source and destination of the serialized stream associated with the new instance.</param>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			int count = this.Count;
			Utils.SerializeProperty(info, "Count", count);

			List<OwnerRecurringDateSettings> internalList = this.InternalList;
			for (int i = 0; i < internalList.Count; i++)
			{
				OwnerRecurringDateSettings entry = internalList[i];

				// serialize items
				//
				Utils.SerializeProperty(info, "" + i, entry);
			}

			// serialize the tag
			//
			if (this.ShouldSerializeTag())
				this.SerializeTag(info);
		}
		#endregion //GetObjectData

		#endregion	// ISerializable Implementation
	}

	#endregion //RecurringDateSettingsCollection
}
