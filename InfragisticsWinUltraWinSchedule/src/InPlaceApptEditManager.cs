/*
 * Starts and ends in-place text editing of appointments in a day view and hands the edit itself to
 * the view's EditorInfoProvider. StartEdit first checks the request and fires the cancelable
 * BeforeAppointmentEdited event. It then refreshes UI elements, finds the appointment's embeddable
 * element, ends any current edit, and stores the appointment and date. Edit mode starts either at
 * once or, by default, when a 400 ms timer ticks; EnterEditMode repeats the element lookup at that
 * point. OnDispose stops and releases the timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	// NotSerializable
	internal class InPlaceApptEditManager
	{
		#region Variables

        private UltraDayView dayView = null;
		private Appointment appointment = null;
		private DateTime appointmentDate;
		private bool restoreLastCaretPosition;
		/// <summary>
		/// Created lazily by EditorDelayTimer; an edit is pending exactly while this timer is
		/// enabled.
		/// </summary>
		private System.Windows.Forms.Timer editorDelayTimer = null;
		#endregion Variables

		#region Constructor

        internal InPlaceApptEditManager(UltraDayView dayView)
		{
			this.dayView = dayView;
		}

		#endregion Constructor

		#region Properties

		internal bool EditInProgress
		{
			get 
			{
				return this.dayView.EditorInfoProvider.IsInEditMode;
			}
		}

		/// <summary>
		/// Reading this creates the timer if it does not exist yet.
		/// </summary>
		internal bool EditIsPending
		{
			get { return this.EditorDelayTimer.Enabled; }
		}

		internal Appointment Appointment
		{
			get { return this.appointment; }
		}

		internal DateTime AppointmentDate
		{
			get { return this.appointmentDate; }
		}

		private System.Windows.Forms.Timer EditorDelayTimer
		{
			get 
			{ 
				if (this.editorDelayTimer == null)
				{
					this.editorDelayTimer = Utilities.CreateTimer();

					this.editorDelayTimer.Enabled = false;
					this.editorDelayTimer.Tick += new EventHandler(this.EditorDelayExpired);
				}

				return this.editorDelayTimer; 
			}
		}

		#endregion Properties
		
		#region Methods

		/// <summary>
		/// Defaults delayEnterEditMode and byMouse to true.
		/// </summary>
		internal void StartEdit(Appointment appt, DateTime date,bool restoreLastCaretPosition)
		{
			this.StartEdit(appt, date, restoreLastCaretPosition, true);
		}

		internal void StartEdit(Appointment appt, DateTime date, bool restoreLastCaretPosition, 
				bool delayEnterEditMode)
		{
			this.StartEdit( appt, date, restoreLastCaretPosition, delayEnterEditMode, true );
		}

		internal void StartEdit(Appointment appt, DateTime date, bool restoreLastCaretPosition, 
			bool delayEnterEditMode, bool byMouse)
		{
			if ( null == appt )
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_83"));

			// Edits started by mouse use only the date part. In the Office2007 style they go ahead
			// only for the appointment that last received a mouse down, or for the click-to-add
			// appointment.
			if ( byMouse )
			{
				date = date.Date;

				if ( this.dayView.ViewStyleResolved == ViewStyle.Office2007
					&& this.dayView.LastSelectedActivityToReceiveMouseDown != appt
					&& appt != this.dayView.clickToAddAppointment )
				{
					return;
				}
			}
			
			// Returns before the event fires when this appointment is already being edited.
			if ( this.dayView.EditorInfoProvider.IsActivityInEditMode( appt ) )
			{
				return;
			}

			if (appt.LockedResolved)
				return;
			CancelableAppointmentEventArgs e3 = new CancelableAppointmentEventArgs(appt);
			this.dayView.FireEvent(
				DayViewEventIds.BeforeAppointmentEdited,
				e3);

			// A handler that sets Cancel stops the edit before any state changes.
			if (e3.Cancel)
				return;

			#region From CheckParent()
			
			// When an auto-created appointment exists, selections are cleared and the element tree
			// is rebuilt. If that appointment is shown in the all-day area, the all-day layout is
			// marked dirty first.
			if ( null != this.dayView.AutoCreatedAppointment )
			{
				this.dayView.ClearSelections(false, true, false, false, false);
				if ( this.dayView.DisplayAppointmentInAllDayEventArea( this.dayView.AutoCreatedAppointment	) )
				{
					this.dayView.AllDayEventManager.Dirty = true;
				}

				this.dayView.UIElement.DirtyChildElements();
				this.dayView.UIElement.VerifyChildElements( true );						
			}

			// The click-to-add appointment is made the only selection and its DayUIElement is
			// rebuilt. That element is looked up by date and owner first, then by date alone.
			if (appt == dayView.clickToAddAppointment)
			{
				this.dayView.ClearSelections(false, true, false, false, false);
				appt.Selected = true;

				UIElement element = this.dayView.UIElement;
				Owner ownerForDate = appt.Owner;
				object[] parameters = new object[]{ date, ownerForDate };
				DayUIElement dayUIElement = 
					null != element ? element.GetDescendant( typeof( DayUIElement ), parameters ) as DayUIElement : null;

				if ( null == dayUIElement )
				{
					dayUIElement = 
						null != element ? element.GetDescendant( 
						typeof( DayUIElement ), date ) as DayUIElement : null;
				}

				if ( null != dayUIElement )
				{
					dayUIElement.DirtyChildElements();
					dayUIElement.VerifyChildElements( true );						
				}
			}

			// No edit starts unless the appointment has a visible element with an embeddable
			// editor element inside it.
			UIElement parentElement = this.dayView.GetUIElementFromAppointment(appt, date);
			
			if (parentElement == null)
				return;

			EmbeddableUIElementBase addedElement = parentElement.GetDescendant(typeof(EmbeddableUIElementBase))
				as EmbeddableUIElementBase;
			if (addedElement == null)
				return;
			
			#endregion		// From CheckParent()

			// stop the delay timer if its still going
			if (this.EditorDelayTimer.Enabled)
				this.EditorDelayTimer.Enabled = false;


			// Exit the previous edit if applicable before we start a new edit
			if (this.EditInProgress)
				this.EndCurrentEdit( true, true );

			// Stored for EnterEditMode, which may run later from the timer tick.
			this.appointment = appt;
			this.appointmentDate = date;
			this.restoreLastCaretPosition = restoreLastCaretPosition;

			if (delayEnterEditMode)
			{
				// Edit mode is entered 400 ms after this call unless another StartEdit or a
				// disabled timer stops it first.
				this.EditorDelayTimer.Interval = 400;
				this.EditorDelayTimer.Enabled = true;
			}
			else
			{
				this.EditorDelayTimer.Enabled = false;
				this.EnterEditMode();

			}
		}

		internal void EndCurrentEdit( bool forceExit, bool commitChanges )
		{
            this.dayView.EditorInfoProvider.ExitEditMode(forceExit, commitChanges);
		}

		internal void OnDispose()
		{
			if (this.editorDelayTimer != null)
			{
				editorDelayTimer.Enabled = false;
				this.editorDelayTimer.Tick -= new EventHandler(this.EditorDelayExpired);
				this.editorDelayTimer.Dispose();
			}
		}

		/// <summary>
		/// Ticks that arrive after the timer was turned off are ignored. Disabling it before
		/// entering edit mode makes each start fire only once.
		/// </summary>
		private void EditorDelayExpired(Object source, EventArgs e)
		{
			// If in-edit mode was disabled, then the timer was meant to be disabled.
			if (!this.EditorDelayTimer.Enabled)
				return;

			this.EditorDelayTimer.Enabled = false;

			this.EnterEditMode();
		}

		private void EnterEditMode()
		{
			// since we're in edit mode we want to cancel the doubleclick which
			// we will get if the second click was received very fast
			if (this.dayView.DoubleClickReceived)
			{
				this.dayView.DoubleClickReceived = false;
				return;
			}
						
			if (this.dayView.UIElement == null)
				return;

			// Get the parent element associated with the appointment
			UIElement parentElement = 
				this.dayView.GetUIElementFromAppointment(this.appointment, this.appointmentDate);

			if (parentElement == null)
				return;

			EmbeddableUIElementBase edit = parentElement.GetDescendant(typeof(EmbeddableUIElementBase)) 
				as EmbeddableUIElementBase;
			if (edit == null)
				return;

			// Call the editor's method to enter into edit mode on the appointment
			// and specify where to position the caret		
            this.dayView.EditorInfoProvider.EnterEditModeOnActivity(this.Appointment, edit);
		}

		/// <summary>
		/// Lowers the appearance's font size by one point at a time while "Wy" is taller than the
		/// element's inner height and the size is at least 8. A size of 11 that never fits goes 10,
		/// 9, 8, 7 and stops at 7.
		/// </summary>
		internal void EnsureFontFitsInEditor(ref AppearanceData appearance, EmbeddableUIElementBase embeddableElement)
		{
			if (embeddableElement == null)
				return;

			// Here we shrink the font until it fits in the appointment element
			bool done = false;
			while (appearance.FontData.SizeInPoints >= 8f && !done)
			{
				if (this.dayView.MeasureString(appearance, null, "Wy").Height > 
					embeddableElement.RectInsideBorders.Height)
				{
					appearance.FontData.SizeInPoints -= 1;
				}
				else
				{
					done = true;
				}
			}
		}

		/// <summary>
		/// Starts from Regular and adds Bold, Italic, Underline and Strikeout for each FontData
		/// flag that is explicitly True; Default and False add nothing.
		/// </summary>
		private System.Drawing.FontStyle FontStyleFromAppearance(AppearanceData appearance)
		{
			System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;

			// Add each individual font style that's enabled to build a complete font style
			if (appearance.FontData.Bold == DefaultableBoolean.True)
				fontStyle = fontStyle | System.Drawing.FontStyle.Bold;

			if (appearance.FontData.Italic == DefaultableBoolean.True)
				fontStyle = fontStyle | System.Drawing.FontStyle.Italic;

			if (appearance.FontData.Underline == DefaultableBoolean.True)
				fontStyle = fontStyle | System.Drawing.FontStyle.Underline;

			if (appearance.FontData.Strikeout == DefaultableBoolean.True)
				fontStyle = fontStyle | System.Drawing.FontStyle.Strikeout;
			return fontStyle;
		}

		#endregion Methods

	}
}
