/*
 * Static scheduling rules for tasks: rolling a summary's times up from its subtasks, gathering
 * dependency links through a task's ancestors and predecessors, checking whether two tasks may be
 * linked, and turning a constraint plus dependency dates into a start time. Dependency gathering
 * feeds both the link checks (VerifyCanLinkTasks uses GetDependencyList to find cycles) and
 * scheduling (ResolveTaskStart and VerifyConstraint use ProcessDependencies for the start the
 * predecessors imply). Project bounds come from GetProjectRange, which walks leaf tasks and widens
 * a range seeded with today's date. Constraint outcomes that need a decision go through the
 * calendar's violation event and, if the handler asks, a Yes/No message box.
 */
namespace Infragistics.Win.UltraWinSchedule {
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Infragistics.Win;
    using Infragistics.Win.UltraMessageBox;

	internal static class TaskRuleManager {
		/// <summary>
		/// Returns null for a task without subtasks; otherwise seeds earliest with
		/// DateTime.MaxValue and latest with DateTime.MinValue so the first subtask visited
		/// replaces both, and the span then covers every descendant at any depth.
		/// </summary>
		public static TaskTimeInfo CalcTimesForSummary(Task summary) {
			if (!summary.HasTasks) 
				return null;
			DateTime earliest = DateTime.MaxValue;
			DateTime latest = DateTime.MinValue;
			CalcTimesForSummary(summary, ref earliest, ref latest);
			TaskTimeInfo info = new TaskTimeInfo(earliest, latest);
			return info;
		}

		/// <summary>
		/// Widens start and end in place with each child's StartDateTime and EndDateTime, then
		/// recurses into children that have subtasks, so both nested summaries' own dates and their
		/// leaves' dates are considered.
		/// </summary>
		private static void CalcTimesForSummary(Task summary, ref DateTime start, ref DateTime end) {
			TasksCollection tasks = summary.Tasks;
			int taskCount = tasks.Count;
			for (int i = 0; i < taskCount; i++) {
				Task task = tasks[i];
				DateTime taskStart = task.StartDateTime;
				DateTime taskEnd = task.EndDateTime;
				if (taskStart < start) 
					start = taskStart;
				if (taskEnd > end)
					end = taskEnd;				
				if (task.HasTasks)
					CalcTimesForSummary(task, ref start, ref end);				
			}
		}

		internal static List<TaskDependency> GetAllDependencies(Task task) {
			bool ancestorHasDependency = false;
			return GetAllDependencies(task, out ancestorHasDependency);
		}

		/// <summary>
		/// Collects the task's own dependencies plus those of every ancestor up to the root, in
		/// order from the task upward. Returns null, not an empty list, when none of them has
		/// dependencies, which is why callers test for both.
		/// </summary>
		internal static List<TaskDependency> GetAllDependencies(Task task, out bool ancestorHasDependency) {
			
			ancestorHasDependency = false;
			List<TaskDependency> list = null;
			#region Check Ancestors
			for (Task parent = task; parent != null; parent = parent.Parent) {
				if (parent.HasDependencies) {
					if (list == null) {
						list = new List<TaskDependency>(parent.Dependencies);
					}
					else {
						list.AddRange(parent.Dependencies);
					}

					// The flag is raised only for dependencies found on a parent, not on the task
					// itself, so a task whose only links are its own reports false.
					if (!ancestorHasDependency) {
						if (!parent.Equals(task))
							ancestorHasDependency = true;
					}
				}
			}
			#endregion //Check Ancestors


			return list;
		}

		/// <summary>
		/// Returns every task that follows this one, directly or through other dependents, depth
		/// first; null when the task has no dependents.
		/// </summary>
		internal static List<TaskDependency.DependentTaskInfo> GetAllDependents(Task task) {
			List<TaskDependency.DependentTaskInfo> list = null;

			if (task.HasDependents)
				GetAllDependents(task.Dependents, ref list);

			return list;
		}

		internal static void GetAllDependents(TaskDependency.DependentList dependents, ref List<TaskDependency.DependentTaskInfo> list) {
			foreach (TaskDependency.DependentTaskInfo info in dependents) {
				// The list is created on the first entry even if that entry has no Dependent, so a
				// non-empty DependentList yields a list, possibly empty, rather than null.
				if (list == null) list = new List<TaskDependency.DependentTaskInfo>();
				if (info.Dependent != null) {
					list.Add(info);
					// Descends into the dependent's own dependents so indirect followers are added
					// right after their direct predecessor.
					if (info.Dependent.HasDependents)
						GetAllDependents(info.Dependent.Dependents, ref list);
				}
			}
		}

