/*
 * Holds a time span as a start and a duration, with the end worked out on demand;
 * TaskRuleManager.CalcTimesForSummary builds one from a summary's earliest start and latest end.
 */
namespace Infragistics.Win.UltraWinSchedule {
    using System;

    using Infragistics.Win;

 

    internal class TaskTimeInfo {
        #region Member Variables

        private DateTime start;
        private TimeSpan duration;

		#endregion //Member Variables
		
		#region Constructors

        public TaskTimeInfo(DateTime start, TimeSpan duration) {
            this.start = start;
            this.duration = duration;
        }

        /// <summary>
        /// An end before the start throws ArgumentException, so the stored duration is never
        /// negative.
        /// </summary>
        public TaskTimeInfo(DateTime start, DateTime end) {
            if (end < start)
                throw new ArgumentException("end");

            this.start = start;
            this.duration = end.Subtract(this.start);
        }

		#endregion //Constructors

		#region Properties

        public DateTime Start {
            get { return start; }
        }

        public TimeSpan Duration {
            // Rounded through ActivityBase.Ceiling, while End adds the unrounded duration.
            get { return ActivityBase.Ceiling(duration); }
        }

        public DateTime End  {
            get { return start.Add(duration); }
        }

		#endregion //Properties
	}
}
