using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinGanttView
{
	// Disable warning about missing XML comment
	#pragma warning disable 1591

    /// <summary>
    /// A collection of <see cref="TaskColumnSettings"/> objects.
    /// </summary>
    [DesignerSerializer("Infragistics.Win.Design.GanttView.TaskColumnSettingsCollectionSerializer, Infragistics.Win.v10.1.Design, Version=10.1.20101.2013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "Data structures are sometimes referred to as 'Collection'")]
    public class TaskColumnSettingsCollection : SubObjectsDictionaryBase<TaskField, TaskColumnSettings>
	{
		private static readonly TaskField[]		TaskFields			= (TaskField[])Enum.GetValues(typeof(TaskField));
		private static readonly int				TaskFieldCount		= TaskFields.Length;

        private AppearancesCollection           appearances;
        private GridSettings                    gridSettings;

        #region Constructor(s)

        internal TaskColumnSettingsCollection(GridSettings gridSettings, AppearancesCollection appearances)
		{
			this.gridSettings = gridSettings;
            this.appearances = appearances;
		}
		
		/// <summary>
		/// Constructor overload that lets you initialize the task column settings collection.
		/// </summary>
		/// <param name="keyValuePairs">An array of <see cref="TaskField"/>/<see cref="TaskColumnSettings"/> type key/value pairs.</param>
		/// <remarks>
		/// <para>This constructor overload exists to expose code-serialization support and to assist 
        /// the implementation of a design-time code-serializer for this type.</para>
		/// </remarks>
		public TaskColumnSettingsCollection(KeyValuePair<TaskField, TaskColumnSettings>[] keyValuePairs)
		{
            foreach (KeyValuePair<TaskField, TaskColumnSettings> pair in keyValuePairs)
			{
				TaskColumnSettings existing;
				if (this.Dictionary.TryGetValue(pair.Key, out existing) && existing != null && existing != pair.Value)
					existing.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				this.Dictionary[pair.Key] = pair.Value;

				if (pair.Value != null && pair.Value != existing)
					pair.Value.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
		}

        #endregion Constructor(s)

        #region Base Class Overrides

        #region Dictionary

        // The LoadOnDemandDictionary has a Dictionary property that can be used for internal operations
        // and does not reset its tag on access. Since we need to initialize the settings on demand
        // we need to use that to avoid making our object dirty.
        //
        /// <summary>
		/// The dictionary that stores the individual <see cref="TaskColumnSettings"/> objects.
		/// </summary>
        /// <remarks>
        /// <para class="note"><b>Note: </b>Accessing this property will reset the tag-related information if the collection is in tag-mode where each instance can be tagged with a different value.</para>
        /// </remarks>
		protected override Dictionary<TaskField, TaskColumnSettings> Dictionary
		{
			get 
			{
				// Since we don't want to load all the column settings until needed, initialize
				// the default settings and fill it with null values. These values will be created
				// on-demand.
                var dictionary = base.Dictionary;
				int count = dictionary.Keys.Count;
				if ( count == 0 )
				{
					foreach ( TaskField taskField in TaskFields )
					{
						var settings = new TaskColumnSettings(taskField, appearances);
						dictionary[taskField] = settings;
						settings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}
				}

				return dictionary;
			}
		}

        #region InitialCapacity

        /// <summary>
        /// Returns the value to which the dictionary's collection is initialized.
        /// </summary>
		protected override int InitialCapacity
		{
			get { return TaskFieldCount; }
		}

        #endregion //InitialCapacity

        #region IsFixedSize

            /// <summary>
            /// Returns true to indicate that items cannot be added/removed from the collection. This prevents issues with the load on demand.
            /// </summary>
        public override bool IsFixedSize
		{
			get { return true; }
		}

        #endregion //IsFixedSize

        #region IsReadOnly

            /// <summary>
            /// Returns true to indicate that items cannot be added/removed from the collection. This prevents issues with the load on demand.
            /// </summary>
        public override bool IsReadOnly
		{
			get { return true; }
		}

        #endregion //IsReadOnly

        #endregion Dictionary

        #region OnDispose

        /// <summary>
        /// Unsubscribes from sub-object events when the collection is disposed.
        /// </summary>
        protected override void OnDispose()
        {
            TaskColumnSettings[] settingsArray = new TaskColumnSettings[this.Dictionary.Values.Count];
            this.Dictionary.Values.CopyTo(settingsArray, 0);

            for (int i = 0; i < settingsArray.Length; i++)
            {
                TaskColumnSettings settings = settingsArray[i];

                if (settings != null)
                {
                    settings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    settings.Dispose();
                }
            }

            base.DisposeValues();
        }

        #endregion //OnDispose

        #region OnSubObjectPropChanged

        // Notify listeners when the settings within the collection have changed.
        //
        /// <summary>
        /// Invoked when a property of a sub-item has changed.
        /// </summary>
        /// <param name="propChange">Information about the sub-item that changed.</param>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
            // the ancestor chain will notify listeners of this event
            if (propChange.Source is TaskColumnSettings)
                this.NotifyPropChange(Infragistics.Win.UltraWinSchedule.GridSettingsPropertyIds.ColumnSettings, propChange);
        }
        #endregion //OnSubObjectPropChanged

        #region ResetValue

        /// <summary>
        /// Resets the value of the item to its default.
        /// </summary>
        /// <param name="value">The item to reset.</param>
        protected override void ResetValue(TaskColumnSettings value)
        {
            value.Reset();
        }

        #endregion //ResetValue

        #endregion Base Class Overrides

        #region Methods

        #region Reset

            /// <summary>
            /// Reset the collection to its default state.
            /// </summary>
        public void Reset()
		{
			this.ResetTag();

            TaskColumnSettings[] settingArray = new TaskColumnSettings[this.Dictionary.Values.Count];
            this.Dictionary.Values.CopyTo(settingArray, 0);

            for (int i = 0; i < settingArray.Length; i++)
            {
                TaskColumnSettings settings = settingArray[i];
                settings.Reset();
            }

            // This will set all contained columns to null as they will be recreated on demand.
			this.InternalClear();
        }

        #endregion //Reset

        #region ShouldSerialize

            /// <summary>
            /// Returns true if settings exist.
            /// </summary>
            /// <returns>true if one or more column setttings have a non-default value.</returns>
            public bool ShouldSerialize()
		{
			if ( this.ShouldSerializeTag() )
				return true;

			foreach (TaskColumnSettings settings in Dictionary.Values)
			{
				if (settings.ShouldSerialize())
					return true;
			}

			return false;
		}

        #endregion //ShouldSerialize

		#endregion Methods

        #region Properties 

        internal GridSettings GridSettings
        {
            get { return this.gridSettings; }
        }

        #endregion //Properties


		// Enable warning about missing XML comment
		#pragma warning restore 1591
    }
}
