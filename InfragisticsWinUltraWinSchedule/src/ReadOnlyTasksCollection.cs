/*
 * Builds and caches the list of tasks that belong to one project by scanning the calendar info's
 * Tasks collection and keeping each task whose Project equals that project. Count, the indexer and
 * both enumerators call VerifyCollection first, so the list is built lazily on first use. Dirty
 * throws the cache away, and the next read scans again.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Infragistics.Shared;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinSchedule
{
    [Serializable()]
    public class ReadOnlyTasksCollection : ReadOnlyCollectionBase, System.Collections.Generic.IEnumerable<Task>
    {
        private List<Task> internalList;

        Project project;

        internal ReadOnlyTasksCollection(Project project)
        {
            this.project = project;
        }

        public override int Count
        {
            get
            {
                this.VerifyCollection();

                if (this.internalList == null)
                    return 0;

                return this.internalList.Count;                
            }
        }

        public Task this[int index] 
        {
            get
            {
                this.VerifyCollection();

                // An index outside the range returns null instead of throwing, and so does a
                // collection that has no list.
                if (null == this.internalList || index < 0 || index >= this.internalList.Count)
                    return null;

                Task task = this.internalList[index];
                return task;
            }
        }

        /// <summary>
        /// Only drops the cache. The scan happens on the next Count, indexer or enumeration call.
        /// </summary>
        internal void Dirty( )
        {
            this.internalList = null;
        }

        #region VerifyCollection
        
        private void VerifyCollection()
        {
            if ( null == this.internalList )
            {
                this.internalList = new List<Task>();

                // When the project or its calendar info is null, the list stays empty but not
                // null. It is then not scanned again until Dirty is called.
                UltraCalendarInfo calendarInfo = null != this.project ? this.project.CalendarInfo : null;
                TasksCollection tasksColl = null != calendarInfo ? calendarInfo.Tasks : null;

                if ( null != tasksColl )
                {
                    for ( int i = 0, count = tasksColl.Count; i < count; i++ )
                    {
                        Task task = tasksColl[i];
                        Project taskProject = task.Project;
                        // A task with no project is skipped. A match uses Project.Equals against
                        // the owning project.
                        if ( null != taskProject && taskProject.Equals( this.project ) )
                        {
                            this.internalList.Add( task );
                        }
                    }
                }
            }
        }
        #endregion //VerifyCollection

        #region GetEnumerator

        IEnumerator<Task> IEnumerable<Task>.GetEnumerator()
        {
            this.VerifyCollection();

            if ( null != this.internalList )
            {
                for ( int i = 0, count = this.internalList.Count; i < count; i++ )
                    yield return this.internalList[i];
            }
        }

        /// <summary>
        /// Routes through the generic enumerator, so non-generic enumeration also refreshes the
        /// cache.
        /// </summary>
        public override IEnumerator GetEnumerator()
        {
            IEnumerable<Task> enumerable = this;
            return enumerable.GetEnumerator();
        }
        #endregion //GetEnumerator
    }    
}
