using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinGanttView;
using Infragistics.Win.UltraWinSchedule.Serialization;
using System.Text;
using System.IO;
using Infragistics.Win.UltraWinSchedule.TaskUI;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Instances of this class represent actual activities on a schedule that can be manually or
	/// calculated to occur at a certain span of time.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// These activities can occur back-to-back, or can have specific defined relationships
	/// with other times based on dependencies. The length of the span of the activity
	/// (known as the Duration) defines how long the activity should last.
	/// </para>
	/// <para class="body">
	/// The StartDateTime property defines when the activity should begin. This value is calculated
	/// from the Duration, Deadline, StartDateTimeUnresolved values, and Dependency relationships.
	/// </para>
	/// </remarks>
	[Serializable]
    public class Task
        : SubObjectBase, ISerializable, IDeserializationCallback, IDataBoundItem
	{
		#region Static

		private const TaskUIActions defaultAllowedUIActions = TaskUIActions.All;
		internal const bool defaultExpanded = true;
		internal const bool defaultEnabled = true;
		internal const bool defaultMilestone = false;
		internal static readonly TimeSpan defaultDuration = TimeSpan.FromDays( 1 ); // Defines the default length of an activity.

        /// <summary>
        /// Fixed format used to display the percent complete.
        /// </summary>
        public const string PercentFormat = "#.##\\%";
        #endregion // Static

        #region Private Vars

        private TaskUIActions allowedUIActions = defaultAllowedUIActions;
        private TaskConstraint constraint = TaskConstraint.AsSoonAsPossible;
        private DateTime constraintDateTime = DateTime.MinValue;
        private bool constraintDateTimeSetExplicitly;
        private DateTime deadline = DateTime.MinValue;
        private TimeSpan duration = TimeSpan.Zero;

        private TaskDependenciesCollection dependencies;

        private bool expanded = defaultExpanded;
        private TaskGridSettings gridSettings;
        private Guid? id = null;

        private bool milestone = defaultMilestone;
        private string name = string.Empty;
        private string notes = string.Empty;

        private Guid? parentTaskId = null;
        private TasksCollection parentCollection;
        private float percentComplete = 0f;
        private Project project;
        private string projectKey = string.Empty;
        private ResourcesCollection resources;
        private int rowHeight;
        private int rowNumber = -1;
        private DateTime startDateTime = DateTime.MinValue;

        private TasksCollection tasks;
        private TaskSettings taskSettings;
        private TimelineSettings timelineSettings;
        private ITaskPropertyOverride propertyOverride;

        private DateTimeKind dateTimeSerializationMode = DateTimeKind.Unspecified;

        // Reports of dependents on this task used for dependency recalculation
        //
        private TaskDependency.DependentList dependents;

		// Numeric value that represents how far to the left the task is
		// indented on the chart (seen as the nested outlining on the grid).
		//
		private int level = -1;

		// Stores the calculated start of the task based on dependency calculations.
		//
		private DateTime? calculatedStartDateTime;

		// Stores the calculated duration of the task based on dependency calculations.
		//
		private TimeSpan? calculatedDuration;

		private float? calculatedPercentComplete;

		// Data binding state
		//
		private TaskBoundPropertyIds bindingDirtyProps;
		private object bindingListObject;
		private int bindingListIndex = -1;
		internal bool usedAllProperties;

        #endregion // Private Vars

        #region Instance Construction/Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="Task"/> class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable( false )]
        public Task( )
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Task"/> class.
		/// </summary>
		/// <param name="parentCollection"></param>
		/// <param name="startDateTime"></param>
		/// <param name="duration"></param>
		/// <param name="name"></param>
		/// <param name="projectKey"></param>
		internal Task( TasksCollection parentCollection, DateTime startDateTime, TimeSpan duration, string name, string projectKey )
		{
			this.parentCollection = parentCollection;
			this.startDateTime = startDateTime;
			this.duration = duration;
			this.name = name;
			this.projectKey = projectKey;
		}

		/// <summary>
		/// Initializes a new instance of the Task class.
		/// </summary>
		internal Task( Task existingTask, TasksCollection parentCollection )
			: this( existingTask, parentCollection, null, defaultDuration )
		{
		}

		/// <summary>
		/// Initializes a new instance of the Task class.
		/// </summary>
		internal Task( Task existingTask, TasksCollection parentCollection, Project project, TimeSpan duration )
		{
			if ( parentCollection == null )
				throw new ArgumentNullException( "parentCollection" );

			if ( existingTask != null )
			{
				if ( parentCollection != existingTask.parentCollection )
					throw new ArgumentException( "specified 'parentCollection' does not match the specified task's parent collection." );
			}

			UltraCalendarInfo calendarInfo = parentCollection.CalendarInfo;
			if ( calendarInfo == null )
				throw new ArgumentException( "specified 'parentCollection' is not associated with an UltraCalendarInfo." );

			if ( existingTask == null )
			{
				if ( project == null )
					project = calendarInfo.Projects.UnassignedProject;

				this.project = project;
				this.projectKey = this.project != null 
					? this.project.Key : null;

				this.startDateTime = this.project != null 
					? this.project.StartDate : DateTime.Today;

				this.duration = duration;
			}

			this.parentCollection = parentCollection;
		}

		#endregion // Instance Construction/Destruction

		#region Private/Internal Properties

		#region AllowedUIActions
		/// <summary>
		/// Gets or sets an enumeration that specifies what types of UI activity on an <see cref="UltraGanttView"/> object
		/// should be allowed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This enumeration is combined with whether UltraGanttView.Behavior.TaskDragAndDrop or UltraGanttView.Behavior.TaskResizing 
		/// are specified in order to determine which properties can be manually modified via a mouse drag operation in the UI.
		/// </para>
		/// </remarks>
		[Obsolete( "The AllowedUIActions property is obsolete. Equivalent functionality is extended through the TimelineSettings.AllowedDragActions property." )]
		[Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
		public TaskUIActions AllowedUIActions
		{
			get 
			{
				if ( this.timelineSettings == null || !this.timelineSettings.ShouldSerializeAllowedDragActions() )
					return defaultAllowedUIActions;

				return ToTaskUIActions( this.timelineSettings.AllowedDragActions );
			}
			set
			{ 
				this.TimelineSettings.AllowedDragActions = ToBarDragActions( value );
			}
		}

		/// <summary>
		/// Returns a value indicating whether the property has been assigned a
		/// non-default value.
		/// <br />
		/// <b>References:</b> <see cref="AllowedUIActions"/>
		/// </summary>
		protected internal bool ShouldSerializeAllowedUIActions( )
		{
			return this.allowedUIActions != defaultAllowedUIActions;
		}

		/// <summary>
		/// Sets the property to its default value. 
		/// <br />
		/// <b>References:</b> <see cref="AllowedUIActions"/>
		/// </summary>
		protected void ResetAllowedUIActions( )
		{
			this.AllowedUIActions = defaultAllowedUIActions;
		}
		#endregion // AllowedUIActions

		#region CalendarInfo

		/// <summary>
		/// Gets the UltraCalendarInfo instance that owns this instance. 
		/// </summary>
		internal UltraCalendarInfo CalendarInfo
		{
			get
			{
				return this.parentCollection != null
					? this.parentCollection.CalendarInfo
					: null;
			}
		}

		#endregion // CalendarInfo

        #region CompleteThrough

        /// <summary>
        /// Returns the increment of time that represents the projected end of the work 
        /// for this specific task that is based on the actual percent complete for the task.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// CompleteThrough is calculated from StartDateTimeUnresolved, Duration, and
        /// PercentComplete. This value is only accurate when status date calculation has been
        /// performed.
        /// </para>
        /// </remarks>
        /// <seealso cref="UltraCalendarInfo.CalculateStatusDate(DateTime)"/>
        /// <seealso cref="Task.StartDateTimeUnresolved"/>
        /// <seealso cref="Task.Duration"/>
        /// <seealso cref="Task.PercentComplete"/>
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public DateTime CompleteThrough
        {
            get
            {
                DateTime taskStart = this.StartDateTime;
                DateTime taskEnd = this.EndDateTimeResolved;
                TimeSpan taskSpan = taskEnd.Subtract( taskStart );

                if ( this.IsSummary )
                {
                    float percent = this.GetPercentCompleteForSummary();

                    if ( 0 == percent )
                    {
                        return taskStart;
                    }
                    else if ( 100 == percent )
                    {
                        return taskEnd;
                    }

                    double finishMinutes = percent / 100f * taskSpan.TotalMinutes;
                    TimeSpan finishSpan = TimeSpan.FromMinutes( finishMinutes );
                    DateTime finishTime = taskStart.Add( finishSpan );

                    if ( finishTime < taskEnd )
                    {
                        return finishTime;
                    }

                    return taskEnd;
                }

                float percentComplete = this.PercentComplete;
                if ( percentComplete == 0 )
                {
                    return taskStart;
                }

                if ( percentComplete == 100 )
                {
                    return taskEnd;
                }

                percentComplete = percentComplete / 100f;

                TimeSpan span = TimeSpan.FromMinutes( taskSpan.TotalMinutes * percentComplete );
                DateTime time = taskStart.Add( span );

                if ( time < taskEnd )
                {
                    return time;
                }

                return taskEnd;
            }
        }
        #endregion // CompleteThrough

        private static void GetLeafTasks(TasksCollection tasks, ref List<Task> leaves)
        {
            int count = tasks.Count;
            for (int i = 0; i < count; i++)
            {
                Task task = tasks[i];
                if (task.HasTasks == false)
                {
                    leaves.Add(task);
                    continue;
                }

                GetLeafTasks(task.Tasks, ref leaves);
            }
        }

        /// <summary>
        /// Gets the calculated percent complete for a Summary object
        /// </summary>
        private float GetPercentCompleteForSummary()
		{
            if ( this.IsSummary == false )
            {
                throw new NotSupportedException();
            }

			// Calculate and cache the PercentComplete summary.
			if ( this.calculatedPercentComplete == null )
			{
                float leafTotal = 0;

                List<Task> leaves = new List<Task>();
                Task.GetLeafTasks(this.Tasks, ref leaves);

                int leafTaskCount = leaves.Count;
                if (leafTaskCount == 0)
                {
                    this.calculatedPercentComplete = 0.0f;
                }
                else
                {
                    for (int i = 0; i < leafTaskCount; ++i)
                    {
                        Task task = leaves[i];
                        leafTotal += task.PercentComplete;
                    }

                    float rawPercentComplete = leafTotal == 0 || leaves.Count == 0
                        ? 0
                        : (float)(leafTotal / leafTaskCount);

                    rawPercentComplete = Math.Max(rawPercentComplete, 0f);
                    rawPercentComplete = Math.Min(rawPercentComplete, 100f);

                    this.calculatedPercentComplete = rawPercentComplete;
                }
			}

			return (float)this.calculatedPercentComplete;
		}

		#region Constraint
		
		/// <summary>
		/// Gets or sets the date constraint associated with the activity.
		/// <br />
		/// <b>References:</b> <see cref="ConstraintDateTime"/>, <see cref="UltraCalendarInfo.Weekend"/>.
		/// </summary>
		public TaskConstraint Constraint
		{
			get 
			{
				UltraCalendarInfo info = this.CalendarInfo;
				TasksDataBinding tasksDataBinding = info != null ? info.DataBindingsForTasks : null;

				if ( tasksDataBinding != null && tasksDataBinding.BindingList != null )
				{
					object value = System.DBNull.Value;

					if ( this.IsBoundPropertyValueDirty( TaskBoundPropertyIds.Constraint ) && tasksDataBinding.BoundPropertyGet( this, TasksDataBindingPropertyIds.ConstraintMember, out value ) )
					{
						this.CleanBoundPropertyValue( TaskBoundPropertyIds.Constraint );
						this.constraint = (TaskConstraint)value;
					}
				}

				// summary tasks need to be coerced to certain supported constraints
				if ( this.IsSummary && !Task.IsValidForSummary( this.constraint ) )
					this.constraint = TaskConstraint.AsSoonAsPossible;
				
				return this.constraint;
			}
			set
			{
				this.SetConstraint( value, true, false );
			}
		}

		/// <summary>
		/// Support for SetValue by bypassing property change event.
		/// </summary>
		internal void SetConstraint( TaskConstraint value, bool verify, bool isInternal )
		{
			if ( value == this.constraint )
				return;

			if ( ! Enum.IsDefined( typeof( TaskConstraint ), value ) )
				throw new InvalidEnumArgumentException();

			if ( this.IsSummary && !Task.IsValidForSummary(value) )
				throw SummaryTaskException.CreateInstance_InvalidForSummary(this);

			string constraintText = SR.GetString(string.Format("TaskConstraint_{0}_DisplayText", value));
            UltraCalendarInfo calendarInfo = this.CalendarInfo;
			if ( verify && calendarInfo != null )
			{
				// When changing to a constraint whose date is based on the start or end time,
				// set the constraint date explicitly to its current value so that it remains
				// unchanged when verifying against the constraint date.
				bool setDateExplicitly = !this.constraintDateTimeSetExplicitly;

				if ( setDateExplicitly )
				{
					if ( value == TaskConstraint.FinishNoEarlierThan
						|| value == TaskConstraint.FinishNoLaterThan
						|| value == TaskConstraint.MustFinishOn )
					{
						this.SetConstraintDateTimeMember( this.EndDateTimeResolved, false ); 
					}
					else
					if ( value == TaskConstraint.StartNoEarlierThan
						|| value == TaskConstraint.StartNoLaterThan
						|| value == TaskConstraint.MustStartOn )
					{
						this.SetConstraintDateTimeMember( this.StartDateTime, false ); 
					}
				}

				TaskConstraintViolationReason violation = TaskConstraintViolationReason.None;
				DateTime resolvedStart = this.ConstraintDateTime;
				this.VerifyConstraint( value, this.ConstraintDateTime, this.HasDependencies, out resolvedStart, out violation );

				if ( violation == TaskConstraintViolationReason.DependencyConflict )
				{
					// Fire an event that gives the user the opportunity to bypass the exception.
					// Some dependencies may no longer be valid if this constraint is enforced.
					TaskConstraintViolationEventArgs args = new TaskConstraintViolationEventArgs(
						this, 
						value, 
						TaskConstraintViolationReason.DependencyConflict, 
						TaskConstraintViolationAction.Override, 
                        SR.GetString( "TaskConstraintViolation_DependencyConflict_Constraint", constraintText ) );
					TaskRuleManager.FireTaskConstraintViolationHelper( calendarInfo, args, TaskConstraintViolationAction.Override );

					if ( args.Action == TaskConstraintViolationAction.Ignore )
					{
						// Reset any constraint dates set above
						//
						if ( setDateExplicitly )
							this.SetConstraintDateTimeMember( DateTime.MinValue, false );
						return;
					}
				}

                if (violation == TaskConstraintViolationReason.ProjectStartDateConflict)
                {
                    Project project = this.Project;

                    if (project != null)
                    {
                        DateTime originalProjectStart = project.StartDate;

                        TaskConstraintViolationEventArgs args = new TaskConstraintViolationEventArgs(
                            this,
                            value,
                            TaskConstraintViolationReason.ProjectStartDateConflict,
                            TaskConstraintViolationAction.Override,
                            SR.GetString(
                                "TaskConstraintViolation_StartDateTimePrecedesProjectStartDate",
                                resolvedStart.ToShortDateString(),
                                originalProjectStart.ToShortDateString()));
                        TaskRuleManager.FireTaskConstraintViolationHelper(calendarInfo, args, TaskConstraintViolationAction.Override);

                        if (args.Action == TaskConstraintViolationAction.Ignore)
                        {
                            return;
                        }
                    }
                }

				if ( violation == TaskConstraintViolationReason.SummaryConflict || 
					 violation == TaskConstraintViolationReason.SubTaskConflict )
				{
					string reason = string.Format( "TaskConstraintViolation_{0}", violation );

					// Fire an event that gives the user the opportunity to bypass the exception.
					// The start time can be reset within the scope of its parent.
					TaskConstraintViolationEventArgs args = new TaskConstraintViolationEventArgs(
						this, 
						value, 
						TaskConstraintViolationReason.SummaryConflict, 
						TaskConstraintViolationAction.Override, 
						SR.GetString( reason, constraintText ) );
					TaskRuleManager.FireTaskConstraintViolationHelper( calendarInfo, args, TaskConstraintViolationAction.Override );

					if ( args.Action == TaskConstraintViolationAction.Ignore )
						return;

					// Reset the constraint to AsSoonAsPossible so that the constraint values
					// are consistent with the actual placement of the task
					//
					value = TaskConstraint.AsSoonAsPossible;
					
					// since we are ignoring the start constraint, we need to reset the constraint
					// time as well
					this.SetConstraintDateTimeMember( DateTime.MinValue, false );
				}
			}

			this.constraint = value;

			if ( this.constraintDateTime > DateTime.MinValue )
			{
				if ( this.constraint == TaskConstraint.AsSoonAsPossible ||
					this.constraint == TaskConstraint.NotSet )
				{
					this.SetConstraintDateTimeMember( DateTime.MinValue, false );
				}
			}

			this.NotifyPropChange( TaskPropertyIds.Constraint );
		}

		/// <summary>
		/// Returns a value indicating whether the property has been assigned a
		/// non-default value.
		/// <br />
		/// <b>References:</b> <see cref="Constraint"/>
		/// </summary>
		protected internal bool ShouldSerializeConstraint( )
		{
			return this.Constraint != TaskConstraint.AsSoonAsPossible;
		}

		/// <summary>
		/// Sets the property to its default value. 
		/// <br />
		/// <b>References:</b> <see cref="Constraint"/>
		/// </summary>
		protected internal void ResetConstraint( )
		{
			this.Constraint = TaskConstraint.AsSoonAsPossible;
			this.SetConstraintDateTimeMember( DateTime.MinValue, true );
		}
		#endregion // Constraint

		#region ConstraintDateTime
		/// <summary>
		/// Gets or sets the date time that impacts when the activity should 
		/// start or end if the constraint is set to something other than AsSoonAsPossible.
		/// <br />
		/// <b>References:</b> <see cref="Constraint"/>, <see cref="UltraCalendarInfo.Weekend"/>.
		/// </summary>
		public DateTime ConstraintDateTime
		{
			get 
			{
				UltraCalendarInfo info = this.CalendarInfo;
				TasksDataBinding tasksDataBinding = info != null ? info.DataBindingsForTasks : null;

				if ( tasksDataBinding != null && tasksDataBinding.BindingList != null )
				{
					object value = System.DBNull.Value;

					if ( this.IsBoundPropertyValueDirty( TaskBoundPropertyIds.ConstraintDateTime ) && tasksDataBinding.BoundPropertyGet( this, TasksDataBindingPropertyIds.ConstraintDateTimeMember, out value ) )
					{
						this.CleanBoundPropertyValue( TaskBoundPropertyIds.ConstraintDateTime );
						this.SetConstraintDateTimeMember( (DateTime)value, false );
					}
				}

				if ( this.constraintDateTime == DateTime.MinValue )
				{
					// return the start date if an explicit constraint date has not been set.
					return this.StartDateTimeUnresolved;
				}

				return this.constraintDateTime;
			}
			set
			{
				this.SetConstraintDateTime( value, true, false );
			}
		}

		/// <summary>
		/// Returns true if the property has been set and should be serialized.
		/// </summary>
		protected internal bool ShouldSerializeConstraintDateTime( )
		{
			return this.ConstraintDateTime != DateTime.MinValue;
		}

		/// <summary>
		/// Sets the property to its default value. 
		/// </summary>
		protected void ResetConstraintDateTime( )
		{
			this.ConstraintDateTime = DateTime.MinValue;
		}

		/// <summary>
		/// Support for SetValue by bypassing property change event.
		/// </summary>
		internal void SetConstraintDateTime( DateTime value, bool verify, bool isInternal )
		{
			if ( value == this.constraintDateTime )
				return;

			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			if ( verify && calendarInfo != null )
			{
				TaskConstraint constraint = this.Constraint;
				string constraintText = SR.GetString(string.Format("TaskConstraint_{0}_DisplayText", constraint));

				TaskConstraintViolationReason violation = TaskConstraintViolationReason.None;
				DateTime ignored = value;
				this.VerifyConstraint( constraint, value, this.HasDependencies, out ignored, out violation );
					
                if (violation == TaskConstraintViolationReason.ProjectStartDateConflict)
                {
                    Project project = this.Project;

                    if (project != null)
                    {
                        DateTime originalProjectStart = project.StartDate;

                        TaskConstraintViolationEventArgs args = new TaskConstraintViolationEventArgs(
                            this,
                            constraint,
                            TaskConstraintViolationReason.ProjectStartDateConflict,
                            TaskConstraintViolationAction.Override,
                            SR.GetString(
                                "TaskConstraintViolation_StartDateTimePrecedesProjectStartDate",
                                ignored.ToShortDateString(),
                                originalProjectStart.ToShortDateString()));
                        TaskRuleManager.FireTaskConstraintViolationHelper(calendarInfo, args, TaskConstraintViolationAction.Override);

                        if (args.Action == TaskConstraintViolationAction.Ignore)
                        {
                            return;
                        }
                    }
                }

				if ( violation == TaskConstraintViolationReason.SummaryConflict || 
					 violation == TaskConstraintViolationReason.SubTaskConflict )
				{
					string reason = string.Format( "TaskConstraintViolation_{0}", violation );

					// Fire an event that gives the user the opportunity to bypass the exception.
					// The start time can be reset within the scope of its parent.
					TaskConstraintViolationEventArgs args = new TaskConstraintViolationEventArgs(
						this, 
						constraint, 
						TaskConstraintViolationReason.SummaryConflict, 
						TaskConstraintViolationAction.Override, 
						SR.GetString( reason, constraintText ) );
					TaskRuleManager.FireTaskConstraintViolationHelper( calendarInfo, args, TaskConstraintViolationAction.Override );

					if ( args.Action == TaskConstraintViolationAction.Ignore )
						return;

					this.ResetConstraint();
				}

				bool adjustDuration;
				bool success = this.AdjustForConstraints( value, this.Constraint, null, TaskPropertyIds.ConstraintDateTime, false, out adjustDuration );
				if ( ! success )
					return;
			}

			this.SetConstraintDateTimeMember( value, !isInternal );
			this.NotifyPropChange( TaskPropertyIds.ConstraintDateTime );
		}

		private void SetConstraintDateTimeMember( DateTime value, bool setExplicitly )
		{
			this.constraintDateTime = value;
			this.constraintDateTimeSetExplicitly = setExplicitly;
		}

		#endregion // ConstraintDateTime

		#region ConstraintDateTimeResolved
		/// <summary>
		/// Returns the current value of the ConstraintDateTime, 
		/// or a null reference if ConstraintDateTime is not applicable based on the Constraint.
		/// <br />
		/// <b>References:</b> <see cref="Constraint"/>, <see cref="ConstraintDateTime"/>.
		/// </summary>
		internal DateTime? GetConstraintDateTimeResolved( )
		{
			TaskConstraint constraint = this.Constraint;

			if ( constraint == TaskConstraint.AsSoonAsPossible || constraint == TaskConstraint.NotSet )
				return null;

			return this.ConstraintDateTime;
		}
		#endregion // ConstraintDateTimeResolved

		#region Deadline
		/// <summary>
		/// Gets or sets the date that the activity specified should end according 
		/// to the schedule requested.
		/// <br />
		/// <b>References:</b> <see cref="EndDateTime"/>, <see cref="UltraCalendarInfo.CalculateDependencies(Task)"/>,
		/// <see cref="StartDateTime"/>.
		/// </summary>
		public DateTime Deadline
		{
			get 
			{ 
				if ( this.PropertyOverride != null )
				{
					DateTime? dt = this.PropertyOverride.Deadline;
					if ( dt != null )
						return (DateTime)this.PropertyOverride.Deadline;
				}

				UltraCalendarInfo info = this.CalendarInfo;
				TasksDataBinding tasksDataBinding = info != null ? info.DataBindingsForTasks : null;

				if ( tasksDataBinding != null && tasksDataBinding.BindingList != null )
				{
					object value = System.DBNull.Value;

					if ( this.IsBoundPropertyValueDirty( TaskBoundPropertyIds.Deadline ) && tasksDataBinding.BoundPropertyGet( this, TasksDataBindingPropertyIds.DeadlineMember, out value ) )
					{
						this.CleanBoundPropertyValue( TaskBoundPropertyIds.Deadline );
						this.deadline = (DateTime)value;
					}
				}
				
				return this.deadline; 
			}
			set
			{ 
				if ( value == this.deadline )
					return;

				this.deadline = value; 
				this.NotifyPropChange( TaskPropertyIds.Deadline );
			}
		}

		/// <summary>
		/// Returns a value indicating whether the property has been assigned a
		/// non-default value.
		/// </summary>
		protected internal bool ShouldSerializeDeadline( )
		{
			return this.Deadline != DateTime.MinValue;
		}

		/// <summary>
		/// Sets the property to its default value. 
		/// </summary>
		protected void ResetDeadline( )
		{
			this.Deadline = DateTime.MinValue;
		}

		#endregion // Deadline

		#region Dependencies

		/// <summary>
		/// Gets the collection of dependencies that exist between this task and 
		/// predecessor or succession activities.
		/// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public TaskDependenciesCollection Dependencies
		{
			get 
			{
				if ( this.dependencies == null )
				{
					this.dependencies = new TaskDependenciesCollection( this );
					this.dependencies.SubObjectPropChanged += base.SubObjectPropChangeHandler;
				}

				return this.dependencies; 
			}
		}

		/// <summary>
		/// Returns a value indicating whether the collection is non-empty or
		/// whether any item within the collection has non-default values.
		/// </summary>
		protected internal bool ShouldSerializeDependencies( )
		{
			return this.dependencies != null && this.dependencies.ShouldSerialize();
		}

		/// <summary>
		/// Returns true if the collection has elements. 
		/// </summary>
		internal bool HasDependencies
		{
			get
			{
				return this.dependencies != null && this.dependencies.Count > 0;
			}
		}

		/// <summary>
		/// Clears the collection.
		/// </summary>
		protected void ResetDependencies( )
		{
			if ( this.dependencies != null )
				this.dependencies.Reset();
		}
		#endregion // Dependencies

		#region Dependents

		// Dependent tasks of the task.
		internal TaskDependency.DependentList Dependents
		{
			get
			{
				if ( this.dependents == null )
					this.dependents = new TaskDependency.DependentList( this );

				return this.dependents;
			}
		}

		internal bool HasDependents
		{
			get { return this.dependents != null && this.dependents.Count > 0; }
		}
		#endregion // Dependents

		#region Duration

		/// <summary>
		/// Gets or sets the overall span of the activity.
		/// <br />
		/// <b>References:</b> <see cref="UltraCalendarInfo.CalculateDependencies(Task)"/>.
		/// </summary>
		public TimeSpan Duration
		{
			get 
			{ 
				if ( this.PropertyOverride != null )
				{
					TimeSpan? ts = this.PropertyOverride.Duration;
					if ( ts != null )
						return (TimeSpan)this.PropertyOverride.Duration;
				}

				return this.GetDuration( true ); 
			}
			set
			{ 
				this.SetDuration( value, true );
			}
		}

		/// <remarks>
		/// Use this set method to avoid notification in the situation of resetting a value, 
		/// i.e. in constructor.
		/// </remarks>
		internal void SetDuration( TimeSpan value, bool verify )
		{
			TimeSpan current = this.Duration;

			if ( value == current )
				return;

			if ( verify )
			{
				if ( value < TimeSpan.Zero )
					throw new Exception( SR.GetString("Task_Exception_DurationCannotBeNegative") );
				
				TaskRuleManager.VerifyCanSetTimeProperties( this, this.StartDateTime, TaskPropertyIds.Duration );

				bool adjustDuration;
				bool success = this.AdjustForConstraints( this.ConstraintDateTime, this.Constraint, value, TaskPropertyIds.Duration, false, out adjustDuration );
				if ( ! success )
					return;
			}

			if ( value < TimeSpan.Zero )
				value = TimeSpan.Zero;

			this.duration = value;
			this.NotifyPropChange( TaskPropertyIds.Duration );

			this.UpdatePercentComplete( current, this.duration );
		}

		private void UpdatePercentComplete( TimeSpan currentDuration, TimeSpan newDuration )
		{
			float currentPercentComplete = this.PercentComplete;
			if ( currentPercentComplete > 0 && this.duration > TimeSpan.Zero )
			{
				float durationChanged = (float)( currentDuration.TotalMinutes / newDuration.TotalMinutes );

				float newPercentComplete = currentPercentComplete * durationChanged;
                
                newPercentComplete = Math.Min( newPercentComplete, 100f );
                newPercentComplete = Math.Max( newPercentComplete, 0f );

				this.PercentComplete = newPercentComplete;
			}
		}

		/// <remarks>
		/// This method allows the public duration property to always get the duration value as it was specified
		/// by the user, while core task calculations can get a calculated duration.
		/// </remarks>
		internal TimeSpan GetDuration( bool useCalculated )
		{
			// Ensure that the binding list item is in sync with this object.
			//
			UltraCalendarInfo info = this.CalendarInfo;
			TasksDataBinding tasksDataBinding = info != null ? info.DataBindingsForTasks : null;

			if ( tasksDataBinding != null && tasksDataBinding.BindingList != null )
			{
				object value = System.DBNull.Value;

				if ( this.IsBoundPropertyValueDirty( TaskBoundPropertyIds.Duration ) && tasksDataBinding.BoundPropertyGet( this, TasksDataBindingPropertyIds.DurationMember, out value ) )
				{
					this.CleanBoundPropertyValue( TaskBoundPropertyIds.Duration );
					this.duration = (TimeSpan)value;
				}
			}

			if ( useCalculated && this.IsSummary )
			{
				if ( this.calculatedDuration == null )
				{
					// Summary start and duration are not based on constraints.
					TaskTimeInfo info2 = TaskRuleManager.CalcTimesForSummary( this );
					this.calculatedDuration = info2.Duration;
				}

				return (TimeSpan)this.calculatedDuration;
			}

			return this.duration; 
		}

		/// <summary>
		/// Returns a value indicating whether the property has been assigned a
		/// non-default value.
		/// </summary>
		protected internal bool ShouldSerializeDuration()
		{
			return this.Duration != TimeSpan.Zero;
		}

		/// <summary>
		/// Sets the property to its default value.
		/// </summary>
		protected void ResetDuration()
		{
			this.Duration = TimeSpan.Zero;
		}

		#endregion // Duration

		#region DurationResolved

		/// <summary>
		/// Returns the value of the <see cref="Duration"/> property rounded up,
		/// or zero if the activity represents a milestone.
		/// </summary>
		/// <seealso cref="Duration"/>
		/// <seealso cref="MilestoneResolved"/>
		/// <seealso cref="ActivityBase.Ceiling"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public TimeSpan DurationResolved
		{
			get
			{ 
				if ( this.MilestoneResolved )
					return TimeSpan.Zero;

				TimeSpan timeSpan = this.Duration;

				return ActivityBase.Ceiling( timeSpan );
			} 
		}
		#endregion // DurationResolved

		#region EndDateTime

		/// <summary>
		/// Returns the date to let the activity end resulting from the start date.
		/// </summary>
		/// <remarks>
		/// <para class="body">Some instances of activities are exposed for use by the
		/// UI, and do not regular participate in the Schedule and its calendar calculations.
		/// In these cases, then the value of the EndDateTime of the resulting object
		/// is not useful or reliable. Only use the EndDateTime property
		/// within the context of a fully qualified schedule.
		/// </para>
		/// </remarks>
		/// <seealso cref="StartDateTime"/>
		/// <seealso cref="Duration"/>
		public DateTime EndDateTime
		{
			get 
			{ 
				DateTime taskStart = this.StartDateTime;
				TimeSpan duration = this.Duration;

				if ( duration < TimeSpan.Zero )
					duration = TimeSpan.Zero;

				DateTime taskEnd = taskStart.Add( duration );
				return taskEnd; 
			}
			set
			{ 
				this.SetEndDateTime( value, false );
			}
		}

		internal bool SetEndDateTime( DateTime value, bool adjust )
		{
			return this.SetEndDateTime( value, adjust, StartDateTimeVerification.All );
		}

		internal bool SetEndDateTime( DateTime value, bool adjust, StartDateTimeVerification verify )
		{
			DateTime end = adjust ? ActivityBase.Ceiling( value ) : value;

			Task.VerifyMinMaxDate( this, null, value );

			DateTime start = this.StartDateTime;
			TimeSpan duration = this.Duration;
			TaskConstraint originalConstraint = this.constraint;
			DateTime originalConstraintDateTime = this.constraintDateTime;
			bool adjustDuration = false;
			UltraCalendarInfo calendarInfo = this.CalendarInfo;

			if ( (verify & StartDateTimeVerification.Constraints) == StartDateTimeVerification.Constraints )
			{
				DateTime constraint = this.ConstraintDateTime;
				TaskConstraint constraintType = this.Constraint;
				bool result = this.AdjustForConstraints( value, this.Constraint, null, TaskPropertyIds.EndDateTime, false, out adjustDuration );
				if ( !result && calendarInfo != null )
				{
					string constraintText = SR.GetString(string.Format("TaskConstraint_{0}_DisplayText", constraintType));
					string message = SR.GetString("TaskConstraintViolation_StartDateTimeConflict", value.ToShortDateString(), constraintText);
					TaskConstraintViolationEventArgs args = new TaskConstraintViolationEventArgs(
						this, 
						this.Constraint, 
						TaskConstraintViolationReason.StartDateTimeConflict, 
						TaskConstraintViolationAction.Override, 
						message );
					TaskRuleManager.FireTaskConstraintViolationHelper( calendarInfo, args, TaskConstraintViolationAction.Override );
					if ( args.Action == TaskConstraintViolationAction.Ignore )
					{
						// Restore the original constraint rules
						//
						this.Constraint = constraintType;
						this.ConstraintDateTime = constraint;
						return false;
					}

					bool adjustDurationIgnored = false;
					this.AdjustForConstraints( value, this.Constraint, null, TaskPropertyIds.EndDateTime, true, out adjustDurationIgnored );
				}
			}

			if ( adjustDuration )
			{
				this.SetDuration( end.Subtract( start ), false );
				return true;
			}

			bool success = this.SetStartDateTime( end.Subtract( duration ), verify );
			if ( !success )
			{
				this.constraint = originalConstraint;
				this.SetConstraintDateTimeMember( originalConstraintDateTime, false );
			}

			return success;
		}
		#endregion // EndDateTime

		#region EndDateTimeResolved

		/// <summary>
		/// Returns the end date of the activity based on its task start date, 
		/// adjusting for the zero date from the start date if the activity is a 
		/// milestone.
		/// </summary>
		/// <seealso cref="EndDateTime"/>
		/// <seealso cref="StartDateTimeUnresolved"/>
		/// <seealso cref="Duration"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public DateTime EndDateTimeResolved
		{
			get
			{
				DateTime taskStart = this.StartDateTime;
				DateTime taskEnd = this.EndDateTime;

                // Milestone is a StartDateTime identical with EndDateTime
				if ( taskStart == taskEnd )
					return taskStart;

				return taskEnd.Subtract( ActivityBase.OneSecond );
			}
		}
		
		#endregion // EndDateTimeResolved

		#region Expanded
		/// <summary>
		/// Gets or sets the indication whether to show child activities.
		/// </summary>
		public bool Expanded
		{
			get { return this.expanded; }
			set { this.SetExpanded( value, true ); }
		}

		/// <summary>
		/// Returns a value indicating whether the property has been assigned a
		/// non-default value.
		/// </summary>
		protected internal bool ShouldSerializeExpanded( )
		{
			return this.Expanded != defaultExpanded;
		}

		/// <summary>
		/// Sets the property to its default value.
		/// </summary>
		protected void ResetExpanded( )
		{
			this.Expanded = defaultExpanded;
		}

		internal void SetExpanded( bool value, bool notify )
		{
			bool isOld = this.expanded;

			if ( value == isOld )
				return;

			this.expanded = value;

			if ( notify )
				this.NotifyPropChange( TaskPropertyIds.Expanded );
		}

		#endregion // Expanded

		#region GridSettings
		/// <summary>
		/// Gets the object that specifies the grid settings for this task and its children.
		/// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public TaskGridSettings GridSettings
		{
			get
			{
				if ( this.gridSettings == null )
				{
					this.gridSettings = new TaskGridSettings( this.CalendarInfo.Appearances );
					this.gridSettings.SubObjectPropChanged += base.SubObjectPropChangeHandler;
				}

				return this.gridSettings;
			}
		}

		/// <summary>
		/// Returns true if this property should be persisted in serialization.
		/// </summary>
		protected internal bool ShouldSerializeGridSettings( )
		{
			return this.gridSettings != null && this.gridSettings.ShouldSerialize();
		}

		/// <summary>
		/// Resets this property to its default value.
		/// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetGridSettings()
		{
			if ( this.gridSettings != null )
				this.gridSettings.Reset();
		}
		#endregion // GridSettings

		#region Id

		/// <summary>
		/// The unique identifier for the task object.
		/// </summary>
		[Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Guid Id
		{
			get 
			{
				UltraCalendarInfo info = this.CalendarInfo;
				
				this.GetId( info );
				if ( this.id == null )
					return Guid.Empty;

				return (Guid)this.id;
			}
			internal set
			{
				this.id = value;
			}
		}

		internal Guid? GetId( UltraCalendarInfo calendarInfo )
		{
			TasksDataBinding tasksDataBinding = calendarInfo != null ? calendarInfo.DataBindingsForTasks : null;
			object value;

			if ( tasksDataBinding != null && tasksDataBinding.BindingList != null )
			{
				value = System.DBNull.Value;

				if ( this.IsBoundPropertyValueDirty( TaskBoundPropertyIds.Id ) && tasksDataBinding.BoundPropertyGet( this, TasksDataBindingPropertyIds.IdMember, out value ) )
				{
					this.CleanBoundPropertyValue( TaskBoundPropertyIds.Id );
					this.id = (Guid)value;
				}
			}

			if ( this.id != null )
				return this.id;

			this.id = Guid.NewGuid();

			return this.id;
		}
		#endregion // Id

        #region IsRoot

        /// <summary>
        /// Gets a value indicating whether this task resides within a root row.
        /// </summary>
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool IsRoot
		{
			get 
			{ 
				return this.parentCollection != null && this.parentCollection.OwningTask == null; 
			}
		}
		#endregion // IsRoot

		#region IsSummary
		/// <summary>
		/// Gets a value indicating whether this task has child tasks.
		/// </summary>
		[Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsSummary
		{
			get 
			{ 
				return this.tasks != null && this.tasks.Count > 0; 
			}
		}

		internal bool VerifyDependenciesForSummary( )
		{
			// If any of the dependencies are not valid for a summary task, 
			// offer to remove it.
			TaskDependency invalidDependency = null;
			if ( this.HasDependencies )
			{
				foreach ( TaskDependency dependency in this.Dependencies )
				{
					if ( dependency.Predecessor != null && ! Task.IsValidForSummary(dependency.DependencyType) )
					{
						invalidDependency = dependency;
						break;
					}
				}

				if ( invalidDependency != null )
				{
					UltraCalendarInfo info = this.CalendarInfo;
					if ( info != null )
					{
						string dTypeText = TaskDependency.GetDisplayString( invalidDependency.DependencyType, true );
						string message = string.Empty;
						TaskConstraintViolationEventArgs args = null;
		
                        message = SR.GetString("TaskConstraintViolation_DependencyConflict_Summary", this, dTypeText);

                        args = new TaskConstraintViolationEventArgs(
								this, 
								this.Constraint, 
								TaskConstraintViolationReason.DependencyConflict, 
								TaskConstraintViolationAction.Override, 
								message );
						TaskRuleManager.FireTaskConstraintViolationHelper( info, args, TaskConstraintViolationAction.Override );
		
						if ( args.Action == TaskConstraintViolationAction.Override )
						{
							this.Dependencies.Remove( invalidDependency.Predecessor );
							return true;
						}
						else
						{
							// Do not create the summary.
							return false;
						}
					}
				}
			}

			return true;
		}

		internal void OnIsSummaryChanged( bool isSummary )
		{
			if ( isSummary == false )
				return;

			this.SetConstraint( TaskConstraint.AsSoonAsPossible, true, true );
		}

		#endregion // IsSummary

		#region Level
		/// <summary>
		/// Gets the level of indentation.
		/// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public int Level
		{
			get
			{ 
				if ( this.parentCollection == null )
					return -1;

				if ( this.level == -1 )
				{
					this.level = 0;
		
					// Calculate how far indented the task is based on its
					// nested parents.
					Task parentTask = this.Parent;
					while ( parentTask != null )
					{
						this.level++;

                        parentTask = parentTask.Parent;

                        if (parentTask != null && parentTask.parentCollection == null)
                        {
                            // A disposed parent task in the chain.
                            this.level = -1;
                            break;
                        }
					}
				}

				return this.level;
			}
			internal set
			{
				this.level = value;
			}
		}
		#endregion // Level

		#region Milestone
		/// <summary>
		/// Gets or sets whether this instance should be treated as a milestone,
		/// even if its Duration is something other than zero.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This value should be checked against the <see cref="MilestoneResolved"/> property
		/// to determine if the UI should be represented.
		/// </para>
		/// </remarks>
		/// <seealso cref="MilestoneResolved"/>
		/// <seealso cref="EndDateTimeResolved"/>
		/// <seealso cref="DurationResolved"/>
		public bool Milestone
		{
			get 
			{ 
				UltraCalendarInfo info = this.CalendarInfo;
				TasksDataBinding tasksDataBinding = info != null ? info.DataBindingsForTasks : null;

				if ( tasksDataBinding != null && tasksDataBinding.BindingList != null )
				{
					object value = System.DBNull.Value;

					if ( this.IsBoundPropertyValueDirty( TaskBoundPropertyIds.Milestone ) && tasksDataBinding.BoundPropertyGet( this, TasksDataBindingPropertyIds.MilestoneMember, out value ) )
					{
						this.CleanBoundPropertyValue( TaskBoundPropertyIds.Milestone );
						this.milestone = (bool)value;
					}
				}

				return this.milestone; 
			}
			set
			{ 
				if ( value == this.milestone )
					return;

				this.milestone = value; 
				this.NotifyPropChange( TaskPropertyIds.Milestone );
			}
		}

		/// <summary>
		/// Returns a value indicating whether the property has been assigned a
		/// non-default value.
		/// </summary>
		protected internal bool ShouldSerializeMilestone( )
		{
			return this.Milestone != defaultMilestone;
		}

		/// <summary>
		/// Sets the property to its default value.
		/// </summary>
		protected void ResetMilestone( )
		{
			this.Milestone = defaultMilestone;
		}
		#endregion // Milestone

		#region MilestoneResolved

		/// <summary>
		/// Returns a unambiguous value indicating whether the activity represents a milestone.
		/// </summary>
		[Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool MilestoneResolved
		{
			get 
			{ 
				if ( this.Milestone )
					return true;

				// summary activities are not treated as milestones.
				if ( this.IsSummary )
					return false;

				TimeSpan duration = this.GetDuration( true );
				return duration == TimeSpan.Zero;
			}
		}
		#endregion // MilestoneResolved

		#region Name
		
		/// <summary>
		/// Gets or sets the activity's name.
		/// </summary>
		public string Name
		{
			get 
			{
				UltraCalendarInfo info = this.CalendarInfo;
				TasksDataBinding tasksDataBinding = info != null ? info.DataBindingsForTasks : null;

				if ( tasksDataBinding != null && tasksDataBinding.BindingList != null )
				{
					object value = System.DBNull.Value;

					if ( this.IsBoundPropertyValueDirty( TaskBoundPropertyIds.Name ) && tasksDataBinding.BoundPropertyGet( this, TasksDataBindingPropertyIds.NameMember, out value ) )
					{
						this.CleanBoundPropertyValue( TaskBoundPropertyIds.Name );
						this.name = (string)value;
					}
				}
				if ( ! string.IsNullOrEmpty( this.name ) )
					return this.name; 
				else
					return string.Empty; 
			}
			set
			{ 
				if ( value == this.name )
					return;

				this.name = value; 
				this.NotifyPropChange( TaskPropertyIds.Name );
			}
		}

		/// <summary>
		/// Returns a value indicating whether the property has been assigned a
		/// non-default value.
		/// </summary>
		protected internal bool ShouldSerializeName( )
		{
			string s = this.Name;
			return(  !string.IsNullOrEmpty( s ) );
		}

		/// <summary>
		/// Sets the property to its default value.
		/// </summary>
		protected void ResetName( )
		{
			this.Name = null;
		}
		#endregion // Name

		#region Notes
		
		/// <summary>
		/// Gets or sets a string indicating comment of the activity.
		/// </summary>
		public string Notes
		{
			get 
			{
				UltraCalendarInfo info = this.CalendarInfo;
				TasksDataBinding tasksDataBinding = info != null ? info.DataBindingsForTasks : null;

				if ( tasksDataBinding != null && tasksDataBinding.BindingList != null )
				{
					object value = System.DBNull.Value;

					if ( this.IsBoundPropertyValueDirty( TaskBoundPropertyIds.Notes ) && tasksDataBinding.BoundPropertyGet( this, TasksDataBindingPropertyIds.NotesMember, out value ) )
					{
						this.CleanBoundPropertyValue( TaskBoundPropertyIds.Notes );
						this.notes = (string)value;
					}
				}
				if ( ! string.IsNullOrEmpty( this.notes ) )
					return this.notes; 
				else
					return string.Empty; 
			}
			set
			{ 
				if ( value == this.notes )
					return;

				this.notes = value; 
				this.NotifyPropChange( TaskPropertyIds.Notes );
			}
		}

		/// <summary>
		/// Returns a value indicating whether the property has been assigned a
		/// non-default value.
		/// </summary>
		protected internal bool ShouldSerializeNotes( )
		{
			string s = this.Notes;
			return(  !string.IsNullOrEmpty( s ) );
		}

		/// <summary>
		/// Sets the property to its default value.
		/// </summary>
		protected void ResetNotes( )
		{
			this.Notes = null;
		}
		#endregion // Notes

        #region Parent

        /// <summary>
        /// Gets the task in this instance's parent row.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Task Parent
        {
            get { return this.parentCollection != null ? this.parentCollection.OwningTask : null; }
        }
        #endregion // Parent

        #region ParentTaskId
		/// <summary>
		/// Gets the unique identifier of the task that owns this instance.
		/// </summary>
		/// <remarks>Is used during serialization</remarks>
		internal Guid? ParentTaskId
		{
            get
            {
                UltraCalendarInfo info = this.CalendarInfo;

                return this.GetParentTaskId( info );
            }
		}

        internal Guid? GetParentTaskId( UltraCalendarInfo calendarInfo )
        {
            TasksDataBinding tasksDataBinding = calendarInfo != null ? calendarInfo.DataBindingsForTasks : null;
            object value;

            if ( tasksDataBinding != null && tasksDataBinding.BindingList != null )
            {
                value = System.DBNull.Value;

                if ( this.IsBoundPropertyValueDirty( TaskBoundPropertyIds.ParentTaskId ) && tasksDataBinding.BoundPropertyGet( this, TasksDataBindingPropertyIds.ParentTaskIdMember, out value ) )
                {
                    this.CleanBoundPropertyValue( TaskBoundPropertyIds.ParentTaskId );
                    this.parentTaskId = (Guid)value;
                }
            }

            if ( this.parentTaskId != null )
			    return this.parentTaskId;

            Task parent = this.parentCollection != null ? this.parentCollection.OwningTask : null;
            
            if ( parent != null )
                return parent.Id;

			return null;
        }
		#endregion // ParentTaskId

		#region ParentCollection
		/// <summary>
		/// Gets/sets the collection of rows.
		/// </summary>
		internal TasksCollection ParentCollection
		{
			get { return this.parentCollection; }
			set 
			{ 
				this.parentCollection = value;
				this.parentTaskId = null;
			}
		}
		#endregion // ParentCollection

		#region PercentComplete

		/// <summary>
		/// Gets or sets the percent of work that has been completed on the activity.
		/// </summary>
		/// <remarks>
		/// <para class="body">This value is typically expressed a floating point number that ranges from 0 to 100, 
		/// with 0 being undone, 100 being 100% finished.
		/// </para>
		/// 
		/// <para class="body">
		/// The Task's CompleteThrough property provides the resolved value in terms of what the complete through
		/// value will return in time for a single task. This is only useful if <see cref="UltraCalendarInfo.CalculateStatusDate(DateTime)"/>
		/// has already been performed.
		/// </para>
		/// </remarks>
		/// <seealso cref="UltraCalendarInfo.CalculateDependencies(Task)"/>
		/// <seealso cref="Task.CompleteThrough"/>
		/// <seealso cref="UltraCalendarInfo.CalculateStatusDate(DateTime)"/>
		public float PercentComplete
		{
			get 
			{ 
				if ( this.PropertyOverride != null )
				{
					float? f = this.PropertyOverride.PercentComplete;
					if ( f != null )
						return (float)this.PropertyOverride.PercentComplete;
				}
				
				UltraCalendarInfo info = this.CalendarInfo;
				TasksDataBinding tasksDataBinding = info != null ? info.DataBindingsForTasks : null;

				if ( tasksDataBinding != null && tasksDataBinding.BindingList != null )
				{
					object value = System.DBNull.Value;

					if ( this.IsBoundPropertyValueDirty( TaskBoundPropertyIds.PercentComplete ) && tasksDataBinding.BoundPropertyGet( this, TasksDataBindingPropertyIds.PercentCompleteMember, out value ) )
					{
						this.CleanBoundPropertyValue( TaskBoundPropertyIds.PercentComplete );
						this.percentComplete = (float)value;
					}
				}

				if ( this.IsSummary )
					return this.GetPercentCompleteForSummary(); 
				else
					return this.percentComplete; 
			}
			set
			{ 
				if ( value == this.percentComplete )
					return;

				if ( value < 0 || value > 100  )
					throw new Exception( SR.GetString("Task_Exception_PercentCompleteOutOfRange") );

				if ( this.IsSummary )
					throw SummaryTaskException.CreateInstance_CannotSetPercentComplete(this);

				this.percentComplete = value; 
				this.NotifyPropChange( TaskPropertyIds.PercentComplete );
			}
		}

		/// <summary>
		/// Returns a value indicating whether the property has been assigned a
		/// non-default value.
		/// </summary>
		protected internal bool ShouldSerializePercentComplete( )
		{
			return this.PercentComplete != 0;
		}

		/// <summary>
		/// Sets the property to its default value.
		/// </summary>
		protected void ResetPercentComplete( )
		{
			this.PercentComplete = 0;
		}
		#endregion // PercentComplete
		
		#region Project

		/// <summary>
		/// Gets or sets the project associated with this task.
		/// </summary>
		/// <remarks>
		/// <para class="body"><see cref="UltraCalendarInfo"/> instances that contain 
		/// more than one project indicate that chart timespans are to be calculated
		/// from the earliest start date of project tasks, to the latest ending date of project tasks.
		/// The start date title on the chart will be the earliest project start date, 
		/// and the end date title of the chart will be the latest project end date.</para>
		/// </remarks>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public Project Project
		{
			get
			{ 
				if (this.parentCollection == null)
                    return null; 

                Task parent = this.parentCollection.OwningTask;
                if ( parent != null )
                    return parent.Project;

                return this.ProjectFromKey(this.ProjectKey);
			}
            set
            {
                Project project = this.Project;
                if (project != null)
                {
                    if (project.IsUnassigned)
                    {
                        if (value == null || value.IsUnassigned)
                            return;
                    }
                }
                if (value != project)
                {
                    if (project != null)
                    {
                        project.OnTasksCollectionChanged(this, TasksCollectionChangeType.ProjectRemoved);
                    }
                    this.projectKey = (value != null ? value.Key : null);
                    UltraCalendarInfo calendarInfo = this.CalendarInfo;
                    if (calendarInfo != null)
                    {
                        ProjectsCollection projects = calendarInfo.Projects;
                        int newProjectIndex = projects.IndexOf(this.projectKey);
                        Project newProject = newProjectIndex >= 0 ? projects[newProjectIndex] : null;
                        if (newProject != null)
                        {
                            newProject.OnTasksCollectionChanged(this, TasksCollectionChangeType.ProjectAdded);
                        }
                        if (project != null || newProject != null)
                        {
                            calendarInfo.Tasks.OnTaskProjectChanged(this, project, newProject);
                        }
                    }
                    this.NotifyPropChange(TaskPropertyIds.Project);
                }
            }
		}

        /// <summary>
        /// FOR INTERNAL USE ONLY.
        /// </summary>
        /// <remarks>
        /// Use the <see cref="Project"/> property to associate a project with the task.
        /// </remarks>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable(false)]
        public string ProjectKey
		{
			get 
			{ 
				UltraCalendarInfo info = this.CalendarInfo;
				TasksDataBinding tasksDataBinding = info != null ? info.DataBindingsForTasks : null;

				if ( tasksDataBinding != null && tasksDataBinding.BindingList != null )
				{
					object value = System.DBNull.Value;

					if ( this.IsBoundPropertyValueDirty( TaskBoundPropertyIds.ProjectKey ) && tasksDataBinding.BoundPropertyGet( this, TasksDataBindingPropertyIds.ProjectKeyMember, out value ) )
					{
						this.CleanBoundPropertyValue( TaskBoundPropertyIds.ProjectKey );
						this.projectKey = (string)value;
					}
				}

				return this.projectKey; 
			}
			internal set
			{ 
				this.projectKey = value; 
				this.project = null;
			}
		}

		internal bool ShouldSerializeProjectKey( )
		{
			string s = this.ProjectKey;
			return(  !string.IsNullOrEmpty( s ) );
		}

		internal void ResetProjectKey( )
		{
			this.ProjectKey = null;
		}

		private Project ProjectFromKey( string key )
		{
			if ( this.project != null )
				return this.project;

			UltraCalendarInfo calendarInfo = this.parentCollection != null ? this.parentCollection.CalendarInfo : null;

			if ( ! string.IsNullOrEmpty(this.projectKey) && calendarInfo != null )
			{
				ProjectsCollection projects = calendarInfo.Projects;
				int index = projects.IndexOf(this.projectKey);

				if ( index >= 0 )
				{
					this.project = projects[ index ];
					this.projectKey = this.project.Key;
				}
			}

			if ( this.project != null || calendarInfo == null )
				return this.project;

			return calendarInfo.Projects.UnassignedProject;
		}

		internal void ClearProjectReference( Project project )
		{
			this.ClearProjectReference( project, true );
		}

		internal void ClearProjectReference( Project project, bool clearKey )
		{
			this.project = null;

			if ( clearKey )
				this.projectKey = null;
		}

		#endregion // Project

		#region Resources
		/// <summary>
		/// Gets the collection of resources assigned to the task.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The ResourcesCollection stores all of the child Resource elements that are
		/// associated with this element. 
		/// </para>
		/// </remarks>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public ResourcesCollection Resources
		{
			get 
			{ 
				if ( this.resources == null )
				{
					this.resources = new ResourcesCollection( (OwnersCollection)null );

					this.resources.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				UltraCalendarInfo calendarInfo = this.parentCollection != null ? this.parentCollection.CalendarInfo : null;
				if ( calendarInfo != null )
					this.resources.InitOwnersCollection( calendarInfo.Owners );

				return this.resources; 
			}
		}

		/// <summary>
		/// Returns a value indicating whether the collection is non-empty or
		/// whether any item within the collection has non-default values.
		/// </summary>
		protected internal bool ShouldSerializeResources( )
		{
			return this.resources != null && this.resources.ShouldSerialize();
		}

		/// <summary>
		/// Clears the collection.
		/// </summary>
		protected void ResetResources( )
		{
			if ( this.resources != null )
				this.resources.Reset( true );
		}

		internal bool HasResources
		{
			get
			{
				return this.ShouldSerializeResources();
			}
		}
		#endregion // Resources

		#region RootTask

		/// <summary>
		/// Returns the task at the first level on the task hierarchy for this task
		/// or the task instance itself, if this task occupies the first task row.
		/// </summary>
		internal Task RootTask
		{
			get
			{ 
				Task parent = this.Parent;

				return parent != null
					? parent.RootTask // recurse
					: this;
			}
		}

		#endregion // RootTask

		#region RowHeight
		/// <summary>
		/// Gets or sets the pixel height for the row.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property can be used to specify the expected height 
		/// (in pixels) of the row, or a value of zero for the element's minimum allowable height.</para>
		/// </remarks>
		/// <seealso cref="TaskGridSettings.RowHeight"/>
		public int RowHeight
		{
			get { return this.rowHeight; }
			set 
			{ 
				if ( value == this.rowHeight )
					return;

				this.rowHeight = value;
				this.NotifyPropChange( TaskPropertyIds.RowHeight );
			}
		}

		/// <summary>
		/// Returns a value indicating whether the property has been assigned a
		/// non-default value.
		/// </summary>
		protected internal bool ShouldSerializeRowHeight( )
		{
			return this.RowHeight > 0;
		}

		/// <summary>
		/// Sets the property to its default value.
		/// </summary>
		protected void ResetRowHeight( )
		{
			this.RowHeight = 0;
		}
		#endregion // RowHeight

		#region RowNumber
		/// <summary>
		/// Gets a value indicating the 
		/// integer value of the row position of this task. 
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// RowNumber stores the actual row number for the task within the hierarchy of
		/// the entire schedule.
		/// </para>
		/// </remarks>
		/// <seealso cref="RowHeight"/>
		[Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int RowNumber
		{
			get
			{ 
				UltraCalendarInfo info = this.CalendarInfo;
				RootTasksCollection tasks = info != null ? info.Tasks : null;

				if ( tasks == null )
					return -1;

				tasks.VerifyProjectTasksTable( );
				return this.rowNumber; 
			}
			internal set 
			{ 
				this.rowNumber = value; 
			}
		}
		#endregion // RowNumber

		#region StartDateTime
		/// <summary>
		/// Gets or sets the start date and time for the activity. Please note that it is not allowable to assign a value greater than
		/// or equal to the <see cref="ADateTime.MaxSupportedADateTime"/> value.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The start date is resolved from the constraint, the constraint date, the dependencies,
		/// the parent task and the project range. Summary tasks take their start and duration
		/// from their child tasks.
		/// </para>
		/// </remarks>
		/// <seealso cref="Duration"/>
		/// <seealso cref="EndDateTime"/>
		/// <seealso cref="StartDateTimeUnresolved"/>
		/// <seealso cref="UltraCalendarInfo.CalculateDependencies(Task)"/>
		public DateTime StartDateTime
		{
			get 
			{ 
				if ( this.PropertyOverride != null )
				{
					DateTime? dt = this.PropertyOverride.StartDateTime;
					if ( dt != null )
						return (DateTime)this.PropertyOverride.StartDateTime;
				}
				this.startDateTime = this.StartDateTimeUnresolved;

				if ( this.calculatedStartDateTime == null )
				{
					DateTime calcStart = this.startDateTime;
					TimeSpan calcDuration = this.GetDuration( false );

					// This value may not be calculated yet. If that is the case,
					// then we need to use the start date of the project.
					// 
					if ( calcStart == DateTime.MinValue )
						calcStart = this.Project != null ? this.Project.StartDate : DateTime.Today;

					if ( this.IsSummary )
					{
						// Summary start and duration are not based on constraints.
						TaskTimeInfo info = TaskRuleManager.CalcTimesForSummary( this  );
						calcStart = info.Start;
						calcDuration = info.Duration;
					}
					else
					{
						// Get the project range.
						DateTime projectStart = DateTime.Today;
						DateTime projectEnd = DateTime.Today;
						DateTime statusDate = DateTime.Today;
						TaskRuleManager.GetProjectRange( this, out projectStart, out projectEnd, out statusDate );
						
						// See if we need to override the start here based on the
						// parent of the task.
						DateTime? noEarlierThan = null,
								  noLaterThan	= null;
						Task task = this.Parent;
						if ( task != null )
						{
							if ( task.Constraint == TaskConstraint.StartNoEarlierThan )
								noEarlierThan = task.ConstraintDateTime;
							else if ( task.Constraint == TaskConstraint.FinishNoLaterThan )
								noLaterThan = task.ConstraintDateTime;
						}

						calcStart = TaskRuleManager.ResolveTaskStart(
							this.Constraint, 
							this.ConstraintDateTime, 
							calcStart, 
							calcStart.Add( calcDuration ), 
							TaskRuleManager.GetAllDependencies( this ), 
							this.HasDependents ? this.Dependents : null, 
							projectStart, 
							statusDate,
							noEarlierThan, 
							noLaterThan );
					}

					this.calculatedStartDateTime = calcStart;
					this.calculatedDuration = calcDuration;
				}

				return (DateTime)this.calculatedStartDateTime;
			}
			set
			{ 
				this.SetStartDateTime( value, StartDateTimeVerification.All );
			}
		}

		/// <summary>
		/// FOR INTERNAL USE ONLY.
		/// </summary>
		/// <remarks>
		/// Use this property to get or set the pure user-specified start date. To get
		/// the date resolved by constraints and dependencies, use the
		/// <see cref="StartDateTime"/> property.
		/// </remarks>
		internal DateTime StartDateTimeUnresolved
		{
			get 
			{ 
				UltraCalendarInfo info = this.CalendarInfo;
				TasksDataBinding tasksDataBinding = info != null ? info.DataBindingsForTasks : null;

				if ( tasksDataBinding != null && tasksDataBinding.BindingList != null )
				{
					object value = System.DBNull.Value;

					if ( this.IsBoundPropertyValueDirty( TaskBoundPropertyIds.StartDateTime ) && tasksDataBinding.BoundPropertyGet( this, TasksDataBindingPropertyIds.StartDateTimeMember, out value ) )
					{
						this.CleanBoundPropertyValue( TaskBoundPropertyIds.StartDateTime );
						this.startDateTime = (DateTime)value;
					}
				}

				return this.startDateTime; 
			}
		}
		
		// Support for SetValue with internal bypass of property changed event.
		//
		internal bool SetStartDateTime( DateTime value, StartDateTimeVerification verify )
		{
			DateTime current = this.StartDateTime;

			if ( value == current )
				return true;

			TaskRuleManager.VerifyCanSetTimeProperties( this, value, TaskPropertyIds.StartDateTime );

			Task.VerifyMinMaxDate( this, value, null );

			bool adjustDuration = false;
			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			if ( verify != StartDateTimeVerification.None )
			{
				// Cache this for exceptions.
				string constraintText = SR.GetString(string.Format("TaskConstraint_{0}_DisplayText", this.Constraint));
				string message = string.Empty;
				TaskConstraintViolationEventArgs args = null;
				if ( (verify & StartDateTimeVerification.ProjectStartDate) == StartDateTimeVerification.ProjectStartDate )
				{
					// Check if our start DT falls after the project start date.
					if ( calendarInfo != null )
					{
						if (!this.VerifyProjectStartDate(value, current))
						{
							return false;
						}
					}
				}

				if ( (verify & StartDateTimeVerification.Constraints) == StartDateTimeVerification.Constraints )
				{
					// Validate that the new DT is within bounds of the constraint/constraintDT, if
					// applicable. Keep backup copies of the constraint settings so they can be
					// restored if the user decides not to proceed.
					DateTime constraint = this.ConstraintDateTime;
					TaskConstraint constraintType = this.Constraint;
					bool result = this.AdjustForConstraints( value, this.Constraint, null, TaskPropertyIds.StartDateTime, false, out adjustDuration );
					if ( calendarInfo != null )
					{
						if ( !result )
						{
							message = SR.GetString("TaskConstraintViolation_StartDateTimeConflict", value.ToShortDateString(), constraintText);
							args = new TaskConstraintViolationEventArgs(
								this, 
								this.Constraint, 
								TaskConstraintViolationReason.StartDateTimeConflict, 
								TaskConstraintViolationAction.Override, 
								message );
							TaskRuleManager.FireTaskConstraintViolationHelper( calendarInfo, args, TaskConstraintViolationAction.Override );
							if ( args.Action == TaskConstraintViolationAction.Ignore )
							{
								// Reset to the original constraint rules
								//
								this.Constraint = constraintType;
								this.ConstraintDateTime = constraint;
								return false;
							}

							// The user decided to override the constraint. Force the value
							// so that it is not rejected again.
							//
							bool adjustDurationIgnored = false;
							this.AdjustForConstraints( value, this.Constraint, null, TaskPropertyIds.StartDateTime, true, out adjustDurationIgnored );
						}
					}
				}
			}
            
            this.startDateTime = value;

			this.calculatedStartDateTime = null;

			this.NotifyPropChange( TaskPropertyIds.StartDateTime );

			return true;
		}

		/// <summary>
		/// Returns a value indicating whether the property has been assigned a
		/// non-default value.
		/// </summary>
		protected internal bool ShouldSerializeStartDateTime()
		{
			return this.startDateTime != DateTime.MinValue;
		}

		/// <summary>
		/// Sets the property to its default value.
		/// </summary>
		protected void ResetStartDateTime()
		{
			this.StartDateTime = DateTime.MinValue;
		}
		#endregion // StartDateTime

		#region Tasks 
		/// <summary>
		/// Gets the child tasks collection.
		/// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public TasksCollection Tasks
		{
			get 
			{ 
				if ( this.tasks == null )
				{
					this.tasks = new TasksCollection( this );

					this.tasks.SubObjectPropChanged += base.SubObjectPropChangeHandler;
				}

				return this.tasks; 
			}
		}

		/// <summary>
		/// Returns a value indicating whether the collection is non-empty or
		/// whether any item within the collection has non-default values.
		/// </summary>
		protected internal bool ShouldSerializeTasks( )
		{
			return this.tasks != null && this.tasks.ShouldSerialize();
		}

		/// <summary>
		/// Returns true if the collection has elements. 
		/// </summary>
		internal bool HasTasks
		{
			get
			{
				return this.tasks != null && this.tasks.Count > 0;
			}
		}

		/// <summary>
		/// Clears the collection.
		/// </summary>
		protected void ResetTasks( )
		{
			if ( this.tasks != null )
				this.tasks.Reset( TasksCollection.Notification.All, false );
		}
		#endregion // Tasks

		#region TaskSettings
		/// <summary>
		/// Gets the object that specifies general settings for this task and its children.
		/// </summary>
		/// <remarks>
		/// <para class="body">If not set explicitly, tasks will use the 
		/// UltraGanttView.TaskSettings property of their parent rows. </para>
		/// </remarks>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public TaskSettings TaskSettings
		{
			get
			{
				if ( this.taskSettings == null )
				{
					this.taskSettings = new TaskSettings();
					this.taskSettings.SubObjectPropChanged += base.SubObjectPropChangeHandler;
				}

				return this.taskSettings;
			}
		}

		/// <summary>
		/// Returns true if this property should be persisted in serialization.
		/// </summary>
		protected internal bool ShouldSerializeTaskSettings( )
		{
			return this.taskSettings != null && this.taskSettings.ShouldSerialize();
		}

		/// <summary>
		/// Resets this property to its default value.
		/// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetTaskSettings()
		{
			if ( this.taskSettings != null )
				this.taskSettings.Reset();
		}
		#endregion // TaskSettings

		#region TimelineSettings
		/// <summary>
		/// Gets the object that specifies user interface related settings for the task's timeline.
		/// </summary>
		/// <remarks>
		/// <para class="body">If not set explicitly, tasks will use the 
		/// UltraGanttView.TimelineSettings property of their parent rows.</para>
		/// </remarks>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public TimelineSettings TimelineSettings
		{
			get
			{
				if ( this.timelineSettings == null )
				{
					this.timelineSettings = new TimelineSettings();
					this.timelineSettings.SubObjectPropChanged += base.SubObjectPropChangeHandler;
				}

				return this.timelineSettings;
			}
		}

		/// <summary>
		/// Returns true if this property should be persisted in serialization.
		/// </summary>
		protected internal bool ShouldSerializeTimelineSettings( )
		{
			return this.timelineSettings != null && this.timelineSettings.ShouldSerialize();
		}

		/// <summary>
		/// Resets this property to its default value.
		/// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetTimelineSettings()
		{
			if ( this.timelineSettings != null )
				this.timelineSettings.Reset();
		}
		#endregion // TimelineSettings

		#region Internal PropertyOverride

		/// <summary>
		/// Evaluator object for getting notification of start DT, duration, and complete percentage values.
		/// </summary>
		internal ITaskPropertyOverride PropertyOverride
		{
			get
			{
				return this.propertyOverride;
			}
			set
			{
				this.propertyOverride = value;
			}
		}

		#endregion // Internal PropertyOverride

		#endregion // Private/Internal Properties

        #region base.ISubObject

        /// <summary>
        /// Returns true if any property needs to be serialized.
        /// </summary>
        public virtual bool ShouldSerialize()
		{
			return
				this.ShouldSerializeAllowedUIActions() ||
				this.ShouldSerializeConstraint() ||
				this.ShouldSerializeConstraintDateTime() ||
				this.ShouldSerializeDeadline() ||
				this.ShouldSerializeDependencies() ||
				this.ShouldSerializeDuration() ||
				this.ShouldSerializeExpanded() ||
				this.ShouldSerializeGridSettings() ||
				this.ShouldSerializeMilestone() ||
				this.ShouldSerializeName() ||
				this.ShouldSerializeNotes() ||
				this.ShouldSerializePercentComplete() ||
				this.ShouldSerializeResources() ||
				this.ShouldSerializeRowHeight() ||
				this.ShouldSerializeStartDateTime() ||
				this.ShouldSerializeTasks() ||
				this.ShouldSerializeTaskSettings() ||
				this.ShouldSerializeTimelineSettings() ||
                this.ShouldSerializeTag();
		}

        /// <summary>
        /// Resets all properties to their default values.
        /// </summary>
		public virtual void Reset()
		{
			this.ResetAllowedUIActions();
			this.ResetConstraint();
			this.ResetConstraintDateTime();
			this.ResetDeadline();
			this.ResetDependencies();
			this.ResetDuration();
			this.ResetExpanded();
			this.ResetGridSettings();
			this.ResetMilestone();
			this.ResetName();
			this.ResetNotes();
			this.ResetPercentComplete();
			this.ResetProjectKey();
			this.ResetResources();
			this.ResetRowHeight();
			this.ResetStartDateTime();
			this.ResetTasks();
			this.ResetTaskSettings();
			this.ResetTimelineSettings();
			this.ResetTag();
		}

		/// <summary>
		/// Releases this instance and its child objects.
		/// </summary>
		protected override void OnDispose()
		{
			base.OnDispose();

			if ( this.tasks != null )
			{
				this.tasks.Dispose();
				this.tasks = null;
			}

			if ( this.dependencies != null )
			{
				this.dependencies.Dispose();
				this.dependencies = null;
			}

			if ( this.resources != null )
			{
				this.resources.Dispose();
				this.resources = null;
			}

			if ( this.gridSettings != null )
			{
				this.gridSettings.SubObjectPropChanged -= base.SubObjectPropChangeHandler;
				this.gridSettings.Dispose();
				this.gridSettings = null;
			}

			if ( this.taskSettings != null )
			{
				this.taskSettings.SubObjectPropChanged -= base.SubObjectPropChangeHandler;
				this.taskSettings.Dispose();
				this.taskSettings = null;
			}

			if ( this.timelineSettings != null )
			{
				this.timelineSettings.SubObjectPropChanged -= base.SubObjectPropChangeHandler;
				this.timelineSettings.Dispose();
				this.timelineSettings = null;
			}
		}

        private void RemoveDependents( )
        {
            // Collect the dependency collections of the dependents first so that
            // the dependents list is not modified while it is being enumerated.
            List<TaskDependenciesCollection> dependentsDepencencies = null;
            
            if ( this.HasDependents )
            {
                dependentsDepencencies = new List<TaskDependenciesCollection>();

                TaskDependenciesCollection dependencies;

                foreach ( TaskDependency.DependentTaskInfo dependentInfo in this.dependents )
                {
                    dependencies = dependentInfo.Dependent.HasDependencies
                        ? dependentInfo.Dependent.Dependencies
                        : null;
			
                    if ( dependencies != null )
                        dependentsDepencencies.Add( dependencies );
                }
            }

            if ( dependentsDepencencies != null )
            {
                foreach ( TaskDependenciesCollection dependencies in dependentsDepencencies )
                    dependencies.Remove( this );
            }
        }

		internal void OnRemovedFromCollection( Project project, bool isRepositioning )
		{
			if ( !isRepositioning )
				this.RemoveDependents();

			this.rowNumber = -1;
			this.level = -1;

			// Cache what the project was that this task belonged to so the
			// task can get back into the same project based collection
			//
			if ( string.IsNullOrEmpty(this.projectKey) )
				this.projectKey = project != null && ! project.IsUnassigned ? project.Key : null;

			if ( this.HasTasks )
			{
				TasksCollection tasks = this.Tasks;
				for ( int i = 0, count = tasks.Count; i < count; i++)
				{
					Task task = tasks[ i ];
					task.OnRemovedFromCollection( project, isRepositioning );
				}
			}
		}

		/// <summary>
		/// Called when a property of a sub object has changed.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
            Task.ClearCachedTimeProperties( this );

            this.calculatedPercentComplete = null;

            // Synchronize the dependent dependency collections
            if ( this.HasDependents )
                this.Dependents.UpdateRange();

			TaskPropertyIds id = TaskPropertyIds.Task;

			if ( propChange.Source == this.tasks )
				id = TaskPropertyIds.Tasks;
			else
			if ( propChange.Source == this.dependencies )
				id = TaskPropertyIds.Dependencies;
			else
			if ( propChange.Source == this.gridSettings )
				id = TaskPropertyIds.GridSettings;
			else
			if ( propChange.Source == this.taskSettings )
				id = TaskPropertyIds.TaskSettings;
			else
			if ( propChange.Source == this.timelineSettings )
				id = TaskPropertyIds.TimelineSettings;

			this.NotifyPropChange( id, propChange );
		}

        internal static void ClearCachedTimeProperties(Task task)
        {
            Task.ClearCachedTimeProperties(task, (Project)null, true);
        }

        internal static void ClearCachedTimeProperties(Project project)
        {
            Task.ClearCachedTimeProperties((Task)null, project, true);
        }

		internal static void ClearCachedTimeProperties(Task task, Project project, bool includeAllTasksInProject)
		{
			if ( project == null && task == null )
				return;

			if ( project == null )
				project = task.Project;

			if ( includeAllTasksInProject )
			{
				if (project != null)
				{
					UltraCalendarInfo ci = project.CalendarInfo;
					RootTasksCollection tasks = ci != null ? ci.Tasks : null;
                    if (tasks != null)
                    {
                        List<Task> list = tasks.ProjectTasksTable[project];
                        for (int i = 0, count = list.Count; i < count; i++)
                        {
                            Task t = list[i];

                            Task.ClearCachedTimeProperties(t, null, false);
                        }

                        // We're done.
                        return;
                    }
				}
			}
			else
			if ( task != null )
			{
                task.calculatedDuration = null;
                task.calculatedStartDateTime = null;
			}
		}
		
		#endregion // base.ISubObject

		#region Overrides

		/// <summary>
		/// Returns the value of the <see cref="Name"/> property if specified.
		/// </summary>
		/// <returns>A String representing the current state of this object.</returns>
		public override string ToString( )
		{
			string name = this.Name;
			if ( string.IsNullOrEmpty( name ) == false )
				return name;

			return base.ToString();
		}

		#endregion // Overrides
		
		#region Methods

        #region Save and Load

        internal void ConvertDeserializedDateTimes( )
        {
            DateTimeKind mode = this.dateTimeSerializationMode;

            if ( mode == DateTimeKind.Utc )
                this.startDateTime = this.startDateTime.ToLocalTime();
            
            this.dateTimeSerializationMode = DateTimeKind.Unspecified;
        }

		internal void InitializeFrom( Task source, bool copyId )
		{
			this.InitializeFrom(source, copyId, false);
		}

		internal void InitializeFrom( Task source, bool copyId, bool notify )
		{
			// Copy bound item member/props
			this.allowedUIActions = source.allowedUIActions;
			this.constraint = source.constraint;

			this.constraintDateTime = source.constraintDateTime;
			this.deadline = source.deadline;
            if ((null != source.dependencies) && source.dependencies.ShouldSerialize())
            {
                this.dependencies = source.dependencies.Clone(this);
                this.dependencies.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.dependencies.SubObjectPropChanged += this.SubObjectPropChangeHandler;
            }
            if ((null != source.gridSettings) && source.gridSettings.ShouldSerialize())
            {
                if (null != this.gridSettings)
                    this.gridSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.gridSettings = source.gridSettings;
                this.gridSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
            }
            if ((null != source.taskSettings) && source.taskSettings.ShouldSerialize())
            {
                if (null != this.taskSettings)
                    this.taskSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.taskSettings = source.taskSettings;
                this.taskSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
            }
            if ((null != source.timelineSettings) && source.timelineSettings.ShouldSerialize())
            {
                if (null != this.timelineSettings)
                    this.timelineSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.timelineSettings = source.timelineSettings;
                this.timelineSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
            }

			this.duration = source.duration;
			this.expanded = source.expanded;
			this.milestone = source.milestone;
			this.name = source.name;
			this.notes = source.notes;
			this.percentComplete = source.percentComplete;
            if ((null != source.resources) && source.resources.ShouldSerialize())
            {
                this.resources = source.resources.Clone();
                this.resources.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.resources.SubObjectPropChanged += this.SubObjectPropChangeHandler;
            }

			// Only copy the id when requested, e.g. not when creating a new task.
			//
			if ( copyId )
				this.id = source.id;

			this.parentTaskId = source.parentTaskId;
			this.projectKey = source.projectKey;
			this.project = source.project;
			this.rowHeight = source.rowHeight;
			this.startDateTime = source.startDateTime;
            this.dateTimeSerializationMode = source.dateTimeSerializationMode;
			this.tagValue = source.tagValue;

            if ( notify && this.CalendarInfo != null )
                this.NotifyPropChange( TaskPropertyIds.Task );
		}

		internal static void InitializeFrom( Task source, ref Task destination, UltraCalendarInfo calendarInfo )
		{
			if ( calendarInfo == null )
				throw new ArgumentNullException( "calendarInfo" );

			RootTasksCollection rootTasksCollection = calendarInfo.Tasks;

			if ( destination == null )
				destination = null != source ? new Task( source, source.parentCollection ) : new Task( null, rootTasksCollection );

			if ( null == source )
				return;

			// Make sure all the calculated properties on the source are calculated and cached
			// before we copy the values into the destination.
			// 
			object ignore;
			ignore = source.StartDateTime;
			ignore = source.Duration;
			ignore = source.Constraint;
			ignore = source.ConstraintDateTime;
			ignore = source.Deadline;
			ignore = source.Milestone;
			ignore = source.Name;
			ignore = source.Notes;
			ignore = source.PercentComplete;
			ignore = source.Project;
			ignore = source.Id;
			ignore = source.ParentTaskId;
			
			destination.startDateTime = source.startDateTime;
			destination.calculatedStartDateTime = source.calculatedStartDateTime;
			destination.duration = source.GetDuration( true );
			destination.calculatedDuration = source.calculatedDuration;
			destination.constraint = source.constraint;
			destination.constraintDateTime = source.constraintDateTime;
            destination.deadline = source.deadline;
			destination.milestone = source.milestone;
			destination.name = source.name;
			destination.notes = source.notes;
            destination.percentComplete = source.percentComplete;
			destination.projectKey = source.projectKey;
			destination.project = source.project;
			destination.id = source.id;
			destination.parentTaskId = source.parentTaskId;

			if ( source.HasDependencies )
				destination.Dependencies.InitializeFrom( destination, source.dependencies );
			else
				destination.Dependencies.Clear( false );


            if (source.HasResources)
                destination.Resources.InitializeFrom(source.resources);
            else
                destination.Resources.Clear(false);

			// Notify that the destination task has changed
			//
			destination.NotifyPropChange( TaskPropertyIds.Task );
		}

		#endregion // Save and Load

		#region IsDescendantOf

		/// <summary>
		/// Verifies if the instance of the <see cref="Task"/> is a child 
		/// (directly or indirectly) of the specified task.
		/// </summary>
		/// <param name="task">The task to compare.</param>
		/// <returns>True if this instance is a descendant of the specified task.</returns>
		/// <exception cref="ArgumentNullException">'task' is null.</exception>
		/// <seealso cref="IsAncestorOf"/>
		public bool IsDescendantOf( Task task )
		{
			if ( task == null )
				throw new ArgumentNullException( "task" );

			for ( Task parent = this.Parent; parent != null; parent = parent.Parent )
			{
				if ( parent.Equals( task ) )
					return true;
			}

			return false;
		}

		#endregion

		#region IsAncestorOf

		/// <summary>
		/// Verifies if the instance of the <see cref="Task"/> is a parent 
		/// (directly or indirectly) of the specified task.
		/// </summary>
		/// <param name="task">The task to compare.</param>
		/// <returns>True if this instance is an ancestor of the specified task.</returns>
		/// <exception cref="ArgumentNullException">'task' is null.</exception>
		/// <seealso cref="IsDescendantOf"/>
		public bool IsAncestorOf( Task task )
		{
			if ( task == null )
				throw new ArgumentNullException( "task" );
            
			return task.IsDescendantOf( this );
		}

		#endregion

		#region Equals

		/// <summary>
		/// Compares this instance with the specified task.
		/// </summary>
		/// <param name="task">The task to compare.</param>
		/// <returns>True if the instance id is the same as the id for this instance.</returns>
		/// <remarks>
		/// <para class="body">
		/// A <see cref="Task"/> is uniquely identified by the <see cref="Task.Id"/> property.
		/// When this method is called, then the Ids on each of the compared objects
		/// are checked for equality.
		/// </para>
		/// </remarks>
		public bool Equals( Task task )
		{
			return task == null 
				? base.Equals( task ) 
				: ( ReferenceEquals( task, this ) 
					|| object.Equals( task.Id, this.Id ) );
		}

		#endregion
		
		#region ExpandAll

		/// <summary>
		/// Expands this task and all of its descendant tasks.
		/// </summary>
		public void ExpandAll( )
		{
            this.SetExpandedStateHelper( true );
			this.NotifyPropChange( TaskPropertyIds.Expanded );
		}

		#endregion

		#region CollapseAll

		/// <summary>
		/// Collapses this task and all of its descendant tasks.
		/// </summary>
		public void CollapseAll( )
		{
            this.SetExpandedStateHelper( false );
			this.NotifyPropChange( TaskPropertyIds.Expanded );
		}

        internal void SetExpandedStateHelper( bool expandedState )
        {
            this.expanded = expandedState;

            if ( this.HasTasks )
            {
                TasksCollection tasks = this.Tasks;

                for ( int i = 0, count = tasks.Count; i < count; i++)
                {
                    Task task = tasks[ i ];

                    task.SetExpandedStateHelper( expandedState );
                }
            }
        }

		#endregion

		#region ExpandAllAncestors

		/// <summary>
		/// Expands all the ancestor task chain in the container.
		/// </summary>
		public void ExpandAllAncestors( )
		{
            // Track the highest parent we expand because that parent
            // needs to be notified.
            Task parent = this.Parent;
            Task lowestParent = null;

			while ( parent != null )
			{
                if ( parent.Expanded == false )
                {
                    // expand the parent but don't notify
                    parent.SetExpanded( true, false );

                    if ( lowestParent == null || parent.Level < lowestParent.Level )
                        lowestParent = parent;
                } 

				parent = parent.Parent;
			}

            if ( lowestParent != null )
                lowestParent.NotifyPropChange( TaskPropertyIds.Expanded );
		}

		#endregion

		#region Indent/Outdent

		/// <summary>
		/// Indents this task along with its sub-tasks.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The task and its sub-tasks are moved into the child tasks collection of the
		/// previous task, one level lower in the hierarchy.
		/// </para>
		/// <seealso cref="Outdent()"/>
		/// </remarks>
		/// <exception cref="TaskDependencyException">
		/// Thrown when the method cannot be performed due to a violation of task dependency
		/// indentation rules.
		/// </exception>
		/// <returns>
		/// True if the indentation information was applied to the tasks collection, or 
		/// false, indicating that no changes to the tasks collection were made by this method.
		/// </returns>
		public bool Indent( )
		{
			TaskException failure;

			bool result = this.IndentOutdentHelper( true, out failure );

			if ( failure != null )
				throw failure;

			return result;
		}

		/// <summary>
		/// Outdents this task along with its sub-tasks.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The task is moved after its parent task, one level higher in the hierarchy. The
		/// subsequent sibling tasks become child tasks of this task.
		/// </para>
		/// <seealso cref="Indent()"/>
		/// </remarks>
		/// <returns>
		/// True if the outdentation was applied to the tasks collection, or 
		/// false, indicating that no changes to the tasks collection were made by this method.
		/// </returns>
		public bool Outdent( )
		{
			TaskException failure;

			bool result = this.IndentOutdentHelper( false, out failure );

			if ( failure != null )
				throw failure;

			return result;
		}

		internal void CanIndentOutdentHelper( out bool canIndent, out bool canOutdent, out int collectionIndex, out UltraCalendarInfo calendarInfo )
		{
			TaskException indentException;
			TaskException outdentException;
			this.CanIndentOutdentHelper( out canIndent, out canOutdent, out collectionIndex, out calendarInfo, out indentException, out outdentException );
		}

		internal void CanIndentOutdentHelper( out bool canIndent, out bool canOutdent, out int collectionIndex, out UltraCalendarInfo calendarInfo, out TaskException indentException, out TaskException outdentException )
		{
			TasksCollection collection = this.parentCollection;

			calendarInfo = this.CalendarInfo;

			collectionIndex	= -1;
			canOutdent		= 
			canIndent		= false;
			outdentException = null;
			indentException = null;

			if ( collection == null || calendarInfo == null || this.Disposed )
				return;

			collectionIndex = collection.IndexOf( this );

			if ( collectionIndex < 0 )
				return;

			canIndent = this.RowNumber > 1;
			canOutdent = this.IsRoot == false;

			// Verify the previous task to determine if we can indent.
			//
			if ( canIndent  )
			{
				Task task = null;

				if ( this.IsRoot )
				{
					Project project = this.Project;
					task = null != project ? project.GetNextPreviousSibling( this, true ) : null;
				}
				else
				{
					// The first of the children cannot be indented.
					//
					task = collectionIndex > 0
						? collection[ collectionIndex - 1 ]
						: null;
				}

                if ( task == null || this.CanIndent(task) == false )
                {
                    canIndent = false;
                    indentException = task != null 
                        ? TaskDependencyException.CreateInstance_CannotIndent(this)
                        : null;
                }
			}

			if ( canOutdent )
				canOutdent = this.CanOutdent(this);
		}

        private bool CanIndent( Task newParent )
        {
            if ( TaskRuleManager.HasInvalidDependencyForSummary( newParent ) )
                return false;

			List<Task> newAncestorList = new List<Task>();

			newAncestorList.Add( newParent );

			if ( newParent.IsRoot == false )
				GetAncestors( newParent, ref newAncestorList );

			List<Task> descendantList = new List<Task>();

			if ( this.HasTasks )
				GetDescendants( this.Tasks, ref descendantList );

			return VerifyDependenciesForRepositioning( this, newAncestorList, descendantList );
        }

		private bool CanOutdent( Task task )
		{
			if ( task == null || task.parentCollection == null || task.parentCollection.IsRoot )
				return false;

            if ( TaskRuleManager.HasInvalidDependencyForSummary( task ) )
                return false;

            // Get the list of tasks at the same level as this task, and after.
            //
 			List<Task> descendants = new List<Task>();

			int collectionIndex = task.parentCollection.IndexOf( task );
		
			for ( int i = collectionIndex + 1; i < task.parentCollection.Count; i++)
			{
				Task t = task.parentCollection[ i ];

				descendants.Add( t );

				if ( t.HasTasks )
					GetDescendants( t.Tasks, ref descendants );
			}

            // Get a list of this task, its descendants and the subsequent siblings.
            //
			List<Task> sourceList = new List<Task>( descendants.Count );
			sourceList.Add( task );

			if ( task.HasTasks )
				GetDescendants( task.tasks, ref sourceList );

			sourceList.AddRange( descendants );

			List<Task> invalidPredecessors = TaskRuleManager.GetDependencyList( sourceList );

            // If any one of the invalid predecessors finds us in its direct parent chain, do not allow this operation.
            //
			foreach ( Task invalidPredecessor in invalidPredecessors )
			{
				foreach ( Task dependent in sourceList )
				{
					if ( invalidPredecessor.Equals( dependent ) || invalidPredecessor.IsAncestorOf( dependent ) || invalidPredecessor.IsDescendantOf( dependent ) )
						return false;
				}
			}

			return true;
		}

		private static bool VerifyDependenciesForRepositioning(Task task, List<Task> ancestors, List<Task> descendants)
		{
			// If a level above us is dependent on us, this indentation cannot occur.
			//
			foreach ( Task ancestor in ancestors )
			{
				if ( ancestor.HasDependencies  && ancestor.Dependencies[ task ] != null )
					return false;
			}

			// The other way around, we cannot indent if we are dependent on a level above us.
			//
			if ( task.HasDependencies )
			{
				foreach ( Task ancestor in ancestors )
				{
					if ( task.Dependencies[ ancestor ] != null )
						return false;
				}
			}

            // If a descendant of this task is dependent on any of our parents, do not indent this task.
            //
			foreach ( Task descendant in descendants )
			{
				if ( descendant.HasDependencies )
				{
					foreach ( Task ancestor in ancestors )
					{
						if ( descendant.Dependencies[ ancestor ] != null )
							return false;
					}
				}
			}

            // If any of our parents are dependent on a descendant of this task, do not indent this task.
            //
			foreach ( Task ancestor in ancestors )
			{
				if ( ancestor.HasDependencies )
				{
					foreach ( Task descendant in descendants )
					{
						if ( ancestor.Dependencies[ descendant ] != null )
							return false;
					}
				}
			}

            return true;
		}

		private bool IndentOutdentHelper( bool indent, out TaskException exception )
		{
			exception = null;

			UltraCalendarInfo calendarInfo;
			bool canIndent;
			bool canOutdent;
			int collectionIndex;
			TaskException indentException;
			TaskException outdentException;
			this.CanIndentOutdentHelper( out canIndent, out canOutdent, out collectionIndex, out calendarInfo, out indentException, out outdentException );

			if ( indent && ! canIndent )
			{
				exception = indentException;
				return false;
			}
			else
			if ( ! indent && ! canOutdent )
			{
				exception = outdentException;
				return false;
			}
    
			RootTasksCollection tasks = calendarInfo.Tasks;
			List<Task> taskList = calendarInfo.Tasks.ProjectTasksTable[ this.Project ];

			TasksCollection sourceCollection = this.ParentCollection;
			TasksCollection destinationCollection = null;
			int desintationIndex = -1;
			int sourceIndex = collectionIndex;
			int sourceCollectionCount = sourceCollection.Count;

			// Get the new collection where we should add this task
			//
			if ( indent )
			{
				if ( this.IsRoot )
				{
					Project project = this.Project;
					Task root = null != project ? project.GetNextPreviousSibling( this, true ) : null;

					destinationCollection = root != null ? root.Tasks : null;
				}
				else
				{
					destinationCollection = sourceIndex > 0 ? sourceCollection[ sourceIndex - 1 ].Tasks : null;
				}
			}
			else
			{
				// For outdenting, the subsequent sibling tasks become children of this task.
				//
				if ( sourceIndex < sourceCollectionCount - 1 )
				{
					List<Task> subsequentTasks = new List<Task>();
                    for ( int index = sourceIndex + 1; index < sourceCollectionCount; index++ )
                    {
                        Task task = parentCollection[ index ];

                        // Never add ourselves again to the collection.
                        if ( this.Equals( task ) )
                            continue;

                        subsequentTasks.Add( task );
                    }

					foreach ( Task subsequentTask in subsequentTasks )
					{
						Reposition( tasks, subsequentTask, this.Tasks, -1 );
					}
				}

				Task parentTask = sourceCollection.OwningTask;
				destinationCollection = parentTask.parentCollection;
				desintationIndex = destinationCollection != null ? destinationCollection.IndexOf( parentTask ) + 1 : -1;
			}

			if ( destinationCollection != null && Reposition( tasks, this, destinationCollection, desintationIndex ) )
			{
				if ( destinationCollection.OwningTask != null && ! destinationCollection.OwningTask.Expanded )
				{
					destinationCollection.OwningTask.Expanded = true;
				}

				TasksCollectionChangeType changeType = indent
					? TasksCollectionChangeType.TaskMovedTo
					: TasksCollectionChangeType.TaskMovedFrom;

				// Make sure the tasks collection is resynchronized to account for the repositioning.
				//
				this.CalendarInfo.Tasks.FireCollectionChanged( this, this.Project, changeType, this.RowNumber, this.Level );

				this.NotifyPropChange( TaskPropertyIds.Level );

				return true;
			}

			return false;
		}

        private static bool Reposition( RootTasksCollection rootTasksCollection, Task task, TasksCollection destination, int index )
		{
			TasksCollection oldCollection = task.parentCollection;

			if ( oldCollection == null )
				return false;

			oldCollection.RemoveHelper( oldCollection.IndexOf( task ), TasksCollection.Notification.None, false, true, true );

            destination.InsertHelper( index, task, TasksCollection.Notification.None );

			rootTasksCollection.DirtyProjectTasksTable();

			return destination.IndexOf( task ) >= 0;
		}

		#endregion

		#region GetValueList

		internal static ValueList GetValueList( TaskPropertyIds propId )
		{
			return GetValueList( propId, false );
		}

		internal static ValueList GetValueList( TaskPropertyIds propId, bool isSummary )
		{
			ValueList var = null;

			switch ( propId )
			{
				case TaskPropertyIds.Constraint:
				{
					var = new ValueList();
					Array enums = Enum.GetValues( typeof(TaskConstraint) );
					for ( int i = 0; i < enums.Length; i++ )
					{
						TaskConstraint constraint = (TaskConstraint)enums.GetValue( i );
	
						if ( isSummary && Task.IsValidForSummary(constraint) == false )
							continue;

						string displayText = SR.GetString(string.Format("TaskConstraint_{0}_DisplayText", constraint));
						var.ValueListItems.Add( constraint, displayText );
					}
					break;
				}

				case TaskPropertyIds.DependencyType:
				{
					var = new ValueList();
					Array enums = Enum.GetValues( typeof(TaskDependencyType) );
					for ( int i = 0; i < enums.Length; i++ )
					{
						TaskDependencyType dType = (TaskDependencyType)enums.GetValue( i );
						string displayString = TaskDependency.GetDisplayString( dType, true );
						var.ValueListItems.Add( dType, displayString );
					}
					break;
				}
			}
		
			return var;
		}
		#endregion // GetValueList

		#region Verification Helpers

		#region IsValidForSummary

		internal static bool IsValidForSummary( TaskConstraint value )
		{
			return value == TaskConstraint.AsSoonAsPossible ||
					value == TaskConstraint.FinishNoLaterThan ||
					value == TaskConstraint.StartNoEarlierThan;
		}

		internal static bool IsValidForSummary( TaskDependencyType value )
		{
			return value == TaskDependencyType.StartToStart || value == TaskDependencyType.FinishToStart;
		}
		#endregion IsValidForSummary

		#region GetDescendants
		internal static void GetDescendants( TasksCollection tasks, ref List<Task> list )
		{
			for ( int i = 0; i < tasks.Count; ++i)
			{
				Task task = tasks[ i ];

				list.Add( task );

				if ( task.HasTasks )
					GetDescendants( task.Tasks, ref list );
			}
		}
		#endregion GetDescendants

		#region GetAncestors
		internal static void GetAncestors(Task task, ref List<Task> list)
		{
			TasksCollection parent = task.ParentCollection;
			Task pt = parent != null ? parent.OwningTask : null;
			
			while ( pt != null )
			{
				list.Insert( 0, pt );
				pt = pt.Parent;
			}
		}
	
		#endregion

		#endregion // Verification Helpers

		#region Private methods

		internal void GetDragPropertyInfo( ref DateTime startDateTime, ref TimeSpan duration, ref DateTime deadline, ref float percentComplete )
		{
			startDateTime = this.StartDateTime;
			duration = this.Duration;
			deadline = this.Deadline;
			percentComplete = this.PercentComplete;
		}

		// Disable the obsolete warning.
		//
		#pragma warning disable 0618

		#region Helper methods

		internal void SendPropChangeNotification( TaskPropertyIds propId )
		{
			this.NotifyPropChange( propId );
		}

		internal string GetBarTextFieldText( TaskUI.BarTextField field, string dateFormat )
		{
			string text = string.Empty;
			Task task = this;
			switch (field)
			{
				case BarTextField.ConstraintDateTime:
					return this.constraintDateTime.ToString( dateFormat );
				case BarTextField.StartDateTime:
				{
					DateTime dr = task.StartDateTime;
					text = dr.ToString( dateFormat );
					break;
				}
				case BarTextField.Deadline:
				{
					if ( task.ShouldSerializeDeadline() == false )
						return string.Empty;

					DateTime dr = task.Deadline;
					text = dr.ToString( dateFormat );
					break;
				}
				case BarTextField.EndDateTime:
				{
					DateTime dr = task.EndDateTimeResolved;
					text = dr.ToString( dateFormat );
					break;
				}
				case BarTextField.Name:
					text = task.Name;
					break;
				case BarTextField.PercentComplete:
				{
					if ( task.ShouldSerializePercentComplete() == false )
					{
						return string.Empty;
					}
					else
					{
						float fout = task.PercentComplete;
                        text = fout.ToString(Task.PercentFormat);
					}
					break;
				}
				case BarTextField.ResourceNames:
					text = task.ShouldSerializeResources() ? task.Resources.ToString() : string.Empty;
					break;
			}

			return text;
		}

		#endregion // Helper methods

		#region Activity Verification Methods

		/// <summary>
		/// Verifies that the specified value is a valid .NET time format. 
		/// </summary>
		/// <param name="value"></param>
		internal static void VerifyDateTimeFormat( string value )
		{
			try
			{
				DateTime dt = DateTime.Today;
				dt.ToString( value );
			}
			catch
			{
				throw new FormatException();
			}
		}

		/// <summary>
		/// Performs some activity verification tasks in order to ensure the new property values fall
		/// in the supported range.
		/// </summary>
		/// <param name="task">Specifies the task that will get the new StartDateTime / EndDateTime values. Must not be null.</param>
		/// <param name="start">The new StartDateTime value for the task. Pass null if not applicable.</param>
		/// <param name="end">The new EndDateTime value for the task. Pass null if not applicable.</param>
		internal static void VerifyMinMaxDate( Task task, DateTime? start, DateTime? end ) 
		{
			UltraCalendarInfo ci = task.CalendarInfo;

			if ( ci == null )
				return;

			DateTime min = ci.MinDate;
			DateTime max = ci.MaxDate;

			bool exceeded = false;

			if ( start != null )
			{
				if ((DateTime)start < min || (DateTime)start > max)
				{
					exceeded = true;
				}
			}

			if ( end != null )
			{ 
				if ((DateTime)end < min || (DateTime)end > max)
				{
					exceeded = true;
				}
			}
			
			if ( exceeded )
				throw new TaskException( task, SR.GetString("TaskException_OutsideMinMaxRange") );
		}

		private static bool CanChangeTaskTimes( TaskConstraint constraint )
		{
			switch ( constraint )
			{
				case TaskConstraint.FinishNoLaterThan:
				case TaskConstraint.MustFinishOn:
				case TaskConstraint.MustStartOn:
				case TaskConstraint.StartNoLaterThan:
					return false;

				default:
					return true;
			}
		}

		private bool AdjustForConstraints( DateTime value, TaskConstraint constraint, TimeSpan? duration, TaskPropertyIds property, bool force, out bool adjustDuration )
		{
			adjustDuration = false;

			switch ( property )
			{
				case TaskPropertyIds.ConstraintDateTime:
				{
					if ( constraint == TaskConstraint.AsSoonAsPossible || constraint == TaskConstraint.NotSet )
						this.ResetConstraint();

					if (constraint == TaskConstraint.FinishNoEarlierThan)
					{
						// Set end explicitly
						//
						return this.SetEndDateTime(value, true, StartDateTimeVerification.None);
					}

					break;
				}

				case TaskPropertyIds.Duration:
				{
					adjustDuration = true;
					DateTime? min, max, noEarlierThan, noLaterThan;
					TaskPropertyIds resetProp;
					bool success = TaskRuleManager.GetMinMaxByConstraint( constraint, value, duration.Value, out min, out max, out noEarlierThan, out noLaterThan, out resetProp );
					if ( success )
					{
						DateTime start = this.StartDateTime;
						DateTime setEnd = start.Add( duration.Value );

                        DateTime? criticalBound = noLaterThan != null ? noLaterThan : noEarlierThan;
                       
						if ( criticalBound != null && setEnd > (DateTime)criticalBound )
						{
							// Push the start back.
							// 
							DateTime adjustedStart = ((DateTime)criticalBound).Subtract( duration.Value );
							adjustDuration = this.SetStartDateTime( adjustedStart, StartDateTimeVerification.ProjectStartDate );
							if ( adjustDuration )
								break;

							return false;
						}
					}
					
					break;
				}

				case TaskPropertyIds.EndDateTime:
				case TaskPropertyIds.StartDateTime:
				{
					bool forceStart = (property == TaskPropertyIds.StartDateTime);
					if ( ! force && ! CanChangeTaskTimes( constraint ) )
						return false;

					TaskConstraint newConstraint = forceStart ? TaskConstraint.MustStartOn : TaskConstraint.MustFinishOn;

					this.SetConstraint( newConstraint, false, true );
					this.SetConstraintDateTime( value, false, true );
					adjustDuration = false;
					
					break;
				}
			}
			
			return true;
		}

		internal void VerifyConstraint( TaskConstraint constraint, DateTime constraintDateTime, bool hasDependencies, out DateTime resolvedStart, out TaskConstraintViolationReason violation )
		{
			constraintDateTime = ActivityBase.Ceiling(constraintDateTime);

			DateTime start = this.StartDateTime;
			TimeSpan duration = this.GetDuration( this.IsSummary );
			DateTime projectStart = DateTime.MinValue,
					 projectEnd = DateTime.MinValue,
					 statusDate = DateTime.MinValue;
			TaskRuleManager.GetProjectRange( this, out projectStart, out projectEnd, out statusDate );
			resolvedStart = constraintDateTime;
			violation = TaskConstraintViolationReason.None;
			
			bool succeed = !TaskRuleManager.ConstraintAnchorsTime( constraint );
			if ( !succeed )
			{
				if (hasDependencies)
				{
					violation = TaskConstraintViolationReason.DependencyConflict;
					return;
				}
			}

			// Verify constraint in relation to any parents.
			Task parent = this.Parent;
			if ( parent != null && TaskRuleManager.ConstraintAnchorsTime(constraint) )
			{
				bool parentAnchored = parent.Constraint != TaskConstraint.AsSoonAsPossible;
				DateTime? parentAnchoredStart = parentAnchored && parent.Constraint == TaskConstraint.StartNoEarlierThan ? parent.ConstraintDateTime : (DateTime?)null;
				DateTime? parentAnchoredEnd   = parentAnchored && parent.Constraint == TaskConstraint.FinishNoLaterThan ?  parent.ConstraintDateTime : (DateTime?)null;

				DateTime taskEnd = start.Add( duration );
				DateTime taskStart = TaskRuleManager.ResolveTaskStart(
					constraint, 
					constraintDateTime, 
					start, 
					taskEnd, 
					null, 
					null, 
					projectStart, 
					statusDate );
				if ( parentAnchoredStart != null && taskStart < (DateTime)parentAnchoredStart )
				{
					violation = TaskConstraintViolationReason.SummaryConflict;
					return;
				}
				
				DateTime realTaskEnd = taskStart.Add( duration );
				if ( parentAnchoredEnd != null )
				{
					parentAnchoredEnd = ActivityBase.Ceiling( (DateTime)parentAnchoredEnd );
					if ( realTaskEnd > (DateTime)parentAnchoredEnd )
					{
						violation = TaskConstraintViolationReason.SummaryConflict;
						return;
					}
				}
			}

			if ( this.IsSummary && constraint != TaskConstraint.AsSoonAsPossible )
			{
				TasksCollection subTasks = this.Tasks;
				foreach ( Task subTask in subTasks )
				{
					DateTime ignheld = DateTime.MinValue;
					TaskConstraintViolationReason why = TaskConstraintViolationReason.None;
					subTask.VerifyConstraint( subTask.Constraint, subTask.ConstraintDateTime, subTask.HasDependencies, out ignheld, out why );
					if ( why == TaskConstraintViolationReason.SummaryConflict )
					{
						violation = TaskConstraintViolationReason.SubTaskConflict;
						return;
					}
				}
			}

			// A constraint of AsSoonAsPossible is no constraint at all
			if ( constraint == TaskConstraint.AsSoonAsPossible || constraint == TaskConstraint.NotSet )
				return;

			// Relate the time the task needs to be adjusted to to a start DT
			// if we are enforcing an end constraint.
			//
			bool endConstraint = ( constraint == TaskConstraint.StartNoEarlierThan ||  constraint == TaskConstraint.StartNoLaterThan || constraint == TaskConstraint.MustStartOn );
			if ( ! endConstraint )
				resolvedStart = constraintDateTime.Subtract( duration );

			if ( resolvedStart < projectStart )
			{
				if ( start >= projectStart )
					violation = TaskConstraintViolationReason.ProjectStartDateConflict;
			}
		}

        internal bool VerifyProjectStartDate(DateTime value, DateTime currentValue)
        {
            UltraCalendarInfo calendarInfo = this.CalendarInfo;
            if (calendarInfo == null) return true;

            string constraintText = SR.GetString(string.Format("TaskConstraint_{0}_DisplayText", this.Constraint));
            string message = string.Empty;
            TaskConstraintViolationEventArgs args = null;

            Project p = this.Project;

            if (null != p && currentValue >= p.StartDate && value < p.StartDate)
            {
                message = SR.GetString(
                    "TaskConstraintViolation_StartDateTimePrecedesProjectStartDate",
                    value.ToShortDateString(),
                    p.StartDate.ToShortDateString());
                args = new TaskConstraintViolationEventArgs(
                    this,
                    this.Constraint,
                    TaskConstraintViolationReason.ProjectStartDateConflict,
                    TaskConstraintViolationAction.Override,
                    message);
                TaskRuleManager.FireTaskConstraintViolationHelper(calendarInfo, args, TaskConstraintViolationAction.Override);

                return (args.Action == TaskConstraintViolationAction.Override);
            }

            return true;
        }

		#endregion // Activity Verification Methods

		#region AdjustConstraintForNewTask

		internal static void AdjustConstraintForNewTask( Task task, DateTime taskStart )
		{
			if ( task == null || task.IsSummary )
				return;
	
			task.constraint = TaskConstraint.StartNoEarlierThan;
			task.constraintDateTime = taskStart;
		}

		#endregion // AdjustConstraintForNewTask

        #region ToTaskUIActions
        internal static TaskUIActions ToTaskUIActions( BarDragActions barDragActions )
        {
            if ( barDragActions == BarDragActions.All )
                return TaskUIActions.All;

            TaskUIActions uiActions = TaskUIActions.None;

            if ((barDragActions & BarDragActions.Deadline) == BarDragActions.Deadline)
                uiActions |= TaskUIActions.DragDeadline;

            if ((barDragActions & BarDragActions.EndDateTime) == BarDragActions.EndDateTime)
                uiActions |= TaskUIActions.DragDuration;

            if ((barDragActions & BarDragActions.PercentComplete) == BarDragActions.PercentComplete)
                uiActions |= TaskUIActions.DragProgress;

            if ((barDragActions & BarDragActions.StartDateTime) == BarDragActions.StartDateTime)
                uiActions |= TaskUIActions.DragMove;

            return uiActions;
        }
        #endregion ToTaskUIActions

        #region ToBarDragActions
        internal static BarDragActions ToBarDragActions(TaskUIActions uiActions)
        {
            BarDragActions dragActions = BarDragActions.None;

            if ((uiActions & TaskUIActions.DragDeadline) == TaskUIActions.DragDeadline)
                dragActions |= BarDragActions.Deadline;

            if ((uiActions & TaskUIActions.DragDuration) == TaskUIActions.DragDuration)
                dragActions |= BarDragActions.EndDateTime;

            if ((uiActions & TaskUIActions.DragMove) == TaskUIActions.DragMove)
                dragActions |= BarDragActions.StartDateTime;

            if ((uiActions & TaskUIActions.DragProgress) == TaskUIActions.DragProgress)
                dragActions |= BarDragActions.PercentComplete;

            if ((dragActions & BarDragActions.Deadline) == BarDragActions.Deadline &&
                (dragActions & BarDragActions.EndDateTime) == BarDragActions.EndDateTime &&
                (dragActions & BarDragActions.PercentComplete) == BarDragActions.PercentComplete &&
                (dragActions & BarDragActions.StartDateTime) == BarDragActions.StartDateTime)
            {
                dragActions = BarDragActions.All;
            }

            return dragActions;
        }
        #endregion ToBarDragActions
        
        #endregion // Private methods
        #endregion Methods

        #region DataBinding

		#region Protected/Hidden ctors for serialization and internal use only

		/// <summary>
		/// Creates a new instance of the <see cref="Task"/> class.
		/// </summary>
		/// <param name="info">The SerializationInfo object.</param>
		/// <param name="context">The SerializationContext object.</param>
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        protected Task( SerializationInfo info, StreamingContext context )
		{
			object parentContext = context.Context;

			SerializationInfoEnumerator e = info.GetEnumerator();
			while ( e.MoveNext() )
			{
				SerializationEntry entry = e.Current;
				switch ( entry.Name )
				{
					case "AllowedUIActions": this.allowedUIActions = (TaskUIActions)Utils.DeserializeProperty( entry, typeof(TaskUIActions), TaskUIActions.All ); break; 
					case "Constraint": this.constraint = (TaskConstraint)Utils.DeserializeProperty(entry, typeof(TaskConstraint), TaskConstraint.StartNoEarlierThan); break;
					case "ConstraintDateTime": this.constraintDateTime = (DateTime)Utils.DeserializeProperty(entry, typeof(DateTime), DateTime.MinValue); break; 
					case "DateTimeSerializationMode": this.dateTimeSerializationMode = (DateTimeKind)Utils.DeserializeProperty(entry, typeof(DateTimeKind), DateTimeKind.Unspecified); break; 
					case "Deadline": this.deadline = (DateTime)Utils.DeserializeProperty(entry, typeof(DateTime), DateTime.MinValue); break; 
					case "Dependencies": this.dependencies = (TaskDependenciesCollection)Utils.DeserializeProperty(entry, typeof(TaskDependenciesCollection), null); break; 
					case "Duration": this.duration = (TimeSpan)Utils.DeserializeProperty(entry, typeof(TimeSpan), TimeSpan.Zero); break; 
					case "Expanded": this.expanded = (bool)Utils.DeserializeProperty(entry, typeof(bool), defaultExpanded); break; 
					case "GridSettings": this.gridSettings = (TaskGridSettings)Utils.DeserializeProperty(entry, typeof(TaskGridSettings), null); break; 
                    case "Id": 
						Guid guid = (Guid)Utils.DeserializeProperty( entry, typeof(Guid), Guid.Empty ); 
						
						if ( object.Equals(guid, Guid.Empty) == false )
							this.id = (Guid)guid; 
						break; 
					case "Milestone": this.milestone = (bool)Utils.DeserializeProperty(entry, typeof(bool), defaultMilestone); break;
					case "Name": this.name = (string)Utils.DeserializeProperty(entry, typeof(string), null); break; 
					case "Notes":this.notes = (string)Utils.DeserializeProperty(entry, typeof(string), null); break;
					case "ParentTaskId": 
						Guid parentId = (Guid)Utils.DeserializeProperty( entry, typeof(Guid), Guid.Empty ); 

						if ( object.Equals(parentId, Guid.Empty) == false )
							this.parentTaskId = (Guid)parentId; 
						break; 
					case "PercentComplete": this.percentComplete = (float)Utils.DeserializeProperty(entry, typeof(float), 0f); break; 
					case "ProjectKey": this.projectKey = (string)Utils.DeserializeProperty( entry, typeof(string), string.Empty); break;
					case "Resources": this.resources = (ResourcesCollection)Utils.DeserializeProperty(entry, typeof(ResourcesCollection), null); break; 
					case "RowHeight": this.rowHeight = (int)Utils.DeserializeProperty(entry, typeof(int), 0); break; 
					case "StartDateTime": this.startDateTime = (DateTime)Utils.DeserializeProperty(entry, typeof(DateTime), DateTime.MinValue); break; 
					case "Tasks": this.tasks = (TasksCollection)Utils.DeserializeProperty(entry, typeof(TasksCollection), null); break; 
					case "TaskSettings": this.taskSettings = (TaskSettings)Utils.DeserializeProperty(entry, typeof(TaskSettings), null); break; 
					case "Tag": base.DeserializeTag( entry ); break;
					case "TimelineSettings": this.timelineSettings = (TimelineSettings)Utils.DeserializeProperty(entry, typeof(TimelineSettings), null); break; 
				}
			}
		}

		#endregion // Protected/Hidden ctors for serialization and internal use only


		#region Methods

		#region GetObjectData

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData( info, context );
		}

		/// <summary>
		/// Populates a <see cref="SerializationInfo"/> with the data needed to serialize the target object.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> to populate with data.</param>
		/// <param name="context">The destination (see <see cref="StreamingContext"/>) for this serialization.</param>
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			bool isSchemaTableColumn = false;
            DateTimeKind mode = DateTimeKind.Unspecified;
			if ( context.Context is DateTimeKind )
            {
				mode = (DateTimeKind)context.Context;
            }
            else
            if (context.Context is TasksDataBindingStreamingContext)
            {
                TasksDataBindingStreamingContext tdbsc = context.Context as TasksDataBindingStreamingContext;
				isSchemaTableColumn = tdbsc.SerializingToDataSource;
                mode = tdbsc.DateSerializationMode;
            }

            if ( mode != DateTimeKind.Unspecified )
                Utils.SerializeProperty(info, "DateTimeSerializationMode", mode);

            Utils.SerializeProperty(info, "Id", this.Id);

            if ( this.ShouldSerializeAllowedUIActions() )
                Utils.SerializeProperty(info, "AllowedUIActions", this.allowedUIActions);
                
            if ( this.ShouldSerializeConstraint() )
                Utils.SerializeProperty(info, "Constraint", this.constraint);
                
            if ( this.ShouldSerializeConstraintDateTime() )
                Utils.SerializeProperty(info, "ConstraintDateTime", this.constraintDateTime);
                
            if ( this.ShouldSerializeDeadline() )
                Utils.SerializeProperty(info, "Deadline", this.deadline);

            if ( this.ShouldSerializeDependencies() )
                Utils.SerializeProperty(info, "Dependencies", this.dependencies);

            if ( this.ShouldSerializeDuration() )
                Utils.SerializeProperty(info, "Duration", this.duration);

            if ( this.ShouldSerializeExpanded() )
                Utils.SerializeProperty(info, "Expanded", this.expanded);
                
            if ( this.ShouldSerializeGridSettings() )
                Utils.SerializeProperty(info, "GridSettings", this.gridSettings);

            if ( this.ShouldSerializeMilestone() )
                Utils.SerializeProperty(info, "Milestone", this.milestone);
                
            if ( this.ShouldSerializeName() )
                Utils.SerializeProperty(info, "Name", this.name);
                
            if ( this.ShouldSerializeNotes() )
                Utils.SerializeProperty(info, "Notes", this.notes);
                
            if ( this.ShouldSerializePercentComplete() )
                Utils.SerializeProperty(info, "PercentComplete", this.percentComplete);
                
            if ( this.ShouldSerializeProjectKey() )
                    Utils.SerializeProperty(info, "ProjectKey", this.projectKey);

            if ( this.ShouldSerializeResources() )
                Utils.SerializeProperty(info, "Resources", this.resources);

            if ( this.ShouldSerializeRowHeight() )
                Utils.SerializeProperty(info, "RowHeight", this.rowHeight);

            if ( this.ShouldSerializeStartDateTime() )
            {
                DateTime dateTime = mode == DateTimeKind.Utc ? this.startDateTime.ToUniversalTime() : this.startDateTime; 
                Utils.SerializeProperty(info, "StartDateTime", dateTime);
            }

            // When serializing to the data source only the id of the parent is serialized,
            // otherwise the child tasks are serialized.
            //
            if (isSchemaTableColumn)
            {
                Task parentTask = parentCollection != null ? parentCollection.OwningTask : null;
                
                if ( parentTask != null )
                    Utils.SerializeProperty( info, "ParentTaskId", parentTask.Id);
            }
            else if ( this.ShouldSerializeTasks( ) )
            {
                Utils.SerializeProperty(info, "Tasks", this.tasks);
            }

            if ( this.ShouldSerializeTaskSettings() )
                Utils.SerializeProperty(info, "TaskSettings", this.taskSettings);

			if ( this.ShouldSerializeTag( ) )
				base.SerializeTag( info, "Tag" );
                
            if ( this.ShouldSerializeTimelineSettings() )
                Utils.SerializeProperty(info, "TimelineSettings", this.timelineSettings);
		}

		#endregion // GetObjectData

		void IDeserializationCallback.OnDeserialization( object sender )
		{
			this.ConvertDeserializedDateTimes();

			if ( this.tasks != null )
			{
				this.tasks.InitOwningTask( this );
				this.tasks.SubObjectPropChanged += base.SubObjectPropChangeHandler;
			}

			if ( this.dependencies != null )
			{
				this.dependencies.InitOwningTask( this );
				this.dependencies.SubObjectPropChanged += base.SubObjectPropChangeHandler;
			}

			if ( this.gridSettings != null )
				this.gridSettings.SubObjectPropChanged += base.SubObjectPropChangeHandler;

			if ( this.taskSettings != null )
				this.taskSettings.SubObjectPropChanged += base.SubObjectPropChangeHandler;

			if ( this.timelineSettings != null )
				this.timelineSettings.SubObjectPropChanged += base.SubObjectPropChangeHandler;

			if ( this.resources != null )
				this.resources.SubObjectPropChanged += base.SubObjectPropChangeHandler;
		}

		/// <summary>
		/// Gets an item from a byte array that was generated by the Save method.
		/// </summary>
		/// <param name="bytes">An array of bytes.</param>
		/// <returns>An instance of a <see cref="Task"/>.</returns>
        public static Task FromBytes( byte[] bytes )
		{
			return Task.FromBytes( bytes, null );
		}

		internal static Task FromBytes( byte[] bytes, Binder binder )
		{
			using ( MemoryStream stream = new MemoryStream( bytes ) )
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
				formatter.Binder = binder != null ? binder : new Binder();

				try
				{
					return formatter.Deserialize( stream ) as Task;
				}
				catch
				{
					return null;
				}
				finally
				{
					stream.Close();
				}
			}
		}

        /// <summary>
        /// Serializes the task into an array of bytes.
        /// </summary>
        /// <returns>Returns the bytes that represent the serialized task.</returns>
        public byte[] Save()
        {
            return this.Save(false);
        }

        /// <summary>
        /// Serializes the task into an array of bytes.
        /// </summary>
        /// <param name="serializeDatesAsUniversalTime">Determines whether dates are time zone neutral.</param>
        /// <returns>Returns the bytes that represent the serialized task.</returns>
		public byte[] Save( bool serializeDatesAsUniversalTime )
		{
			return this.Save( serializeDatesAsUniversalTime, false );
		}

		/// <summary>
		/// Serializes the task into an array of bytes.
		/// </summary>
		/// <param name="serializeDatesAsUniversalTime">Determines whether dates are time zone neutral.</param>
		/// <param name="forDataBinding">Specifies whether serialization is intended for data source row generation.</param>
		public byte[] Save(bool serializeDatesAsUniversalTime, bool forDataBinding)
		{
			return this.Save(
				new TasksDataBindingStreamingContext( 
					serializeDatesAsUniversalTime ? DateTimeKind.Utc : DateTimeKind.Unspecified,
					forDataBinding ) );
		}

		internal byte[] Save( TasksDataBindingStreamingContext context )
		{
			MemoryStream stream = new MemoryStream();

			try
			{
				BinaryFormatter formatter = new BinaryFormatter( null, new StreamingContext( StreamingContextStates.Persistence, context ) );
				formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
				formatter.Serialize( stream, this );

				return stream.ToArray();
			}
			catch
			{
				return null;
			}
			finally
			{
				stream.Close();
			}
		}

		#endregion // Methods

		#region IDataBoundItem Members

		internal Task( int bindingListIndex, object bindingListObject)
		{
			this.bindingListIndex = bindingListIndex;
			this.bindingListObject = bindingListObject;
		}

		/// <summary>
		/// Returns the index of this instance within the binding list.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int BindingListIndex
		{
			get { return this.bindingListIndex; }
			internal set { this.bindingListIndex = value; }
		}

		/// <summary>
		/// Returns the instance of the item in the binding list on which this instance is based.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public object BindingListObject
		{
			get { return this.bindingListObject; }
			internal set { this.bindingListObject = value; }
		}
	
		internal bool IsBoundPropertyValueDirty( TaskBoundPropertyIds value )
		{
			return ( this.bindingDirtyProps & value ) == value;
		}

		internal void DirtyBoundPropertyValue( TasksDataBindingPropertyIds propId )
		{
			TaskBoundPropertyIds propertyId = TasksDataBinding.FromBoundPropId(propId);

			if ( propertyId != TaskBoundPropertyIds.None )
				this.DirtyBoundPropertyValue( propertyId );
		}

		internal void DirtyBoundPropertyValue( TaskBoundPropertyIds propId )
		{
			this.bindingDirtyProps |= propId;
		}

		internal void CleanBoundPropertyValue( TaskBoundPropertyIds propId )
		{
			this.bindingDirtyProps &= ~propId;
		}

		internal bool SyncPropertyValueWithDataSourceValue( TasksDataBindingPropertyIds propId, object value )
		{
			switch ( propId )
			{
				case TasksDataBindingPropertyIds.DurationMember:
					this.duration = (TimeSpan)value;
					this.CleanBoundPropertyValue( TaskBoundPropertyIds.Duration );
					return true;

				case TasksDataBindingPropertyIds.StartDateTimeMember:
					this.startDateTime = (DateTime)value;
					this.CleanBoundPropertyValue( TaskBoundPropertyIds.StartDateTime );
					return true;

				case TasksDataBindingPropertyIds.NameMember:
					this.name = (string)value;
					this.CleanBoundPropertyValue( TaskBoundPropertyIds.Name );
					return true;

				case TasksDataBindingPropertyIds.ProjectKeyMember:
					this.projectKey = (string)value;
					this.CleanBoundPropertyValue( TaskBoundPropertyIds.ProjectKey );
					return true;

				case TasksDataBindingPropertyIds.IdMember:
					this.id = (Guid)value;
					this.CleanBoundPropertyValue( TaskBoundPropertyIds.Id );
					return true;

				case TasksDataBindingPropertyIds.ParentTaskIdMember:
					this.parentTaskId = (Guid)value;
					this.CleanBoundPropertyValue( TaskBoundPropertyIds.ParentTaskId );
					return true;

				default:
					return false;
			}
		}

		#region IDataBoundItem methods/properties

		/// <summary>
		/// Returns the instance of the item in the <see cref="System.Windows.Forms.CurrencyManager.List"/> on which this instance is based.
		/// </summary>
		object IDataBoundItem.ListObject
		{
			get { return this.bindingListObject; }
			set { this.bindingListObject = value; }
		}

		/// <summary>
		/// Returns the index of this instance within the <see cref="System.Windows.Forms.CurrencyManager.List"/>.
		/// </summary>
		int IDataBoundItem.ListIndex
		{
			get { return this.bindingListIndex; }
			set { this.bindingListIndex = value; }
		}

		bool IDataBoundItem.DirtyItem(UltraCalendarInfo calendarInfo, bool checkValidity)
		{
			IDataBoundItem dataBoundItem = this;
			object listObject = dataBoundItem.ListObject;

			// Always set all bound properties dirty
			//
			this.bindingDirtyProps = TaskBoundPropertyIds.All;
			this.usedAllProperties = false;

			if ( !this.Disposed && calendarInfo != null && listObject != null )
			{
				TasksDataBinding dataBinding = calendarInfo.DataBindingsForTasks;

				PropertyDescriptor propDesc = dataBinding.PropertyDescriptors[ (int)TasksDataBindingPropertyIds.AllPropertiesMember ];

				if ( propDesc != null )
				{
					object value = propDesc.GetValue( listObject );
					if ( value != DBNull.Value )
					{
						Task task = Task.FromBytes( (byte[])value, calendarInfo.DeserializationBinder );
						
						if ( task == null )
							return false;

						this.InitializeFrom( task, true );

						// Initialization was complete, no need to 
						// check the individual items in the binding list.
						//
						this.bindingDirtyProps = TaskBoundPropertyIds.None;
						this.usedAllProperties = true;
						
						checkValidity = false;
					}
				}
			}

			if ( checkValidity )
			{
				if ( this.DirtyItemValidationHelper( calendarInfo, listObject ) == false )
					return false;
			}

			if (calendarInfo != null)
				calendarInfo.OnTaskDataInitialized(new TaskDataInitializedEventArgs(this));

			if ( calendarInfo != null )
				calendarInfo.Tasks.OnDataSourceChanged(this);

			this.NotifyPropChange( PropertyIds.Task );

			return true;
		}

        private bool DirtyItemValidationHelper( UltraCalendarInfo calendarInfo, object listObject )
        {
            if ( this.Disposed || calendarInfo == null || listObject == null )
                return true;

            // Make sure that all the required properties have an associated 
            // property descriptor and non-null values.
            //
            TasksDataBinding dataBinding = calendarInfo.DataBindingsForTasks;

            List<TasksDataBindingPropertyIds> requiredDataSheetProperties =
                new List<TasksDataBindingPropertyIds>(new TasksDataBindingPropertyIds[] {
               TasksDataBindingPropertyIds.IdMember,
               TasksDataBindingPropertyIds.StartDateTimeMember,
               TasksDataBindingPropertyIds.DurationMember,
               default(TasksDataBindingPropertyIds) });

            object sourceVal;

			for ( int i = 0, count = requiredDataSheetProperties.Count; i < count; i++ )
			{
				TasksDataBindingPropertyIds propId = requiredDataSheetProperties[i];
				PropertyDescriptor propDesc = dataBinding.PropertyDescriptors[(int)propId];
				bool isRequiredProp = propId != TasksDataBindingPropertyIds.IdMember;

				if ( null == propDesc )
				{
					if ( isRequiredProp )
						return false;

					continue;
				}

				sourceVal = propDesc.GetValue( listObject );
				bool isDBNull = (sourceVal == DBNull.Value);

				if ( isDBNull == false )
				{
					object destValue = null;

					bool converted = dataBinding.Convert( sourceVal, propId, out destValue );

					if (false == converted)
						return false;

					this.SyncPropertyValueWithDataSourceValue(propId, destValue);
				}
				else
				{
					if ( isRequiredProp )
						return false;
				}
			}

            return true;
		}

		object IDataBoundItem.CloneItem()
		{
			return null;
		}

		void IDataBoundItem.DirtyPropertyCache()
		{
			this.bindingDirtyProps = TaskBoundPropertyIds.All;
		} 
		#endregion // IDataBoundItem methods/properties	

		#region Overrides
		
		/// <summary>
		/// Clears the cached time values and updates the bound list object when a property changes.
		/// </summary>
		/// <param name="propChange">The prop change.</param>
		protected override void OnObjectPropChanged(PropChangeInfo propChange)
		{
			Task.ClearCachedTimeProperties(this);

			if ( propChange.PropId is TaskPropertyIds )
			{
				TaskPropertyIds taskPropId = (TaskPropertyIds)propChange.PropId;

				this.UpdateListObject( taskPropId );
			}

			base.OnObjectPropChanged( propChange );
		}
		#endregion // Overrides

		/// <summary>
		/// Updates the managed item list object with the properties 
		/// for that item that are bound.
		/// </summary>
		/// <returns>True if the item was successfully updated, otherwise false.</returns>
		internal bool UpdateListObject( TaskPropertyIds taskPropId )
		{
			UltraCalendarInfo info = this.CalendarInfo;
			TasksDataBinding tasksDataBinding = info != null ? info.DataBindingsForTasks : null;

			if ( tasksDataBinding == null || tasksDataBinding.BindingList == null )
				return false;

			List<TaskPropertyIds> propIds = new List<TaskPropertyIds>();

			if (taskPropId == TaskPropertyIds.Task )
			{
				propIds.AddRange(new TaskPropertyIds[] { 
					   TaskPropertyIds.StartDateTime,
					   TaskPropertyIds.Duration,
					   TaskPropertyIds.Name,
					   TaskPropertyIds.Project,
					   TaskPropertyIds.Constraint,
					   TaskPropertyIds.ConstraintDateTime,
					   TaskPropertyIds.Deadline,
					   TaskPropertyIds.Milestone,
					   TaskPropertyIds.Notes,
					   TaskPropertyIds.PercentComplete} );
			}
			else
				propIds.Add(taskPropId);

			foreach ( TaskPropertyIds propId in propIds )
			{
				switch ( propId )
				{
					case TaskPropertyIds.StartDateTime:
					{
						tasksDataBinding.BoundPropertySet( this, TasksDataBindingPropertyIds.StartDateTimeMember, this.startDateTime );
						this.CleanBoundPropertyValue( TaskBoundPropertyIds.StartDateTime );
						break;
					}
					case TaskPropertyIds.Duration:
					{
						tasksDataBinding.BoundPropertySet(this, TasksDataBindingPropertyIds.DurationMember, this.duration);
						this.CleanBoundPropertyValue(TaskBoundPropertyIds.Duration);
						break;
					}
					case TaskPropertyIds.Name:
					{
						tasksDataBinding.BoundPropertySet(this, TasksDataBindingPropertyIds.NameMember, this.name);
						this.CleanBoundPropertyValue(TaskBoundPropertyIds.Name);
						break;
					}
					case TaskPropertyIds.Project:
					{
						tasksDataBinding.BoundPropertySet(this, TasksDataBindingPropertyIds.ProjectKeyMember, this.projectKey);
						this.CleanBoundPropertyValue(TaskBoundPropertyIds.ProjectKey);
						break;
					}
					case TaskPropertyIds.Constraint:
					{
						tasksDataBinding.BoundPropertySet(this, TasksDataBindingPropertyIds.ConstraintMember, this.constraint);
						this.CleanBoundPropertyValue(TaskBoundPropertyIds.Constraint);
						break;
					}
					case TaskPropertyIds.ConstraintDateTime:
					{
						tasksDataBinding.BoundPropertySet(this, TasksDataBindingPropertyIds.ConstraintDateTimeMember, this.constraintDateTime);
						this.CleanBoundPropertyValue(TaskBoundPropertyIds.ConstraintDateTime);
						break;
					}
					case TaskPropertyIds.Deadline:
					{
						tasksDataBinding.BoundPropertySet(this, TasksDataBindingPropertyIds.DeadlineMember, this.deadline);
						this.CleanBoundPropertyValue(TaskBoundPropertyIds.Deadline);
						break;
					}
					case TaskPropertyIds.Milestone:
					{
						tasksDataBinding.BoundPropertySet(this, TasksDataBindingPropertyIds.MilestoneMember, this.milestone);
						this.CleanBoundPropertyValue(TaskBoundPropertyIds.Milestone);
						break;
					}
					case TaskPropertyIds.Notes:
					{
						tasksDataBinding.BoundPropertySet(this, TasksDataBindingPropertyIds.NotesMember, this.notes);
						this.CleanBoundPropertyValue(TaskBoundPropertyIds.Notes);
						break;
					}
                    case TaskPropertyIds.PercentComplete:
                    {
                        tasksDataBinding.BoundPropertySet(this, TasksDataBindingPropertyIds.PercentCompleteMember, this.percentComplete);
                        this.CleanBoundPropertyValue(TaskBoundPropertyIds.PercentComplete);
                        break;
                    }
					default:
						break;
				}
			}

			// AllPropertiesMember always updates the entire record using serialization.
			//
			string allPropsColumnName = tasksDataBinding.PropertyNames[ (int)TasksDataBindingPropertyIds.AllPropertiesMember ];

			if ( ! string.IsNullOrEmpty( allPropsColumnName ) )
			{
				byte[] save = tasksDataBinding.SaveTask(this);

				tasksDataBinding.BoundPropertySet( this, TasksDataBindingPropertyIds.AllPropertiesMember, save );
				this.CleanBoundPropertyValue( TaskBoundPropertyIds.All );
			}
			
			return true;
		}

		#endregion // IDataBoundItem Members

		#endregion // DataBinding

		#region StartDateTimeVerification

		[Flags]
		internal enum StartDateTimeVerification : int
		{
			None = 0,
			ProjectStartDate = 1,
			Constraints = 2,
			All = 3,
		}

		#endregion // StartDateTimeVerification
	}
}
