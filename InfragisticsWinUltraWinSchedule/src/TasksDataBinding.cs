#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

using System.Globalization;
using Infragistics.Shared;
using System.Collections.Generic;

#endregion // Using directives
 
namespace Infragistics.Win.UltraWinSchedule
{
	#region TasksDataBinding DataBinding Class

	/// <summary>
	/// An object that contains data bindings for the calendar's <see cref="UltraCalendarInfo.Tasks"/> property to an "underlying data source". 
	/// </summary>
	/// <remarks>
	/// <p class="body">First you need to set the DataBinding's <see cref="DataBindingsBase.DataSource"/> property to the list whose items will be used to initialize the control's <see cref="UltraCalendarInfo.Tasks"/> collection. 
	/// This source list can then be bound to another list using standard data binding techniques. 
	/// See the <see cref="DataBindingsBase.DataSource"/> property for a list of supported data sources. 
	/// One common source would be a list stored in a DataSet table. For an example, see the sample setup in <see cref="DataBindingsBase.DataSource"/>.</p>
	/// <p class="body">Next, members of the source list that will be used to initialize the tasks need to be assigned to the properties that end with the word 'Member' in this class.
	/// The <see cref="NameMember"/>, <see cref="StartDateTimeMember"/> and <see cref="DurationMember"/> properties are required; the others are optional.
	/// </p>	
	/// <p class="note"><b>Note:</b> If the the DataSource is a list of objects and the object 
	/// that is being assigned to the DataMember has more than one property of the same name with different casing, 
	/// such as FirstName and firstname, then the property names will need to be specified exactly as they appear in the source list.
	/// </p>
	/// <p class="note">
	/// <b>Note:</b>When data comes into the calendar through data binding, the data is stored in "underlying objects" that belong to the source list.
	/// Those underlying objects are not converted into an UltraCalendar Task object until they are actually needed.
	/// However, if you would like to perform any kind of initialization that needs to happen when an underlying object is converted into a Task object, you can handle the TasksDataBinding's <see cref="UltraCalendarInfo.TaskDataInitialized"/> event.
	/// </p>
	/// </remarks>
	/// <seealso cref="UltraCalendarInfo.Tasks"/>
	/// <seealso cref="DataBindingsBase.DataSource"/>
	/// <seealso cref="UltraCalendarInfo.TaskDataInitialized"/>
	/// <seealso cref="UltraCalendarInfo.TaskDataError"/>
	[TypeConverterAttribute( typeof( ExpandableObjectConverter ) )]
	public class TasksDataBinding : DataBindingsBase
	{
		private TasksAdapter tasksAdapter;

		private string dateTimeFormatString;
		private IFormatProvider dateTimeFormatInfo;
		private DateSerializationMode dateSerializationMode;
		private DateDeserializationMode dateDeserializationMode;

		private class TasksAdapter : DataBoundItemsBase
		{
			RootTasksCollection tasks;
			private Dictionary<Guid, Task> pendingSyncList;

			public TasksAdapter(RootTasksCollection tasks)
			{
				this.tasks = tasks;
			}

			public override void DirtyList(bool dirtyEveryItem)
			{
				if (dirtyEveryItem)
					this.tasks.DirtyAllTasks(false);

				this.tasks.OnDataSourceChanged(null);

				this.tasks.NotifyPropChange(PropertyIds.Tasks);
			}

			public override void Clear()
			{
				this.tasks.Clear(TasksCollection.Notification.All, false, false);
			}

			public override int Add(object value)
			{
				int index = this.tasks.Count;

				this.tasks.InsertHelper(-1, value as Task, TasksCollection.Notification.All, false );

				return index;
			}

			public override int Count
			{
				get { return this.tasks.Count; }
			}

			public override void RemoveAt(int index)
			{
				this.tasks.RemoveHelper( index, TasksCollection.Notification.All, false, false );
			}

			public override object this[int index]
			{
				get { return this.tasks[index]; }
			}

			/// <summary>
			/// Returns an enumerator over the tasks.
			/// </summary>
			/// <returns>A <see cref="IEnumerator"/> object</returns>
			public override IEnumerator GetEnumerator()
			{
				return ((System.Collections.IEnumerable)this.tasks).GetEnumerator();
			}

