using System;
using System.Drawing.Design;
using System.Resources;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;

using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared.Serialization;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraMessageBox;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
	{
        #region Private Methods

            #region FireBeforeDragEventHelper

        private bool FireAppointmentsDraggingHelper(DateTime newDateTime, Owner newOwner, bool allDayEventArea, AppointmentDragPhase phase, out AppointmentsDraggingEventArgs eventArgs)
        {
            // always assume the failure path
            eventArgs = null;

            try
            {
                // with all events, the decision to fire (and avoid unnecessary overhead) would not
                // be made by the instantiator of the event args, so here, we check to see if there was
                //in fact a -significant- change to the appt  we're dragging (e.g. not just the mouse
                // moving around on the same date and owner)
                if (phase == AppointmentDragPhase.Moving)
                {
                    bool datesAreNotEqual = this.appointmentDragData.LastOwner != newOwner;
                    bool ownersAreNotEqual = !DateTime.Equals(this.appointmentDragData.LastDateTime, newDateTime);

                    ownersAreNotEqual = ownersAreNotEqual || this.appointmentDragData.LastDragWasInAllDayEventArea != allDayEventArea;

                    if (!ownersAreNotEqual && !datesAreNotEqual)
                    {
                        // return false but don't fire the event
                        return false;
                    }
                }

                if (allDayEventArea)
                {
                    newDateTime = newDateTime.Date;
                }

                SelectedAppointmentsCollection selectedAppointmentsCollection = this.CalendarInfo.SelectedAppointments;

                eventArgs = new AppointmentsDraggingEventArgs(phase,
                    ReadOnlyAppointmentsCollection.FromSelectedAppointmentsCollection(selectedAppointmentsCollection),
                    this.appointmentDragData.OriginStartDateTime, newDateTime, this.appointmentDragData.OriginOwner, newOwner, Control.ModifierKeys);

                this.FireEvent(ControlWithActivityBaseEventIds.AppointmentsDragging, eventArgs);

                if (eventArgs.Cancel)
                {
                    // this is a designer dependency and it affects setting the cursors properly
                    this.OnDragOperationEnded(true, true);
                    return false;
                }

                if (!eventArgs.AllowOwnerChange && newOwner != this.appointmentDragData.OriginOwner)
                {
                    Cursor.Current = Cursors.No;
                    return false;
                }

                // NOTE: there seems to be a lot of confusion about Drag N Move vs Copy.
                // Both are effectively 'move' operations with exception that with Copy
                // the drag source is -not- deleted by the originator
                bool moveLedgeVisible = (Control.ModifierKeys & Keys.Control) == Keys.Control;
                bool allowCopyAndUserIsUsingCtrlModifier = eventArgs.AllowCopy && moveLedgeVisible;

                // set cursor.
                Cursor newCursor = null;

                if (allowCopyAndUserIsUsingCtrlModifier)
                {
                    newCursor = eventArgs.CopyCursor == null ? DragPlusCursor : eventArgs.CopyCursor;
                }
                else
                {
                    newCursor = eventArgs.MoveCursor == null ? DragCursor : eventArgs.MoveCursor;
                }

                Cursor.Current = newCursor;

                return true;
            }
            finally
            {
                if (appointmentDragData != null)
                {
                    // when we're done with our checking of the two IndividualAppointmentDragData's, save out the ones we have now
                    // as 'last' for the next OnDragOver invocation
                    appointmentDragData.LastDateTime = newDateTime;
                    appointmentDragData.LastOwner = newOwner;
                    appointmentDragData.LastDragWasInAllDayEventArea = allDayEventArea;
                }
            }
        }

            #endregion // FireBeforeDragEventHelper

        #region EnsurePrimaryAppointmentIsFirst
        private void EnsurePrimaryAppointmentIsFirst(ref object[] selectedAppts, Appointment primaryAppointment)
        {
            if (((Appointment)selectedAppts[0]).IsSameAppointment(primaryAppointment))
                return;

            Appointment first = selectedAppts[0] as Appointment;
            for (int i = 1; i < selectedAppts.Length; i++)
            {
                if (((Appointment)selectedAppts[i]).IsSameAppointment(primaryAppointment))
                {
                    selectedAppts[i] = first;
                    selectedAppts[0] = primaryAppointment;
                }
            }
        }
        #endregion // EnsurePrimaryAppointmentIsFirst

            #region GetOwnerIndex

        private int GetOwnerIndex(Owner owner)
		{
            if (this.groupingStyle == DayViewGroupingStyle.GroupByDate)
                return 0;

            if (owner == null)
                owner = this.CalendarInfo.Owners.UnassignedOwner;

			return this.CalendarInfo.VisibleOwners.IndexOf(owner);
		}

            #endregion //GetOwnerIndex	

            #region PerformActionNextTimeSlot

        private bool PerformActionNextTimeSlot(bool shift, bool control)
        {
            VerifyAllDaysInSelectedTimeSlotRangeVisible();

			int selectedTimeSlotRangeEndIndex = this.SelectedTimeSlotRange.EndDateTimeSlotIndexAsSelectedByUser;

			// Mouse wheel does not work when appts are selected.
			//
			this.selectingTimeSlots = true;

            // if there's no selected appointment, bump selection by one, as expected
            if (this.CalendarInfo.SelectedAppointments.Count == 0)
            {
                if (selectedTimeSlotRangeEndIndex < this.TotalTimeSlots - 1)
                {
                    this.EnsureTimeSlotVisible(selectedTimeSlotRangeEndIndex + 1, false);
                }
                else
                {
                    this.EnsureTimeSlotVisible(selectedTimeSlotRangeEndIndex, false);
                    this.selectingTimeSlots = false;
                    return false;
                }
			}

            // Always reset the pivot when the shift key is released.
            if (shift == false)
                this.timeSlotPivot = null;

			DateTime selectedDate;
			if (this.SelectedTimeSlotRange.HasSelectionDate)
				selectedDate = this.SelectedTimeSlotRange.SelectionDateEnd;
			else
				selectedDate = this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date;

			// get the time slot in the visible area on the appropriate day that is one index below the last time slot selected.
			DayView.TimeSlotUIElement bottomTimeSlot = this.TimeSlotFromDateAndIndex(
				selectedDate, selectedTimeSlotRangeEndIndex + 1);
            
            // if we weren't able to find a time slot in the visible area, the user has scrolled out of the client area
            // so now we'll handle that situation.
            if (bottomTimeSlot == null && this.CalendarInfo.SelectedAppointments.Count > 0)
            {
                // we'll use the last selected appointment to help us make our choice
                Appointment selectedAppt = this.appointmentPivot;
                int totalMinutesPerTimeSlot = (int)this.TimeSlotInterval;
                DateTime firstVisibleTimeSlotEndTime = new DateTime(selectedAppt.EndDateTime.Year, selectedAppt.EndDateTime.Month, selectedAppt.EndDateTime.Day, this.FirstVisibleTimeSlot.EndTime.Hour, this.FirstVisibleTimeSlot.EndTime.Minute, 0);
                TimeSpan timeDiff = selectedAppt.EndDateTime.Subtract(firstVisibleTimeSlotEndTime);

                int minutesDiff = (int)timeDiff.TotalMinutes;
                int timeSlotIndex = this.FirstVisibleTimeSlotIndex + minutesDiff / totalMinutesPerTimeSlot + 1;

                // If an appoitment has the same start and end date, we will actually be getting the appointment's day view row, 
                // instead of the next one.
                if (selectedAppt.StartDateTime == selectedAppt.EndDateTime &&
                    timeSlotIndex - this.FirstVisibleTimeSlotIndex > 1)
                {
                    timeSlotIndex++;
                }

                // now make that time slot visible
                bottomTimeSlot = this.TimeSlotFromDateAndIndex(selectedAppt.EndDateTime, timeSlotIndex);
                this.EnsureTimeSlotVisible(timeSlotIndex, false);
            }

            // this is the one time slot that we want to end up selecting
            SelectableTimeSlot selectableTimeSlot = null;
            if (bottomTimeSlot != null)
                selectableTimeSlot = (SelectableTimeSlot)bottomTimeSlot.SelectableItem;

            if (selectableTimeSlot != null)
            {
                // use the standard continguous selection scheme to handle the actual selecting of this time slot
				SelectionStrategyContiguous strategy = new SelectionStrategyContiguous(this);
                strategy.ProcessKeyBoardItem(selectableTimeSlot, shift, control);
            }

			this.selectingTimeSlots = false;

            return true;
        }

            #endregion // PerformActionNextTimeSlot
        
		    #region PerformActionPreviousTimeSlot

        private bool PerformActionPreviousTimeSlot(bool shift, bool control)
        {
            VerifyAllDaysInSelectedTimeSlotRangeVisible();

			int selectedTimeSlotRangeEndIndex = this.SelectedTimeSlotRange.EndDateTimeSlotIndexAsSelectedByUser;

			// Mouse wheel does not work when appts are selected.
			//
			this.selectingTimeSlots = true;

            // if there's no selected appointment, bump selection by one, as expected
            if (this.CalendarInfo.SelectedAppointments.Count == 0)
            {
                if (selectedTimeSlotRangeEndIndex > 0)
                {
                    this.EnsureTimeSlotVisible(selectedTimeSlotRangeEndIndex - 1, false);
                }
                else
                {
                    this.EnsureTimeSlotVisible(selectedTimeSlotRangeEndIndex, false);
                    this.selectingTimeSlots = false;
                    return false;
                }
			}

            // Always reset the pivot when the shift key is released.
            if (shift == false)
                this.timeSlotPivot = null;

			DateTime selectedDate;
			if (this.SelectedTimeSlotRange.HasSelectionDate)
				selectedDate = this.SelectedTimeSlotRange.SelectionDateEnd;
			else
				selectedDate = this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date;

			// get the time slot in the visible area on the appropriate day that is one index above the last time slot selected.
			DayView.TimeSlotUIElement topTimeSlot = this.TimeSlotFromDateAndIndex(
				selectedDate, selectedTimeSlotRangeEndIndex - 1);
            
            // if we weren't able to find a time slot in the visible area, the user has scrolled out of the client area
            // so now we'll handle that situation.
            if (topTimeSlot == null && this.CalendarInfo.SelectedAppointments.Count > 0)
            {
                // we'll use the last selected appointment to help us make our choice
                Appointment selectedAppt = this.appointmentPivot;
                int totalMinutesPerTimeSlot = (int)this.TimeSlotInterval;
                DateTime firstVisibleTimeSlotEndTime = new DateTime(selectedAppt.StartDateTime.Year, selectedAppt.StartDateTime.Month, selectedAppt.StartDateTime.Day, this.FirstVisibleTimeSlot.EndTime.Hour, this.FirstVisibleTimeSlot.EndTime.Minute, 0);
                TimeSpan timeDiff = selectedAppt.StartDateTime.Subtract(firstVisibleTimeSlotEndTime);

                int minutesDiff = (int)timeDiff.TotalMinutes;
                int timeSlotIndex = this.FirstVisibleTimeSlotIndex + minutesDiff / totalMinutesPerTimeSlot;

                // now make that time slot visible
                topTimeSlot = this.TimeSlotFromDateAndIndex(selectedAppt.StartDateTime, timeSlotIndex);
                this.EnsureTimeSlotVisible(timeSlotIndex, false);
            }

            // this is the one time slot that we want to end up selecting
            SelectableTimeSlot selectableTimeSlot = null;
            if (topTimeSlot != null)
                selectableTimeSlot = (SelectableTimeSlot)topTimeSlot.SelectableItem;

            if (selectableTimeSlot != null)
            {
                // use the standard contiguous selection scheme to handle the actual selection of this time slot
				SelectionStrategyContiguous strategy = new SelectionStrategyContiguous(this);
                strategy.ProcessKeyBoardItem(selectableTimeSlot, shift, control);
            }

			this.selectingTimeSlots = false;

            return true;
        }

            #endregion // PerformActionPreviousTimeSlot

            #region PerformActionSameTimeSlotNextDay

        private bool PerformActionSameTimeSlotNextDay(bool shift, bool control)
        {
            VerifyAllDaysInSelectedTimeSlotRangeVisible();

            if (shift == true)
            {
                // if the SelectedTimeSlotRange starts on the first visible day and ends on the last visible day, then we
                // start expanding the SelectedTimeSlotRange to include the next visible day
                if (this.SelectedTimeSlotRange.StartDateTime.Date == this.VisibleDays.FirstVisibleDay.Date &&
                    this.SelectedTimeSlotRange.EndDateTime.Date == this.VisibleDays.LastVisibleDay.Date)
                {
                    SelectedTimeSlotRange newSelectedTimeSlotRange = new SelectedTimeSlotRange(this, this.SelectedTimeSlotRange.StartDateTime, this.SelectedTimeSlotRange.StartDateTime.AddMinutes((int)this.TimeSlotInterval - 1));
                    newSelectedTimeSlotRange.OffsetStartAndEndDates(1);

                    // If the new date is past the MaxDate, do nothing
                    DateTime closestDate = newSelectedTimeSlotRange.SelectionDateEnd;
                    if (closestDate > this.CalendarInfo.MaxDate.Date)
                        return false;

                    // Don't let selection to go unseleectable date.
                    DayOfWeek dayOfWeek = this.CalendarInfo.DaysOfWeek[ closestDate.DayOfWeek ];

                    // Make sure the day is also enabled because we don't really want the user to select
                    // a disabled month.
                    // 
                    if ( ! ( dayOfWeek.Visible && dayOfWeek.Enabled ) )
                        return false;

                    // fire before event
                    BeforeTimeSlotSelectionChangedEventArgs args = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, newSelectedTimeSlotRange);
                    this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, args);
                    if (args.Cancel == false)
                    {
                        // Commit the changes
                        this.selectedTimeSlotRange = newSelectedTimeSlotRange;
                        this.ScrollVisibleDays(true, false, false);

                        // The pivot needs to be updated so that it lines up on the last visible day when shift is pressed.
                        //
                        if (this.timeSlotPivot != null)
                            this.timeSlotPivot.OffsetTimeSlot(1);

                        // Ensure the owner is the active owner if it's not.
                        // 
                        if (this.VisibleDays.IndexOf(closestDate) >= 0)
                            this.EnsureColumnInView(closestDate, this.ActiveOwner, false);

                        // Fire Afterxxx event.
                        //
                        this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
                    }
                    else return false;
                }
                else
                {
				    if (this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date == this.VisibleDays.LastVisibleDay.Date)
				    {
					    // Make sure we haven't reached the max allowed date.
					    if ( this.VisibleDays.LastVisibleDay.Date >= this.CalendarInfo.MaxDate )
						    return false;

					    DateTime closestDate = this.VisibleDays.LastVisibleDay.Date;
					    this.CalendarInfo.GetClosestSelectableDate(closestDate, ClosestDayToReturn.OnOrAfter, ref closestDate);

					    // If the closest date on the same month is not the last visible day, quit.
					    if (closestDate.Date != this.VisibleDays.LastVisibleDay.Date.Date)
						    return false;

					    this.ScrollVisibleDays(true, false, false);
					    this.InvalidateDayArea(true);
					    this.UIElement.GetDescendant( typeof( DayView.MainUIElement ) ).VerifyChildElements( true ); 
                    }
                    // we expand the SelectedTimeSlotRange to the time slot one day later at the same index as the end
                    DayView.TimeSlotUIElement selectedTimeSlotUIElement = this.TimeSlotFromDateAndIndex(this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.AddDays(1).Date, this.SelectedTimeSlotRange.EndDateTimeSlotIndexAsSelectedByUser);
                    if (selectedTimeSlotUIElement != null)
                    {
                        SelectableTimeSlot selectableTimeSlot = (SelectableTimeSlot)selectedTimeSlotUIElement.SelectableItem;

                        if (selectableTimeSlot != null)
                        {
                            SelectionStrategyContiguous strategyContiguous = new SelectionStrategyContiguous(this);
                            strategyContiguous.ProcessKeyBoardItem(selectableTimeSlot, shift, control);
                        }
                    }
                }
            }
            else
            {
                SelectedTimeSlotRange newSelectedTimeSlotRange = this.selectedTimeSlotRange.Clone();
                // move it ahead a day
                newSelectedTimeSlotRange.OffsetStartAndEndDates(1);
                // get the selection date id of the new selection date
                DateTime possiblyNonSelectableDate = newSelectedTimeSlotRange.SelectionDateEnd;
                // Set up an number of days to check for closeness
                int numberOfDays = 1;

                // If the new selection date id is non-selectable, we must move our selection day until it is
                if (!this.CalendarInfo.IsDateSelectable(possiblyNonSelectableDate))
                {
                    DateTime closestDate = possiblyNonSelectableDate;

                    this.CalendarInfo.GetClosestSelectableDate(closestDate, ClosestDayToReturn.After, ref closestDate);
                    numberOfDays = (int)closestDate.Subtract(possiblyNonSelectableDate).TotalDays;
                    // move the selection to the new selectable day
                    newSelectedTimeSlotRange.OffsetStartAndEndDates(numberOfDays);
                }
                // If the new date is past the MaxDate, do nothing
                if (possiblyNonSelectableDate > this.CalendarInfo.MaxDate.Date)
                    return false;

                BeforeTimeSlotSelectionChangedEventArgs args = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, newSelectedTimeSlotRange);
                this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, args);
                if (args.Cancel == false)
                {
                    // if the end date of the current selection is on the last visible day, scroll forward by one day
                    if (this.SelectedTimeSlotRange.EndDateTime.Date == this.VisibleDays.LastVisibleDay.Date)
                    {
                        this.ScrollVisibleDays(true, false, false);
                    }
                    // else if the end of the new selected range is not visible, scroll forward by one day
                    else if (this.VisibleDays.Exists(possiblyNonSelectableDate) == false)
                    {
                        this.ScrollVisibleDays(true, false, false);
                    }

                    // Commit changes
                    this.selectedTimeSlotRange = newSelectedTimeSlotRange;

                    // The pivot needs to be updated so that it lines up on the last visible day when shift is pressed.
                    //
                    if (this.timeSlotPivot != null)
                        this.timeSlotPivot.OffsetTimeSlot(numberOfDays);

                    // Ensure the owner is the active owner if it's not.
                    // 
                    if (this.VisibleDays.IndexOf(possiblyNonSelectableDate) >= 0)
                        this.EnsureColumnInView(possiblyNonSelectableDate, this.ActiveOwner, false);

                    // Fire Afterxxx event.
                    //
                    this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
                }
                else return false;
            }
            this.ControlUIElement.DirtyChildElements();
            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();
            return true;
        }

            #endregion // PerformActionSameTimeSlotNextDay
        
			#region PerformActionSameTimeSlotPreviousDay

        private bool PerformActionSameTimeSlotPreviousDay(bool shift, bool control)
        {
            VerifyAllDaysInSelectedTimeSlotRangeVisible();

            if (shift == true)
            {
                // if the SelectedTimeSlotRange starts on the last visible day and ends on the first visible day, then we
                // start expanding the SelectedTimeSlotRange to include the previous visible day
                if (this.SelectedTimeSlotRange.StartDateTimeAsSelectedByUser.Date == this.VisibleDays.LastVisibleDay.Date &&
                    this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date == this.VisibleDays.FirstVisibleDay.Date)
                {
                    // we want to expand the range only to the day before
                    SelectedTimeSlotRange newSelectedTimeSlotRange = new SelectedTimeSlotRange(this, this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser, this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.AddMinutes((int)this.TimeSlotInterval - 1));
                    newSelectedTimeSlotRange.OffsetStartAndEndDates(-1);

                    // If the new date is before the MinDate, do nothing
                    DateTime closestDate = newSelectedTimeSlotRange.SelectionDateStart;
                    if (closestDate < this.CalendarInfo.MinDate.Date)
                        return false;

                    // Don't let selection to go unseleectable date.
                    DayOfWeek dayOfWeek = this.CalendarInfo.DaysOfWeek[ closestDate.DayOfWeek ];

                    // Make sure the day is also enabled because we don't really want the user to select
                    // a disabled month.
                    // 
                    if ( ! ( dayOfWeek.Visible && dayOfWeek.Enabled ) )
                        return false;

                    // fire before event
                    BeforeTimeSlotSelectionChangedEventArgs args = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, newSelectedTimeSlotRange);
                    this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, args);
                    if (args.Cancel == false)
                    {
                        this.ScrollVisibleDays(false, false, false);

                        // Commit the changes
                        this.selectedTimeSlotRange = newSelectedTimeSlotRange;
                        this.InvalidateDayArea(true);
                        this.UIElement.GetDescendant( typeof( DayView.MainUIElement ) ).VerifyChildElements( true ); 
                        
                        DayView.TimeSlotUIElement topTimeSlot = this.TimeSlotFromDateAndIndex(this.SelectedTimeSlotRange.StartDateTimeAsSelectedByUser.Date, this.SelectedTimeSlotRange.StartDateTimeSlotIndexAsSelectedByUser);
                        if (topTimeSlot != null)
                            this.timeSlotPivot = (SelectableTimeSlot)topTimeSlot.SelectableItem;

                        if (this.VisibleDays.IndexOf(closestDate) >= 0)
                            this.EnsureColumnInView(closestDate, this.ActiveOwner, false);

                        // Fire Afterxxx event.
                        //
                        this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
                    }
                    else return false;
                }
                else
                {
				    if (this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date == this.VisibleDays.FirstVisibleDay.Date)
				    {
					    // Make sure we haven't reached the min allow date.
					    if ( this.VisibleDays.FirstVisibleDay.Date <= this.CalendarInfo.MinDate )
						    return false;

					    DateTime closestDate = this.VisibleDays.FirstVisibleDay.Date;
					    this.CalendarInfo.GetClosestSelectableDate(closestDate, ClosestDayToReturn.OnOrAfter, ref closestDate);

					    // If the closest date on the same month is not the first visible day, quit.
					    if (closestDate.Date != this.VisibleDays.FirstVisibleDay.Date.Date)
						    return false;

					    this.ScrollVisibleDays(false, false, false);
					    this.InvalidateDayArea(true);
					    this.UIElement.GetDescendant( typeof( DayView.MainUIElement ) ).VerifyChildElements( true );
                    }

                    // we expand the SelectedTimeSlotRange to the time slot one day earlier at the same index as the end
                    DayView.TimeSlotUIElement selectedTimeSlotUIElement = this.TimeSlotFromDateAndIndex(this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.AddDays(-1).Date, this.SelectedTimeSlotRange.EndDateTimeSlotIndexAsSelectedByUser);
                    if (selectedTimeSlotUIElement != null)
                    {
                        SelectableTimeSlot selectableTimeSlot = (SelectableTimeSlot)selectedTimeSlotUIElement.SelectableItem;

                        if (selectableTimeSlot != null)
                        {
                            SelectionStrategyContiguous strategyContiguous = new SelectionStrategyContiguous(this);
                            strategyContiguous.ProcessKeyBoardItem(selectableTimeSlot, shift, control);
                        }
                    }
                }
            }
            else
            {
                SelectedTimeSlotRange newSelectedTimeSlotRange = this.selectedTimeSlotRange.Clone();
                // move it back a day
                newSelectedTimeSlotRange.OffsetStartAndEndDates(-1);
                // get the selection date id of the new selection date
                DateTime possiblyNonSelectableDate = newSelectedTimeSlotRange.SelectionDateStart;

                // Store the numberOfDays in a variable so we can apply this to pivot also.
                int numberOfDays = -1;

                // If the new selection date id is nonselectable, we must move our selection day until it is
                if (!this.CalendarInfo.IsDateSelectable(possiblyNonSelectableDate))
                {
                    DateTime closestDate = possiblyNonSelectableDate;
                    this.CalendarInfo.GetClosestSelectableDate(closestDate, ClosestDayToReturn.Before, ref closestDate);
                    // move the selection to the new selectable day
                    numberOfDays = (int)closestDate.Subtract(possiblyNonSelectableDate).TotalDays;
                    newSelectedTimeSlotRange.OffsetStartAndEndDates(numberOfDays);
                }
                // If the new date is before the MinDate, do nothing
                if (possiblyNonSelectableDate < this.CalendarInfo.MinDate.Date)
                    return false;

                BeforeTimeSlotSelectionChangedEventArgs args = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, newSelectedTimeSlotRange);
                this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, args);
                if (args.Cancel == false)
                {
                    // if the start date of the current selection is on the first visible day, scroll backwards by one day
                    if (this.SelectedTimeSlotRange.StartDateTime.Date == this.VisibleDays.FirstVisibleDay.Date)
                    {
                        this.ScrollVisibleDays(false, false, false);
                    }
                    // else if the start of the new selected range is not visible, scroll back
                    else if (this.VisibleDays.Exists(possiblyNonSelectableDate) == false)
                    {
                        this.ScrollVisibleDays(false, false, false);
                    }

                    // Commit changes
                    this.selectedTimeSlotRange = newSelectedTimeSlotRange;

                    // Update the pivot so that the range selection lines up on the last visible day when
                    // the shift key is pressed and let's the selection expand.
                    //
                    if (this.timeSlotPivot != null)
                        this.timeSlotPivot.OffsetTimeSlot(numberOfDays);

                    if (this.VisibleDays.IndexOf(possiblyNonSelectableDate) >= 0)
                        this.EnsureColumnInView(possiblyNonSelectableDate, this.ActiveOwner, false);

                    // Fire Afterxxx event.
                    //
                    this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
                }
                else return false;
            }
            this.ControlUIElement.DirtyChildElements(false);
            this.ControlUIElement.Invalidate(true);

            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();
            return true;
        }

            #endregion // PerformActionSameTimeSlotPreviousDay

			#region PerformActionWorkingHourTimeSlot

        private bool PerformActionWorkingHourTimeSlot(bool firstWorkingHour, bool shift, bool control)
        {
            DateTime startOrEndWorkingHourDateTime;

            // get the day of the current selection
            DateTime selectedDateTime = this.SelectedTimeSlotRange.StartDateTime;
            DayOfWeek currentDay = this.CalendarInfo.DaysOfWeek[selectedDateTime.DayOfWeek];

            // get the start or ending times of the first working hour for that day
            if (firstWorkingHour == true)
            {
                startOrEndWorkingHourDateTime = new DateTime(selectedDateTime.Year, selectedDateTime.Month, selectedDateTime.Day, currentDay.WorkDayStartTime.Hour, currentDay.WorkDayStartTime.Minute, 0);
            }
            else    // else it's the last one
            {
                startOrEndWorkingHourDateTime = new DateTime(selectedDateTime.Year, selectedDateTime.Month, selectedDateTime.Day, currentDay.WorkDayEndTime.Hour, currentDay.WorkDayEndTime.Minute, 0);
            }

            // set the DayView's SelectedTimeSlotRange to the requested working hour
            this.selectedTimeSlotRange = new SelectedTimeSlotRange(this, startOrEndWorkingHourDateTime, startOrEndWorkingHourDateTime.AddMinutes((int)this.TimeSlotInterval - 1));

            // make sure that the visible time slots actually show this range
            // compute the index of the time slot nearest to where we needto scroll
            int closestStartDateTimeSlotIndex = this.SelectedTimeSlotRange.StartDateTimeSlotIndex;

            // scroll to the time range of the first time slot
            if (!this.EnsureTimeSlotVisible(closestStartDateTimeSlotIndex, false))
            {
                // if we didn't need to scroll anywhere, just invalidate the current DayView with visible children only
                this.InvalidateDayArea(true);
                // ControlWithActivity base doesn't invalidate it's children. we need to do it manually.
                //
                this.UIElement.GetDescendant(typeof(DayView.MainUIElement)).Invalidate(true);
            }

            return true;
        }

            #endregion // PerformActionWorkingHourTimeSlot

			#region PerformActionPageUp

        private bool PerformActionPageUp(bool shift, bool control)
        {
            // subtract (1 * visible TimeSlots)
            this.ScrollBy(-1 * this.TotalVisibleTimeSlots);
            return true;
        }

            #endregion // PerformActionPageUp

			#region PerformActionPageDown

        private bool PerformActionPageDown(bool shift, bool control)
        {
            // add (1 * visible TimeSlots)
            this.ScrollBy(this.TotalVisibleTimeSlots);
            return true;
        }

            #endregion // PerformActionPageDown

			#region PerformActionNextVisibleDay

        private bool PerformActionNextVisibleDay(bool shift, bool control)
        {
            if (shift)
            {
                if (this.SelectedVisibleDays.Count == this.VisibleDays.Count && this.firstVisibleDaySelected.Date == this.VisibleDays.FirstVisibleDay.Date)
                {
                    this.ScrollVisibleDays(true, false, false);
                    this.SelectedVisibleDays.Clear();
                    this.SelectedVisibleDays.Add(this.VisibleDays.FirstVisibleDay);
                    this.visibleDayPivot = this.VisibleDays.FirstVisibleDay;
                    this.firstVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
                    this.lastVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
                }
                else
                {
                    if (this.lastVisibleDaySelected.Date == this.VisibleDays.LastVisibleDay.Date)
                    {
                        int indexOfPivot = this.VisibleDays.GetIndexOf(this.visibleDayPivot);
                        int indexOfFirst = this.VisibleDays.GetIndexOf(this.firstVisibleDaySelected);
                        int indexOfLast = this.VisibleDays.GetIndexOf(this.lastVisibleDaySelected);

                        this.ScrollVisibleDays(true, false, false);

                        this.visibleDayPivot = this.VisibleDays[indexOfPivot - 1];
                        this.firstVisibleDaySelected = this.VisibleDays[indexOfFirst - 1];
                        this.lastVisibleDaySelected = this.VisibleDays[indexOfLast - 1];

                        this.InvalidateAllDayEventArea(true, true);
                    }
                    VisibleDay next = this.VisibleDays[this.VisibleDays.GetIndexOf(this.lastVisibleDaySelected) + 1];
                    ISelectionStrategy strategy = new SelectionStrategyContiguous(this);
                    strategy.ProcessKeyBoardItem(next, shift, control);
                }
            }
            else
            {
                if (this.lastVisibleDaySelected.Date == this.VisibleDays.LastVisibleDay.Date)
                {
                    this.ScrollVisibleDays(true, false, false);
                    this.SelectedVisibleDays.Clear();
                    this.SelectedVisibleDays.Add(this.VisibleDays.LastVisibleDay);
                    this.visibleDayPivot = this.VisibleDays.LastVisibleDay;
                    this.firstVisibleDaySelected = this.VisibleDays.LastVisibleDay;
                    this.lastVisibleDaySelected = this.VisibleDays.LastVisibleDay;
                }
                else
                {
                    VisibleDay next = this.VisibleDays[this.VisibleDays.GetIndexOf(this.lastVisibleDaySelected) + 1];
                    ISelectionStrategy strategy = new SelectionStrategyContiguous(this);
                    strategy.ProcessKeyBoardItem(next, shift, control);
                }
            }
            this.ControlUIElement.DirtyChildElements();

            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();
            return true;
        }
        #endregion // PerformActionNextVisibleDay

			#region PerformActionPreviousVisibleDay

        private bool PerformActionPreviousVisibleDay(bool shift, bool control)
        {
            if (shift)
            {
                if (this.SelectedVisibleDays.Count == this.VisibleDays.Count && this.firstVisibleDaySelected.Date == this.VisibleDays.LastVisibleDay.Date)
                {
                    this.ScrollVisibleDays(false, false, false);
                    this.SelectedVisibleDays.Clear();
                    this.SelectedVisibleDays.Add(this.VisibleDays.FirstVisibleDay);
                    this.visibleDayPivot = this.VisibleDays.FirstVisibleDay;
                    this.firstVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
                    this.lastVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
                }
                else
                {
                    if (this.lastVisibleDaySelected.Date == this.VisibleDays.FirstVisibleDay.Date)
                    {
                        int indexOfPivot = this.VisibleDays.GetIndexOf(this.visibleDayPivot);
                        int indexOfFirst = this.VisibleDays.GetIndexOf(this.firstVisibleDaySelected);
                        int indexOfLast = this.VisibleDays.GetIndexOf(this.lastVisibleDaySelected);

                        this.ScrollVisibleDays(false, false, false);

                        this.visibleDayPivot = this.VisibleDays[indexOfPivot + 1];
                        this.firstVisibleDaySelected = this.VisibleDays[indexOfFirst + 1];
                        this.lastVisibleDaySelected = this.VisibleDays[indexOfLast + 1];

                        this.InvalidateAllDayEventArea(true, true);
                    }
                    VisibleDay previous = this.VisibleDays[this.VisibleDays.GetIndexOf(this.lastVisibleDaySelected) - 1];
                    ISelectionStrategy strategy = new SelectionStrategyContiguous(this);
                    strategy.ProcessKeyBoardItem(previous, shift, control);
                }
            }
            else
            {
                if (this.lastVisibleDaySelected.Date == this.VisibleDays.FirstVisibleDay.Date)
                {
                    this.ScrollVisibleDays(false, false, false);
                    this.SelectedVisibleDays.Clear();
                    this.SelectedVisibleDays.Add(this.VisibleDays.FirstVisibleDay);
                    this.visibleDayPivot = this.VisibleDays.FirstVisibleDay;
                    this.firstVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
                    this.lastVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
                }
                else
                {
                    VisibleDay previous = this.VisibleDays[this.VisibleDays.GetIndexOf(this.lastVisibleDaySelected) - 1];
                    ISelectionStrategy strategy = new SelectionStrategyContiguous(this);
                    strategy.ProcessKeyBoardItem(previous, shift, control);
                }
            }
            this.ControlUIElement.DirtyChildElements();

            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();
            return true;
        }

            #endregion // PerformActionPreviousVisibleDay

			#region PerformActionDeleteSelectedAppointments

        private bool PerformActionDeleteSelectedAppointments(bool shift, bool control)
        {
			if ( this.CalendarInfo.SelectedAppointments.Count < 1 )
				return false;

			Appointment [] arrSelectedAppts = new Appointment[ this.CalendarInfo.SelectedAppointments.Count ];
			this.CalendarInfo.SelectedAppointments.CopyTo( arrSelectedAppts, 0 );

			// Determine how many are non-locked.
			int countOfNonLocked = 0;
			for ( int i = 0; i < arrSelectedAppts.GetLength( 0 ); i++ )
			{
				if ( ! arrSelectedAppts[i].LockedResolved )
					countOfNonLocked++;
			}

			if ( 0 == countOfNonLocked )
				return false;

			// fire OnBeforeAppointmentsDeleted
			BeforeAppointmentsDeletedEventArgs eArgs = new BeforeAppointmentsDeletedEventArgs( arrSelectedAppts, true );

			// Determine whether every one of the selected appointments is a recurrence
			// or not.
			// 
			bool shouldPrompt = true;
			for ( int i = 0; i < arrSelectedAppts.GetLength( 0 ); i++ )
			{
				if ( null == arrSelectedAppts[i].RecurringAppointmentRoot )
				{
					shouldPrompt = false;
					break;
				}
			}
			eArgs.DisplayPromptMsg = ! shouldPrompt;

			this.FireEvent( DayViewEventIds.BeforeAppointmentsDeleted, eArgs );

			if ( ! eArgs.Cancel )
			{
				if ( eArgs.DisplayPromptMsg )
				{
					// Prompt the user whether they want to delete the appointments or not and delete them only if they say Yes.
					// 
					String deleteConfirmationMessage = SR.GetString( "DeleteSelectedDay", countOfNonLocked.ToString( ) );
					String deleteConfirmationCaption = SR.GetString( "LDR_UltraDayView_DeleteAppointmentsCaption" );

					NativeWindowMethods.Beep( );
					DialogResult dlgResult = UltraMessageBoxManager.Show( deleteConfirmationMessage,
						deleteConfirmationCaption,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 );

					if ( DialogResult.Yes != dlgResult )
						return false;
				}

				// Now go though the selected appointments and delete them.
				//
				foreach ( Appointment a in arrSelectedAppts )
				{
					if ( ! a.LockedResolved )
					{
						// If its a recurrence then we have to delete the entire
						// series.
						// 
						if ( null != a.RecurringAppointmentRoot 
							&& null != a.RecurringAppointmentRoot.Recurrence )
						{
							this.CalendarInfo.DeleteRecurringAppointment( a );
						}
						// If not a recurrence, simply delete the appointment.
						// 
						else
						{
							this.CalendarInfo.Appointments.Remove( a );
						}
					}
				}

				// Fire the AfterAppointmentsDeleted event to give
				// users a chance to react to the appointment being deleted.
				// 
				this.FireEvent( DayViewEventIds.AfterAppointmentsDeleted, new EventArgs( ) );
				this.ControlUIElement.DirtyChildElements( );

				return true;
			}

			return false;
		}

		#endregion // PerformActionDeleteSelectedAppointments

        #endregion // Private Methods
	}
}