		/// <summary>
		/// Fills list with what Task.GetAncestors returns, then the task, then the task's
		/// descendants: the set of tasks whose dependencies GetDependencyList follows.
		/// </summary>
		private static void BuildFamilyTree(Task task, ref List<Task> list) {
			if (list == null) list = new List<Task>();
			Task.GetAncestors(task, ref list);
			list.Add(task);
			if (task.HasTasks)
				Task.GetDescendants(task.Tasks, ref list);
		}

		internal static List<Task> GetDependencyList(Task task) {

			List<Task> linked = new List<Task>();
			BuildFamilyTree(task, ref linked);
			return GetDependencyList(linked);
		}

		/// <summary>
		/// Gathers, for every task in the family tree, each predecessor reachable through
		/// dependency links; each predecessor appears once.
		/// </summary>
		internal static List<Task> GetDependencyList(List<Task> familyTree) {
			List<Task> list = new List<Task>();
			foreach (Task linkedTask in familyTree) {
				GetLinkedDependencies(linkedTask, ref list);
			}

			return list;
		}

		private static void GetLinkedDependencies(Task task, ref List<Task> list) {
			if (task.HasDependencies)
				GetLinkedDependencies(task.Dependencies, ref list);
		}

		private static void GetLinkedDependencies(TaskDependenciesCollection dependencies, ref List<Task> list) {

			Task predecessor;
			List<Task> linked;

			foreach (TaskDependency dependency in dependencies) {
				
				predecessor = dependency.Predecessor;
				// The Contains check both avoids duplicates and stops the recursion when links
				// lead back to a task already gathered.
				if (!list.Contains(predecessor)) {
					list.Add(predecessor);
					if (predecessor.HasDependencies) 
						GetLinkedDependencies(predecessor.Dependencies, ref list);
					
					// A predecessor under a summary also carries the links of its ancestors, so
					// their predecessors are followed too.
					if (!predecessor.IsRoot) {

						linked = new List<Task>();
						Task.GetAncestors(predecessor, ref linked);
						foreach (Task task in linked) {
							GetLinkedDependencies(task, ref list);
						}
					}
				}

			}
		}

		/// <summary>
		/// Returns null when neither the task nor any ancestor has dependencies, so callers can
		/// tell no dependency from a computed start.
		/// </summary>
		public static DateTime? ProcessDependencies(Task task, DateTime taskStartDateTime, TimeSpan taskDuration) {

			List<TaskDependency> dependencies = GetAllDependencies(task);
			if (dependencies == null || dependencies.Count == 0) return null;

			return ProcessDependencies(dependencies, taskStartDateTime, taskDuration);
		}

		/// <summary>
		/// Picks the latest anchor among all predecessors: the predecessor's end for FinishToStart
		/// and FinishToFinish, its start for StartToStart and StartToFinish. Example: A ends 10:00
		/// (FinishToStart) and B starts 12:00 (StartToStart), giving 12:00.
		/// </summary>
		public static DateTime? ProcessDependencies(List<TaskDependency> dependencies, DateTime taskStart, TimeSpan taskDuration) {
			if (dependencies == null || dependencies.Count == 0) return null;

            // The result of processing the dependencies represents the new start date for the task
            // per all of those dependencies
            DateTime? resultDependencyBasedStartDateTime = null;
			// Marks whether the winning anchor is one the task's end must meet (FinishToFinish or
			// StartToFinish), in which case the start is that anchor minus the duration.
			bool resultIsFinishToFinish = false;
			int count = dependencies.Count;
			for (int i = 0; i < count; i++) {
				TaskDependency dependency = dependencies[i];
				TaskDependencyType dependencyType = dependency.DependencyType;
                
				Task predecessor = dependency.Predecessor;
				if (predecessor != null) {
					DateTime preStart = predecessor.StartDateTime;
					DateTime preEnd = predecessor.EndDateTime;

					switch (dependencyType) {

						case TaskDependencyType.FinishToStart:
						case TaskDependencyType.FinishToFinish:

                            // The >= test lets a later entry with an equal date replace an earlier
                            // one, so on a tie the last dependency's type decides whether the
                            // duration is subtracted.
                            if (!resultDependencyBasedStartDateTime.HasValue || preEnd >= resultDependencyBasedStartDateTime.Value) {
                                resultDependencyBasedStartDateTime = preEnd;
                                resultIsFinishToFinish = dependencyType == TaskDependencyType.FinishToFinish;
                            }
							break;
						case TaskDependencyType.StartToStart:
						case TaskDependencyType.StartToFinish:

                            if (!resultDependencyBasedStartDateTime.HasValue || preStart >= resultDependencyBasedStartDateTime.Value) {
                                resultDependencyBasedStartDateTime = preStart;
                                resultIsFinishToFinish = dependencyType == TaskDependencyType.StartToFinish;
                            }
							break;
					}
				}
			}

            // Reached when every dependency had a null predecessor; the requested start comes back
            // unchanged rather than null.
            if (!resultDependencyBasedStartDateTime.HasValue) 
				return taskStart;

            // Example: B starts 12:00 with StartToFinish and the task lasts 2 hours; the result is
            // 10:00, so the task finishes at 12:00.
            return resultIsFinishToFinish ? resultDependencyBasedStartDateTime.Value.Subtract(taskDuration) : resultDependencyBasedStartDateTime.Value;
		}