			internal override void Add_FullSynchronization(object value)
			{
				if (null == this.pendingSyncList)
					this.pendingSyncList = new Dictionary<Guid, Task>();

				Task childTask = value as Task;
				this.pendingSyncList.Add((childTask as Task).Id, childTask);

			}

			internal Dictionary<Guid, Task> PendingSyncList
			{
				get { return this.pendingSyncList; }
			}


		}

		/// <summary>
		/// Initializes a new instance owned by the specified calendar info.
		/// </summary>
		/// <param name="calendarInfo">The calendar that owns this.</param>
		internal TasksDataBinding( UltraCalendarInfo calendarInfo )
			: 
			base(calendarInfo, 13 ) 
		{
		}

		internal override DataBoundItemsBase ItemList
		{
			get
			{
				if ( this.tasksAdapter == null )
				{
					this.tasksAdapter = new TasksAdapter( this.OwnerCalendarInfo.Tasks );
				}

				return this.tasksAdapter;
			}
		}

		protected override PropertyDescriptor ItemPropertyDescriptorCreator( Type type, string name )
		{
			throw new System.Exception( SR.GetString( "LE_AppointmentsDataBinding_CannotBind" ) );
		}

		internal override IDataBoundItem DataBoundItemCreator( int listIndex, object listObject, out bool isValidItem )
		{
			Task task = new Task( listIndex, listObject );
			IDataBoundItem dbi = task;
			isValidItem = dbi.DirtyItem( this.OwnerCalendarInfo, true );
			return dbi;
		}

		protected internal override void OnDataSourceRemoved()
		{
			UltraCalendarInfo ci = this.OwnerCalendarInfo;
			if ( null != ci )
				ci.Tasks.Clear(TasksCollection.Notification.All, false, false );
		}

		protected override void FullSynchronization(IList itemList, IList boundList)
		{
			UltraCalendarInfo calendarInfo = this.OwnerCalendarInfo;
			TasksCollection tasks = null != calendarInfo ? calendarInfo.Tasks : null;

			if ( null == tasks )
				return;

			// The base.FullSynchronization method repopulates the pending sync list,
			// so it has to be cleared before that call.
			// 
			Dictionary<Guid, Task> pendingSyncListLocal = null != this.tasksAdapter ? this.tasksAdapter.PendingSyncList : null;
			if ( null != pendingSyncListLocal && pendingSyncListLocal.Count > 0 )
				pendingSyncListLocal.Clear();

			base.FullSynchronization(itemList, boundList);

			// Injects the new tasks into the hierarchy.
			// 
			pendingSyncListLocal = null != this.tasksAdapter ? this.tasksAdapter.PendingSyncList : null;
			if (null != pendingSyncListLocal)
			{
				foreach (Task task in pendingSyncListLocal.Values)
				{
					Task parentTask = null;
					TasksCollection holdingList = null;

					System.Nullable<System.Guid> parentTaskId = task.GetParentTaskId( calendarInfo );
					if ( parentTaskId != null )
					{
						if ( pendingSyncListLocal.TryGetValue( parentTaskId.Value, out parentTask ) )
							holdingList = parentTask.Tasks;
						else
							holdingList = tasks;
					}
					else
						holdingList = tasks;

					holdingList.InsertHelper(-1, task, TasksCollection.Notification.All, false);
				}
			}

			Dictionary<Guid, Task> flatTable = new Dictionary<Guid, Task>( 0 );
			tasks.InitializeFlatTaskTable( ref flatTable );
			tasks.InitializeTaskDependencies( flatTable );
		}

		internal TasksCollection TasksCollection
		{
			get 
			{ 
				return this.OwnerCalendarInfo.Tasks; 
			
			}
		}

		#region AllPropertiesMember 

