/*
 * Runs in-place editing of an appointment's subject in the timeline control, using the editor the
 * control resolves. A mouse-down records the clicked appointment if it was already selected. A
 * delayed request then starts a timer set to the system double-click time, and the tick enters
 * edit mode unless a double click on the control cancels it first. Editor events are hooked only
 * while editing: the enter handlers fire the cancellable entering event and the entered event, the
 * before-exit handler fires the cancellable exiting event and writes the final text to Subject,
 * and the after-exit handler clears the state. An appointment flagged as auto-created is removed
 * again when editing ends without applying changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinSchedule.TimelineView.Design;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	class EmbeddableEditorManager
	{
		#region Private Members

		private UltraTimelineView control;
		/// <summary>
		/// The activity being edited. It is non-null while edit mode is on, set after the editor
		/// reports edit mode, and cleared by editor_AfterExitEditMode.
		/// </summary>
		private IEditableActivity editModeActivity;
		private Timer editModeTimer;
		/// <summary>
		/// The element waiting for the delayed timer; KillPendingEditMode clears it.
		/// </summary>
		private EmbeddableUIElementBase embeddableElementPendingEditMode;
		/// <summary>
		/// Set on mouse-down only when the hit appointment was already selected. CanEnterEditMode
		/// and the double-click path require a match with it.
		/// </summary>
		private Appointment lastAppointmentSelectedByMouse;

		/// <summary>
		/// Recorded when edit mode is requested for a newly created appointment, so ExitEditMode
		/// can remove it if changes are discarded.
		/// </summary>
		private Appointment autoCreateAppointment;
		/// <summary>
		/// Holds the target only during the editor's EnterEditMode call, because editModeActivity
		/// is not yet assigned when editor_BeforeEnterEditMode runs.
		/// </summary>
		private Appointment appointmentEnteringEditMode;

		#endregion // Private Members

		#region Constructor
		internal EmbeddableEditorManager(UltraTimelineView control)
		{
			this.control = control;
		}
		#endregion // Constructor

		#region EditModeActivity
		public IEditableActivity EditModeActivity
		{
			get { return this.editModeActivity; }
		}
		#endregion // EditModeActivity

		#region IsUsingDefaultEditor
		private bool IsUsingDefaultEditor
		{
			get
			{
				// When both editor properties are unset, the built-in editor is in use, and it
				// gets a select-all on entry.
				return this.control.AppointmentEditor == null && this.control.AppointmentEditorComponent == null;
			}
		} 
		#endregion // IsUsingDefaultEditor
	
		#region IsInEditMode
		public bool IsInEditMode()
		{
			return this.editModeActivity != null;
		}
		#endregion // IsInEditMode

		#region IsInEditMode(IEditableActivity activity)
		/// <summary>
		/// Besides plain reference equality, an activity counts as being edited when it is another
		/// occurrence of the recurring appointment in edit mode: same non-null root and
		/// IsSameAppointment true.
		/// </summary>
		public bool IsInEditMode(IEditableActivity activity)
		{
			Appointment activityAppointment = activity as Appointment;
			Appointment editorAppointment = this.editModeActivity as Appointment;

			if (activityAppointment != null && editorAppointment != null)
			{
				if (object.ReferenceEquals(activityAppointment, editorAppointment))
					return true;

				// When dragging a recurring appointment, even though another instance of the appointment is in edit mode, it's not the
				// exact same one
				if (activityAppointment.RecurringAppointmentRoot != null && object.ReferenceEquals(activityAppointment.RecurringAppointmentRoot, editorAppointment.RecurringAppointmentRoot) &&
					activityAppointment.IsSameAppointment(editorAppointment))
					return true;
			}
			return activity != null && this.editModeActivity == activity;
		} 
		#endregion // IsInEditMode(IEditableActivity activity)

		#region CanEnterEditMode
		public bool CanEnterEditMode(IEditableActivity activity)
		{
			Appointment appointment = activity as Appointment;

			EmbeddableEditorBase embeddableEditor = this.control.AppointmentEditorResolved;
			// The resolved editor must accept string values, since the subject text is what gets
			// edited.
			if (!embeddableEditor.CanEditType(typeof(string)))
				return false;

			// A locked appointment, a non-appointment, or an appointment not last chosen by mouse
			// cannot enter edit mode.
			return appointment != null &&
				   appointment.LockedResolved == false &&
				   object.ReferenceEquals(this.lastAppointmentSelectedByMouse, appointment);
		} 
		#endregion // CanEnterEditMode

		#region EnterEditMode
		public void EnterEditMode(IEditableActivity activity, EmbeddableUIElementBase embeddableElement, bool immediate, UIAction action)
		{
			// The shorter overloads default to not auto-created and to checking the last
			// mouse-selected appointment.
			this.EnterEditMode(activity, embeddableElement, immediate, action, false);
		}

		public void EnterEditMode(IEditableActivity activity, EmbeddableUIElementBase embeddableElement, bool immediate, UIAction action, bool isAutoCreateAppointment)
		{
			this.EnterEditMode(activity, embeddableElement, immediate, action, isAutoCreateAppointment, true);
		}

		public void EnterEditMode(IEditableActivity activity, EmbeddableUIElementBase embeddableElement, bool immediate, UIAction action, bool isAutoCreateAppointment, bool checkLastSelectedAppointment)
		{
			Appointment appointment = activity as Appointment;
			
			EmbeddableEditorBase embeddableEditor = this.control.AppointmentEditorResolved;

			if (immediate)
			{
				#region immediate

				// For double-click requests, the activity must be the appointment recorded by the
				// last mouse-down unless the caller turns the check off. The delayed timer path
				// also arrives here as a double-click request.
				if (action == UIAction.MouseDoubleClick)
					if (checkLastSelectedAppointment)
						if (this.lastAppointmentSelectedByMouse == null || !object.ReferenceEquals(activity,this.lastAppointmentSelectedByMouse))
							return;

				// Only can edit appointments
				//
				if (appointment == null)
					return;

				// If it's not selected, select first
				//
				if (!appointment.Selected)
				{
					// Selection comes first; if it fails, edit mode is not attempted.
					bool success = this.control.SelectionManager.Select(appointment, true, action);
					if (!success)
						return;
				}

				// Unhooking before hooking leaves exactly one handler of each kind on the editor
				// after repeated calls, since removing an absent handler does nothing.
				this.HookEditorEvents(embeddableEditor, false);
				this.HookEditorEvents(embeddableEditor, true);


				
				try
				{
					// Published for editor_BeforeEnterEditMode, and cleared in finally even if the
					// editor throws.
					this.appointmentEnteringEditMode = appointment;
					embeddableEditor.EnterEditMode(embeddableElement);
				}
				finally
				{
					this.appointmentEnteringEditMode = null;
				}

				// The entering handlers may have cancelled the editor. Only a real entry records
				// the activity and repaints the appointment element so it shows the editor.
				if (embeddableElement.IsInEditMode)
				{
					// Assigned only now, after the editor call, so editor_AfterEnterEditMode found
					// editModeActivity null and used the appointment entering edit mode.
					this.editModeActivity = activity;
					this.editModeActivity.EditModeControl = this.control;

					AppointmentUIElement appointmentElement = embeddableElement.GetAncestor(typeof(AppointmentUIElement)) as AppointmentUIElement;
					if (appointmentElement != null)
					{
						appointmentElement.DirtyChildElements(true);
						appointmentElement.VerifyChildElements(true);
						this.control.Update();
					}
				}
				else
				{
					// This will cause any potential wait actions to be clear too
					//
					this.HookEditorEvents(embeddableEditor, false); 
				}
				#endregion // immediate
			}
			else
			{
				#region !immediate
				// Only one delayed request can be pending; further calls while the timer runs are
				// ignored, except for the auto-create flag below.
				if (this.editModeTimer == null)
				{
					// hook our control's double click, so if we get one, kill our pending edit
					//
					this.control.DoubleClick -= new EventHandler(this.control_DoubleClick);
					// Removing the handler first keeps a single subscription when this path runs
					// again.
					this.control.DoubleClick += new EventHandler(this.control_DoubleClick);

					this.embeddableElementPendingEditMode = embeddableElement;
					this.editModeTimer = new Timer();
					// Waiting one double-click interval lets a second click arrive and cancel the
					// single-click edit.
					this.editModeTimer.Interval = SystemInformation.DoubleClickTime;
					this.editModeTimer.Tick += new EventHandler(this.editModeTimer_Tick);
					this.editModeTimer.Start();
				} 
				#endregion // !immediate
			}

			// Reached after both the immediate and the delayed paths, so the appointment is
			// remembered even while its edit is still pending.
			if (isAutoCreateAppointment)
				this.autoCreateAppointment = activity as Appointment;
		} 
		#endregion // EnterEditMode

		#region HookEditorEvents
		/// <summary>
		/// Returns false without touching a null or disposed editor.
		/// </summary>
		public bool HookEditorEvents(EmbeddableEditorBase editor, bool hook)
		{
			if (editor == null || editor.Disposed)
				return false;

			if (hook)
			{
				editor.ValueChanged						+= new EventHandler(this.editor_ValueChanged);
				editor.BeforeEnterEditMode  += new CancelEventHandler(this.editor_BeforeEnterEditMode);
				editor.AfterEnterEditMode	+= new EventHandler(this.editor_AfterEnterEditMode);
				editor.BeforeExitEditMode   += new BeforeExitEditModeEventHandler(this.editor_BeforeExitEditMode);
				editor.AfterExitEditMode	+= new EventHandler(this.editor_AfterExitEditMode);
				editor.KeyDown				+= new KeyEventHandler(this.editor_KeyDown);
			}
			else
			{
				editor.ValueChanged						-= new EventHandler(this.editor_ValueChanged);
				editor.BeforeEnterEditMode  -= new CancelEventHandler(this.editor_BeforeEnterEditMode);
				editor.AfterEnterEditMode	-= new EventHandler(this.editor_AfterEnterEditMode);
				editor.BeforeExitEditMode   -= new BeforeExitEditModeEventHandler(this.editor_BeforeExitEditMode);
				editor.AfterExitEditMode	-= new EventHandler(this.editor_AfterExitEditMode);
				editor.KeyDown				-= new KeyEventHandler(this.editor_KeyDown);
			}

			return true;
		} 
		#endregion // HookEditorEvents

		#region OnControlMouseDown
		/// <summary>
		/// Called on each mouse-down to hit-test the point. The appointment there is remembered
		/// only if it is already selected, so the first click selects and a later click can edit.
		/// </summary>
		public void OnControlMouseDown(MouseEventArgs e)
		{
			UIElement rootElement = this.control.UIElement;
			UIElement elementFromPoint = rootElement != null ? rootElement.ElementFromPoint(e.Location) : null;
			Appointment appointment = elementFromPoint != null ? elementFromPoint.GetContext(typeof(Appointment)) as Appointment : null;

			if (appointment != null)
			{
				if (appointment.Selected)
					this.lastAppointmentSelectedByMouse = appointment;
				else
					this.lastAppointmentSelectedByMouse = null;
			}
			else
				this.lastAppointmentSelectedByMouse = null;


			// If we're in edit mode and we've clicked on a different appointment, exit edit,
			// apply changes
			//
			Appointment editModeAppointment = this.editModeActivity as Appointment;
			// A click anywhere other than the edited appointment, including empty space, ends
			// editing with changes applied and without forcing.
			if (editModeAppointment != null && appointment != editModeAppointment)
				this.ExitEditMode(false, true);
		} 
		#endregion // OnControlMouseDown

		#region KillPendingEditMode
		/// <summary>
		/// Drops the pending delayed entry: it unhooks the double-click handler, forgets the
		/// element, and stops and disposes the timer. With nothing pending, only the unhook runs.
		/// </summary>
		private void KillPendingEditMode()
		{
			this.control.DoubleClick -= new EventHandler(this.control_DoubleClick);
			this.embeddableElementPendingEditMode = null;
			if (this.editModeTimer != null)
			{
				this.editModeTimer.Tick -= new EventHandler(this.editModeTimer_Tick);
				this.editModeTimer.Stop();
				this.editModeTimer.Dispose();
				this.editModeTimer = null;
			}
		} 
		#endregion // KillPendingEditMode

		#region Dispose
		public void Dispose()
		{
			// Disposing forces an exit and discards changes, which also removes an auto-created
			// appointment.
			if (this.IsInEditMode())
				this.ExitEditMode(true, false);

			this.KillPendingEditMode();
			this.embeddableElementPendingEditMode = null;
			this.lastAppointmentSelectedByMouse = null;

			if (this.control != null)
			{
				this.control.DoubleClick -= new EventHandler(this.control_DoubleClick);
				this.control = null;
			}
		} 
		#endregion // Dispose

		#region ExitEditMode
		/// <summary>
		/// Returns true at once when nothing is being edited. Otherwise it returns the editor's
		/// result, and the exit is forced while the control is disposing.
		/// </summary>
		public bool ExitEditMode(bool forceExit, bool applyChanges)
		{
			if (this.editModeActivity == null)
				return true;

			// Read before the editor call, because editor_AfterExitEditMode clears the field if it
			// runs during that call.
			Appointment newAppointment = this.autoCreateAppointment;

			EmbeddableEditorBase embeddableEditor = this.control.AppointmentEditorResolved;
			forceExit = forceExit || this.control.IsDisposedOrDisposing;
			bool result = embeddableEditor.ExitEditMode(forceExit, applyChanges);

			// A new appointment whose edit is discarded is removed from the control's
			// appointments.
			if (newAppointment != null && !applyChanges)
				this.control.CalendarInfo.Appointments.Remove(newAppointment);

			this.autoCreateAppointment = null;

			return result;
		} 
		#endregion // ExitEditMode

		#region SetLastAppointmentSelected
		internal void SetLastSelectedAppointment(Appointment appointment)
		{
			this.lastAppointmentSelectedByMouse = appointment;
		} 
		#endregion // SetLastAppointmentSelected

		#region Event Handlers

		#region control_DoubleClick
		private void control_DoubleClick(object sender, EventArgs e)
		{
			this.KillPendingEditMode();
		}
		#endregion // control_DoubleClick

		#region editModeTimer_Tick
		/// <summary>
		/// The finally block clears the timer whether or not entry succeeds, so each timer fires
		/// once.
		/// </summary>
		private void editModeTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				if (this.embeddableElementPendingEditMode == null || this.embeddableElementPendingEditMode.Disposed)
					return;

				EmbeddableEditorBase embeddableEditor = this.control.AppointmentEditorResolved;

				IEditableActivity activity = this.embeddableElementPendingEditMode.OwnerContext as IEditableActivity;

				// Goes through the immediate path as a double-click request, so the
				// last-mouse-selected check still applies.
				this.EnterEditMode(activity, this.embeddableElementPendingEditMode, true, UIAction.MouseDoubleClick);
			}
			finally
			{
				this.KillPendingEditMode();
			}
		} 
		#endregion // editModeTimer_Tick

		#region editor_AfterExitEditMode
		/// <summary>
		/// Clears the edit state and unhooks the editor events first. It then repaints and fires
		/// the exited event only if an appointment had been edited.
		/// </summary>
		private void editor_AfterExitEditMode(object sender, EventArgs e)
		{
			this.autoCreateAppointment = null;
			Appointment appointment = this.editModeActivity as Appointment;
			if (this.editModeActivity != null)
			{
				this.editModeActivity.EditModeControl = null;
				this.editModeActivity = null;
			}

			this.HookEditorEvents(this.control.AppointmentEditorResolved, false);

			if (appointment == null)
				return;

				UIElement elem = this.control.UIElement;
				if (elem != null)
				{
					elem.DirtyChildElements(true);
					this.control.Refresh();
				}

				AppointmentEditModeExitedEventArgs exitEventArgs = new AppointmentEditModeExitedEventArgs(appointment);
				this.control.EventManager.FireEvent(TimelineViewEventIds.AppointmentEditModeExited, exitEventArgs);
		} 
		#endregion // editor_AfterExitEditMode

		#region editor_KeyDown
		private void editor_KeyDown(object sender, KeyEventArgs e)
		{
			// while in edit mode, pass the key processing on to the control's ui element
			if (this.editModeActivity == null)
				return;

			// While editing, keys pressed in the editor are forwarded to the control's element so
			// its key handling still runs.
			ControlUIElementBase controlElement = this.control.UIElement as ControlUIElementBase;
			if (controlElement != null)
				controlElement.ProcessKeyDown(e);
		} 
		#endregion // editor_KeyDown

		#region editor_BeforeExitEditMode
		private void editor_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
		{
			if (this.editModeActivity == null)
				return;

			IEditableActivity obj = this.editModeActivity;

			if ((obj is Appointment) == false)
				return;

			EmbeddableEditorBase editor = sender as EmbeddableEditorBase;
			Appointment appt = this.editModeActivity as Appointment;
			
			// An invalid editor value counts as empty text; a non-string value is turned into text
			// by the editor for this appointment.
			object curValue = editor.IsValid ? editor.Value : null;
			string newValue = curValue != null ? (curValue is string ? curValue as string : editor.DataValueToText(curValue, this.control.EmbeddableEditorOwner as EmbeddableEditorOwnerBase, appt)) : String.Empty;
			// Listeners see the old subject and the proposed text, and may cancel or replace the
			// text.
			AppointmentExitingEditModeEventArgs eventArgs = new AppointmentExitingEditModeEventArgs(appt, appt.Subject, newValue, e.ApplyChanges);
			this.control.EventManager.FireEvent(TimelineViewEventIds.AppointmentExitingEditMode, eventArgs);

			// A cancel from listeners keeps the editor in edit mode.
			if (eventArgs.Cancel)
				e.Cancel = true;


			// The subject is written only when the exit goes ahead with changes applied, using the
			// listeners' possibly changed text.
			if (!e.Cancel && e.ApplyChanges)
			{
				newValue = eventArgs.NewValue;

				appt.Subject = newValue;

				// need to make the appointment ui element dirty
				//
				EmbeddableUIElementBase elem = editor.ElementBeingEdited;
				AppointmentUIElement optimized = elem != null ? elem.GetAncestor(typeof(AppointmentUIElement)) as AppointmentUIElement : null;

				if (optimized != null)
				{
					optimized.DirtyChildElements(true);
					this.control.Update();
				}
			}
		} 
		#endregion // editor_BeforeExitEditMode

		#region editor_AfterEnterEditMode
		private void editor_AfterEnterEditMode(object sender, EventArgs e)
		{
			EmbeddableEditorBase editor = sender as EmbeddableEditorBase;

			// In the immediate path this is still null, because editModeActivity is assigned after
			// the editor call returns, so the appointment entering edit mode is used instead.
			if (this.editModeActivity == null)
				this.editModeActivity = this.appointmentEnteringEditMode != null ? this.appointmentEnteringEditMode : this.lastAppointmentSelectedByMouse;

			Appointment appt = this.editModeActivity as Appointment;

			// since we're using our built-in editor, perform a default selection over the text
			//
			if (this.IsUsingDefaultEditor && editor.SupportsSelectableText)
				editor.SelectAll();

			AppointmentEditModeEnteredEventArgs eventArgs = new AppointmentEditModeEnteredEventArgs(appt);
			this.control.EventManager.FireEvent(TimelineViewEventIds.AppointmentEditModeEntered, eventArgs);
		} 
		#endregion // editor_AfterEnterEditMode

		#region editor_BeforeEnterEditMode
		private void editor_BeforeEnterEditMode(object sender, CancelEventArgs e)
		{
            // Takes the appointment from the entry in progress first, then from the current edit,
            // then from the last mouse selection; if none is found, no event fires.
            Appointment appt = this.appointmentEnteringEditMode != null 
                                                                        ? this.appointmentEnteringEditMode 
                                                                        : this.editModeActivity is Appointment 
                                                                        ? this.editModeActivity as Appointment 
                                                                        : this.lastAppointmentSelectedByMouse;

			if (appt == null)
				return;

			// Locked appointments are cancelled before listeners run, and the event still fires;
			// listeners can add a cancel but cannot lift this one.
			e.Cancel = appt.LockedResolved;

			
			AppointmentEnteringEditModeEventArgs eventArgs = new AppointmentEnteringEditModeEventArgs(appt);
			this.control.EventManager.FireEvent(TimelineViewEventIds.AppointmentEnteringEditMode, eventArgs);

			if (eventArgs.Cancel)
				e.Cancel = true;
		} 
		#endregion // editor_BeforeEnterEditMode

		#region editor_ValueChanged
		private void editor_ValueChanged(object sender, EventArgs e)
		{
		} 
		#endregion // editor_ValueChanged

		#endregion // Event Handlers
	}
}