		/// <summary>
		/// Throws for any task that has subtasks, whatever value and property are passed, since a
		/// summary's times come from its children (see CalcTimesForSummary); a null task is
		/// ignored.
		/// </summary>
		public static void VerifyCanSetTimeProperties(Task task, DateTime value, TaskPropertyIds propID) {
			
			if (task == null) return;

			#region Summary Checks 
			if (task.HasTasks) {

				#region Throw Exception

				SummaryTaskException ex;

				ex = SummaryTaskException.CreateInstance_CannotChangeTime(task);

				throw ex;

				#endregion //Throw Exception
			}
			#endregion //Summary Checks 

		}

		public static void VerifyCanLinkTasks(Task task, Task predecessor, TaskDependencyType dependencyType) {
			VerifyCanLinkTasks(task, predecessor, dependencyType, true);
		}

		/// <summary>
		/// Checks run in a fixed order and only the first failure is reported: linking a task to
		/// itself, a parent/child relation in either direction, a cycle, then a dependency type not
		/// allowed on a summary. Null tasks return false without throwing.
		/// </summary>
		public static bool VerifyCanLinkTasks(Task task, Task predecessor, TaskDependencyType dependencyType, bool throwException) {
			if (task == null || predecessor == null)
				return false;

			TaskException ex = null;
			if (task.Equals(predecessor))
				ex = TaskDependencyException.CreateInstance_CannotLinkSelf(task);
			else if (task.IsDescendantOf(predecessor) || predecessor.IsDescendantOf(task))
				ex = TaskDependencyException.CreateInstance_CannotLinkSubTask(task);
			else if (!VerifyCircularDependency(task, predecessor))
				ex = TaskDependencyException.CreateInstance_CircularReference(task);
			else if (task.IsSummary && !Task.IsValidForSummary(dependencyType))
				ex = TaskDependencyException.CreateInstance_InvalidForSummary(task, dependencyType);

			// With throwException false, a failure shows only through the false return.
			if (ex != null)
				if (throwException) throw ex;

			return ex == null;
		}

		/// <summary>
		/// Gathers every predecessor reachable from the predecessor, its ancestors and its
		/// descendants; the link is allowed only if the task is none of them and is neither an
		/// ancestor nor a descendant of any of them, since otherwise the new link would close a
		/// loop.
		/// </summary>
		internal static bool VerifyCircularDependency(Task task, Task predecessor) {
			List<Task> linkedDependencies = GetDependencyList(predecessor);
			return VerifyCircularDependency(task, linkedDependencies);
		}

		internal static bool VerifyCircularDependency(Task task, List<Task> linkedDependencies) {
			foreach (Task linkedTask in linkedDependencies) {
				if (task.Equals(linkedTask) || task.IsAncestorOf(linkedTask) || task.IsDescendantOf(linkedTask)) {
					return false;
				}
			}
			return true;
		}

		public static void GetProjectRange(Task task, out DateTime calculatedStart, out DateTime end) {
			DateTime dummy = DateTime.Today;
            GetProjectRange(task, out dummy, out calculatedStart, out end);
		}



        // Also returns the actual project start date.
		public static void GetProjectRange(Task task, out DateTime actualStart, out DateTime calculatedStart, out DateTime end) {
			// All three default to today, which is also what comes back for a null task or one
			// with no CalendarInfo. The computed range is seeded with today, so calculatedStart is
			// never after today and end never before it.
			actualStart = calculatedStart = end = DateTime.Today;

			UltraCalendarInfo calendarInfo = (task == null) ? null : task.CalendarInfo;
			if (calendarInfo == null) return;

			Task root = task.RootTask;
			Project p = root.Project;
			// The project is reached through the root task, so any task of the same project gives
			// the same range.
			actualStart = p.StartDate;

			GetProjectRange(p.Tasks, ref calculatedStart, ref end);
		}

		/// <summary>
		/// Widens start and end over the project's top-level tasks. Summaries are measured from
		/// their subtasks, not their own dates; leaves use the unresolved start plus
		/// GetDuration(false). Dates equal to DateTime.MinValue are skipped as unset. Example: from
		/// today, a leaf starting two days earlier and lasting one day moves start back two days
		/// and leaves end at today.
		/// </summary>
		private static void GetProjectRange(ReadOnlyTasksCollection tasks, ref DateTime start, ref DateTime end) {
			for (int i = 0, count = tasks.Count; i < count; i++) {
				Task task = tasks[i];
				// Seeding with the running range means a summary whose leaves are all unset
				// reports the current range, which cannot widen it.
				DateTime taskStart = start;
				DateTime taskEnd = end;
				if (task.HasTasks) {
					GetTimeRange(task.Tasks, ref taskStart, ref taskEnd);
				} else {
					taskStart = task.StartDateTimeUnresolved;
					TimeSpan duration = task.GetDuration(false);
					taskEnd = taskStart.Add(duration);
				}

				if (taskStart != DateTime.MinValue && taskStart < start)
					start = taskStart;

				if (taskEnd != DateTime.MinValue && taskEnd > end)
					end = taskEnd;
			}
		}

