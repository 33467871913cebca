/*
 * Holds an ordered, mutable list of tasks, either the children of one owning task or, through the
 * RootTasksCollection subclass, the top level. All adds and removals go through InsertHelper and
 * RemoveHelper. These keep the task's ParentCollection and change handler, tell the project,
 * mirror rows in a bound data source if one exists, flip the owner's summary state when the count
 * crosses zero, and raise events at the root. Sorting is lazy: each read through InternalList
 * calls VerifySort, which re-sorts when the root's sorted fields report a change. The root and the
 * calendar info are found by walking OwningTask.ParentCollection upward.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using Infragistics.Shared;
using System.Security.Permissions;
using System.Runtime.Serialization;
using Infragistics.Shared.Serialization;

using Utilities = Infragistics.Win.UltraWinSchedule.Utilities;

namespace Infragistics.Win.UltraWinSchedule
{
    [Serializable()]
    public class TasksCollection : SubObjectsCollectionBase, System.Collections.Generic.IEnumerable<Task>, ISerializable
	{
		#region Constructor

		internal TasksCollection()
		{
		}

		internal TasksCollection(Task owningTask)
		{
			this.owningTask = owningTask;
		}
		#endregion //Constructor

		#region Public/internal Properties
		#region RootCollection

		/// <summary>
		/// Walks up one level at a time: this collection, then the owning task's parent collection,
		/// and so on, until a collection reports IsRoot. It returns null when any step is missing,
		/// for example the subtask collection of a task not yet added anywhere.
		/// </summary>
		internal RootTasksCollection RootCollection
		{
			get
			{
				if (this.IsRoot)
					return this as RootTasksCollection;

				Task parentTask = this.OwningTask;
				TasksCollection parentCollection = parentTask != null ? parentTask.ParentCollection : null;
				if (parentCollection == null)
					return null;

				return parentCollection.RootCollection;
			}
		}
		#endregion //RootCollection

		#region CalendarInfo

		/// <summary>
		/// Returns null while the collection is not attached to a root. Otherwise it comes from the
		/// root.
		/// </summary>
		internal virtual UltraCalendarInfo CalendarInfo
		{
			get
			{
				TasksCollection rootCollection = this.RootCollection;
				if (rootCollection == null)
					return null;

				return rootCollection.CalendarInfo;
			}
		}
		#endregion //CalendarInfo
	    
		#region OwningTask

		internal Task OwningTask
		{
			get { return this.owningTask; }
		}

        /// <summary>
        /// Only reassigns the owner. No events are raised and no other state is touched.
        /// </summary>
        internal void InitOwningTask ( Task value )
        {
            this.owningTask = value;
        }
		#endregion //OwningTask
	    
		#region IsRoot

		/// <summary>
		/// RootCollection relies on a subclass returning true here to stop its upward walk and cast
		/// this collection.
		/// </summary>
		internal virtual bool IsRoot
		{
			get { return false; }
		}
		#endregion //IsRoot

		#region InternalList

		/// <summary>
		/// Creates the list with capacity 10 on first use. It re-sorts before returning, so every
		/// index-based read sees the current sort order.
		/// </summary>
		internal List<Task> InternalList
		{
			get
			{
				if ( null == this.internalList )
					this.internalList = new List<Task>( 10 );

				this.VerifySort( );

				return this.internalList;
			}
		}
		#endregion //InternalList

		#region this[int index]

		/// <summary>
		/// An invalid index throws from List&lt;T&gt; rather than returning null. This differs from
		/// ReadOnlyTasksCollection.
		/// </summary>
		public Task this[int index]
		{
			get { return this.InternalList[index]; }
		}
		#endregion //this[int index]

		#endregion //Public/internal Properties

		#region Public/internal Methods
		#region DirtyProject

		/// <summary>
		/// A null project is ignored. Otherwise the project gets an Add or Remove change for the
		/// task.
		/// </summary>
		private void DirtyProject( Task task, Project project, bool added )
		{
			if ( null == project )
				return;

			if ( null != project )
				project.OnTasksCollectionChanged( task, added ? TasksCollectionChangeType.Add : TasksCollectionChangeType.Remove );
		}

		#endregion //DirtyProject
		
		#region InsertHelper & AddHelper

		/// <summary>
		/// An index below zero or not less than Count appends the new task.
		/// </summary>
		public Task Insert( int index, DateTime startDateTime, TimeSpan duration, string name )
		{
			return this.InsertHelper( index, startDateTime, duration, name, null, Notification.All, true );
		}

        public void Insert ( int index, Task task )
        {
            this.InsertHelper( index, task, Notification.All );
        }

		internal Task InsertHelper( int index, DateTime startDateTime, TimeSpan duration, string name, string projectKey,
			Notification notify, bool adjustConstraint )
		{
			// A negative duration is clamped, so -2 hours becomes TimeSpan.Zero.
			if ( duration < TimeSpan.Zero )
				duration = TimeSpan.Zero;
			
			// The new task is handed this collection when it is constructed. It is then placed
			// into the list by the overload below.
			Task task = new Task( this, startDateTime, duration, name, projectKey );
            
            this.InsertHelper( index, task, notify );

			// The constraint is adjusted only after the task has been put in its parent collection.
			// 
			if ( adjustConstraint )
				Task.AdjustConstraintForNewTask( task, startDateTime );

            return task;
        }

        internal void InsertHelper ( int index, Task task, Notification notify )
        {
            this.InsertHelper( index, task, notify, true );
        }

		/// <summary>
		/// Order matters: the task is validated, placed, parented, optionally mirrored to the data
		/// source, given a start date, reported to the project, and only then are events raised.
		/// </summary>
		internal void InsertHelper( int index, Task task, Notification notify, bool addToDataSource )
		{
			if (task == null)
                throw new ArgumentNullException("task");

			// Only the direct owner is checked. Inserting a task into its own child collection is
			// refused here.
			if (this.owningTask != null && this.owningTask.Equals(task))
                throw new ArgumentException(Shared.SR.GetString("TasksCollection_Exception_ParentingTaskToItself", this.owningTask), "task");

			List<Task> internalList = this.InternalList;
            
            // If the task is already in this collection remove it first; a task
            // parented by another collection is rejected.
			TasksCollection taskParentCollection = task.ParentCollection;
			// Inserting a task that is already in this collection moves it. It is taken out first,
			// so the index refers to the list without it. A task owned by any other collection
			// throws.
			if ( null != taskParentCollection )
			{
				if ( taskParentCollection == this )
				{
					int oldIndex = internalList.IndexOf( task );
                    if (oldIndex >= 0)
                        internalList.RemoveAt(oldIndex);
				}
				else
					throw new Exception( Shared.SR.GetString("TasksCollection_Exception_TaskAlreadyParented") );
			}

			// Count is taken after a possible self-removal. Moving the only task of a collection
			// therefore sees 0.
			int origCount = this.Count;

			// When the first child is added to a task, that owner must pass
			// VerifyDependenciesForSummary. If it fails, the method returns quietly with nothing
			// inserted and nothing thrown.
			if ( null != this.owningTask && origCount == 0 && ! this.owningTask.VerifyDependenciesForSummary( ) )
				return;

            // The subscription is what lets OnSubObjectPropChanged relay the task's changes.
            // RemoveHelper unsubscribes.
            task.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			// Add passes -1, so it always appends. Index 0 inserts at the front.
			if ( index < 0 || index >= this.Count )
				internalList.Add( task );
			else
                internalList.Insert( index, task );

            task.ParentCollection = this;

			if ( addToDataSource )
				this.AddTaskToDataSource( task );

			Project project = task.Project;
			// A task whose start is still DateTime.MinValue takes the project's start date without
			// verification.
			if ( null != project && task.StartDateTimeUnresolved == DateTime.MinValue )
				task.SetStartDateTime( project.StartDate, Task.StartDateTimeVerification.None );

            this.DirtyProject( task, project, true );

			// if the originalCount was initially 0 and this is the first time we added a child task
			// then let our owningTask know
			if ( null != this.owningTask &&
				( ( 0 == origCount && this.Count > 0 ) ||
				  ( 0 < origCount && 0 == this.Count ) ) )
				this.owningTask.OnIsSummaryChanged(origCount == 0 );

			// The notify bits are tested one by one. Notification.All (3) raises both the
			// collection event and the property change, while None (0) raises neither.
			bool fireEvent = ( Notification.CollectionChange == ( notify & Notification.CollectionChange ) );
			this.OnCollectionChanged( fireEvent, task, project, TasksCollectionChangeType.Add, -1, -1  );

            if ( Notification.PropertyChange == ( notify & Notification.PropertyChange ) )
                base.NotifyPropChange(TaskPropertyIds.Tasks);
        }
		#endregion // InsertHelper & AddHelper

		#region Add

		public Task Add( DateTime startDateTime, TimeSpan duration, string name )
		{
			return this.InsertHelper( -1, startDateTime, duration, name, null, Notification.All, true );
		}

		/// <summary>
		/// The project key comes from the owning task's project, or is empty at top level.
		/// GetDefaultStartDateTime turns the key into a start date, and the constraint is left
		/// unadjusted.
		/// </summary>
		public Task Add( TimeSpan duration, string name )
		{
			Project project = ( null != this.owningTask ) ? this.owningTask.Project : null;
			string projectKey = null != project ? project.Key : string.Empty;

			DateTime dt = this.GetDefaultStartDateTime( projectKey );

			return this.InsertHelper( -1, dt, duration, name, projectKey, Notification.All, false );
		}

		public void Add( Task task )
		{
            this.InsertHelper( -1, task, Notification.All );
		}

		/// <summary>
		/// Each item already raises its own notifications. One more Tasks property change follows
		/// the whole batch, and an empty list raises nothing.
		/// </summary>
		public void AddRange( System.Collections.Generic.List<Task> tasks )
		{
			if ( null == tasks )
				throw new ArgumentNullException( "tasks" );

			if ( tasks.Count > 0 )
			{
				for ( int i = 0, count = tasks.Count; i < count; i++ )
					this.InsertHelper( -1, tasks[i], Notification.All );

				this.NotifyPropChange( TaskPropertyIds.Tasks );
			}
		}
		#endregion // Add

		#region Remove

		/// <summary>
		/// A task not in this collection gives IndexOf -1, so RemoveHelper throws
		/// IndexOutOfRangeException.
		/// </summary>
		public void Remove( Task task )
		{
			if ( null == task )
				throw new ArgumentNullException( "task" );

			int index = this.IndexOf( task );

			this.RemoveHelper( index, Notification.All );
		}

        public void RemoveAt(int index)
        {
			this.RemoveHelper( index, Notification.All );
        }

        internal void RemoveHelper(int index, Notification notify)
        {
            this.RemoveHelper( index, notify, false );
        }

        internal void RemoveHelper( int index, Notification notify, bool dispose )
        {
            this.RemoveHelper( index, notify, dispose, true, false );
        }

        internal void RemoveHelper( int index, Notification notify, bool dispose, bool removeFromDataSource )
        {
            this.RemoveHelper( index, notify, dispose, removeFromDataSource, false );
        }

		/// <summary>
		/// The order matters: unsubscribe, drop from the list, tell the task while ParentCollection
		/// still points here, detach, remove the data source row, tell the project, and then either
		/// dispose or raise events.
		/// </summary>
		internal void RemoveHelper( int index, Notification notify, bool dispose, bool removeFromDataSource, bool isRepositioning )
		{
			Task task = ( null != this.internalList && index >= 0 && index < this.internalList.Count )
				? this[index] : null;

			// An index out of range, or a collection whose list was never created, throws
			// IndexOutOfRangeException.
			if ( null == task )
				throw new IndexOutOfRangeException();

            // Save the row number of the task before removing it
            int rowNumber = task.RowNumber;
            // Row number and level are read before removal. They travel with the Remove event so
            // listeners learn where the task used to be.
            int level     = task.Level;

            Project project = task.Project;
            List<Task> tempList = this.InternalList;
            
            task.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                
            tempList.Remove( task );

            // Call this method before the ParentCollection is set to null.
            task.OnRemovedFromCollection(project, isRepositioning);
			
			task.ParentCollection = null;
           
			if ( removeFromDataSource )
				this.RemoveTaskFromDataSource( task );
            
            this.DirtyProject( task, project, false );
			
			// A disposed task returns early. No collection-changed event or property change is
			// raised, and versions are not bumped through OnCollectionChanged.
			if ( dispose )
			{
				task.Dispose( );
				return;
			}

			bool fireEvent = ( Notification.CollectionChange == ( notify & Notification.CollectionChange ) );
            this.OnCollectionChanged( fireEvent, task, project, TasksCollectionChangeType.Remove, rowNumber, level );

            if ( Notification.PropertyChange == ( notify & Notification.PropertyChange ) )
                base.NotifyPropChange(TaskPropertyIds.Tasks);
        }
		#endregion //Remove

		#region Clear

		/// <summary>
		/// The public Clear does not dispose tasks, but it does remove their data source rows.
		/// </summary>
		public void Clear( )
		{
			this.Clear( Notification.All, false );
		}

		internal void Clear( Notification notify, bool isDisposing )
		{
            this.Clear( notify, isDisposing, true );
		}

		// Data is removed from the data source only if removeFromDataSource is true.
		// 
		internal void Clear( Notification notify, bool isDisposing, bool removeFromDataSource )
		{
            // Removal runs from the last index down, so the lower indices still to be visited
            // don't shift. Each removal is silent, and one Clear event follows. When disposing,
            // every task is disposed and no event is raised.
            if ( null == this.internalList || this.internalList.Count == 0 )
				return;

			int count = this.internalList.Count;
			for ( int i = count - 1; i >= 0; i-- )
			{
				this.RemoveHelper( i, Notification.None, isDisposing, removeFromDataSource );
			}
			
			if ( ! isDisposing )
			{
				bool fireEvent = ( Notification.CollectionChange == ( notify & Notification.CollectionChange ) );
				this.OnCollectionChanged( fireEvent, null, null, TasksCollectionChangeType.Clear, -1, -1 );

				if ( Notification.PropertyChange == ( notify & Notification.PropertyChange ) )
					base.NotifyPropChange(TaskPropertyIds.Tasks);
			}
		}
		#endregion //Clear

		#region ShouldSerialize

		/// <summary>
		/// The collection is serialized when it holds tasks or when the base class reports a tag
		/// worth saving.
		/// </summary>
		internal bool ShouldSerialize()
		{
			return this.Count > 0 || base.ShouldSerializeTag();
		}
		#endregion //ShouldSerialize
	    
		#region Reset

		/// <summary>
		/// Clears the tasks first, then drops the tag. Disposing here also disposes each task.
		/// </summary>
		internal void Reset( Notification notify, bool dispose )
		{
			this.Clear( notify, dispose );

			this.tagValue = null;
		}
		#endregion //Reset
	    
		#region Dispose

		/// <summary>
		/// Reset runs with dispose true and no notifications, so every child task is disposed
		/// before the base teardown.
		/// </summary>
		protected override void OnDispose()
		{
			this.Reset( Notification.None, true );

			base.OnDispose();
		}
		#endregion //Dispose

		#region InitializeFlatTaskTable

		/// <summary>
		/// Walks the tree depth first, adding each task by Id before its subtasks. When an Id
		/// repeats, the first task stays and later ones are skipped. The list is read directly, so
		/// no re-sort happens.
		/// </summary>
		internal void InitializeFlatTaskTable( ref Dictionary<Guid, Task> table )
		{
			int count = null != this.internalList ? this.internalList.Count : 0;
			if ( count <= 0 )
				return;

			for ( int i = 0; i < count; i++ )
			{
				Task task = this.internalList[i];
				if ( ! table.ContainsKey( task.Id ) )
					table.Add( task.Id, task );
				
				if ( task.HasTasks )
					task.Tasks.InitializeFlatTaskTable( ref table );
			}
		}

		#endregion // InitializeFlatTaskTable

		#region InitializeTaskProjectKeys

		/// <summary>
		/// Clears every task's project reference in the table. A null table is ignored.
		/// </summary>
		internal static void InitializeTaskProjectKeys( Dictionary<Guid, Task> dictionary )
		{
			if ( null == dictionary )
				return;

			foreach ( Task task in dictionary.Values )
				task.ClearProjectReference( null, false );
		}

		#endregion // InitializeTaskProjectKeys

        #region InitializeTaskDependencies
        
        /// <summary>
        /// Covers only this level; subtask collections are not visited here. Each task that has
        /// dependencies resolves its predecessors through the Id table.
        /// </summary>
        internal void InitializeTaskDependencies(Dictionary<Guid, Task> table)
        {
            int count = null != this.internalList ? this.internalList.Count : 0;
            if (count <= 0)
                return;

			for (int i = 0; i < count; i++)
			{
				Task task = this.internalList[i];
                if (task.HasDependencies)
                    task.Dependencies.InitPredecessors(table);
			}
        }
        #endregion //InitializeTaskDependencies
	    
        #region ToString
        /// <summary>
        /// Reads the list directly, so it never sorts. Examples: a root with 3 tasks gives
        /// "&lt;type name&gt;: Count = 3", and an owner named Design with 2 children gives
        /// "Design.Tasks: Count = 2". A non-root collection with no owner falls back to the default
        /// type string.
        /// </summary>
        public override string ToString()
        {
            if (null == this.owningTask)
            {
                if (this.IsRoot == false)
                    return base.ToString();

                return string.Format("{0}: Count = {1}", this.GetType().Name, this.internalList != null ? this.internalList.Count : 0);
            }

            return string.Format("{0}.Tasks: Count = {1}", this.owningTask.Name, this.internalList != null ? this.internalList.Count : 0);
        }
        #endregion //ToString

        #endregion //Public/internal Methods
        
		#region Private/internal/Protected non-static Methods

		#region VerifySort

		/// <summary>
		/// Sorts only when the root has sorted fields and they report this collection's sortVersion
		/// as stale. IsDirty is passed true so that the version is synchronized. A detached
		/// collection keeps insertion order.
		/// </summary>
		private void VerifySort( )
		{
			RootTasksCollection root = this.RootCollection;
			if ( null != root )
			{
				SortedTaskFieldsCollection sortedFields = root.HasSortedFields ? root.SortedFields : null;
				if ( null != sortedFields && sortedFields.IsDirty( ref this.sortVersion, true ) )
				{
					List<Task> list = this.InternalList;
					Utilities.SortMergeGeneric<Task>( list, sortedFields.ComparerResolved );
				}
			}
		}

		#endregion //VerifySort

		#region GetDefaultStartDateTime

		/// <summary>
		/// Falls back to today's date. An unknown project key picks the calendar info's unassigned
		/// project, and a detached collection never reaches the lookup.
		/// </summary>
		internal DateTime GetDefaultStartDateTime( string projectKey )
		{
			DateTime dt = DateTime.Today;

			UltraCalendarInfo ci = this.CalendarInfo;
			if ( null != ci )
			{
				ProjectsCollection projects = ci.Projects;

				int index = projects.IndexOf( projectKey );

				Project project = index >= 0 ? projects[index] : projects.UnassignedProject;
				if ( null != project )
					dt = project.StartDate;
			}

			return dt;
		}
		#endregion //GetDefaultStartDateTime	

        #region OnCollectionChanged

        /// <summary>
        /// Both counters are bumped even when the event is suppressed. sortVersion moves away from
        /// the value last synchronized through the sorted fields' IsDirty, and dependents comparing
        /// collectionVersion see a change. The root's Id table is reset every time, but the project
        /// table is dirtied and the event fired only when fireEvent is set.
        /// </summary>
        internal void OnCollectionChanged(bool fireEvent, Task task, Project project, TasksCollectionChangeType changeType, int rowNumber, int level)
		{
            this.collectionVersion++;
            this.sortVersion++;
            
			RootTasksCollection root = this.RootCollection;
			if ( null != root )
                root.ResetTaskIdTable( );

			if ( fireEvent )
			{
                if ( null != root )
                {
                    root.DirtyProjectTasksTable();
                    
                    root.FireCollectionChanged(task, project, changeType, rowNumber, level);
                }
            }

            // Cached time values are cleared for any non-null task, whether or not the event
            // fired. A Clear passes null and skips this step.
            if ( null != task )
                Task.ClearCachedTimeProperties(task, null, true);
        }
        #endregion //OnCollectionChanged

		#region OnDataSourceChanged

		/// <summary>
		/// Marks the collection and its sort as stale after a data source change, with no events.
		/// </summary>
		internal void OnDataSourceChanged( Task task )
		{
            this.collectionVersion++;
            this.sortVersion++;
		}
		#endregion //OnDataSourceChanged	
	    
		#region IsDirty

		/// <summary>
		/// collectionVersion starts at int.MinValue. A dependent counter that starts at 0 is
		/// therefore dirty on its first check, and synchronize then copies the current version into
		/// it.
		/// </summary>
		internal bool IsDirty( ref int dependentVersionNumber, bool synchronize )
		{
			bool isDirty = dependentVersionNumber != this.collectionVersion;
			if ( synchronize )
				dependentVersionNumber = this.collectionVersion;

			return isDirty;
		}
		#endregion //IsDirty
		#endregion //Private/internal/Protected non-static Methods

		#region Overrides

		#region Count

		/// <summary>
		/// Calling VerifySort and then InternalList sorts at most twice. The count itself does not
		/// depend on order.
		/// </summary>
		public override int Count
		{
			get
			{
				this.VerifySort( );

				List<Task> list = this.InternalList;
				return list.Count;
			}
		}
		#endregion //Count

		#region InitialCapacity

		protected override int InitialCapacity
		{
			get { return this.initialCapacity; }
		}		
		#endregion //InitialCapacity
	    
		#region IsReadOnly

		public override bool IsReadOnly
		{
			get { return false; }
		}		
		#endregion //IsReadOnly

		#region All

		/// <summary>
		/// The getter returns a new Task[] each time, empty when no list exists yet. The array
		/// can't be assigned back.
		/// </summary>
		public override object[] All
		{
			get
			{
				if (this.internalList == null)
					return new Task[0];

				return InternalList.ToArray( );
			}
			set
			{
				throw new NotSupportedException();
			}
		}
		#endregion //All

		#region CopyTo

		/// <summary>
		/// All always yields a Task[] (from List&lt;Task&gt;.ToArray or new Task[0]), so the cast
		/// is not null here.
		/// </summary>
		public override void CopyTo(System.Array array, int index)
		{
			// Verify the sorting first.
			// 
			this.VerifySort( );

			Task[] taskArray = this.All as Task[];
			taskArray.CopyTo( array, index );
		}

		#endregion // CopyTo

		#region GetItem

		public override object GetItem(int index)
		{
			List<Task> list = this.InternalList;
			return list[index];
		}
		#endregion //GetItem

		#region IndexOf

		/// <summary>
		/// Any non-Task object, null included, gives -1.
		/// </summary>
		public override int IndexOf(object obj)
		{
			if ( ! ( obj is Task ) )
				return -1;

			// Use the InternalList property because it verifies the sorting first.
			// 
			List<Task> list = this.InternalList;

			return list.IndexOf( (Task)obj );
		}
		#endregion //IndexOf

		#region OnSubObjectPropChanged

		/// <summary>
		/// A change on any child task is passed on as a Tasks property change that wraps the
		/// original.
		/// </summary>
		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			// Task property changes need to be propagated to observers.
			this.NotifyPropChange( TaskPropertyIds.Tasks, propChange );
		}
		#endregion //OnSubObjectPropChanged

        #region IEnumerable<Task> Members

        /// <summary>
        /// The count is read once, when enumeration starts.
        /// </summary>
        IEnumerator<Task> IEnumerable<Task>.GetEnumerator()
        {
			List<Task> list = this.InternalList;

            for ( int i = 0, count = list.Count; i < count; i++ )
                yield return list[i];
        }

        IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            IEnumerable<Task> enumerable = this;
            return enumerable.GetEnumerator();
        }	    
	    #endregion //IEnumerable<Task> Members
	    #endregion //Overrides

        #region Serialization

		#region Constructor
        // serialization constructor
		protected TasksCollection(SerializationInfo info, StreamingContext context)
        {
			SerializationEntry entry;
			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			// Entries are told apart by type, not by name. Every Task-typed entry is a child,
			// whatever its name.
			while ( enumerator.MoveNext() )
			{
				entry = enumerator.Current;

				if ( entry.ObjectType == typeof(Task) || entry.ObjectType.IsSubclassOf(typeof(Task)))
				{
					// retrieve all the tasks
					Task task = Utils.DeserializeProperty(entry, typeof(Task), null) as Task;
					if (task != null)
						this.InsertHelper(-1, task, Notification.None);
				}
				else
				{
					switch ( entry.Name )
					{
						case "Count":
							// The saved Count only sizes InitialCapacity. The tasks themselves
							// come from their own entries.
							this.initialCapacity = (int)Utils.DeserializeProperty( entry, typeof( int ), 0 );
							break;
						case "Tag":
							this.DeserializeTag( entry );

							break;
					}
				}
			}
        }
		#endregion //Constructor

		#region Methods

		#region ISerializable.GetObjectData

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}
		#endregion //ISerializable.GetObjectData
		
		#region GetObjectData

		/// <summary>
		/// Writes "Count", then each task under its index as a string ("0", "1", "2" for three
		/// tasks), then the tag. Reading keys tasks off their type.
		/// </summary>
		internal virtual void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			int count = this.Count;

			Utils.SerializeProperty( info, "Count", count );

			for ( int i = 0; i < count; i++ )
			{
				Utils.SerializeProperty( info, i.ToString(), this[i] );
			}

			this.SerializeTag( info );
		}

		#endregion //GetObjectData

		#endregion //Methods

		#endregion //Serialization
		
		#region Data Binding

		#region AddTaskToDataSource

		// Adds specified task to the data source.
		// 
		private object AddTaskToDataSource( Task task )
		{
			// With no calendar info, no task bindings or no binding list, nothing is written and
			// null is returned.
			UltraCalendarInfo ci = this.CalendarInfo;
			TasksDataBinding db = null != ci ? ci.DataBindingsForTasks : null;
            System.ComponentModel.IBindingList list = null != db ? db.BindingList : null;

			if ( null == list )
				return null;

			// Unwire the data source
			db.WireDataSource(false);

			// Add a new row to the list.
			//
			object row = list.AddNew( );

			// The row is filled inside Begin/EndEdit, and the finally block ends the edit even if
			// a value fails to set.
			DataBindingsBase.BeginEdit( row );

			try
			{
				PropertyDescriptor memberDescriptor = null;
				// This array and memberValues below are matched by position. Both must keep the
				// same order and length.
				TasksDataBindingPropertyIds[] memberIds = new TasksDataBindingPropertyIds[] {
					TasksDataBindingPropertyIds.DurationMember,
					TasksDataBindingPropertyIds.IdMember,
					TasksDataBindingPropertyIds.ParentTaskIdMember,
					TasksDataBindingPropertyIds.StartDateTimeMember,
					TasksDataBindingPropertyIds.NameMember,
					TasksDataBindingPropertyIds.ProjectKeyMember
				};
				List<TasksDataBindingPropertyIds> members = new List<TasksDataBindingPropertyIds>( memberIds );

				DateTime startDateTime;
				// With universal-time serialization, the start is converted with ToUniversalTime
				// before it is stored.
				if ( DateSerializationMode.SerializeDatesAsUniversalTime == db.DateSerializationMode )
					startDateTime = task.StartDateTime.ToUniversalTime( );
				else
					startDateTime = task.StartDateTime;

				object[] memberValues = new object[] {
					task.Duration,
					task.Id,
					task.ParentTaskId,
					startDateTime,
					task.Name,
					task.ProjectKey
				};
				List<object> values = new List<object>( memberValues );
						
				for ( int i = 0; i < members.Count; i++ )
				{
					memberDescriptor = db.PropertyDescriptors[ (int)members[i] ];

					// A member with no mapped descriptor is skipped, so a partly mapped source
					// only gets its mapped fields.
					if ( null != memberDescriptor )
					{						
						DataBindingsBase.SetValueOnPropertyDescriptor(
							memberDescriptor,
							row,
							values[i],
							members[i] );
					}
				}

				// If the AllPropertiesMember is mapped, save the serialized task in it.
				// 
				memberDescriptor = db.PropertyDescriptors[ (int)TasksDataBindingPropertyIds.AllPropertiesMember ];
				if ( null != memberDescriptor )
				{
					// The whole task is stored as the bytes SaveTask produces.
					byte[] tempBuffer = db.SaveTask(task );

					DataBindingsBase.SetValueOnPropertyDescriptor( memberDescriptor, row,
						tempBuffer, TasksDataBindingPropertyIds.AllPropertiesMember );
				}

				task.CleanBoundPropertyValue( TaskBoundPropertyIds.All );
			}
			finally
			{
				DataBindingsBase.EndEdit( row );
			}

			// Rehook the data source
			db.WireDataSource(true);
			
			IDataBoundItem dbi = task as IDataBoundItem;

			// Find the new row and make that row be the task's bound list item.
			//
			int newIndex = -1;
			// Scans from the end for the row whose comparison object matches the new row. The
			// first match becomes the task's list object and index. With no match the method
			// throws.
			for ( int i = list.Count - 1; i >= 0; i-- )
			{
				if ( DataBindingUtils.GetObjectForComparison( list[i] ) == DataBindingUtils.GetObjectForComparison( row ) )
				{
					dbi.ListObject = row;
					dbi.ListIndex = i;
					newIndex = i;
					break;
				}
			}

			if ( newIndex < 0 )
				throw new Exception( "Internal: Data binding error -- can't bind new task." );

			return row;
		}
		#endregion //AddTaskToDataSource	
	    
		#region RemoveTaskFromDataSource

		// Removes specified task from the data souce.
		//
		private bool RemoveTaskFromDataSource( Task task )
		{
			// Without a binding list, returns false and changes nothing. The row is removed at the
			// task's stored ListIndex.
			UltraCalendarInfo ci = this.CalendarInfo;
			DataBindingsBase db = null != ci ? ci.DataBindingsForTasks : null;
			System.ComponentModel.IBindingList list = null != db ? db.BindingList : null;

			if ( null == list )
				return false;

			IDataBoundItem dbi = task as IDataBoundItem;
			int index = dbi.ListIndex;
					
			// Unwire the data source
			db.WireDataSource(false);
					
			try
			{
				list.RemoveAt( index );
			}
			catch
			{
				// If RemoveAt throws, the source is rewired and false returned, and the indices
				// are left as they were.
				db.WireDataSource(true);
				return false;
			}

			// Rehook the data source
			db.WireDataSource(true);

			// Map the binding list objects to their tasks.
			// 
			List<Task> tasks = new List<Task>( );
			// Removing a row shifts later rows. Each task gathered by PopulateList is mapped from
			// its binding object, and the list is rescanned to reset indices. For example, after
			// row 2 is removed, the task on old row 5 gets index 4. When two tasks share a binding
			// object, the first one keeps the mapping.
			RootTasksCollection.PopulateList( this, ref tasks );
			Dictionary<object, Task> bindingList2Task = new Dictionary<object, Task>( );
			foreach ( Task t in tasks )
			{
				object tag = t.BindingListObject;
				if ( ! bindingList2Task.ContainsKey( tag ) )
					bindingList2Task.Add( tag, t );
			}

			for ( int i = 0, count = list.Count; i < count; i++ )
			{
				object lo = list[i];

				Task boundTask;
				if ( bindingList2Task.TryGetValue( lo, out boundTask ) )
				{
					boundTask.BindingListIndex = i;
					boundTask.BindingListObject = lo;
				}
			}

			return true;
		}

		#endregion //RemoveTaskFromDataSource
		#endregion //Data Binding

		#region Flags/Values

		/// <summary>
		/// Flags that can be combined: None is 0, PropertyChange 1, CollectionChange 2, All 3.
		/// </summary>
		[Flags]
		internal enum Notification
		{
			None = 0,
			PropertyChange = 0x1,
			CollectionChange = 0x2,
			All = PropertyChange | CollectionChange
		}

		#endregion //Flags

        #region Member Variables

        List<Task> internalList;
		Task owningTask;
        int sortVersion;
        /// <summary>
        /// Starts at int.MinValue so dependents that start at 0 see the collection as changed on
        /// their first check.
        /// </summary>
        int collectionVersion = int.MinValue;

        /// <summary>
        /// Replaced by the saved Count on deserialization and returned through InitialCapacity.
        /// </summary>
        int initialCapacity = 10;
        #endregion //Member Variables
	}
}
