using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinSchedule
{
	#region DateSettingsCollection

	/// <summary>
	/// A collection of instances of the <see cref="OwnerDateSettings"/> class that provide scheduling 
	/// services (display settings and editing) for a specific date.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// The <b>DateSettingsCollection</b> provides a basic dictionary that maps
	/// <see cref="DateTime"/> instances to the corresponding <see cref="OwnerDateSettings"/> instance
	/// for that date.  You may use the indexer to get a particular instance for a specific date if one
	/// is present; otherwise null will be returned.  To remove an existing custom
	/// <see cref="OwnerDateSettings"/> instance from the collection, call <see cref="Remove"/>.
	/// </para>
	///	<seealso cref="OwnerDateSettings"/>
	///	<seealso cref="OwnerRecurringDateSettings"/>
	/// </remarks>
	[Serializable]
	public class OwnerDateSettingsCollection : SubObjectsCollectionBase, System.Collections.Generic.IEnumerable<OwnerDateSettings>, System.Runtime.Serialization.ISerializable

	{
		#region Constants

		private const int initialCapacity = 5;

		#endregion //Constants

		#region Member Vars

		private UltraCalendarInfo calendarInfo;
		private Dictionary<DateTime, OwnerDateSettings> dictionary;

		#endregion //Member Vars

		#region Constructor
		internal OwnerDateSettingsCollection(UltraCalendarInfo calendarInfo)
		{
			this.calendarInfo = calendarInfo;
		}

		#endregion //Constructor

		#region Properties

		private Dictionary<DateTime, OwnerDateSettings> Dictionary
		{
			get
			{
				if (dictionary == null)
					dictionary = new Dictionary<DateTime, OwnerDateSettings>(OwnerDateSettingsCollection.initialCapacity);
				return dictionary;
			}
		}

		#endregion //Properties

		#region Public

		#region Count

		/// <summary>
		/// Returns the number of <see cref="OwnerDateSettings"/> instances in the collection.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property allows you to determine how many dates currently have custom display settings.
		/// If zero then there are no custom <see cref="OwnerDateSettings"/> with settings present in
		/// the collection.
		/// </para>
		/// </remarks>
		public override int Count
		{
			get
			{
				return this.Dictionary.Count;
			}
		}

		#endregion //Count

		#region Indexer
		/// <summary>
		/// Returns the <see cref="OwnerDateSettings"/> instance to use for a specific date.
		/// </summary>
		/// <param name="date">Date to retrieve <see cref="OwnerDateSettings"/> for.</param>
		/// <returns>Settings associated with the specified date or null if no date specific settings exist.</returns>
		/// <remarks>
		/// <para class="body">
		/// This indexer allows you to retrieve the custom date settings for a specific date. The return
		/// value may be null which signifies that no <see cref="OwnerDateSettings"/> instance has been
		/// added for the date specified.
		/// </para>
		/// </remarks>
		public OwnerDateSettings this[DateTime date]
		{
			get
			{
				OwnerDateSettings settings = null;

				this.Dictionary.TryGetValue(date.Date, out settings);

				return settings;
			}
		}
		#endregion //Indexer

		#region Add/Remove/Clear

		/// <summary>
		/// Adds a new <see cref="OwnerDateSettings"/> instance to the collection.
		/// </summary>
		/// <param name="date">Date to add <see cref="OwnerDateSettings"/> instance for.</param>
		/// <returns>
		/// New <see cref="OwnerDateSettings"/> instance that has been added to the collection for the
		/// specified date.
		/// </returns>
		/// <remarks>
		/// <para class="body">
		/// This method allows you to programmatically add a date specific custom <see cref="OwnerDateSettings"/>
		/// for the specified date and return the resultant instance that has been added to the collection. If
		/// the date is already present, an exception will be thrown as you cannot store/add more than one
		/// instance/date.
		/// </para>
		/// </remarks>
		public OwnerDateSettings Add(DateTime date)
		{
			OwnerDateSettings os = new OwnerDateSettings(date);
			this.AddHelper(os, true);
			return os;
		}

		/// <summary>
		/// Adds a new <see cref="OwnerDateSettings"/> instance to the collection.
		/// </summary>
		/// <param name="dateSettings">Date settings to add to the collection.</param>
		/// <remarks>
		/// <para class="body">
		/// This method allows you to add custom date settings for a date that has already been created. As
		/// with the other add method, duplicate dates are not allowed and an exception will be thrown if
		/// settings for the date are already present.
		/// </para>
		/// </remarks>
		public void Add(OwnerDateSettings dateSettings)
		{
			this.AddHelper(dateSettings, true);
		}

		private void AddHelper(OwnerDateSettings dateSettings, bool notify)
		{
			if (null == dateSettings)
				throw new ArgumentNullException("dateSettings");

			DateTime date = dateSettings.Date;
			Dictionary<DateTime, OwnerDateSettings> dictionary = this.Dictionary;

			if (dictionary.ContainsKey(date))
				throw new Exception(SR.GetString("LE_OwnerDateSettingsCollection_DuplicateDate", date));

			dictionary.Add(date, dateSettings);
			this.List.Add(dateSettings);
			dateSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if (notify)
				this.NotifyPropChange(PropertyIds.OwnerDateSettingsCollection);
		}

		/// <summary>
		/// Removes a <see cref="OwnerDateSettings"/> instance for a specified date.
		/// </summary>
		/// <param name="date">Date to remove settings for.</param>
		/// <remarks>
		/// <para class="body">
		/// This method removes a date/settings pair from the collection. Note an exception will be thrown
		/// if the date is not present in the collection already.
		/// </para>
		/// </remarks>
		public void Remove(DateTime date)
		{
			this.RemoveHelper(date.Date, true);
		}

		private void RemoveHelper(DateTime date, bool notify)
		{
			Dictionary<DateTime, OwnerDateSettings> dictionary = this.Dictionary;
			OwnerDateSettings dateSettings = null;

			if (!dictionary.TryGetValue(date, out dateSettings))
				throw new Exception(SR.GetString("LE_OwnerDateSettingsCollection_InvalidDate", date));

			dictionary.Remove(date);
			this.List.Remove(dateSettings);
			dateSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

			if (notify)
				this.NotifyPropChange(PropertyIds.OwnerDateSettingsCollection);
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
			int oldCount = null != this.dictionary ? this.dictionary.Count : 0;

			if (oldCount > 0)
			{
				List<DateTime> removedKeys = new List<DateTime>(this.dictionary.Keys);
				foreach (DateTime dateTimeKey in removedKeys)
				{
					this.RemoveHelper(dateTimeKey, false);
				}

				if (notify)
					this.NotifyPropChange(PropertyIds.OwnerDateSettingsCollection);
			}
		}

		#endregion //Add/Remove/Clear

		#region Misc Event/Overrides

		/// <summary>
		/// Called when a property within a sub objects has been modified.
		/// </summary>
		/// <param name="propChange">Information about the modifications.</param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			this.NotifyPropChange(PropertyIds.OwnerDateSettingsCollection, propChange);
		}


		/// <summary>
		/// Called when disposing this object.
		/// </summary>
		protected override void OnDispose()
		{
			foreach (OwnerDateSettings item in (IEnumerable<OwnerDateSettings>)this)
			{
				item.Dispose();
			}

			this.ClearHelper(false);

			base.OnDispose();
		}


		#endregion //Misc Event/Overrides

		#endregion //Public

		#region Private

		internal bool ShouldSerialize()
		{
			return this.Count > 0 || this.ShouldSerializeTag();
		}

		internal void Reset()
		{
			int oldCount = null != this.dictionary ? this.dictionary.Count : 0;
			object oldTagValue = this.tagValue;

			this.ClearHelper(false);
			this.ResetTag();

			if (oldCount > 0 || null != oldTagValue)
				this.NotifyPropChange(PropertyIds.OwnerDateSettingsCollection);
		}

		#endregion //Private

		#region Base Overrides

		#region All
		/// <summary>
		/// Returns an array of all the <see cref="OwnerDateSettings"/> instances present in the collection.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This method allows you to obtain an array of all the <see cref="OwnerDateSettings"/> instances
		/// held within the collection.
		/// </para>
		/// </remarks>
		public override object[] All
		{
			get
			{
				if (dictionary != null)
				{
					OwnerDateSettings[] array = new OwnerDateSettings[this.Count];
					dictionary.Values.CopyTo(array, 0);
					return array;
				}

				return new OwnerDateSettings[] { };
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
				return OwnerDateSettingsCollection.initialCapacity;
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

		#region IEnumerable<OwnerDateSettings> Members

		System.Collections.Generic.IEnumerator<OwnerDateSettings> System.Collections.Generic.IEnumerable<OwnerDateSettings>.GetEnumerator()
		{
			foreach (OwnerDateSettings ds in this.Dictionary.Values)
				yield return ds;
		}

		#endregion

		#region ISerializable Implementation

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="OwnerDateSettingsCollection"/> class with serialized data.
		/// </summary>
		/// <param name="info">A <see cref="SerializationInfo"/> that contains the information required to serialize the new instance.</param>
		/// <param name="context">A <see cref="StreamingContext"/> that contains the source and destination of the serialized stream associated with the new instance.</param>
		protected OwnerDateSettingsCollection(SerializationInfo info, StreamingContext context)
		{
			SerializationInfoEnumerator infoEnum = info.GetEnumerator();

			while (infoEnum.MoveNext())
			{
				SerializationEntry entry = infoEnum.Current;

				if (entry.Value is OwnerDateSettings)
				{
					OwnerDateSettings item = Utils.DeserializeProperty(entry, typeof(OwnerDateSettings), null) as OwnerDateSettings;

					this.AddHelper(item, false);
				}
				else
				{
					switch (entry.Name)
					{
						case "Count":
							int count = (int)Utils.DeserializeProperty(entry, typeof(int), 0);

							if (null == this.dictionary)
								this.dictionary = new Dictionary<DateTime, OwnerDateSettings>(count);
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
		/// Used to serialize this instance of <see cref="OwnerDateSettingsCollection"/>.
		/// </summary>
		/// <param name="info">A <see cref="SerializationInfo"/> that contains the information required to serialize the new instance.</param>
		/// <param name="context">A <see cref="StreamingContext"/> that contains the source and destination of the serialized stream associated with the new instance.</param>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			int count = this.Count;
			Utils.SerializeProperty(info, "Count", count);

			foreach (OwnerDateSettings entry in (IEnumerable<OwnerDateSettings>)this)
			{
				// serialize items
				//
				Utils.SerializeProperty(info, entry.ToString(), entry);
			}

			// serialize the tag
			//
			if (this.ShouldSerializeTag())
				this.SerializeTag(info);
		}
		#endregion //GetObjectData

		#endregion	// ISerializable Implementation
	}

	#endregion // DateSettingsCollection
}