		/// <summary>
		/// Same widening walk as the project-level overload, applied recursively to a summary's
		/// subtasks; a null or empty collection leaves the range unchanged.
		/// </summary>
		private static void GetTimeRange(TasksCollection tasks, ref DateTime start, ref DateTime end) {
			if (tasks == null || tasks.Count == 0) return;

			for (int i = 0, count = tasks.Count; i < count; i++) {
				Task task = tasks[i];
				DateTime taskStart = start;
				DateTime taskEnd = end;
				if (task.HasTasks) {
					GetTimeRange(task.Tasks, ref taskStart, ref taskEnd);
				} else {
					taskStart = task.StartDateTimeUnresolved;
					TimeSpan duration = task.GetDuration(false);
					taskEnd = taskStart.Add(duration);
				}

				if (taskStart != DateTime.MinValue && taskStart < start)
					start = taskStart;

				if (taskEnd != DateTime.MinValue && taskEnd > end)
					end = taskEnd;

			}
		}

		private static DateTime? GetStartDateTimeByConstraint(TaskConstraint constraint, DateTime constraintDateTime, DateTime taskStart, DateTime taskEnd, DateTime? dependencyStart, TimeSpan? earliestDependent, TimeSpan? latestDependent, DateTime projectStart, DateTime projectEnd) {
			bool startDateTimeViolates, dependencyViolates;
			return GetStartDateTimeByConstraint(constraint, constraintDateTime, taskStart,
				taskEnd, dependencyStart, earliestDependent, latestDependent, projectStart, projectEnd,
				out startDateTimeViolates, out dependencyViolates);
		}

		/// <summary>
		/// Returns the start the constraint allows and, through the out flags, whether the task's
		/// start or the dependency-implied start breaks the constraint. dependencyStart is a
		/// ProcessDependencies result, and the dependency end assumes the task keeps its current
		/// duration. Constraints not listed return taskStart.
		/// </summary>
		private static DateTime? GetStartDateTimeByConstraint(TaskConstraint constraint, DateTime constraintDateTime,
			DateTime taskStart, DateTime taskEnd, DateTime? dependencyStart, TimeSpan? earliestDependent, TimeSpan? latestDependent, 
			DateTime projectStart, DateTime projectEnd, out bool startDateTimeViolates, out bool dependencyViolates) {
			
			// violates stays false, so each branch below takes the dependency start whenever one
			// is supplied and otherwise falls back to the constraint date or the task's start.
			bool violates = false;
			startDateTimeViolates = dependencyViolates = false;
			
			TimeSpan duration = taskEnd.Subtract(taskStart);
			DateTime? dependencyEnd = (dependencyStart == null) ? null : (DateTime?)dependencyStart.Value.Add(duration);

			DateTime? min = null;

			switch (constraint) {

				case TaskConstraint.AsLateAsPossible:
				case TaskConstraint.AsSoonAsPossible:
					// As late as possible begins at the latest start that still ends by the
					// project end, as soon as possible at the project start; a later dependency
					// start then wins, and the dependent offsets shift the result.
					bool late = (constraint == TaskConstraint.AsLateAsPossible);
					min = late ? projectEnd.Subtract(duration) : projectStart;
					
					if (dependencyStart != null && dependencyStart.Value > min.Value)
						min = dependencyStart.Value;

                    if (!late && earliestDependent != null) 
                        min = min.Value.Add(earliestDependent.Value);
                    else if (late && latestDependent != null)
						min = min.Value.Subtract(latestDependent.Value);

					break;
				case TaskConstraint.StartNoEarlierThan:
					if (!violates && dependencyStart != null)
						min = dependencyStart;
					else
						min = (constraintDateTime >= taskStart) ? constraintDateTime : taskStart;

					startDateTimeViolates = taskStart < min.Value;
					dependencyViolates = dependencyStart != null && dependencyStart.Value < constraintDateTime;
					break;
				case TaskConstraint.StartNoLaterThan:
					if (!violates && dependencyStart != null)
						min = dependencyStart;
					else
						min = (constraintDateTime <= taskStart) ? constraintDateTime : taskStart;

					startDateTimeViolates = taskStart > min.Value;
					dependencyViolates = dependencyStart != null && dependencyStart.Value > constraintDateTime;
					break;
				case TaskConstraint.FinishNoEarlierThan:
					if (!violates && dependencyStart != null)
						min = dependencyStart;
					else
						min = (constraintDateTime > taskEnd) ? constraintDateTime.Subtract(duration) : taskStart;

					startDateTimeViolates = taskStart < min.Value;
					dependencyViolates = dependencyEnd !=null && dependencyEnd < constraintDateTime;
					break;
				case TaskConstraint.FinishNoLaterThan:
					if (!violates && dependencyStart != null)
						min = dependencyStart;
					else
						min = (constraintDateTime < taskEnd) ? constraintDateTime.Subtract(duration) : taskStart;

					startDateTimeViolates = taskStart > min.Value;
					dependencyViolates = dependencyEnd != null && dependencyEnd > constraintDateTime;
					break;
				case TaskConstraint.MustStartOn:
					min = constraintDateTime;

					// Must constraints need an exact match, so any difference in the start or in
					// the dependency start counts as a violation.
					startDateTimeViolates = taskStart != min.Value;
					dependencyViolates = dependencyStart != null && dependencyStart != min;
					break;
				case TaskConstraint.MustFinishOn:
					min = constraintDateTime.Subtract(duration);

					startDateTimeViolates = taskStart != min.Value;
					dependencyViolates = dependencyStart != null && dependencyStart != min;
					break;
			}

			return min.HasValue ? min.Value : taskStart;
		}

