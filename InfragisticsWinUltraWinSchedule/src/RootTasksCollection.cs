using System;
using System.Collections.Generic;
using Infragistics.Shared;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Represents the root <see cref="TasksCollection"/> of tasks.  Only one <b>RootTasksCollection</b>
    /// is created per <see cref="UltraCalendarInfo"/>; it can be accessed this way:
    /// <see cref="UltraCalendarInfo.Tasks"/>.  To add tasks to the root collection, use
    /// either the <see cref="TasksCollection.Add(TimeSpan,String,String)"/> method or the
    /// <see cref="TasksCollection.Add(DateTime,TimeSpan,String,String)"/> method.  As a
    /// result of these methods being different, the latter one, which takes a start date
    /// time, is a pure add operation with no date and time scheduling occuring; while the
    /// former, which doesn't specify a start date time is an add and insert into schedule
    /// operation that takes into account the scheduling <see cref="ScheduleInfo"/>.
    /// </summary>
    [Serializable]
    public class RootTasksCollection : TasksCollection, ISerializable
    {
        internal RootTasksCollection( UltraCalendarInfo calendarInfo )
        {
            this.calendarInfo = calendarInfo;
        }

        #region Base Overrides

        // Handle sub object prop changes in subobject prop changed method and not in prop change method.
        // Tasks collections of root (this) collection and all the projects use this root collection which
        // could result in this collection getting recursive sub object prop change notifications.
        // 
        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
            // To get around the recursive sub object prop calls, PropChange the notifications came through
            // triggers, dirty the project tasks tables so they are repopulated again the next time they are
            // accessed.
            //
            PropChangeInfo trigger = propChange.FindTrigger( null );
            if ( null != trigger && trigger.PropId is TaskPropertyIds && 
                TaskPropertyIds.Tasks == (TaskPropertyIds)trigger.PropId )
                this.DirtyProjectTasksTable( );

            base.OnSubObjectPropChanged( propChange );
        }

        #endregion // Base Overrides

        #region Add

		/// <summary>
		/// Adds a task to the collection with the start date time, duration and name specified.
		/// This is a pure add operation; the task is not inserted into the schedule.
		/// </summary>
		/// <param name="startDateTime">Specifies the start date time of the task.</param>
		/// <param name="duration">Specifies the <see cref="Task.Duration"/> of the task.</param>
		/// <param name="name">Specifies the <see cref="Task.Name"/> of the task.</param>
		/// <param name="projectKey">Specifies the key of the project to add the task belonging to.  This parameter can be null in which case the task doesn't belong to any project, however if <see cref="UltraCalendarInfo.ProjectMembershipChecking"/> is set to true, then you must specify a valid project key.</param>
		/// <returns>Newly added task.</returns>
		/// <seealso cref="Add(TimeSpan,String,String)"/>
		/// <seealso cref="UltraCalendarInfo.Projects"/>
		public Task Add( DateTime startDateTime, TimeSpan duration, string name, string projectKey )
        {
            return this.InsertHelper( -1, startDateTime, duration, name, projectKey, Notification.All, true );
		}

		/// <summary>
		/// Adds a task to this collection and inserts it into the current schedule.  The task being
		/// added is not added to the root of the collection but is inserted based on the <see cref="UltraCalendarInfo.Scheduling"/>
		/// settings and the date and time that the last task depends on (if any). 
		/// </summary>
		/// <param name="duration">Specifies the <see cref="Task.Duration"/> of the task.</param>
		/// <param name="name">Specifies the <see cref="Task.Name"/> of the task.</param>
		/// <param name="projectKey">Specifies the key of the project to add the task belonging to.  This parameter can be null in which case the task doesn't belong to any project, however if <see cref="UltraCalendarInfo.ProjectMembershipChecking"/> is set to true, then you must specify a valid project key.</param>
		/// <returns>Newly created and inserted task.</returns>
		public Task Add( TimeSpan duration, string name, string projectKey )
        {
            DateTime startDateTime = this.GetDefaultStartDateTime( projectKey );

            return this.InsertHelper( -1, startDateTime, duration, name,
                projectKey, Notification.All, false );
		}

		#endregion // Add
		
		#region SortedFields

		/// <summary>
		/// Specifies the fields that are used to compare tasks when sorting them.  The fields
		/// that are first in the collection have higher priority then the fields that are later
		/// in the collection.  In other words the collection is ordered based on the priority.
		/// This enables you to sort the task collection in multiple ways.  For example you can
		/// sort by start date time (make both <see cref="SortableTaskField.Deadline"/> and <see cref="SortableTaskField.ConstraintDateTime"/>
		/// fields be the highest priority in the collection, or use custom <see cref="IComparer{T}"/> specified in the
		/// <see cref="SortedTaskFieldsCollection.Comparer"/> setting.
		/// </summary>
		public SortedTaskFieldsCollection SortedFields
        {
            get
            {
                if ( null == this.sortedFields )
                {
                    this.sortedFields = new SortedTaskFieldsCollection( this );
                    this.sortedFields.ContentsChanged += 
                        new EventHandler( this.OnSortedFieldsContentsChanged );
                }

                return this.sortedFields;
            }
        }

        private void OnSortedFieldsContentsChanged( object sender, EventArgs e )
        {
            // NOTE: We don't have to actually sort the list here because this is
            // going to only affect root list before the end user changes anything.
            // Then if project's task collection gets dirtied, they will get re-sorted
            // then as needed.
            //
            this.DirtyProjectTasksCollections( );
            this.DirtyProjectTasksTable( );

            this.FireCollectionChanged( null, null,
                TasksCollectionChangeType.SortCriteriaChanged,
                -1, -1 );			

            this.NotifyPropChange( TaskPropertyIds.SortedFields );
        }

        internal bool HasSortedFields
        {
            get { return null != this.sortedFields; }
        }

		#endregion // SortedFields
		
		#region IsRoot

        internal override bool IsRoot
        {
            get { return true; }
        }

		#endregion // IsRoot
		
		#region CalendarInfo

		internal override UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo; }
		}

		// Sets the calendar info this collection belongs to so that the tasks have
		// access to the calendar info.
		//
		internal void InitCalendarInfo( UltraCalendarInfo value, 
                bool isDeserializing)
		{
			this.calendarInfo = value;

			if ( null == calendarInfo || this != calendarInfo.Tasks )
				return;

			// When deserialization happens, we need to hook up the dependencies.
			//
            if (isDeserializing)
            {
                List<Task> thisList = this.InternalList;

			    // Initalize flat task table here.
			    //
			    if ( thisList.Count > 0 )
			    {
                    Dictionary<Guid, Task> table = new Dictionary<Guid, Task>( thisList.Count );

				    this.InitializeFlatTaskTable( ref table );
				    
				    TasksCollection.InitializeTaskProjectKeys( table );
                    this.InitializeTaskDependencies( table );
			    }
            }
		}

		#endregion // CalendarInfo
		
		#region GetObjectData Method

		protected RootTasksCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{		
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			base.GetObjectData( info, context );
		}

		#endregion // GetObjectData Method

        #region Data Members

        private UltraCalendarInfo calendarInfo;
        private Dictionary<Project, List<Task>> projectTasksTable;
        private SortedTaskFieldsCollection sortedFields;
        private Dictionary<Guid, Task> taskIdTable;

        #endregion // Data Members

        #region ProjectTasksTable

        internal Dictionary<Project, List<Task>> ProjectTasksTable
        {
            get
            {
                this.VerifyProjectTasksTable( );
                return this.projectTasksTable;
            }
        }

        private void PopulateProjectTaskFlatList(
            ref Dictionary<Project, List<Task>> lists )
        {
            foreach ( KeyValuePair<Project, List<Task>> kvp in lists )
            {
                Project project = kvp.Key;
                List<Task> list = kvp.Value;

                this.PopulateProjectTaskFlatList( project, ref list );
            }
        }

        private void PopulateProjectTaskFlatList(
            Project project, ref List<Task> flatList )
        {
            ReadOnlyTasksCollection tasksCollection = project.Tasks;

            if ( null == flatList )
                flatList = new List<Task>( tasksCollection.Count );

            PopulateList( tasksCollection, ref flatList );
        }

        internal static void PopulateList( IEnumerable<Task> tasks, ref List<Task> list )
        {
            foreach ( Task task in tasks )
            {
                list.Add( task );
                int rowNumber = list.Count;
                task.RowNumber = rowNumber;

                if ( task.HasTasks )
                    PopulateList( task.Tasks, ref list );
            }
        }

        internal void VerifyProjectTasksTable( )
        {
            if ( null == this.projectTasksTable )
            {
                ProjectsCollection projects = null != calendarInfo ? calendarInfo.Projects : null;
                int count = null != projects ? projects.Count : 0;
                this.projectTasksTable = new Dictionary<Project, List<Task>>( count );
                for ( int i = 0; i < count; i++ )
                    projectTasksTable.Add( projects[i], new List<Task>( ) );

                this.PopulateProjectTaskFlatList( ref this.projectTasksTable );
            }
        }

        internal void DirtyProjectTasksTable( )
        {
            this.projectTasksTable = null;
        }

        internal void DirtyProjectTasksCollections( )
        {
            UltraCalendarInfo info = this.CalendarInfo;
            ProjectsCollection projects = null != info ? info.Projects : null;
            if ( null != projects )
            {
                for ( int i = 0; i < projects.Count; i++ )
                {
                    Project project = projects[i];

                    project.OnTasksCollectionChanged( 
                        null, TasksCollectionChangeType.SortCriteriaChanged );
                }
            }
        }

        #endregion // ProjectTasksTable

        #region CollectionChanged

        /// <summary>
        /// Used internally by the <see cref="UltraScheduleControlBase"/> Ui elements to get notification
        /// any time any of the tasks or project collections change.
        /// </summary>
        internal event TasksCollectionChangedHandler CollectionChanged;

        internal void FireCollectionChanged( Task task, Project project, 
            TasksCollectionChangeType changeType, int rowNumber, int level )
        {
            if ( null != this.CollectionChanged )
                this.CollectionChanged( this,
                    new TasksCollectionChangedEventArgs( task, project, changeType, rowNumber, level ) );
        }

        #endregion // CollectionChanged
		
		#region ExpandAll/CollapseAll methods

		/// <summary>
		/// Expands all the tasks in the collection.
		/// </summary>
		/// <seealso cref="Task.IsExpanded"/>
		/// <seealso cref="CollapseAll"/>
		public void ExpandAll( )
		{
			this.SetExpandedStateHelper( true );
			this.NotifyPropChange( TaskPropertyIds.Expanded );
		}

		/// <summary>
		/// Collapses all the tasks in the collection.
		/// </summary>
		/// <seealso cref="Task.IsExpanded"/>
		/// <seealso cref="ExpandAll"/>
		public void CollapseAll( )
		{
			this.SetExpandedStateHelper( false );
			this.NotifyPropChange( TaskPropertyIds.Expanded );
		}

		private void SetExpandedStateHelper( bool expandedState )
		{
			for ( int i = 0, count = this.Count; i < count; i++ )
			{
				Task task = this[i];
				task.SetExpandedStateHelper( expandedState );
			}

			TasksCollectionChangeType changeType = expandedState ? TasksCollectionChangeType.Expanded : TasksCollectionChangeType.Collapsed;
			this.FireCollectionChanged( null, null, changeType, -1, -1 );
		}

		#endregion // ExpandAll/CollapseAll methods

        #region Events

        #region OnProjectsChanged

        internal void OnProjectsChanged( Project project,
            TasksCollectionChangeType changeType )
        {
            // Dirty the project tasks table
            // 
            this.projectTasksTable = null;

            this.FireCollectionChanged(
                null, project, changeType, -1, -1 );		
        }

        #endregion // OnProjectsChanged

        #region OnTaskProjectChanged

        internal void OnTaskProjectChanged( Task task,
            Project oldProject, Project newProject )
        {
            if ( null == task )
                return;

            if ( null != oldProject )
            {
                this.OnCollectionChanged( true, task, oldProject,
                    TasksCollectionChangeType.Remove, 
                    task.RowNumber, task.Level );		
            }

            if ( null != newProject )
            {
                this.OnCollectionChanged( true, task, newProject,
                    TasksCollectionChangeType.Add, -1, -1 );   
            }
        }

        #endregion // OnTaskProjectChanged

        #endregion // Events

	    #region Base Class Overrides

		#region OnDispose

		protected override void OnDispose( )
		{
			if ( null != this.sortedFields )
			{
				this.sortedFields.ContentsChanged -= new EventHandler( this.OnSortedFieldsContentsChanged );
				this.sortedFields = null;
			}

			base.OnDispose( );
		}

		#endregion // OnDispose
		
		#endregion // Base Class Overrides

		#region RefreshSort

		/// <summary>
		/// Forces the tasks to be resorted.
		/// </summary>
		public void RefreshSort( )
		{
			this.SortedFields.BumpVersion( );
			this.OnSortedFieldsContentsChanged( this.SortedFields, EventArgs.Empty );
		}

		#endregion // RefreshSort

		#region TaskIdTable

		internal Dictionary<Guid, Task> TaskIdTable
		{
			get
			{
				if ( null == this.taskIdTable )
				{
					List<Task> flattenedList = new List<Task>( );
					PopulateList( this, ref flattenedList );

					this.taskIdTable = new Dictionary<Guid, Task>( flattenedList.Count );
					foreach ( Task task in flattenedList )
					{
						Guid id = task.Id;
						if ( ! this.taskIdTable.ContainsKey( id ) )
							this.taskIdTable.Add( id, task );
					}
				}

				return this.taskIdTable;
			}
		}

		internal void ResetTaskIdTable( )
		{
			this.taskIdTable = null;
		}

		#endregion // TaskIdTable

		#region DirtyAllTasks

		internal void DirtyAllTasks( bool simpleDirtying )
		{
			for ( int i = 0, count = this.Count; i < count; i++ )
			{
				Task task = this[i];

				if ( simpleDirtying )
				{
					task.DirtyBoundPropertyValue( TaskBoundPropertyIds.All );
				}
				else
				{
					((IDataBoundItem)task).DirtyItem( this.CalendarInfo, false );
				}
			}
		}

		#endregion // DirtyAllTasks
    }

	/// <summary>
	/// Represents a collection of <see cref="SortedTaskField"/> objects. 
	/// </summary>
	public class SortedTaskFieldsCollection : IEnumerable<SortedTaskField>
    {
        #region Data Members
        
        private RootTasksCollection tasksCollection = null;
        private List<SortedTaskField> internalList = null;
        private IComparer<Task> comparer = null;
        private IComparer<Task> defaultComparer = null;
        private int version = int.MinValue;

        #endregion // Data Members

        #region Constructor

        internal SortedTaskFieldsCollection( RootTasksCollection tasksCollection )
        {
            this.tasksCollection = tasksCollection;
        }

        #endregion // Constructor

        #region Comparer

        /// <summary>
        /// Used for comparing one task object with another. If the comparer is specified, then the task fields specifed in the collection will 
        /// be ignored and instead the comparer's Compare method will be used to compare to tasks with another.
        /// </summary>
        public IComparer<Task> Comparer
        {
            get { return this.comparer; }
            set { this.comparer = value; }
        }

        internal IComparer<Task> ComparerResolved
        {
            get
            {
                if ( null != comparer )
                    return comparer;

                if ( null == this.defaultComparer )
                    this.defaultComparer = new TaskComparer( this );
                return this.defaultComparer;
            }
        }

        #endregion // Comparer
        
        #region InsertHelper

        /// <summary>
        /// Inserts a field in to the collection.
        /// </summary>
        public void Insert( int index, SortableTaskField field, SortOrder sortOrder )
        {
            this.InsertHelper( index, field, sortOrder, true );
        }

        #endregion // InsertHelper

        #region Add

        /// <summary>
        /// Adds a new item in to the collection.
        /// </summary>
        public void Add( SortableTaskField field, SortOrder sortOrder )
        {
            this.InsertHelper( this.InternalList.Count, field, sortOrder, true );
        }

        #endregion // Add

		#region AddRange

		/// <summary>
		/// Adds the specified items.
		/// </summary>
		/// <param name="fields">The fields to add your collection.</param>
		/// <param name="clearExisting">Clears the collection before adding the specified items so that your collection will contain only what you provided in the fields parameter.</param>
		public void AddRange( List<SortedTaskField> fields, bool clearExisting ) 
		{
			this.AddRange( fields, clearExisting, true ); 
		}

		internal void AddRange( List<SortedTaskField> fields, bool clearExisting, bool notify )
		{
			List<SortedTaskField> thisList = this.InternalList;

			if ( clearExisting )
				this.Clear( false );
			else
			{
				for ( int i = 0; i < fields.Count; i++ )
				{
					SortedTaskField field = fields[i];
					int index = -1;
					this.GetItem( field.Field, out index );

					if ( index >= 0 )
						thisList.RemoveAt( index );
				}
			}

			if ( null != fields && fields.Count > 0 )
			{
				foreach ( SortedTaskField field in fields )
					thisList.Add( field );
			}
			
			if ( notify )
				this.OnContentsChanged( );
		}

		#endregion // AddRange

        #region InsertHelper
        
        internal void InsertHelper( int index, SortableTaskField field, 
            SortOrder sortOrder, bool notify )
        {
            List<SortedTaskField> thisList = this.InternalList;

            SortedTaskField taskField = null;
            int fieldIndex = -1;
            taskField = this.GetItem( field, out fieldIndex );
            if ( null != taskField )
            {
                // Get rid of the old occurrence.
                if ( index > fieldIndex )
                    index--;

                thisList.Remove( taskField );
            }

			// ------------------------------------------------------------------------------------------------------
			if ( null == taskField )
				taskField = new SortedTaskField( field, sortOrder );
			else
				taskField.Initialize( field, sortOrder );

			if ( index < 0 || index >= thisList.Count )
                thisList.Add( taskField );
            else
                thisList.Insert( index, taskField );
			// ------------------------------------------------------------------------------------------------------

            if ( notify )
                OnContentsChanged( );
        }

        #endregion // InsertHelper
        
        #region Remove

        /// <summary>
        /// Removes the specified <see cref="SortableTaskField"/> from the collection.
        /// </summary>
        /// <param name="field"></param>
        public void Remove( SortableTaskField field )
        {
            this.RemoveHelper( field, true );
        }

        /// <summary>
        /// Removes the specified <see cref="SortableTaskField"/> from the collection.
        /// </summary>
        /// <param name="field"></param>
        private void RemoveHelper( SortableTaskField field, bool notify )
        {
            int index = -1;
            this.GetItem( field, out index );
            if( index >= 0 )
                this.InternalList.RemoveAt( index );

            if ( notify )
                this.OnContentsChanged( );
        }

        #endregion // Remove

        #region Clear

        /// <summary>
        /// Removes all the items in the collection.
        /// </summary>
        public void Clear( )
        {
            this.Clear( true );
        }

        internal void Clear( bool notify )
        {
            if ( null != internalList && 0 < internalList.Count )
            {
                internalList.Clear( );

                if ( notify )
                    this.OnContentsChanged( );
            }
        }

        #endregion // Clear

        #region OnContentsChanged

        internal event EventHandler ContentsChanged;

        private void OnContentsChanged( )
        {
			this.BumpVersion( );

            if ( null != this.ContentsChanged )
                this.ContentsChanged( this, EventArgs.Empty );
        }

        #endregion // OnContentsChanged

		#region BumpVersion

		internal void BumpVersion( )
		{
			this.version++;
			if ( this.version == 0 )
				this.version++;
		}

		#endregion // BumpVersion

		#region IsDirty

		internal bool IsDirty( ref int dependentVersionNumber, bool synchronize )
		{
			bool dirty = dependentVersionNumber != this.version;

			if ( synchronize )
				dependentVersionNumber = this.version;

			return dirty;
		}

		#endregion // IsDirty

		#region GetItem

		private SortedTaskField GetItem( SortableTaskField field, out int index )
        {
            index = -1;
            List<SortedTaskField> thisList = this.InternalList;
            for ( int i = 0; i < thisList.Count; i++ )
            {
                SortedTaskField temp = thisList[i];
                if ( temp.Field == field )
                {
                    index = i;
                    return temp;
                }
            }

            return null;
        }

        #endregion // GetItem

        #region InternalList

        internal List<SortedTaskField> InternalList
        {
            get
            {
                if ( null == this.internalList )
                    this.internalList = new List<SortedTaskField>( 1 );

                return this.internalList;
            }
        }

        #endregion // InternalList

        #region IEnumerable<SortedTaskField> Members

        IEnumerator<SortedTaskField> IEnumerable<SortedTaskField>.GetEnumerator()
        {
            // IEnumerator does not support the Reset method, so returning a
            // new enumerator each time seems to be the right thing to do.
            //
            List<SortedTaskField> thisList = this.InternalList;
            foreach ( SortedTaskField taskField in thisList )
                yield return taskField;
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ( (IEnumerable<SortedTaskField>)this ).GetEnumerator( );
        }

        #endregion

        #region TaskComparer

        internal class TaskComparer : IComparer<Task>
        {
            private SortedTaskFieldsCollection collection;

            internal TaskComparer( SortedTaskFieldsCollection collection )
            {
                this.collection = collection;
            }

            int System.Collections.Generic.IComparer<Task>.Compare( Task x, Task y )
            {
                if ( null == x || null == y || x.Equals( y ) )
                    return 0;

                IComparer<Task> comparer = this.collection.Comparer;
                if ( null != comparer )
                    return comparer.Compare( x, y );

                // This is the default implementation of the comparison if Comparer specified 
                // in the Comparer property is null.
                //
                int retVal = 0;
                DateTime date = DateTime.MinValue;
                DateTime date2 = DateTime.MinValue;
                foreach ( SortedTaskField taskField in this.collection )
                {
                    SortableTaskField field = taskField.Field;
					SortOrder sortOrder = taskField.SortOrder;

                    switch ( field )
                    {
                        case SortableTaskField.Constraint:
                            retVal = x.Constraint.CompareTo( y.Constraint );
                            break;
                        case SortableTaskField.ConstraintDateTime:
                            date = x.ConstraintDateTime;
                            date2 = y.ConstraintDateTime;
                            retVal = date == date2 ? 0 : date.CompareTo( date2 );
                            break;
                        case SortableTaskField.Deadline:
                            date = x.Deadline;
                            date2 = y.Deadline;
                            retVal = date == date2 ? 0 : date.CompareTo( date2 );
                            break;
                        case SortableTaskField.Duration:
                            retVal = x.Duration.CompareTo( y.Duration );
                            break;
                        case SortableTaskField.EndDateTime:
                            // Access the DateTime object from inside the task so we can go
                            // through the cached values of EndDateTimes.
                            // 
                            DateTime endDt = x.EndDateTimeResolved;
                            retVal = endDt.CompareTo( y.EndDateTimeResolved );
                            break;
                        case SortableTaskField.Milestone:
                            retVal = x.MilestoneResolved.CompareTo( y.MilestoneResolved );
                            break;
                        case SortableTaskField.Name:
                            // Names are compared without regard to case.
                            retVal = String.Compare( x.Name, y.Name, StringComparison.OrdinalIgnoreCase );
                            break;
                        case SortableTaskField.PercentComplete:
                            retVal = x.PercentComplete.CompareTo( y.PercentComplete );
                            break;
                        case SortableTaskField.StartDateTime:
                            retVal = x.StartDateTime.CompareTo( y.StartDateTime );
                            break;
                    }

                    retVal *= sortOrder == SortOrder.Descending ? -1 : 1;

                    if ( 0 != retVal )
                        return retVal;
                }

                return 0;                
            }
        }

        #endregion // TaskComparer
    }

    /// <summary>
    /// Represents a field and a sort order that is used in comparing tasks.
    /// </summary>
    public class SortedTaskField
    {
        #region Data Members

        private SortableTaskField field = SortableTaskField.Name;
        private SortOrder sortOrder = SortOrder.Ascending;

        #endregion // Data Members

        #region Consturctor
            
        /// <summary>
        /// Constructs a new instance of SortedTaskField.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="sortOrder"></param>
        public SortedTaskField( SortableTaskField field, SortOrder sortOrder )
        {
            this.Initialize( field, sortOrder );
        }

        internal void Initialize( SortableTaskField field, SortOrder sortOrder )
        {
            this.field = field;
            this.sortOrder = sortOrder;
        }

        #endregion // Constructor

        #region Field

        /// <summary>
        /// Returns the field that this object represents.
        /// </summary>
        public SortableTaskField Field
        {
            get
            {
                return this.field;
            }
        }

        #endregion // Field

        #region SortOrder

        /// <summary>
        /// Returns the sort order used for comparing.
        /// </summary>
        public SortOrder SortOrder
        {
            get
            {
                return this.sortOrder;
            }
        }

        #endregion // SortOrder

        #region ToString

        /// <summary>
        /// Overridden. Returns a string representation of this object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return String.Format( "{0} ({1})", this.field.ToString( ), this.sortOrder.ToString( ) );
        }

        #endregion // ToString
    }
}
