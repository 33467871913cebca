namespace Infragistics.Win.UltraWinSchedule {
	using System;
	using Infragistics.Shared;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// TaskExceptions are thrown when an exception occurs in the Task class.
	/// </summary>
	public class TaskException : Exception {
		#region Member Variables

		private Task task;

		#endregion //Member Variables

		#region Constructor

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Kept this way by design.")]
        internal TaskException(Task task, string message) : base(message) {
			this.task = task;
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// Returns the <see cref="Task"/> which caused this exception.
		/// </summary>
		public Task Task {
			get { return this.task; }
		}

		#endregion //Properties

        #region CreateInstance Members
        internal static SummaryTaskException CreateInstance_StartDateTimeConflictsWithDependency(Task task, DateTime invalidValue)
        {
            return new SummaryTaskException(task, SR.GetString("TaskException_StartDateTimeConflictsWithDependency", invalidValue.ToShortDateString()));
        }
        #endregion //CreateInstance Members
    }
}