		/// <summary>
		/// Moves earliest back by the Latest span of this dependent list and then by that of every
		/// nested dependent list below it, so each level of dependents takes its own span off the
		/// date.
		/// </summary>
		private static void GetEarliestDependent(TaskDependency.DependentList list, ref DateTime earliest) {
			if (list == null || list.Count == 0) return;
			earliest = earliest.Subtract(list.Latest);
			foreach (TaskDependency.DependentTaskInfo info in list) {
				if (info.Dependent != null && info.Dependent.HasDependents)
					GetEarliestDependent(info.Dependent.Dependents, ref earliest);
			}
		}

		public static DateTime ResolveTaskStart(TaskConstraint constraint, DateTime constraintDateTime, DateTime taskStart, DateTime taskEnd, List<TaskDependency> dependencies, TaskDependency.DependentList dependents, DateTime projectStart, DateTime projectEnd) {
            return ResolveTaskStart(constraint, constraintDateTime, taskStart, taskEnd, dependencies, dependents, projectStart, projectEnd, null, null);
        }

        /// <summary>
        /// Computes the start a task should take under its constraint, then lets the
        /// dependency-implied start move it only in the direction the constraint leaves open.
        /// </summary>
        public static DateTime ResolveTaskStart(TaskConstraint constraint, DateTime constraintDateTime, DateTime taskStart, DateTime taskEnd, List<TaskDependency> dependencies, TaskDependency.DependentList dependents, DateTime projectStart, DateTime projectEnd, DateTime? parentTaskMinStart, DateTime? parentTaskMaxEnd) {
            // The constraint date passes through ActivityBase.Ceiling before use; the duration
            // comes from the given start and end and is kept wherever the task moves.
            constraintDateTime = ActivityBase.Ceiling(constraintDateTime);

            TimeSpan duration = taskEnd.Subtract(taskStart);
			bool don = (dependencies != null && dependencies.Count > 0);
			
			DateTime? processedDependencyStart = null;
			if (don) {
				processedDependencyStart = ProcessDependencies(dependencies, taskStart, duration);
			}

			DateTime calculated = taskStart;
			// maxViolates lets a dependency start pull the result earlier and minViolates lets it
			// push the result later. Must constraints and As Late As Possible set neither, so
			// dependencies never move them.
			bool maxViolates = false, minViolates = false;

			switch (constraint) {
				case TaskConstraint.MustStartOn:
					calculated = constraintDateTime;
					maxViolates = minViolates = false;
					break;
				case TaskConstraint.MustFinishOn:
					calculated = constraintDateTime.Subtract(duration);
					maxViolates = minViolates = false;
					break;
				case TaskConstraint.StartNoLaterThan:
					calculated = (taskStart > constraintDateTime) ? constraintDateTime : taskStart;
					maxViolates = true;
					minViolates = false;
					break;
				case TaskConstraint.StartNoEarlierThan:
                    // Example: constraint 10:00 and start 8:00 give 10:00; a dependency start of
                    // 12:00 later raises it to 12:00, while 9:00 leaves it at 10:00.
                    calculated = (taskStart < constraintDateTime) ? constraintDateTime : taskStart;
                    maxViolates = false;
					minViolates = true;
					break;
				case TaskConstraint.FinishNoLaterThan:
					calculated = (taskEnd > constraintDateTime) ? constraintDateTime.Subtract(duration) : taskStart;
					maxViolates = true;
					minViolates = false;
					break;
				case TaskConstraint.FinishNoEarlierThan:
					calculated = (taskEnd < constraintDateTime) ? constraintDateTime.Subtract(duration) : taskStart;
					maxViolates = false;
					minViolates = true;
					break;
				case TaskConstraint.AsSoonAsPossible:
					DateTime earliest = projectStart;
					// Both flags are set, so whenever a dependency start exists the result becomes
					// exactly that start, even if it falls before the project start or the
					// parent's minimum.
					maxViolates = minViolates = true;
					calculated = earliest;
					
					// This constraint never goes before the project start date.

				    if (parentTaskMinStart.HasValue) 
				    {
                        if (calculated < parentTaskMinStart.Value)
				        {
                            calculated = parentTaskMinStart.Value;
				        }
				    } 

					break;
				case TaskConstraint.AsLateAsPossible:
					// Begins at the project end, moves back by the dependents' accumulated spans,
					// then places the task so it ends there.
					DateTime latest = projectEnd;
                    if (dependents != null) {
						int dependentCount = dependents.Count; // Note: After this, dependents now contain the latest on them.
                    }
					if (dependents != null) 
						GetEarliestDependent(dependents, ref latest);

                    calculated = latest.Subtract(duration);

                    if (parentTaskMaxEnd.HasValue)
                        parentTaskMaxEnd = ActivityBase.Ceiling(parentTaskMaxEnd.Value);

                    // Caps the task so it ends no later than the parent's maximum end after
                    // rounding by ActivityBase.Ceiling.
                    if (parentTaskMaxEnd.HasValue) 
                    {
                        if (parentTaskMaxEnd.Value < calculated.Add(duration))
                        {
                            calculated = parentTaskMaxEnd.Value.Subtract(duration);
                        }
                    }

                    maxViolates = minViolates = false;
					break;
			}

			// Runs after the switch so the constraint's own result is the baseline the dependency
			// date is compared with.
			if (processedDependencyStart != null) {
				if (maxViolates && processedDependencyStart.Value < calculated)
					calculated = processedDependencyStart.Value;
				if (minViolates && processedDependencyStart.Value > calculated) 
					calculated = processedDependencyStart.Value;				
			}
            
			return calculated;
		}

