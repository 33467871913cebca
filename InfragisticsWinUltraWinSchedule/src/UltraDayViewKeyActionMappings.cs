using System;
using System.Windows.Forms;
using Infragistics.Shared;
namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraDayViewKeyActionMappings
	/// <summary>
	/// A collections class used for containing and managing the keyboard action mapping objects for the <see cref="UltraDayView"/> control.
	/// </summary>
	/// <remarks>
	/// On initialization, the UltraDayView's <see cref="UltraScheduleControlBase.KeyActionMappings"/> collection will contain default key action 
	/// mappings which you may customize by changing, clearing or removing the individual UltraDayViewKeyActionMapping instances stored in it. If
	/// custom key action mappings are being used (i.e., the collection has been modified), <see cref="KeyActionMappingsBase.LoadDefaultMappings"/> 
	/// may be called directly if you wish to reload the default mappings. 
	/// <p class="body">
	/// You may also save a keyboard mapping collection by calling the <see cref="KeyActionMappingsBase.Save(string)"/> method and reload it at 
	/// a later time using the <see cref="KeyActionMappingsBase.Load(string)"/> method.
	/// </p>
	/// <p class="body">
	/// NOTE: Key action mappings are only serialized when they are modified!
	/// </p>
	/// </remarks>
	/// <seealso cref="UltraScheduleControlBase.KeyActionMappings"/>
	/// <seealso cref="KeyActionMappingsBase"/>
	/// <seealso cref="UltraDayViewKeyActionMapping"/>
	/// <seealso cref="UltraDayView.KeyActionDispatcher"/>
	/// <seealso cref="UltraDayView.ProcessKeyDown"/>
	public class UltraDayViewKeyActionMappings : KeyActionMappingsBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraDayViewKeyActionMappings"/> class.
		/// </summary>
		public UltraDayViewKeyActionMappings() : base(75)
		{

		}
		#endregion Constructors
		#region Methods

		#region LoadDefaultMappings

		/// <summary>
		/// Clears and repopulates the collection with the default keyboard mappings
		/// </summary>
		public override void LoadDefaultMappings()
		{
			UltraDayViewKeyActionMapping[] defaultMappings = new UltraDayViewKeyActionMapping[]
			{
				new UltraDayViewKeyActionMapping(Keys.Right,      UltraDayViewAction.SameTimeSlotsNextDayForSelectedAppointments, UltraDayViewState.AppointmentInEdit | UltraDayViewState.VisibleDaySelected | UltraDayViewState.Grouping | UltraDayViewState.ActiveOwnerLocked,  UltraDayViewState.AppointmentsSelected | UltraDayViewState.NextDayIsInMinMaxRange, 0, 0),
				new UltraDayViewKeyActionMapping(Keys.Left,       UltraDayViewAction.SameTimeSlotsPreviousDayForSelectedAppointments, UltraDayViewState.AppointmentInEdit |UltraDayViewState.VisibleDaySelected | UltraDayViewState.Grouping | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.AppointmentsSelected | UltraDayViewState.PreviousDayIsInMinMaxRange, 0, 0),
				new UltraDayViewKeyActionMapping(Keys.Right,      UltraDayViewAction.SameTimeSlotNextDay, UltraDayViewState.AppointmentInEdit | UltraDayViewState.VisibleDaySelected | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.TimeSlotSelected | UltraDayViewState.NextDayIsInMinMaxRange | UltraDayViewState.Grouping, SpecialKeys.Shift, SpecialKeys.Ctrl),

				new UltraDayViewKeyActionMapping(Keys.Right,      UltraDayViewAction.SameTimeSlotNextDay, UltraDayViewState.AppointmentInEdit | UltraDayViewState.VisibleDaySelected | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.TimeSlotSelected | UltraDayViewState.NextDayIsInMinMaxRange | UltraDayViewState.Grouping, SpecialKeys.Ctrl, SpecialKeys.Shift),

				new UltraDayViewKeyActionMapping(Keys.Right,      UltraDayViewAction.SameTimeSlotNextDay, UltraDayViewState.AppointmentInEdit | UltraDayViewState.VisibleDaySelected | UltraDayViewState.Grouping | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.TimeSlotSelected | UltraDayViewState.NextDayIsInMinMaxRange, SpecialKeys.None, SpecialKeys.None),

				new UltraDayViewKeyActionMapping(Keys.Left,       UltraDayViewAction.SameTimeSlotPreviousDay, UltraDayViewState.AppointmentInEdit |UltraDayViewState.VisibleDaySelected | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.TimeSlotSelected | UltraDayViewState.PreviousDayIsInMinMaxRange | UltraDayViewState.Grouping, SpecialKeys.Shift, SpecialKeys.Ctrl),

				new UltraDayViewKeyActionMapping(Keys.Left,       UltraDayViewAction.SameTimeSlotPreviousDay, UltraDayViewState.AppointmentInEdit |UltraDayViewState.VisibleDaySelected | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.TimeSlotSelected | UltraDayViewState.PreviousDayIsInMinMaxRange | UltraDayViewState.Grouping, SpecialKeys.Ctrl, SpecialKeys.Shift),

				new UltraDayViewKeyActionMapping(Keys.Left,       UltraDayViewAction.SameTimeSlotPreviousDay, UltraDayViewState.AppointmentInEdit | UltraDayViewState.VisibleDaySelected | UltraDayViewState.Grouping | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.TimeSlotSelected | UltraDayViewState.PreviousDayIsInMinMaxRange, SpecialKeys.None, SpecialKeys.None),
				new UltraDayViewKeyActionMapping(Keys.Up,         UltraDayViewAction.PreviousTimeSlot,                            UltraDayViewState.AppointmentInEdit, UltraDayViewState.TimeSlotSelected, SpecialKeys.None, SpecialKeys.None),
				new UltraDayViewKeyActionMapping(Keys.Up,         UltraDayViewAction.PreviousTimeSlotForFirstSelectedAppointment, UltraDayViewState.AppointmentInEdit, UltraDayViewState.AppointmentsSelected, SpecialKeys.None, SpecialKeys.None),
				new UltraDayViewKeyActionMapping(Keys.Down,       UltraDayViewAction.NextTimeSlot, UltraDayViewState.AppointmentInEdit, UltraDayViewState.TimeSlotSelected, SpecialKeys.None, SpecialKeys.None),
				new UltraDayViewKeyActionMapping(Keys.Down,       UltraDayViewAction.NextTimeSlotForLastSelectedAppointment, UltraDayViewState.AppointmentInEdit, UltraDayViewState.AppointmentsSelected, SpecialKeys.None, SpecialKeys.None),
				new UltraDayViewKeyActionMapping(Keys.Home,       UltraDayViewAction.FirstWorkingHourTimeSlot, UltraDayViewState.AppointmentInEdit, UltraDayViewState.None, SpecialKeys.None, SpecialKeys.None),
				new UltraDayViewKeyActionMapping(Keys.End,        UltraDayViewAction.LastWorkingHourTimeSlot, UltraDayViewState.AppointmentInEdit, UltraDayViewState.None, SpecialKeys.None, SpecialKeys.None),
				new UltraDayViewKeyActionMapping(Keys.Prior,      UltraDayViewAction.PageUp, UltraDayViewState.None, UltraDayViewState.None, SpecialKeys.None, SpecialKeys.None),
				new UltraDayViewKeyActionMapping(Keys.Next,       UltraDayViewAction.PageDown, UltraDayViewState.None, UltraDayViewState.None, SpecialKeys.None, SpecialKeys.None),

				new UltraDayViewKeyActionMapping(Keys.Right,      UltraDayViewAction.NextVisibleDay, UltraDayViewState.AppointmentInEdit | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.VisibleDaySelected | UltraDayViewState.Grouping, SpecialKeys.Shift, SpecialKeys.Ctrl),

				new UltraDayViewKeyActionMapping(Keys.Right,      UltraDayViewAction.NextVisibleDay, UltraDayViewState.AppointmentInEdit | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.VisibleDaySelected | UltraDayViewState.Grouping, SpecialKeys.Ctrl, SpecialKeys.Shift),

				new UltraDayViewKeyActionMapping(Keys.Right,      UltraDayViewAction.NextVisibleDay, UltraDayViewState.AppointmentInEdit | UltraDayViewState.Grouping | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.VisibleDaySelected, SpecialKeys.None, SpecialKeys.None),

				new UltraDayViewKeyActionMapping(Keys.Left,       UltraDayViewAction.PreviousVisibleDay, UltraDayViewState.AppointmentInEdit | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.VisibleDaySelected | UltraDayViewState.Grouping, SpecialKeys.Shift, SpecialKeys.Ctrl),

				new UltraDayViewKeyActionMapping(Keys.Left,       UltraDayViewAction.PreviousVisibleDay, UltraDayViewState.AppointmentInEdit | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.VisibleDaySelected | UltraDayViewState.Grouping, SpecialKeys.Ctrl, SpecialKeys.Shift),

				new UltraDayViewKeyActionMapping(Keys.Left,       UltraDayViewAction.PreviousVisibleDay, UltraDayViewState.AppointmentInEdit | UltraDayViewState.Grouping | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.VisibleDaySelected, SpecialKeys.None, SpecialKeys.None),
				new UltraDayViewKeyActionMapping(Keys.Delete,     UltraDayViewAction.DeleteSelectedAppointments, UltraDayViewState.AppointmentInEdit, UltraDayViewState.AppointmentsSelected, SpecialKeys.None, SpecialKeys.None),
				new UltraDayViewKeyActionMapping(Keys.Return,     UltraDayViewAction.EndCurrentEditSaveChanges, UltraDayViewState.None, UltraDayViewState.AppointmentInEdit, SpecialKeys.All, SpecialKeys.None),
				new UltraDayViewKeyActionMapping(Keys.Escape,     UltraDayViewAction.EndCurrentEditDiscardChanges, UltraDayViewState.None, UltraDayViewState.AppointmentInEdit, SpecialKeys.All, SpecialKeys.None),
				new UltraDayViewKeyActionMapping(Keys.F2,         UltraDayViewAction.EnterEditMode, UltraDayViewState.AppointmentInEdit | UltraDayViewState.DraggingAppointments | UltraDayViewState.ResizingAppointment, UltraDayViewState.AppointmentsSelected, SpecialKeys.All, SpecialKeys.None),

				new UltraDayViewKeyActionMapping(Keys.Right,      UltraDayViewAction.NextColumn, UltraDayViewState.AppointmentInEdit | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.VisibleDaySelected | UltraDayViewState.Grouping, SpecialKeys.Shift | SpecialKeys.Ctrl, SpecialKeys.None),

				new UltraDayViewKeyActionMapping(Keys.Right,      UltraDayViewAction.NextColumn, UltraDayViewState.AppointmentInEdit, UltraDayViewState.VisibleDaySelected | UltraDayViewState.Grouping | UltraDayViewState.ActiveOwnerLocked, SpecialKeys.None, SpecialKeys.None),

				new UltraDayViewKeyActionMapping(Keys.Left,       UltraDayViewAction.PreviousColumn, UltraDayViewState.AppointmentInEdit | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.VisibleDaySelected | UltraDayViewState.Grouping, SpecialKeys.Shift | SpecialKeys.Ctrl, SpecialKeys.None),

				new UltraDayViewKeyActionMapping(Keys.Left,       UltraDayViewAction.PreviousColumn, UltraDayViewState.AppointmentInEdit, UltraDayViewState.VisibleDaySelected | UltraDayViewState.Grouping | UltraDayViewState.ActiveOwnerLocked, SpecialKeys.None, SpecialKeys.None),

				new UltraDayViewKeyActionMapping(Keys.Right,      UltraDayViewAction.SameTimeSlotNextColumn, UltraDayViewState.AppointmentInEdit | UltraDayViewState.VisibleDaySelected | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.TimeSlotSelected | UltraDayViewState.NextDayIsInMinMaxRange | UltraDayViewState.Grouping, SpecialKeys.Shift | SpecialKeys.Ctrl, SpecialKeys.None),

				new UltraDayViewKeyActionMapping(Keys.Right,      UltraDayViewAction.SameTimeSlotNextColumn, UltraDayViewState.AppointmentInEdit | UltraDayViewState.VisibleDaySelected, UltraDayViewState.TimeSlotSelected | UltraDayViewState.NextDayIsInMinMaxRange | UltraDayViewState.Grouping | UltraDayViewState.ActiveOwnerLocked, SpecialKeys.None, SpecialKeys.None),

				new UltraDayViewKeyActionMapping(Keys.Left,       UltraDayViewAction.SameTimeSlotPreviousColumn, UltraDayViewState.AppointmentInEdit | UltraDayViewState.VisibleDaySelected | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.TimeSlotSelected | UltraDayViewState.PreviousDayIsInMinMaxRange | UltraDayViewState.Grouping, SpecialKeys.Shift | SpecialKeys.Ctrl, SpecialKeys.None),

				new UltraDayViewKeyActionMapping(Keys.Left,       UltraDayViewAction.SameTimeSlotPreviousColumn, UltraDayViewState.AppointmentInEdit | UltraDayViewState.VisibleDaySelected, UltraDayViewState.TimeSlotSelected | UltraDayViewState.PreviousDayIsInMinMaxRange | UltraDayViewState.Grouping | UltraDayViewState.ActiveOwnerLocked, SpecialKeys.None, SpecialKeys.None),
				new UltraDayViewKeyActionMapping(Keys.Return,     UltraDayViewAction.CreateAppointmentAndEnterEditMode, UltraDayViewState.AppointmentInEdit | UltraDayViewState.DraggingAppointments | UltraDayViewState.ResizingAppointment, UltraDayViewState.TimeSlotSelected | UltraDayViewState.AutoAppointmentCreate, SpecialKeys.All, SpecialKeys.None),
				new UltraDayViewKeyActionMapping(Keys.Return,     UltraDayViewAction.CreateAppointmentAndEnterEditMode, UltraDayViewState.AppointmentInEdit | UltraDayViewState.DraggingAppointments | UltraDayViewState.ResizingAppointment, UltraDayViewState.VisibleDaySelected | UltraDayViewState.AutoAppointmentCreate, SpecialKeys.All, SpecialKeys.None),
			};

			this.List.Clear();

			foreach (UltraDayViewKeyActionMapping mapping in defaultMappings)
				this.Add(mapping);
		}
		#endregion LoadDefaultMappings

		#region this[index]

		/// <summary>
		/// The indexer for the collection.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Key action mappings can be accessed through this integer indexer. The 
		/// index must be a valid index in the collection between 0 and <see cref="OrderedCollectionBase.Count"/> - 1, inclusive.
		/// </p>
		/// <p class="body">
		/// <p class="note"><b>Note: </b>The UltraDayViewKeyActionMappings collection must be initialized before the mappings can be accessed via this indexer.</p>
		/// </p>
		/// </remarks>
		/// <seealso cref="UltraScheduleControlBase.KeyActionMappings"/>
		/// <seealso cref="UltraDayView.ProcessKeyDown"/>
		/// <seealso cref="UltraDayView.KeyActionDispatcher"/>
		public UltraDayViewKeyActionMapping this[int index]
		{
			get
			{
				this.VerifyMappingsAreLoaded();

				return ((UltraDayViewKeyActionMapping)(this.GetItem(index)));
			}
			set
			{
				this.VerifyMappingsAreLoaded();

				this.List[index] = value;
			}
		}

		#endregion this[index]

		#region GetEnumerator

		/// <summary>
		/// Returns an enumerator that can iterate through the collection.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note: </b>The UltraDayViewKeyActionMappings collection must be initialized before you can use the GetEnumerator method.</p>
		/// </remarks>
		/// <seealso cref="UltraScheduleControlBase.KeyActionMappings"/>
		/// <seealso cref="UltraDayView.ProcessKeyDown"/>
		/// <seealso cref="UltraDayViewKeyActionMappingEnumerator"/>
		/// <seealso cref="Infragistics.Shared.DisposableObjectEnumeratorBase.Reset()"/>
		/// <seealso cref="Infragistics.Shared.DisposableObjectEnumeratorBase.MoveNext()"/>
		/// <seealso cref="Infragistics.Shared.DisposableObjectEnumeratorBase.Current"/>
		public UltraDayViewKeyActionMappingEnumerator GetEnumerator()
		{
			this.VerifyMappingsAreLoaded();

			return new UltraDayViewKeyActionMappingEnumerator(this);
		}

		#endregion GetEnumerator

		#region CopyTo

		/// <summary>
		/// Copies the elements of the DisposableObjectCollectionBase to an AppearanceBase array, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">The array to copy elements to</param>
		/// <param name="index">The zero-based index in the target array at which copying begins</param>
		/// <remarks>
		/// <p class="body">
		/// The contents of the AppearanceCollection may be copied into a one-dimensional array through this method.
		/// </p>
		/// <p class="note"><b>Note: </b>The UltraDayViewKeyActionMappings collection must be initialized before this method can be called.</p>
		/// </remarks>
		public void CopyTo(UltraDayViewKeyActionMapping[] array, int index)
		{
			base.CopyTo(array, index);
		}
		#endregion
		#region CreateActionStateMappingsCollection

		/// <summary>
		/// Creates and populates the ActionStateMappingsCollection with information specific to
		/// the UltraDayView's KeyActionMappingsCollection.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The ActionStateMappingsCollection is used during a call to the <see cref="UltraDayViewKeyActionMappings.FindMappings"/> 
		/// method. During the call, the method will iterate over the collection contents to determine if any of the action/state combinations 
		/// are supported based on the handlers current state and state specified.
		/// </p>
		/// </remarks>
		protected override KeyActionMappingsBase.ActionStateMappingsCollection CreateActionStateMappingsCollection()
		{
			ActionStateMapping[] actionStateMapping = new ActionStateMapping[]
			{
				// NOTE: This collection serves to define which states and actions will be supported
				// by this collection regardless of how many mappings may be populated and the
				// default mappings that may or may not be stored in those mappings.

				new ActionStateMapping(UltraDayViewAction.SameTimeSlotsNextDayForSelectedAppointments, 
				(long)( UltraDayViewState.AppointmentInEdit) | ((int) UltraDayViewState.VisibleDaySelected),
				(long)( UltraDayViewState.AppointmentsSelected | UltraDayViewState.NextDayIsInMinMaxRange)),

				new ActionStateMapping(UltraDayViewAction.SameTimeSlotsPreviousDayForSelectedAppointments, 
				(long)( UltraDayViewState.AppointmentInEdit) | ((int) UltraDayViewState.VisibleDaySelected),
				(long)( UltraDayViewState.AppointmentsSelected | UltraDayViewState.PreviousDayIsInMinMaxRange)),

				new ActionStateMapping(UltraDayViewAction.PreviousTimeSlotForFirstSelectedAppointment, 
				(long)( UltraDayViewState.AppointmentInEdit) | ((int) UltraDayViewState.VisibleDaySelected),
				(long)UltraDayViewState.AppointmentsSelected),

				new ActionStateMapping(UltraDayViewAction.NextTimeSlotForLastSelectedAppointment, 
				(long)( UltraDayViewState.AppointmentInEdit) | ((int) UltraDayViewState.VisibleDaySelected),
				(long)UltraDayViewState.AppointmentsSelected),

				new ActionStateMapping(UltraDayViewAction.SameTimeSlotNextDay, 
				(long)( UltraDayViewState.AppointmentInEdit) | ((int) UltraDayViewState.VisibleDaySelected),
				(long)UltraDayViewState.TimeSlotSelected),

				new ActionStateMapping(UltraDayViewAction.SameTimeSlotPreviousDay, 
				(long)( UltraDayViewState.AppointmentInEdit) | ((int) UltraDayViewState.VisibleDaySelected),
				(long)UltraDayViewState.TimeSlotSelected),

				new ActionStateMapping(UltraDayViewAction.PreviousTimeSlot, 
				(long)UltraDayViewState.AppointmentInEdit,
				(long)UltraDayViewState.TimeSlotSelected),

				new ActionStateMapping(UltraDayViewAction.NextTimeSlot, 
				(long)UltraDayViewState.AppointmentInEdit,
				(long)UltraDayViewState.TimeSlotSelected),

				new ActionStateMapping(UltraDayViewAction.FirstWorkingHourTimeSlot, 
				(long)UltraDayViewState.AppointmentInEdit,
				0x0),

				new ActionStateMapping(UltraDayViewAction.LastWorkingHourTimeSlot, 
				(long)UltraDayViewState.AppointmentInEdit,
				0x0),

				new ActionStateMapping(UltraDayViewAction.PageUp, 
				(long)UltraDayViewState.None,
				(long)UltraDayViewState.None),

				new ActionStateMapping(UltraDayViewAction.PageDown, 
				(long)UltraDayViewState.None,
				(long)UltraDayViewState.None),

				new ActionStateMapping(UltraDayViewAction.NextVisibleDay, 
				(long)UltraDayViewState.AppointmentInEdit,
				(long)UltraDayViewState.VisibleDaySelected),

				new ActionStateMapping(UltraDayViewAction.PreviousVisibleDay, 
				(long)UltraDayViewState.AppointmentInEdit,
				(long)UltraDayViewState.VisibleDaySelected),

				new ActionStateMapping(UltraDayViewAction.DeleteSelectedAppointments, 
				(long)UltraDayViewState.AppointmentInEdit,
				(long)UltraDayViewState.AppointmentsSelected),

				new ActionStateMapping(UltraDayViewAction.EndCurrentEditSaveChanges, 
				(long)UltraDayViewState.None,
				(long)UltraDayViewState.AppointmentInEdit),

				new ActionStateMapping(UltraDayViewAction.EndCurrentEditDiscardChanges, 
				(long)UltraDayViewState.None,
				(long)UltraDayViewState.AppointmentInEdit),

				new ActionStateMapping(UltraDayViewAction.EnterEditMode, 
				(long)UltraDayViewState.AppointmentInEdit | ((int) UltraDayViewState.DraggingAppointments | ((int) UltraDayViewState.ResizingAppointment)),
				(long)UltraDayViewState.AppointmentsSelected),

				new ActionStateMapping(UltraDayViewAction.SameTimeSlotNextColumn, 
				(long)( UltraDayViewState.AppointmentInEdit) | ((int) UltraDayViewState.VisibleDaySelected),
				(long)UltraDayViewState.TimeSlotSelected),

				new ActionStateMapping(UltraDayViewAction.SameTimeSlotPreviousColumn, 
				(long)( UltraDayViewState.AppointmentInEdit) | ((int) UltraDayViewState.VisibleDaySelected),
				(long)UltraDayViewState.TimeSlotSelected),

				new ActionStateMapping(UltraDayViewAction.NextColumn, 
				(long)UltraDayViewState.AppointmentInEdit,
				(long) UltraDayViewState.VisibleDaySelected),

				new ActionStateMapping(UltraDayViewAction.PreviousColumn, 
				(long)UltraDayViewState.AppointmentInEdit,
				(long)UltraDayViewState.VisibleDaySelected),

				new ActionStateMapping(UltraDayViewAction.CreateAppointmentAndEnterEditMode, 
				(long)UltraDayViewState.AppointmentInEdit | (long)(UltraDayViewState.DraggingAppointments | UltraDayViewState.ResizingAppointment),
				(long)UltraDayViewState.TimeSlotSelected),

				new ActionStateMapping(UltraDayViewAction.CreateAppointmentAndEnterEditMode, 
				(long)UltraDayViewState.AppointmentInEdit | (long)(UltraDayViewState.DraggingAppointments | (UltraDayViewState.ResizingAppointment)),
				(long)UltraDayViewState.VisibleDaySelected),
			};

			return new ActionStateMappingsCollection(actionStateMapping);
		}
		#endregion CreateActionStateMappingsCollection
		#region UltraDayViewKeyActionMappingEnumerator

		/// <summary>
		/// Provides the ability to iterate through the collection using the foreach statement.
		/// </summary>
		/// <remarks>
		/// <note type="note"><b>Note: </b>The UltraDayViewKeyActionMappings collection must be initialized before using the iterator methods.</note>
		/// </remarks>
		/// <seealso cref="UltraScheduleControlBase.KeyActionMappings"/>
		/// <seealso cref="UltraDayView.ProcessKeyDown"/>
		/// <seealso cref="UltraDayViewKeyActionMappings.GetEnumerator()"/>
		/// <seealso cref="Reset()"/>
		/// <seealso cref="MoveNext()"/>
		/// <seealso cref="Current"/>
		public class UltraDayViewKeyActionMappingEnumerator : DisposableObjectEnumeratorBase
		{
			/// <summary>
			/// Initializes a new instance of UltraDayViewKeyActionMappingEnumerator class.
			/// </summary>
			/// <param name="mappings">The <see cref="UltraDayViewKeyActionMappings"/> collection to enumerate through</param>
			public UltraDayViewKeyActionMappingEnumerator(UltraDayViewKeyActionMappings mappings) : base(mappings) {}
			/// <summary>
			/// A property used to retrieve the current key action mapping while enumerating through the collection.
			/// </summary>
			public new UltraDayViewKeyActionMapping Current { get { return (UltraDayViewKeyActionMapping)base.Current; } }
		}
		#endregion UltraDayViewKeyActionMappingEnumerator
		#endregion Methods
	}
	#endregion UltraDayViewKeyActionMappings
} // namespace Infragistics.Win.UltraWinSchedule