		/// <summary>
		/// Returns/sets the data member.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property is used to create tasks from a list that contains byte[] values that are returned by <see cref="Task.Save()"/> method. 
		/// When the calendar reads a byte [], it will call <see cref="Task.FromBytes"/> to convert the byte to the task.
		/// </p>
		/// <p class="note">
		/// <b>Note: </b> If you have set AllPropertiesMember then no other properties will be examined in order to get a property's value. This means that if this property is set, the implementor of the list must promise to bind to all the properties in the list.
		/// </p>
		/// </remarks>
		/// <seealso cref="UltraCalendarInfo.Tasks"/>
		/// <seealso cref="Task.Save()"/>
		/// <seealso cref="Task.FromBytes"/>
		[ DefaultValue( null )]
		[ Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing") ]
		public string AllPropertiesMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.AllPropertiesMember );
			}

			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.AllPropertiesMember );
			}
		}

		#endregion //AllPropertiesMember 

		#region StartDateTimeMember 
		

		/// <summary>
		/// Returns/sets the member that contains the task's start date time.
		/// </summary>
		/// <seealso cref="Task.StartDateTime"/>
		[ DefaultValue( null )]
		[ Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing") ]
		public string StartDateTimeMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.StartDateTimeMember );
			}

			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.StartDateTimeMember );
			}
		}

		#endregion //StartDateTimeMember 

		#region ConstraintMember 

		/// <summary>
		/// Returns/sets the member that contains the task's constraint type.
		/// </summary>
		/// <seealso cref="Task.Constraint"/>
		[ DefaultValue( null )]
		[ Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing") ]
		public string ConstraintMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.ConstraintMember );
			}

			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.ConstraintMember );
			}
		}

		#endregion //ConstraintMember 

		#region ConstraintDateTimeMember 

		/// <summary>
		/// Returns/sets the member that contains the task's constraint date time.
		/// </summary>
		/// <seealso cref="Task.ConstraintDateTime"/>
		[ DefaultValue( null )]
		[ Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing") ]
		public string ConstraintDateTimeMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.ConstraintDateTimeMember );
			}

			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.ConstraintDateTimeMember );
			}
		}

		#endregion //ConstraintDateTimeMember 

		#region DeadlineMember 

		/// <summary>
		/// Returns/sets the member that contains the task's deadline date time.
		/// </summary>
		/// <seealso cref="Task.Deadline"/>
		[ DefaultValue( null )]
		[ Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing") ]
		public string DeadlineMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.DeadlineMember );
			}

			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.DeadlineMember );
			}
		}

		#endregion //DeadlineMember 

		#region MilestoneMember 

		/// <summary>
		/// Returns/sets the member that indicates whether the task is a milestone.
		/// </summary>
		/// <seealso cref="Task.Milestone"/>
		[ DefaultValue( null )]
		[ Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing") ]
		public string MilestoneMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.MilestoneMember );
			}

			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.MilestoneMember );
			}
		}

		#endregion //MilestoneMember 

		#region NotesMember 

		/// <summary>
		/// Returns/sets the member that contains the task's notes.
		/// </summary>
		/// <seealso cref="Task.Notes"/>
		[ DefaultValue( null )]
		[ Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing") ]
		public string NotesMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.NotesMember );
			}

			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.NotesMember );
			}
		}

		#endregion //NotesMember 

		#region PercentCompleteMember 

		/// <summary>
		/// Returns/sets the member that contains the task's percent complete.
		/// </summary>
		/// <seealso cref="Task.PercentComplete"/>
		[ DefaultValue( null )]
		[ Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing") ]
		public string PercentCompleteMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.PercentCompleteMember );
			}

			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.PercentCompleteMember );
			}
		}

		#endregion //PercentCompleteMember 

		#region NameMember 

		/// <summary>
		/// Returns/sets the member that contains the task's name.
		/// </summary>
		/// <seealso cref="Task.Name"/>
		[ DefaultValue( null )]
		[ Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing") ]
		public string NameMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.NameMember );
			}

			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.NameMember );
			}
		}

		#endregion //NameMember 

		#region IdMember 

		/// <summary>
		/// Returns/sets the member that contains the task's unique Id.
		/// </summary>
		/// <seealso cref="Task.Id"/>
		[ DefaultValue( null )]
		[ Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing") ]
		public string IdMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.IdMember );
			}

			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.IdMember );
			}
		}

		#endregion //IdMember 

		#region ParentTaskIdMember 

		/// <summary>
		/// Returns/sets the member that contains the task's parent task Id.
		/// </summary>
		/// <seealso cref="Task.ParentTaskId"/>		
		[ DefaultValue( null )]
		[ Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing") ]
		public string ParentTaskIdMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.ParentTaskIdMember );
			}

			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.ParentTaskIdMember );
			}
		}

		#endregion //ParentTaskIdMember 

		#region ProjectKeyMember 

		/// <summary>
		/// Returns/sets the member that contains the project key in which the task is assigned.
		/// </summary>
		/// <seealso cref="Task.ProjectKey"/>
		[ DefaultValue( null )]
		[ Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing") ]
		public string ProjectKeyMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.ProjectKeyMember );
			}

			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.ProjectKeyMember );
			}
		}

		#endregion //ProjectKeyMember 

		#region DurationMember 

		/// <summary>
		/// Returns/sets the member that contains the task's duration.
		/// </summary>
		/// <seealso cref="Task.Duration"/>
		[ DefaultValue( null )]
		[ Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing") ]
		public string DurationMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.DurationMember );
			}

			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.DurationMember );
			}
		}

		#endregion //DurationMember 

		#region DateSerializationMode

		/// <summary>
		/// A mode that determines how dates should be serialized for data source updates - stored in a DateTimeFormatted properties in an object (such as a DataSet).
		/// </summary>
		/// <seealso cref="DateSerializationMode"/>
		public virtual DateSerializationMode DateSerializationMode
		{
			get { return this.dateSerializationMode; }
			set
			{
				if (value != this.dateSerializationMode)
				{
					this.dateSerializationMode = value;
					this.NotifyPropChange(PropertyIds.DateSerializationMode);
				}
			}
		}

		// used for serialization, determines if value needs to be written out
		// 
		///<!-- Skip Document Check: Internal -->
		protected bool ShouldSerializeDateSerializationMode()
		{
			return this.DateSerializationMode != DateSerializationMode.SerializeDatesAsLocalTime;
		}

		/// <summary>
		/// Resets DateSerializationMode to its initial value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetDateSerializationMode()
		{
			this.DateSerializationMode = DateSerializationMode.SerializeDatesAsLocalTime;
		}

		#endregion	// DateSerializationMode

		#region DateDeserializationMode
		
		/// <summary>
		/// Determines how date/time values coming from the database will be converted.
		/// </summary>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "ActivitiesDataBindingBase_P_DateDeserializationMode" )]
		public DateDeserializationMode DateDeserializationMode
		{
			get { return this.dateDeserializationMode; }
			set
			{
				if (value != this.dateDeserializationMode)
				{
					this.dateDeserializationMode = value;
					this.NotifyPropChange(PropertyIds.DateDeserializationMode);
				}
			}
		}

		// used for serialization, determines if value needs to be written out
		// 
		///<!-- Skip Document Check: Internal -->
		protected bool ShouldSerializeDateDeserializationMode()
		{
			return this.DateDeserializationMode != DateDeserializationMode.Default;
		}

		/// <summary>
		/// Resets DateDeserializationMode to its initial value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetDateDeserializationMode()
		{
			this.DateDeserializationMode = DateDeserializationMode.Default;
		}

		#endregion	// DateDeserializationMode

		#region DateTimeFormatString

		/// <summary>
		/// Gets/sets a formatting string which is used when converting data field values to <see cref="DateTime"/> values. The value specified in <see cref="DateTimeFormatString"/> is used in combination with <see cref="DateTimeFormatInfo"/>.
		/// </summary>
		/// <remarks>
		/// <para><b>Tip.</b> You can specify the <see cref="DateTimeFormatString"/> in conjunction with <see cref="DateTimeFormatInfo"/> property to convert <see cref="DateTime"/> values stored in a custom format.</para>
		/// </remarks>
		/// <seealso cref="DateTimeFormatInfo"/>
		public virtual string DateTimeFormatString
		{
			get { return this.dateTimeFormatString; }
			set
			{
				if (value != this.dateTimeFormatString)
				{
					this.dateTimeFormatString = value;
					this.NotifyPropChange(PropertyIds.DateTimeFormatString);
				}
			}
		}

		// used for serialization, determines if value needs to be written out
		// 
		///<!-- Skip Document Check: Internal -->
		protected bool ShouldSerializeDateTimeFormatString()
		{
			return this.DateTimeFormatString != null;
		}

		/// <summary>
		/// Resets DateTimeFormatString to its initial value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetDateTimeFormatString()
		{
			this.DateTimeFormatString = null;
		}

		#endregion	// DateTimeFormatString

		#region DateTimeFormatInfo

		/// <summary>
		/// Gets/sets the formatting information which is used to determine how the data source value should be converted to a <see cref="DateTime"/> value.
		/// </summary>
		/// <remarks>
		/// <para><b>Tip.</b> You can specify the <see cref="DateTimeFormatString"/> in conjunction with <see cref="DateTimeFormatInfo"/> property to convert <see cref="DateTime"/> values stored in a custom format.</para>
		/// </remarks>
		/// <seealso cref="DateTimeFormatString"/>
		public virtual IFormatProvider DateTimeFormatInfo
		{
			get { return this.dateTimeFormatInfo; }
			set
			{
				if (value != this.dateTimeFormatInfo)
				{
					this.dateTimeFormatInfo = value;
					this.NotifyPropChange(PropertyIds.DateTimeFormatInfo);
				}
			}
		}

		// used for serialization, determines if value needs to be written out
		// 
		///<!-- Skip Document Check: Internal -->
		protected bool ShouldSerializeDateTimeFormatInfo()
		{
			return this.DateTimeFormatInfo != null;
		}

		/// <summary>
		/// Resets DateTimeFormatInfo to its initial value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetDateTimeFormatInfo()
		{
			this.DateTimeFormatInfo = null;
		}

		#endregion	// DateTimeFormatInfo

		#region Private/Internal Methods

		private bool IsMemberPropertySet
		{
			get
			{
				string[] propNames = this.PropertyNames;
				int count = null == propNames ? 0 : propNames.Length;
				for ( int i = 0; i < count; i ++ )
				{
					if ( false == string.IsNullOrEmpty( propNames[i] ) )
						return true;
				}

				return false;
			}
		}

		internal bool IsRequired( TasksDataBindingPropertyIds propId )
		{
			switch ( propId )
			{
				case TasksDataBindingPropertyIds.NameMember:
				case TasksDataBindingPropertyIds.StartDateTimeMember:
				case TasksDataBindingPropertyIds.DurationMember:
                    return true;
				default:
					return false;
			}
		}

		private string GetPropertyName(
			TasksDataBindingPropertyIds propId )
		{
			return this.PropertyNames[ (int)propId ];
		}

		private void SetPropertyName(
			string name,
			TasksDataBindingPropertyIds propId )
		{
            name = DataBindingUtils.StripMember( name );

			string oldName = this.PropertyNames[ (int)propId ];
            if ( false == string.Equals( name, oldName, StringComparison.Ordinal ) )
            {
                bool wasSet = false == string.IsNullOrEmpty( oldName );

				this.PropertyNames[ (int)propId ] = name;

				// Update the property descriptors
				//
				this.InitializePropertyDescriptors();

                // If the property was previously set and the DataBinding has been 
                // initialized then redirty all of the items.
                // 
                if ( wasSet && null != this.OwnerCalendarInfo )
                {
                    TasksCollection col = OwnerCalendarInfo.Tasks;
                    for ( int i = 0; i < col.Count; i++ )
                    {
                        Task activity = col[i];
                        activity.DirtyBoundPropertyValue( propId );
                    }
                }

				this.NotifyPropChange( propId );
			}
		}

		internal static TaskBoundPropertyIds FromBoundPropId( TasksDataBindingPropertyIds propId )
		{
			switch ( propId )
			{
				case TasksDataBindingPropertyIds.AllPropertiesMember:
					return TaskBoundPropertyIds.All;
				case TasksDataBindingPropertyIds.DurationMember:
					return TaskBoundPropertyIds.Duration;
				case TasksDataBindingPropertyIds.NameMember:
					return TaskBoundPropertyIds.Name;
				case TasksDataBindingPropertyIds.StartDateTimeMember:
					return TaskBoundPropertyIds.StartDateTime;
				case TasksDataBindingPropertyIds.ParentTaskIdMember:
					return TaskBoundPropertyIds.ParentTaskId;
				case TasksDataBindingPropertyIds.ProjectKeyMember:
					return TaskBoundPropertyIds.ProjectKey;
				case TasksDataBindingPropertyIds.ConstraintMember:
					return TaskBoundPropertyIds.Constraint;
				case TasksDataBindingPropertyIds.ConstraintDateTimeMember:
					return TaskBoundPropertyIds.ConstraintDateTime;
				case TasksDataBindingPropertyIds.DeadlineMember:
					return TaskBoundPropertyIds.Deadline;
				case TasksDataBindingPropertyIds.MilestoneMember:
					return TaskBoundPropertyIds.Milestone;
				case TasksDataBindingPropertyIds.NotesMember:
					return TaskBoundPropertyIds.Notes;				
				case TasksDataBindingPropertyIds.PercentCompleteMember:
					return TaskBoundPropertyIds.PercentComplete;			
			}

			return TaskBoundPropertyIds.None;
		}

		internal bool BoundPropertyGet(
			Task task,
			TasksDataBindingPropertyIds propId,
			out object value )
		{
			value = DBNull.Value;

			if ( null == this.BindingList )
				return false;

			IDataBoundItem dbi = (IDataBoundItem)task;
			object item = null != dbi ? dbi.ListObject : null;
			UltraCalendarInfo calendarInfo = this.OwnerCalendarInfo;

			PropertyDescriptor propDescriptor = this.PropertyDescriptors[ (int)propId ];

			
			if ( null == propDescriptor )
				return false;

			// Retrieve the item's value
			//
			object rawValue = null;

			// protect against errors
			try
			{
				rawValue = propDescriptor.GetValue( item );
			}
			catch
			{
				return false;
			}

			if ( rawValue == null || rawValue == DBNull.Value )
			{
				if ( false == task.usedAllProperties && this.IsRequired( propId ) )
				{
					string message = SR.GetString( "TasksDataBinding_TaskDataError_DialogMessage" );
					TaskDataErrorEventArgs taskDataErrorEventArgs = new TaskDataErrorEventArgs( task, propId, this.ShowErrorMessageBox, this.PropertyNames[(int)propId], rawValue, message);						
					
					this.OwnerCalendarInfo.OnTaskDataError( taskDataErrorEventArgs );

                    if(taskDataErrorEventArgs.ShowMessageBox)
                    {
                        this.ShowErrorMessageBox = false;
					    Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show( message, SR.GetString( "TasksDataBinding_TaskDataError_DialogTitle" ) );
                    }
				}
			}

			return this.Convert( rawValue, propId, out value );
		}

		internal bool Convert( object rawValue
			, TasksDataBindingPropertyIds propId
			, out object value
		)
		{
			bool success = false;
			value = DBNull.Value;
			CultureInfo formatCultureInfo = null;

			string formatString = this.DateTimeFormatString;
			IFormatProvider formatInfo = this.DateTimeFormatInfo;

			if (rawValue != DBNull.Value && rawValue != null)
			{
				switch (propId)
				{
					case TasksDataBindingPropertyIds.StartDateTimeMember:
						value = DataBindingsBase.ConvertDateTimeHelper(rawValue, this.DateSerializationMode, this.DateDeserializationMode, formatString, formatInfo);
						success = value is DateTime;
						break;

					case TasksDataBindingPropertyIds.DurationMember:
						value = DataBindingUtils.DataBindConvert(rawValue, typeof(TimeSpan), formatCultureInfo, formatString, formatInfo, out success);
						break;

					case TasksDataBindingPropertyIds.NameMember:
						value = DataBindingUtils.DataBindConvert(rawValue, typeof(string), formatCultureInfo, formatString, formatInfo, out success);
						break;

					case TasksDataBindingPropertyIds.ProjectKeyMember:
						value = DataBindingUtils.DataBindConvert(rawValue, typeof(string), formatCultureInfo, formatString, formatInfo, out success);
						break;

					case TasksDataBindingPropertyIds.ParentTaskIdMember:
					case TasksDataBindingPropertyIds.IdMember:
						value = DataBindingUtils.DataBindConvert(rawValue, typeof(Guid), formatCultureInfo, formatString, formatInfo, out success);
						break;
					case TasksDataBindingPropertyIds.ConstraintMember:
                        {
						    object val = DataBindingUtils.DataBindConvert(rawValue, typeof(Int32), formatCultureInfo, formatString, formatInfo, out success);					
						    value = success && val is Int32 && Enum.IsDefined( typeof( TaskConstraint ), val ) ? (TaskConstraint)(Int32)val : TaskConstraint.Auto;
						    break;
                        }
					case TasksDataBindingPropertyIds.ConstraintDateTimeMember:
						value = DataBindingUtils.DataBindConvert(rawValue, typeof(DateTime), formatCultureInfo, formatString, formatInfo, out success);
						break;
					case TasksDataBindingPropertyIds.DeadlineMember:
						value = DataBindingUtils.DataBindConvert(rawValue, typeof(DateTime), formatCultureInfo, formatString, formatInfo, out success);
						break;
					case TasksDataBindingPropertyIds.MilestoneMember:
						value = DataBindingUtils.DataBindConvert(rawValue, typeof(bool), formatCultureInfo, formatString, formatInfo, out success);
						break;
					case TasksDataBindingPropertyIds.NotesMember:
						value = DataBindingUtils.DataBindConvert(rawValue, typeof(string), formatCultureInfo, formatString, formatInfo, out success);
						break;
					case TasksDataBindingPropertyIds.PercentCompleteMember:
						value = DataBindingUtils.DataBindConvert(rawValue, typeof(float), formatCultureInfo, formatString, formatInfo, out success);
						break;

						// read in the values stored in the serialized task object
					case TasksDataBindingPropertyIds.AllPropertiesMember:
                        {
						    byte[] buffer = rawValue as byte[];
						    value = null != buffer ? Task.FromBytes(buffer) : null;
						    success = value is Task;
						    break;
                        }
				} // end switch
			}

			return success;
		}

		internal bool BoundPropertySet(
			Task task,
			TasksDataBindingPropertyIds propId,
			object value )
		{
			if ( null == task || task.Disposed )
				return false;

			// Set the value of the underlying object
			IDataBoundItem dbi = (IDataBoundItem)task;

			object item = dbi.ListObject;
			if ( null == item )
				return false;


			PropertyDescriptor propDescriptor = this.PropertyDescriptors[ (int)propId ];

			if ( null == propDescriptor )
				return false;
            else
            {
			    this.WireDataSource( false );

				BeginEdit( item );
				try
				{
					if (this.DateSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime && value is DateTime)
						value = ((DateTime)value).ToUniversalTime();

					if (value == null)
						value = DBNull.Value;

					try
					{
						propDescriptor.SetValue(item, value);
					}
					catch
					{
						return false;
					}
				}
				finally
				{
					EndEdit( item );
					this.WireDataSource( true );
				}
			}

			return true;
		}

		#endregion // Private/Internal Methods

		#region Base Overrides

		/// <summary>
		/// Determines whether or not to serialize the data bindings.
		/// </summary>
		/// <returns>True if to serialize.</returns>
		public override bool ShouldSerialize()
		{
			return this.IsMemberPropertySet
				|| this.ShouldSerializeDateSerializationMode()
				|| this.ShouldSerializeDateDeserializationMode()
				|| this.ShouldSerializeDateTimeFormatInfo()
				|| this.ShouldSerializeDateTimeFormatString()
				|| base.ShouldSerialize()
				;
		}

		/// <summary>
		/// Resets the data bindings.
		/// </summary>
		public override void Reset()
		{
			this.ResetDateSerializationMode();
			this.ResetDateDeserializationMode();
			this.ResetDateTimeFormatString();
			this.ResetDateTimeFormatInfo();

			base.Reset();
		}

		#endregion	// Base Overrides 

		internal byte[] SaveTask( Task task )
		{
			TasksDataBindingStreamingContext tasksDataBindingContext = new TasksDataBindingStreamingContext( 
				this.DateSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime ? DateTimeKind.Utc : DateTimeKind.Unspecified, 
				true );

			return task.Save( tasksDataBindingContext );
		}
	}
	#endregion // TasksDataBinding DataBinding Class
}