		/// <summary>
		/// Reports the constraint as start bounds: min or max is null where the constraint sets no
		/// bound; anchored is true only for Must Start On and Must Finish On.
		/// </summary>
		public static void ProcessConstraint(TaskConstraint constraint, DateTime constraintDateTime, DateTime taskStart, DateTime taskEnd,
			out DateTime? min,  out DateTime? max,  out bool anchored) {
            

			min = GetEarliestStart(constraint, constraintDateTime, taskStart, taskEnd);
			max = GetLatestStart(constraint, constraintDateTime, taskStart, taskEnd);
			anchored = constraint == TaskConstraint.MustStartOn || constraint == TaskConstraint.MustFinishOn;
		}

		/// <summary>
		/// A constraint date of DateTime.MinValue counts as unset and falls back to taskStart.
		/// Finish-based bounds subtract the current duration so they apply to the start.
		/// </summary>
		private static DateTime? GetEarliestStart(TaskConstraint constraint, DateTime constraintDateTime, DateTime taskStart, DateTime taskEnd) {
			TimeSpan duration = taskEnd.Subtract(taskStart);

			switch (constraint) {
				case TaskConstraint.AsLateAsPossible: return null;
				case TaskConstraint.AsSoonAsPossible: return null;
				case TaskConstraint.FinishNoEarlierThan: return (constraintDateTime > DateTime.MinValue) ? constraintDateTime.Subtract(duration) : taskStart;
				case TaskConstraint.FinishNoLaterThan: return null;
				case TaskConstraint.MustFinishOn: return (constraintDateTime > DateTime.MinValue) ? constraintDateTime.Subtract(duration) : taskStart;
				case TaskConstraint.MustStartOn: return (constraintDateTime > DateTime.MinValue) ? constraintDateTime : taskStart;
				case TaskConstraint.StartNoEarlierThan: return (constraintDateTime > DateTime.MinValue) ? constraintDateTime : taskStart;
				case TaskConstraint.StartNoLaterThan: return null;
			}

			return null;
		}

		/// <summary>
		/// Mirror of GetEarliestStart giving the upper bound on the start; Must constraints return
		/// the same value from both, pinning the start.
		/// </summary>
		private static DateTime? GetLatestStart(TaskConstraint constraint, DateTime constraintDateTime, DateTime taskStart, DateTime taskEnd) {
			TimeSpan duration = taskEnd.Subtract(taskStart);

			switch (constraint) {
				case TaskConstraint.AsLateAsPossible: return null;
				case TaskConstraint.AsSoonAsPossible: return null;
				case TaskConstraint.FinishNoEarlierThan: return null;
				case TaskConstraint.FinishNoLaterThan:return (constraintDateTime > DateTime.MinValue) ? constraintDateTime.Subtract(duration) : taskStart;
				case TaskConstraint.MustFinishOn:return (constraintDateTime > DateTime.MinValue) ? constraintDateTime.Subtract(duration) : taskStart;
				case TaskConstraint.MustStartOn: return  (constraintDateTime > DateTime.MinValue) ? constraintDateTime : taskStart;
				case TaskConstraint.StartNoEarlierThan: return null;
				case TaskConstraint.StartNoLaterThan: return (constraintDateTime > DateTime.MinValue) ? constraintDateTime : taskStart;
			}

			return null;
		}

