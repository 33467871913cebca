/*
 * Two binding-settings classes map data-source field names onto the owning calendar's notes and
 * appointments. Each one keeps its member names in the base class's PropertyNames array, indexed
 * by the integer value of its own property-id enum. Every setter strips the name and stores it,
 * then rebuilds the property descriptors. If a previous name was set, it also dirties that bound
 * value on every existing item, and it then raises the matching PropertyIds notification through a
 * static mapping table. A private adapter gives a list-style view of the calendar's collection
 * (clear, add, remove, index, enumerate, refresh), and DataBoundItemCreator builds one Note or
 * Appointment per list row. Removing the data source clears the owning collection.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Shared;
using System.Drawing.Design;
using System.Globalization;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// This object is used when specifing DataBinding settings for the UltraCalendar Control.  It handles binding to a DataSource, and detecting when that datasource changes and binds to a different datasource.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NotesDataBinding : ActivitiesDataBindingBase
	{
		#region ItemAdapter Support
		/// <summary>
		/// List adapter over the calendar's NotesCollection; every member forwards to that
		/// collection, so the adapter holds no items of its own.
		/// </summary>
		private class NotesAdapter : DataBoundItemsBase
		{
			/// <summary>
			/// Collection captured once at construction; if the calendar later exposed a different
			/// Notes instance, this adapter would still point at the old one.
			/// </summary>
			private NotesCollection		notes;
			public NotesAdapter(NotesCollection notes)
			{
				this.notes = notes;
			}
			/// <summary>
			/// Refreshes the collection after bound data changes: per-item dirtying is optional,
			/// but CollectionChanged and the PropertyIds.Note notification are raised on every
			/// call.
			/// </summary>
			public override void DirtyList(bool dirtyEveryItem)
			{
				// Only when true are all notes dirtied; with false, the items keep their cached
				// values and only the collection-level change is signalled.
				if (dirtyEveryItem)
					notes.DirtyAllNotes();

				notes.CollectionChanged();
				notes.NotifyPropChange(PropertyIds.Note);
			}
			/// <summary>
			/// Same ClearHelper(false) call that OnDataSourceRemoved makes.
			/// </summary>
			public override void Clear()	{ notes.ClearHelper(false); }
			/// <summary>
			/// The value is cast with 'as', so anything that is not a Note reaches AddNoteHelper as
			/// null; the returned int is whatever index the helper reports.
			/// </summary>
			public override int Add(object value)	{ return notes.AddNoteHelper(value as Note); }
			public override int Count	{ get { return notes.Count; } }
			/// <summary>
			/// Fetches the note by position and then removes it by reference, so the index must lie
			/// in 0 to Count - 1.
			/// </summary>
			public override void RemoveAt(int index)	{ notes.RemoveHelper(notes[index], false); }
			public override object this[int index]	{ get { return notes[index]; } }
			public override System.Collections.IEnumerator GetEnumerator() { return notes.GetEnumerator(); }
		}
		#endregion ItemAdapter Support
	
		#region Constructor
		/// <summary>
		/// The base receives the number of names in NotesDataBindingPropertyId minus
		/// NUM_FORMAT_SUPPORT_MEMBERS; for example, nine enum names would give 9 - 4 = 5 name
		/// slots, one for each entry in notificationMapping.
		/// </summary>
		internal NotesDataBinding(UltraCalendarInfo ownerCalendarInfo) : base(ownerCalendarInfo, System.Enum.GetNames( typeof(NotesDataBindingPropertyId)).Length - NUM_FORMAT_SUPPORT_MEMBERS )
		{
			// OwnerCalendarInfo is read here, so the owning calendar must already be available
			// when the constructor runs.
			this.notesAdapter = new NotesAdapter(OwnerCalendarInfo.Notes);
		}
		#endregion Constructor

		#region Properties

		#region Properties.Prop

		#region ItemList
		/// <summary>
		/// Returns the adapter built in the constructor, so every read of ItemList yields the same
		/// instance over the same collection.
		/// </summary>
		internal override Infragistics.Win.DataBoundItemsBase ItemList
		{
			[DebuggerHidden]
			get { return this.notesAdapter; }
		}
		#endregion ItemList
		
		#region DateMember
		/// <summary>
		/// The Editor attribute lets the property grid offer field names from the data source;
		/// reads and writes go through the id-keyed helpers, so this property is just slot
		/// DateMember of PropertyNames.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "NotesDataBinding_P_DateMember" )]		
		public string DateMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( NotesDataBindingPropertyId.DateMember ); 
			}

			set
			{
				// Routed through SetPropertyName, so assigning the value already stored (after
				// stripping) does nothing at all.
				this.SetPropertyName( value, NotesDataBindingPropertyId.DateMember );
			}
		}
		#endregion DateMember

		#region DataKeyMember
		/// <summary>
		/// Same pattern as DateMember, stored in the DataKeyMember slot; changing it from a
		/// non-empty name dirties that value on every note.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "NotesDataBinding_P_DataKeyMember" )]		
		public string DataKeyMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( NotesDataBindingPropertyId.DataKeyMember ); 
			}

			set
			{
				this.SetPropertyName( value, NotesDataBindingPropertyId.DataKeyMember );
			}
		}
		#endregion DataKeyMember

		#region DescriptionMember
		/// <summary>
		/// Stored in the DescriptionMember slot; a change raises PropertyIds.DescriptionMember
		/// through notificationMapping.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "NotesDataBinding_P_DescriptionMember" )]		
		public string DescriptionMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( NotesDataBindingPropertyId.DescriptionMember ); 
			}

			set
			{
				this.SetPropertyName( value, NotesDataBindingPropertyId.DescriptionMember );
			}
		}
		#endregion DescriptionMember

		#region OwnerKeyMember
		/// <summary>
		/// Stored in the OwnerKeyMember slot, with the same change-detection and notification path
		/// as the other members.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "NotesDataBinding_P_OwnerKeyMember" )]		
		public string OwnerKeyMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( NotesDataBindingPropertyId.OwnerKeyMember ); 
			}

			set
			{
				this.SetPropertyName( value, NotesDataBindingPropertyId.OwnerKeyMember );
			}
		}
		#endregion OwnerKeyMember

		#region AllPropertiesMember
		/// <summary>
		/// Stored in the AllPropertiesMember slot; how its dates are written is governed by
		/// AllPropertiesMemberSerializationMode below.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "NotesDataBinding_P_AllPropertiesMember" )]		
		public string AllPropertiesMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( NotesDataBindingPropertyId.AllPropertiesMember ); 
			}

			set
			{
				this.SetPropertyName( value, NotesDataBindingPropertyId.AllPropertiesMember );
			}
		}
		#endregion AllPropertiesMember

		#region DateTimeFormatString
		/// <summary>
		/// Forwards to the base implementation; the attributes here only supply the designer
		/// default, category and localized description.
		/// </summary>
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "NotesDataBinding_P_DateTimeFormatString" )]		
		public override string DateTimeFormatString
		{
			[DebuggerHidden]
			get { return base.DateTimeFormatString; }

			set { base.DateTimeFormatString = value;	}
		}
		#endregion DateTimeFormatString

		#region DateTimeFormatInfo
        /// <summary>
        /// Gets/sets the <see cref="IFormatProvider"/> implementation which will be used to
        /// provide culture-specific and/or other settings when rendering date/time
         /// values as text.  Note: changing this property will result in a call to <see cref="UltraCalendarBase.UpdateDisplay()"/>.
        /// </summary>
        /// <returns>A <see cref="System.Globalization.DateTimeFormatInfo"/> object or an object which implements <see cref="IFormatProvider"/>.</returns>
        /// <remarks>
		/// <p class="body">This property is of type <see cref="IFormatProvider"/>.  A <see cref="WindowsFormsEditorBase">value editor</see> is 
        /// available for this property in the property grid which will launch a 
        /// dialog for making the selection.
        /// </p>
		/// <p class="body">This property corresponds to the last parameter taken by the 
		/// overloads of the DateTime.ToString method.  Please see 
		/// <see cref="DateTimeFormat">this article</see> in the .Net Framework
		/// SDK for more information.
		/// </p>
        /// </remarks>
		[TypeConverter(typeof(Infragistics.Win.FormatProviderTypeConverter))]
		[Editor(typeof(Infragistics.Win.FormatProviderEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DataBinding_P_FormatProvider")]
		public override IFormatProvider DateTimeFormatInfo
		{
			// Plain pass-through to the base; the getter and setter add no logic of their own.
			get{ return base.DateTimeFormatInfo; }
			set{ base.DateTimeFormatInfo = value; }
		}
		#endregion DateTimeFormatInfo

		#region AllPropertiesMemberSerializationMode
		/// <summary>
		/// Used to determine how date values should be serialized
		/// when serialized as part of the AllPropertiesMember.
		/// </summary>
		[DefaultValue(DateSerializationMode.SerializeDatesAsUniversalTime)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("NotesDataBinding_P_AllPropertiesMemberSerializationMode")]
		public override DateSerializationMode AllPropertiesMemberSerializationMode
		{
			// Pass-through to the base; the DefaultValue attribute marks universal time as the
			// designer default for dates inside the all-properties member.
			get{ return base.AllPropertiesMemberSerializationMode; }
			set{ base.AllPropertiesMemberSerializationMode = value; }
		}
		#endregion //AllPropertiesMemberSerializationMode		

		#region DateMembersSerializationMode
		[DefaultValue(DateSerializationMode.SerializeDatesAsLocalTime)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("NotesDataBinding_P_DateMembersSerializationMode")]
		public override DateSerializationMode DateMembersSerializationMode
		{
			// Pass-through to the base; individually bound date members default to local time,
			// unlike the all-properties member above.
			get{ return base.DateMembersSerializationMode; }
			set{ base.DateMembersSerializationMode = value; }
		}
		#endregion // DateMembersSerializationMode
	
		#endregion Properties.Prop

		#region Properties.NonPrivate

		#endregion Properties.NonPrivate

		#endregion Properties

		#region Methods

		#region Methods.Public

		#region Methods.Public.NotImplemented

		/// <summary>
		/// Returns true if the DataBinding object contains at least 1 non-empty string value.
		/// </summary>
		/// <returns></returns>
		public override bool ShouldSerialize()
		{
			// Defers entirely to the base, which decides whether any setting is non-default.
			return base.ShouldSerialize();
		}

		/// <summary>
		/// Returns all settings of the DataBinding object to their default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override void Reset()
		{
			// reset our object
			//
			this.AllPropertiesMember						= string.Empty;				
			// These assignments, including the one above, go through the public setters, so each
			// member that actually changes dirties its bound value on existing notes and raises
			// its own notification before the base reset.
			this.DataKeyMember								= string.Empty;
			this.DescriptionMember							= string.Empty;
			this.OwnerKeyMember								= string.Empty;						


			// The base reset runs last, after the member names here have been cleared through
			// their setters.
			base.Reset();
		}
		#endregion Methods.Public.NotImplemented
		
		#endregion Methods.Public

		#region Methods.NonPublic

		#region ItemPropertyDescriptorCreator
		/// <summary>
		/// Notes do not support binding to individual item properties.
		/// </summary>
		protected override PropertyDescriptor ItemPropertyDescriptorCreator( Type type, string name )
		{
			// Throws unconditionally, so any request for a per-item property descriptor on notes
			// fails with a localized message.
			throw new Exception( Infragistics.Shared.SR.GetString( "LE_AppointmentsDataBinding_CannotBind" ) );
		}
		#endregion ItemPropertyDescriptorCreator

		#region DataBoundItemCreator
		/// <summary>
		/// Builds a new Note for list row listIndex, wrapping listObject, and reports through
		/// isValidItem whether that row produced a usable item.
		/// </summary>
		internal override IDataBoundItem DataBoundItemCreator( int listIndex, object listObject, out bool isValidItem )
		{
			Note note = new Note( this.OwnerCalendarInfo, listIndex, listObject );

			// DirtyItem is called through the IDataBoundItem interface with the owning calendar
			// and true, and its result becomes the validity flag for the caller.
			isValidItem = ((IDataBoundItem)note).DirtyItem( this.OwnerCalendarInfo, true );

			// Routes the note's own sub-object change events to its OnThisObjectChanged handler;
			// each call creates a fresh note, so each subscription is made exactly once per note.
			note.SubObjectPropChanged += new SubObjectPropChangeEventHandler( note.OnThisObjectChanged );

			return note;
		}
		#endregion DataBoundItemCreator

		#endregion Methods.NonPublic
				
		#region Methods.Private

		#region GetSetPropertyName

		#region GetPropertyName
		/// <summary>
		/// Indexes PropertyNames by the enum's integer value; an id beyond the array's length
		/// throws IndexOutOfRangeException.
		/// </summary>
		private string GetPropertyName( NotesDataBindingPropertyId currentPropertyId )
		{
			return this.PropertyNames[(int)currentPropertyId];	
		}
		#endregion GetPropertyName

		#region SetPropertyName
		/// <summary>
		/// Strips the name and stores it if it differs from the current slot value, rebuilds the
		/// descriptors, and dirties the slot on every note when a non-empty name was replaced; it
		/// then notifies via notificationMapping. For example, DescriptionMember going from "Desc"
		/// to "Text" dirties every note, while going from null to "Desc" skips the loop but still
		/// rebuilds and notifies.
		/// </summary>
		private void SetPropertyName( string name, NotesDataBindingPropertyId currentPropertyId )
		{
			// The comparison and the stored value both use the stripped form, never the raw
			// argument.
			name = DataBindingUtils.StripMember( name );

			// Only do the work if the value changed
			if ( name != this.PropertyNames[ (int)currentPropertyId ] )
				{
				// Store the old name
				string		oldName			= this.PropertyNames[(int)currentPropertyId];
				// A null or empty previous name means no note holds a value bound through this
				// member yet, so the per-note pass is skipped.
				bool		bDoUpdate		= (null != oldName) && (oldName.Length > 0);

				// Save the new name.
				PropertyNames[ (int)currentPropertyId ] = name;

				// The descriptors are rebuilt only after the new name is in PropertyNames, and
				// before any note is dirtied.
				this.InitializePropertyDescriptors();

				#region Update Each Note
				// If we are changing one of our member properties then we need to 
				// dirty the bound value.
				//
				if ( bDoUpdate && ( null != this.OwnerCalendarInfo ) )
					{
					// Walks the calendar's live collection by index rather than through the
					// adapter; both reach the same Notes instance.
					NotesCollection notes = OwnerCalendarInfo.Notes;

					for ( int i = 0; i < notes.Count; i++ )
						{
						Note item = notes[i];

						// Only the value for this one member id is dirtied on each note;
						// afterwards the notification raised is
						// notificationMapping[(int)currentPropertyId], which assumes the enum
						// order matches that table.
						item.DirtyBoundPropertyValue( currentPropertyId );
					
					} // end for.
				}
					#endregion Update Each Note

				// Provide notification of property change.
				base.NotifyPropChange( notificationMapping[(int)currentPropertyId] );

			}
		}
		#endregion SetPropertyName

		#endregion GetSetPropertyName
		#endregion Methods.Private

		#region Methods.Pulic
		#region Methods.Public.Notified

		// Overrode OnDataSourceRemoved so we can clear the form's collection in case 
		// the control is reused.
		/// <summary>
		/// Intended to be called by the control when its DataSource is removed.
		/// </summary>
		protected internal override void OnDataSourceRemoved()
		{
			// Clears the calendar's notes with ClearHelper(false) when a calendar is present; with
			// no owner the call does nothing.
			UltraCalendarInfo info = this.OwnerCalendarInfo;

			if (info != null)
				this.OwnerCalendarInfo.Notes.ClearHelper(false);
		}
		#endregion Methods.Public.Notified
		#endregion Methods.Pulic

		#endregion Methods

		#region Data

		#region Data.Constants
		/// <summary>
		/// Subtracted from the enum's name count in the constructor to size the name slots.
		/// </summary>
		private const int NUM_FORMAT_SUPPORT_MEMBERS = 4;
		#endregion Data.Constants

		#region Data.Privates
		/// <summary>
		/// Set once in the constructor and returned by ItemList.
		/// </summary>
		private NotesAdapter notesAdapter;
		#endregion Data.Privates

		#region Data.NonPrivate

		/// <summary>
		/// Indexed by (int)NotesDataBindingPropertyId, so entry order has to follow the enum's
		/// values; with five entries, only ids 0 to 4 can be notified without an
		/// IndexOutOfRangeException.
		/// </summary>
		private static PropertyIds[] notificationMapping = new PropertyIds[]
			{
				PropertyIds.AllPropertiesMember,				
				PropertyIds.DateMember,
				PropertyIds.DescriptionMember,				
				PropertyIds.OwnerKeyMember,				
				PropertyIds.DataKeyMember,				
			};
		#endregion Data.NonPrivate

		#endregion Data

	}

	/// <summary>
	/// This object is used when specifing DataBinding settings for the UltraCalendar Control.  It handles binding to a DataSource, and detecting when that datasource changes and binds to a different datasource.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AppointmentsDataBinding : ActivitiesDataBindingBase
	{
		#region ItemAdapter Support
		/// <summary>
		/// List adapter over the calendar's AppointmentsCollection, forwarding every member to it
		/// just as NotesAdapter does for notes.
		/// </summary>
		private class AppointmentsAdapter : DataBoundItemsBase
		{
			/// <summary>
			/// Captured once at construction; later changes to OwnerCalendarInfo.Appointments are
			/// not seen by this adapter.
			/// </summary>
			private AppointmentsCollection appointments;

			public AppointmentsAdapter(AppointmentsCollection appointments)
			{
				this.appointments = appointments;
			}
			/// <summary>
			/// When dirtyEveryItem is true, all appointments are dirtied (passing false to that
			/// call); the version bump and the PropertyIds.Appointment notification happen on every
			/// call.
			/// </summary>
			public override void DirtyList(bool dirtyEveryItem)
			{
				if (dirtyEveryItem)
					appointments.DirtyAllAppointments(false);

				// Bumps the collection's version number where the notes adapter calls
				// CollectionChanged instead.
				appointments.BumpVersionNumber();
				appointments.NotifyPropChange(PropertyIds.Appointment);
			}
			public override void Clear()	{ appointments.ClearHelper(false); }
			/// <summary>
			/// A non-Appointment value becomes null through the 'as' cast; false is passed as the
			/// helper's second argument and its returned index is passed through.
			/// </summary>
			public override int Add(object value)	{ return appointments.AddAppointmentHelper(value as Appointment, false); }
			public override int Count	{ get { return appointments.Count; } }
			/// <summary>
			/// Looks up the appointment by position and removes it by reference, so the index must
			/// be in range.
			/// </summary>
			public override void RemoveAt(int index)	{ appointments.RemoveHelper(appointments[index], false); }
			public override object this[int index]	{ get { return appointments[index]; } }
			public override System.Collections.IEnumerator GetEnumerator() { return appointments.GetEnumerator(); }
		}
		#endregion ItemAdapter Support
	
		#region Constructor
		/// <summary>
		/// Name slots equal the count of AppointmentsDataBindingPropertyId names minus four; for
		/// example, eighteen names would give 14 slots, matching the fourteen entries in
		/// notificationMapping.
		/// </summary>
		internal AppointmentsDataBinding(UltraCalendarInfo ownerCalendarInfo) : base(ownerCalendarInfo, System.Enum.GetNames( typeof(AppointmentsDataBindingPropertyId)).Length - NUM_FORMAT_SUPPORT_MEMBERS)
		{
			// Requires OwnerCalendarInfo to be non-null here, because its Appointments collection
			// is read immediately.
			this.appointmentsAdapter = new AppointmentsAdapter(OwnerCalendarInfo.Appointments);
		}
		#endregion Constructor

		#region Properties
		#region Properties.Prop

		#region ItemList
		/// <summary>
		/// Always returns the single adapter created in the constructor.
		/// </summary>
		internal override Infragistics.Win.DataBoundItemsBase ItemList
		{
			[DebuggerHidden]
			get { return this.appointmentsAdapter; }
		}
		#endregion ItemList

		#region StartDateTimeMember
		/// <summary>
		/// Stored in the StartDateTimeMember slot; the Editor attribute lets the designer pick a
		/// field from the data source.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_StartDateTimeMember" )]		
		public string StartDateTimeMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( AppointmentsDataBindingPropertyId.StartDateTimeMember ); 
			}

			set
			{
				this.SetPropertyName( value, AppointmentsDataBindingPropertyId.StartDateTimeMember );
			}
		}
		#endregion StartDateTimeMember

		#region EndDateTimeMember
		/// <summary>
		/// End-time counterpart of StartDateTimeMember, using the same slot helpers and change
		/// path.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_EndDateTimeMember" )]		
		public string EndDateTimeMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( AppointmentsDataBindingPropertyId.EndDateTimeMember ); 
			}

			set
			{
				this.SetPropertyName( value, AppointmentsDataBindingPropertyId.EndDateTimeMember );
			}
		}
		#endregion EndDateTimeMember

		#region SubjectMember
		/// <summary>
		/// Stored in the SubjectMember slot; a change from a non-empty name dirties every
		/// appointment's subject binding.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_SubjectMember" )]		
		public string SubjectMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( AppointmentsDataBindingPropertyId.SubjectMember ); 
			}

			set
			{
				this.SetPropertyName( value, AppointmentsDataBindingPropertyId.SubjectMember );
			}
		}
		#endregion SubjectMember

		#region DescriptionMember
		/// <summary>
		/// Stored in the DescriptionMember slot of the appointment id enum, which is separate from
		/// the notes slot of the same name.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_DescriptionMember" )]		
		public string DescriptionMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( AppointmentsDataBindingPropertyId.DescriptionMember ); 
			}

			set
			{
				this.SetPropertyName( value, AppointmentsDataBindingPropertyId.DescriptionMember );
			}
		}
		#endregion DescriptionMember

		#region AllDayEventMember
		/// <summary>
		/// Stored in the AllDayEventMember slot; notification goes out as
		/// PropertyIds.AllDayEventMember.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_AllDayEventMember" )]		
		public string AllDayEventMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( AppointmentsDataBindingPropertyId.AllDayEventMember ); 
			}

			set
			{
				this.SetPropertyName( value, AppointmentsDataBindingPropertyId.AllDayEventMember );
			}
		}
		#endregion AllDayEventMember

		#region ReminderEnabledMember
		/// <summary>
		/// One of three reminder-related member slots, each handled independently by
		/// SetPropertyName.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_ReminderEnabledMember" )]		
		public string ReminderEnabledMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( AppointmentsDataBindingPropertyId.ReminderEnabledMember ); 
			}

			set
			{
				this.SetPropertyName( value, AppointmentsDataBindingPropertyId.ReminderEnabledMember );
			}
		}
		#endregion ReminderEnabledMember

		#region ReminderIntervalMember
		/// <summary>
		/// Stored in the ReminderIntervalMember slot.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_ReminderIntervalMember" )]		
		public string ReminderIntervalMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( AppointmentsDataBindingPropertyId.ReminderIntervalMember ); 
			}

			set
			{
				this.SetPropertyName( value, AppointmentsDataBindingPropertyId.ReminderIntervalMember );
			}
		}
		#endregion ReminderIntervalMember

		#region ReminderUnitsMember
		/// <summary>
		/// Stored in the ReminderUnitsMember slot.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_ReminderUnitsMember" )]		
		public string ReminderUnitsMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( AppointmentsDataBindingPropertyId.ReminderUnitsMember ); 
			}

			set
			{
				this.SetPropertyName( value, AppointmentsDataBindingPropertyId.ReminderUnitsMember );
			}
		}
		#endregion ReminderUnitsMember

		#region OwnerKeyMember
		/// <summary>
		/// Stored in the OwnerKeyMember slot.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_OwnerKeyMember" )]		
		public string OwnerKeyMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( AppointmentsDataBindingPropertyId.OwnerKeyMember ); 
			}

			set
			{
				this.SetPropertyName( value, AppointmentsDataBindingPropertyId.OwnerKeyMember );
			}
		}
		#endregion OwnerKeyMember

		#region DataKeyMember
		/// <summary>
		/// Stored in the DataKeyMember slot.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_DataKeyMember" )]		
		public string DataKeyMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( AppointmentsDataBindingPropertyId.DataKeyMember ); 
			}

			set
			{
				this.SetPropertyName( value, AppointmentsDataBindingPropertyId.DataKeyMember );
			}
		}
		#endregion DataKeyMember

		#region RecurrenceMember
		/// <summary>
		/// Stored in the RecurrenceMember slot.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_RecurrenceMember" )]		
		public string RecurrenceMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( AppointmentsDataBindingPropertyId.RecurrenceMember ); 
			}

			set
			{
				this.SetPropertyName( value, AppointmentsDataBindingPropertyId.RecurrenceMember );
			}
		}
		#endregion RecurrenceMember

		#region RecurrenceIdMember
		/// <summary>
		/// Stored in the RecurrenceIdMember slot.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_RecurrenceIdMember" )]		
		public string RecurrenceIdMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( AppointmentsDataBindingPropertyId.RecurrenceIdMember ); 
			}

			set
			{
				this.SetPropertyName( value, AppointmentsDataBindingPropertyId.RecurrenceIdMember );
			}
		}
		#endregion RecurrenceIdMember

		#region OriginalStartDateTimeMember
		/// <summary>
		/// Stored in the OriginalStartDateTimeMember slot.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_OriginalStartDateTimeMember" )]		
		public string OriginalStartDateTimeMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( AppointmentsDataBindingPropertyId.OriginalStartDateTimeMember ); 
			}

			set
			{
				this.SetPropertyName( value, AppointmentsDataBindingPropertyId.OriginalStartDateTimeMember );
			}
		}
		#endregion OriginalStartDateTimeMember

		#region AllPropertiesMember
		/// <summary>
		/// Stored in the AllPropertiesMember slot, which is the last entry in notificationMapping.
		/// </summary>
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor) )]
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_AllPropertiesMember" )]		
		public string AllPropertiesMember
		{
			[DebuggerHidden]
			get
			{ 
				return this.GetPropertyName( AppointmentsDataBindingPropertyId.AllPropertiesMember ); 
			}

			set
			{
				this.SetPropertyName( value, AppointmentsDataBindingPropertyId.AllPropertiesMember );
			}
		}
		#endregion AllPropertiesMember
		
		#region DateTimeFormatString
		/// <summary>
		/// Forwards to the base; Reset assigns null to it, matching the DefaultValue attribute.
		/// </summary>
		[DefaultValue(null)]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_DateTimeFormatString" )]
		public override string DateTimeFormatString
		{
			[DebuggerHidden]
			get { return base.DateTimeFormatString; }

			set { base.DateTimeFormatString = value;	}
		}
		#endregion DateTimeFormatString

		#region DateTimeFormatInfo
        /// <summary>
        /// Gets/sets the <see cref="IFormatProvider"/> implementation which will be used to
        /// provide culture-specific and/or other settings when rendering date/time
        /// values as text.  Note: changing this property will result in a call to <see cref="ActivitiesUIBase.UpdateDisplay()"/>.
        /// </summary>
        /// <returns>A <see cref="System.Globalization.DateTimeFormatInfo"/> object or an object which implements <see cref="IFormatProvider"/>.</returns>
        /// <remarks>
		/// <p class="body">This property is of type <see cref="IFormatProvider"/>.  A <see cref="WindowsFormsEditorBase">value editor</see> is 
		/// available for this property in the property grid which will launch a 
		/// dialog for making the selection.
		/// </p>
		/// <p class="body">This property corresponds to the last parameter taken by the 
		/// overloads of the DateTime.ToString method.  Please see 
		/// <see cref="DateTimeFormat">this article</see> in the .Net Framework
		/// SDK for more information.
		/// </p>
		/// </remarks>
		[TypeConverter(typeof(Infragistics.Win.FormatProviderTypeConverter))]
		[Editor(typeof(Infragistics.Win.FormatProviderEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DataBinding_P_FormatProvider")]
		public override IFormatProvider DateTimeFormatInfo
		{
			// Pass-through to the base; Reset sets this to null.
			get{ return base.DateTimeFormatInfo; }
			set{ base.DateTimeFormatInfo = value; }
		}
		#endregion DateTimeFormatInfo

		#region AllPropertiesMemberSerializationMode
		/// <summary>
		/// Used to determine how date values should be serialized
		/// when serialized as part of the AllPropertiesMember.
		/// </summary>
		[DefaultValue(DateSerializationMode.SerializeDatesAsUniversalTime)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsAdapter_P_AllPropertiesMemberSerializationMode")]
		public override DateSerializationMode AllPropertiesMemberSerializationMode
		{
			// Pass-through to the base; Reset restores universal time, matching the DefaultValue
			// attribute.
			get{ return base.AllPropertiesMemberSerializationMode; }
			set{ base.AllPropertiesMemberSerializationMode = value; }
		}
		#endregion //AllPropertiesMemberSerializationMode	

		#region DateMembersSerializationMode
		[DefaultValue(DateSerializationMode.SerializeDatesAsLocalTime)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsAdapter_P_DateMembersSerializationMode")]
		public override DateSerializationMode DateMembersSerializationMode
		{
			// Pass-through to the base; Reset restores local time, matching the DefaultValue
			// attribute.
			get{ return base.DateMembersSerializationMode; }
			set{ base.DateMembersSerializationMode = value; }
		}
		#endregion // DateMembersSerializationMode

		#endregion Properties.Prop

		#region Properties.NonPrivate
		#endregion Properties.NonPrivate

		#endregion Properties

		#region Methods
		#region Methods.Public

		#region Methods.Public.NotImplemented

		/// <summary>
		/// Returns true if the DataBinding object contains at least 1 non-empty string value.
		/// </summary>
		/// <returns></returns>
		public override bool ShouldSerialize()
		{
			// Defers entirely to the base.
			return base.ShouldSerialize();
		}

		/// <summary>
		/// Returns all settings of the DataBinding object to their default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override void Reset()
		{
			// reset our object
			//
			this.AllPropertiesMember						= string.Empty;				
			// Unlike the notes Reset, this one also restores both serialization modes and both
			// format settings explicitly, each to the value named in its DefaultValue attribute.
			this.AllPropertiesMemberSerializationMode		= DateSerializationMode.SerializeDatesAsUniversalTime;
			this.DataKeyMember								= string.Empty;
			this.DateMembersSerializationMode				= DateSerializationMode.SerializeDatesAsLocalTime;
			// Clearing the format provider and format string goes through the overridden setters,
			// which forward to the base.
			this.DateTimeFormatInfo							= null;
			this.DateTimeFormatString						= null;
			this.DescriptionMember							= string.Empty;
			this.EndDateTimeMember							= string.Empty;
			this.OriginalStartDateTimeMember				= string.Empty;
			this.OwnerKeyMember								= string.Empty;						
			this.RecurrenceIdMember							= string.Empty;
			this.RecurrenceMember							= string.Empty;
			this.ReminderEnabledMember						= string.Empty;
			this.ReminderIntervalMember						= string.Empty;
			this.ReminderUnitsMember						= string.Empty;
			this.StartDateTimeMember						= string.Empty;
			this.SubjectMember								= string.Empty;

			// The base reset runs after every member setter here has already dirtied items and
			// raised its notification.
			base.Reset();
		}
		#endregion Methods.Public.NotImplemented
		
		#endregion Methods.Public

		#region Methods.NonPublic

		#region ItemPropertyDescriptorCreator
		/// <summary>
		/// Appointments do not support binding to individual item properties.
		/// </summary>
		protected override PropertyDescriptor ItemPropertyDescriptorCreator( Type type, string name )
		{
			// Always throws, so per-item property descriptors are never produced for appointments.
			throw new Exception( Infragistics.Shared.SR.GetString( "LE_AppointmentsDataBinding_CannotBind" ) );
		}
		#endregion ItemPropertyDescriptorCreator

		#region DataBoundItemCreator
		/// <summary>
		/// Creates a new Appointment for row listIndex wrapping listObject; unlike the notes
		/// version, it subscribes no change handler.
		/// </summary>
		internal override IDataBoundItem DataBoundItemCreator( int listIndex, object listObject, out bool isValidItem )
		{
			Appointment appointment = new Appointment( this.OwnerCalendarInfo, listIndex, listObject );

			// Validity comes from DirtyItem called through IDataBoundItem with the owning calendar
			// and true.
			isValidItem = ((IDataBoundItem)appointment).DirtyItem( this.OwnerCalendarInfo, true );

			// The appointment is returned even when isValidItem is false; the caller decides what
			// to do with an invalid row.
			return appointment;
		}
		#endregion DataBoundItemCreator

		#endregion Methods.NonPublic
				
		#region Methods.Private

		#region GetSetPropertyName

		#region GetPropertyName
		/// <summary>
		/// Reads the slot at the enum's integer value; ids outside the array bounds throw.
		/// </summary>
		private string GetPropertyName( AppointmentsDataBindingPropertyId currentPropertyId )
		{
			return this.PropertyNames[(int)currentPropertyId];	
		}
		#endregion GetPropertyName

		#region SetPropertyName
		/// <summary>
		/// Same flow as the notes version: strip, compare, store, rebuild descriptors, dirty every
		/// appointment if a non-empty name was replaced, then raise the mapped notification.
		/// Setting SubjectMember from "Title" to "Subject" dirties all appointments; setting it
		/// from "" to "Title" only rebuilds and notifies.
		/// </summary>
		private void SetPropertyName( string name, AppointmentsDataBindingPropertyId currentPropertyId )
		{
			name = DataBindingUtils.StripMember( name );

			// Only do the work if the value changed
			if ( name != this.PropertyNames[ (int)currentPropertyId ] )
			{
				// Store the old name
				string		oldName			= this.PropertyNames[(int)currentPropertyId];
				// Null or empty previous name means nothing was bound through this member, so no
				// appointment needs dirtying.
				bool		bDoUpdate		= (null != oldName) && (oldName.Length > 0);

				// Save the new name.
				PropertyNames[ (int)currentPropertyId ] = name;

				// Descriptors are rebuilt after the new name is stored and before the
				// per-appointment pass.
				this.InitializePropertyDescriptors();

				#region Update Each Appointment
				// If we are changing one of our member properties then we need to 
				// dirty the bound value.
				//
				if ( bDoUpdate && ( null != this.OwnerCalendarInfo ) )
				{
					// Uses the calendar's Appointments collection directly; it is the same
					// instance the adapter wraps.
					AppointmentsCollection appts = OwnerCalendarInfo.Appointments;
	
					for ( int i = 0; i < appts.Count; i++ )
					{
						Appointment item = appts[i];

						// Only the value for the changed member id is dirtied on each appointment;
						// the notification that follows indexes notificationMapping by that same
						// id.
						item.DirtyBoundPropertyValue( currentPropertyId );
					
					} // end for.
				}
				#endregion Update Each Appointment

				// Provide notification of property change.
				base.NotifyPropChange( notificationMapping[(int)currentPropertyId] );

			}
		}
		#endregion SetPropertyName

		#endregion GetSetPropertyName
		#endregion Methods.Private


		#region Methods.Pulic
		#region Methods.Public.Notified

		// Overrode OnDataSourceRemoved so we can clear the form's collection in case 
		// the control is reused.
		/// <summary>
		/// Intended to be called by the control when its DataSource is removed.
		/// </summary>
		protected internal override void OnDataSourceRemoved()
		{
			// Clears the calendar's appointments with ClearHelper(false), and only when an owning
			// calendar exists.
			UltraCalendarInfo info = this.OwnerCalendarInfo;

			if (info != null)
				this.OwnerCalendarInfo.Appointments.ClearHelper(false);
		}
		#endregion Methods.Public.Notified
		#endregion Methods.Pulic

		#endregion Methods

		#region Data
		#region Data.Privates
		/// <summary>
		/// Created in the constructor and exposed through ItemList.
		/// </summary>
		private AppointmentsAdapter appointmentsAdapter;
		#endregion Data.Privates

		#region Data.NonPrivate

		/// <summary>
		/// Indexed by (int)AppointmentsDataBindingPropertyId, so entry order has to follow the
		/// enum; its fourteen entries cover ids 0 to 13.
		/// </summary>
		private static PropertyIds[] notificationMapping = new PropertyIds[]
			{
				PropertyIds.StartDateTimeMember,				
				PropertyIds.EndDateTimeMember,
				PropertyIds.SubjectMember,
				PropertyIds.DescriptionMember,
				PropertyIds.AllDayEventMember,
				PropertyIds.ReminderEnabledMember,
				PropertyIds.ReminderIntervalMember,
				PropertyIds.ReminderUnitsMember,
				PropertyIds.OwnerKeyMember,	
				PropertyIds.DataKeyMember,
				PropertyIds.RecurrenceMember,
				PropertyIds.RecurrenceIdMember,
				PropertyIds.OriginalStartDateTimeMember,
				PropertyIds.AllPropertiesMember
			};
		#endregion Data.NonPrivate
		#endregion Data

		#region Data.Constants

		/// <summary>
		/// Same value as the notes constant; it is subtracted from the enum name count in this
		/// class's constructor.
		/// </summary>
		private const int NUM_FORMAT_SUPPORT_MEMBERS = 4;

		#endregion Data.Constants
	}

} // namespace