		public static bool VerifyConstraint(Task task, TaskConstraint constraint, DateTime constraintDateTime, DateTime taskStart , DateTime taskStartCurrent , TimeSpan taskDuration , TaskDependency dependency , TaskConstraintViolationReason reason , out DateTime? constrainingDateTime ) {
			DateTime dummy = DateTime.Today;
			return VerifyConstraint(task, constraint, constraintDateTime, taskStart, taskStartCurrent, taskDuration, dependency, reason, out constrainingDateTime, out dummy);
		}

		/// <summary>
		/// Answers whether a proposed start passes the check named by reason, and for start and
		/// dependency conflicts reports through constrainingDateTime the start the constraint would
		/// allow.
		/// </summary>
		public static bool VerifyConstraint(Task task, TaskConstraint constraint, DateTime constraintDateTime,
			DateTime taskStart, DateTime taskStartCurrent, TimeSpan taskDuration, TaskDependency dependency,
			TaskConstraintViolationReason reason, out DateTime? constrainingDateTime, out DateTime projectStartDate) {
			bool startDateTimeViolates = false;
			bool dependencyViolates = false;
			constrainingDateTime = null;

			DateTime taskEnd = taskStart.Add(taskDuration);
			DateTime projStart, projDraftStart, projEnd;
			// GetProjectRange returns the actual start of the project and the calculated start
			GetProjectRange(task, out projDraftStart, out projStart, out projEnd);

            projectStartDate = projDraftStart;

			DateTime? processedStartDT = null;

			// Checks only the given dependency, or all of the task's and its ancestors'
			// dependencies when none is given; with none at all the dependency start stays null.
			if (reason == TaskConstraintViolationReason.DependencyConflict) {
				List<TaskDependency> deps = null;
				if (dependency != null) {
					deps = new List<TaskDependency>(1);
					deps.Add(dependency);
				} else {
					deps = GetAllDependencies(task);
				}
				processedStartDT = ProcessDependencies(deps, taskStart, taskDuration);
			}

			if (reason == TaskConstraintViolationReason.StartDateTimeConflict || reason == TaskConstraintViolationReason.DependencyConflict) {
				constrainingDateTime = GetStartDateTimeByConstraint(constraint, constraintDateTime,
					taskStart, taskEnd, processedStartDT, null, null,
					projStart, projEnd, out startDateTimeViolates, out dependencyViolates);
			}

			if (reason == TaskConstraintViolationReason.DependencyConflict) {
				// Under a Must constraint any dependency-implied start counts as a conflict, even
				// one equal to the fixed date.
				if (processedStartDT != null && (constraint == TaskConstraint.MustStartOn || constraint == TaskConstraint.MustFinishOn))
					dependencyViolates = true;
			}

			switch (reason) {
				case TaskConstraintViolationReason.StartDateTimeConflict:
					return  ! startDateTimeViolates;
				case TaskConstraintViolationReason.DependencyConflict:
					return ! dependencyViolates;
				case TaskConstraintViolationReason.ProjectStartDateConflict:
					// Passes if the new start is not before the project's own start date, or if
					// the current start was already before it, so only a move that newly crosses
					// the project start fails.
					return taskStart >= projDraftStart || taskStartCurrent < projDraftStart;
				// Any other reason is reported as a violation.
				default:
					return false;
			}
		}

		/// <summary>
		/// Raises the constraint violation event and returns the handler's chosen action, or the
		/// user's answer when the handler asks for a prompt and supplies non-empty text.
		/// </summary>
		public static TaskConstraintViolationAction FireTaskConstraintViolationHelper(UltraCalendarInfo calendarInfo, TaskConstraintViolationEventArgs args, TaskConstraintViolationAction yesAction) {
			
			// Fire the event
			calendarInfo.FireTaskConstraintViolation(args);

			// Check if there is any response needed
			if (args.PromptUser && !String.IsNullOrEmpty(args.MessageBoxText)) {

				// Yes is the default button when the handler's action already equals yesAction.
				MessageBoxDefaultButton defaultButton = (args.Action == yesAction) ?
					MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2;
				DialogResult result = UltraMessageBoxManager.Show(args.MessageBoxText, args.MessageBoxTitle,
					MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, defaultButton);

				// No maps to the other action: Abort when yesAction is Override, otherwise
				// Override.
				if (result == DialogResult.Yes)
					args.Action = yesAction;
				else
					args.Action = (yesAction == TaskConstraintViolationAction.Override) ?
						TaskConstraintViolationAction.Abort : TaskConstraintViolationAction.Override;
			}

			return args.Action;
		}


		public static bool ConstraintAnchorsTime(TaskConstraint constraint) {
			TaskPropertyIds property = TaskPropertyIds.None;
			return ConstraintAnchorsTime(constraint, out property);
		}

		/// <summary>
		/// Anchored here also covers Start No Later Than and Finish No Later Than, wider than
		/// ProcessConstraint's flag. The property is StartDateTime for the start-based ones,
		/// EndDateTime for the finish-based ones and None otherwise.
		/// </summary>
		private static bool ConstraintAnchorsTime(TaskConstraint constraint, out TaskPropertyIds property) {
			bool anchored = (constraint == TaskConstraint.StartNoLaterThan ||
					constraint == TaskConstraint.FinishNoLaterThan ||
					constraint == TaskConstraint.MustStartOn ||
					constraint == TaskConstraint.MustFinishOn);

			property = anchored ? (constraint == TaskConstraint.StartNoLaterThan ||
					constraint == TaskConstraint.MustStartOn ? TaskPropertyIds.StartDateTime : TaskPropertyIds.EndDateTime)
					: TaskPropertyIds.None;

			return anchored;
		}

		/// <summary>
		/// For StartDateTime, true for the three bounded start constraints; for any other property,
		/// true for the three bounded finish constraints. As Soon and As Late As Possible never
		/// qualify.
		/// </summary>
		public static bool ConstraintAdjustsDuration(TaskPropertyIds propId, TaskConstraint constraint) {
			bool isStartDT = (propId == TaskPropertyIds.StartDateTime);
			
			return (isStartDT) ?
				 ( constraint == TaskConstraint.StartNoEarlierThan ||
				constraint == TaskConstraint.StartNoLaterThan ||
				constraint == TaskConstraint.MustStartOn) : 
				( constraint == TaskConstraint.FinishNoEarlierThan ||
				constraint == TaskConstraint.FinishNoLaterThan ||
				constraint == TaskConstraint.MustFinishOn);
		}

		/// <summary>
		/// Splits the constraint into start and end bounds, with Must constraints setting both
		/// bounds on one side; only end bounds are rounded by ActivityBase.Ceiling. Example: Finish
		/// No Later Than sets only maxEnd, returns true and sets propertyToSet to EndDateTime.
		/// </summary>
		public static bool GetMinMaxByConstraint(TaskConstraint constraint, DateTime constraintDateTime,
			TimeSpan duration, out DateTime? minStart, out DateTime? maxStart, out DateTime? minEnd, out DateTime? maxEnd, 
			out TaskPropertyIds propertyToSet) {

			minStart = maxStart = minEnd = maxEnd = null;

			switch (constraint) {
				case TaskConstraint.StartNoEarlierThan:
					minStart = constraintDateTime;
					break;
				case TaskConstraint.StartNoLaterThan:
					maxStart = constraintDateTime;
					break;
				case TaskConstraint.MustStartOn:
					minStart = constraintDateTime;
					maxStart = constraintDateTime;
					break;
				case TaskConstraint.FinishNoEarlierThan:
					minEnd = constraintDateTime;
					break;
				case TaskConstraint.FinishNoLaterThan:
					maxEnd = constraintDateTime;
					break;
				case TaskConstraint.MustFinishOn:
					minEnd = constraintDateTime;
					maxEnd = constraintDateTime;
					break;
			}

			propertyToSet = UltraWinSchedule.TaskPropertyIds.None;

			minEnd = (minEnd != null) ? ActivityBase.Ceiling(minEnd.Value) : minEnd;
			maxEnd = (maxEnd != null) ? ActivityBase.Ceiling(maxEnd.Value) : maxEnd;

			// If all are null, there is no range.
			bool isRanged = (minStart != null || maxStart != null || minEnd != null || maxEnd != null);
			// A ranged constraint that does not anchor, such as Start No Earlier Than, still
			// returns true but leaves propertyToSet as None.
			if (isRanged) ConstraintAnchorsTime(constraint, out propertyToSet);

			return isRanged;
		}

		/// <summary>
		/// Looks only at the task's own dependencies, not its ancestors', and returns true at the
		/// first type Task.IsValidForSummary rejects.
		/// </summary>
		public static bool HasInvalidDependencyForSummary(Task task) {
			if (task == null || !task.HasDependencies)
				return false;
			
			TaskDependenciesCollection dependencies = task.Dependencies;

			foreach (TaskDependency dependency in dependencies) {
				if (!Task.IsValidForSummary(dependency.DependencyType))
					return true;
			}

			return false;
		}
	}
}
