using System;
using System.ComponentModel;
using System.Runtime.Serialization;

using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.TaskUI;

namespace Infragistics.Win.UltraWinGanttView
{
	#region TimelineSettings Class

	/// <summary>
	/// Defines a set of settings that affect the behavior of the control.
	/// </summary>
	public class TimelineSettings : SubObjectBase, System.Runtime.Serialization.ISerializable
	{
		#region Constructors

		/// <summary>
		/// Initializes a new <see cref="TimelineSettings"/> instance.
		/// </summary>
		internal TimelineSettings()
		{
		}

		/// <summary>
		/// Deserialization constructor
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TimelineSettings(SerializationInfo info, StreamingContext context)
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			while(enumerator.MoveNext())
			{
				SerializationEntry serEnum = enumerator.Current;

				switch( serEnum.Name )
				{
					case "AllowedDragActions":
						this.allowedDragActions = (BarDragActions)Utils.DeserializeProperty( serEnum, typeof( BarDragActions ), this.allowedDragActions );
						break;
					case "BarSettings":
						this.barSettings = (BarSettings)Utils.DeserializeProperty( serEnum, typeof( BarSettings ), this.barSettings );
						if ( this.barSettings != null )
							this.barSettings.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
						break;
					case "BarSettingsMilestone":
						this.barSettingsMilestone = (BarSettingsMilestone)Utils.DeserializeProperty( serEnum, typeof( BarSettingsMilestone ), this.barSettingsMilestone );
						if ( this.barSettingsMilestone != null )
							this.barSettingsMilestone.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
						break;
					case "BarSettingsSummary":
						this.barSettingsSummary = (BarSettings)Utils.DeserializeProperty( serEnum, typeof( BarSettings ), this.barSettingsSummary );
						if ( this.barSettingsSummary != null )
							this.barSettingsSummary.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
						break;
					case "Tag":
						base.DeserializeTag( serEnum );
						break;
				}
			}
		}

		#endregion //Constructors

		#region Properties

		#region AllowedDragActions

		internal const BarDragActions DEFAULT_ALLOWEDDRAGACTIONS	= BarDragActions.Default;

		private BarDragActions allowedDragActions = DEFAULT_ALLOWEDDRAGACTIONS;
		/// <summary>
		/// Determines the <see cref="Task"/> properties that the end user can modify by dragging the associated <see cref="TaskBar"/> within the control.
		/// </summary>
		/// <remarks>
		/// <p class="body">The AllowedDragActions property allows you to specify which aspects of the tasks the user is allowed to modify by clicking and dragging on the associated <see cref="TaskBar"/>.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_TimelineSettings_P_AllowedDragActions")
		,LocalizedCategory("LC_Behavior")
		]
		public BarDragActions AllowedDragActions
		{
			get
			{
				return this.allowedDragActions;
			}
			set
			{
				if ( this.allowedDragActions == value )
					return;

				if ((int)value < -1 || (int)value > 0xFFFF)
					throw new InvalidEnumArgumentException( "AllowedDragActions" );
				
				this.allowedDragActions = value;

				this.NotifyPropChange( TimelineSettingsPropertyIds.AllowedDragActions );
				
			}
		}
		/// <summary>
		/// Used by the designer to determine whether to serialize the property
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		protected internal bool ShouldSerializeAllowedDragActions()
		{
			return this.allowedDragActions != BarDragActions.Default;
		}
		/// <summary>
		/// Used by the designer to reset the property
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowedDragActions()
		{
			this.AllowedDragActions = BarDragActions.Default;
		}
		#endregion //AllowedDragActions

		#region BarSettings

		private BarSettings barSettings;
		/// <summary>
		/// Settings for the task.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the properties of the BarSettings object to customize the appearance and drag behavior of tasks. For more information on BarSettings, see <see cref="BarSettings"/>.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_TimelineSettings_P_BarSettings")
		,LocalizedCategory("LC_Behavior")
		,DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public BarSettings BarSettings
		{
			get
			{
				if ( this.barSettings == null )
				{
					this.barSettings = new BarSettings( );
					this.barSettings.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				return this.barSettings;
			}
		}
		/// <summary>
		/// Used by the designer to determine whether to serialize the property
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		protected internal bool ShouldSerializeBarSettings()
		{
			return this.barSettings != null && this.barSettings.ShouldSerialize();
		}
		/// <summary>
		/// Used by the designer to reset the property
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBarSettings()
		{
			if ( this.barSettings != null )
				this.barSettings.Reset();
		}
		#endregion //BarSettings

		#region BarSettingsMilestone

		private BarSettingsMilestone barSettingsMilestone;
		/// <summary>
		/// Settings for the task.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the properties of the BarSettings object to customize the appearance and drag behavior of tasks. For more information on BarSettings, see <see cref="BarSettings"/>.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_TimelineSettings_P_BarSettingsMilestone")
		,LocalizedCategory("LC_Behavior")
		,DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public BarSettingsMilestone BarSettingsMilestone
		{
			get
			{
				if ( this.barSettingsMilestone == null )
				{
					this.barSettingsMilestone = new BarSettingsMilestone( );
					this.barSettingsMilestone.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				return this.barSettingsMilestone;
			}
		}
		/// <summary>
		/// Used by the designer to determine whether to serialize the property
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		protected internal bool ShouldSerializeBarSettingsMilestone()
		{
			return this.barSettingsMilestone != null && this.barSettingsMilestone.ShouldSerialize();
		}
		/// <summary>
		/// Used by the designer to reset the property
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBarSettingsMilestone()
		{
			if ( this.barSettingsMilestone != null )
				this.barSettingsMilestone.Reset();
		}
		#endregion //BarSettingsMilestone

		#region BarSettingsSummary

		private BarSettings barSettingsSummary;
		/// <summary>
		/// Settings for the task.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the properties of the BarSettings object to customize the appearance and drag behavior of tasks. For more information on BarSettings, see <see cref="BarSettings"/>.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_TimelineSettings_P_BarSettingsSummary")
		,LocalizedCategory("LC_Behavior")
		,DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public virtual BarSettings BarSettingsSummary
		{
			get
			{
				if ( this.barSettingsSummary == null )
				{
					this.barSettingsSummary = new BarSettings( );
					this.barSettingsSummary.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				return this.barSettingsSummary;
			}
		}
		/// <summary>
		/// Used by the designer to determine whether to serialize the property
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		protected internal bool ShouldSerializeBarSettingsSummary()
		{
			return this.barSettingsSummary != null && this.barSettingsSummary.ShouldSerialize();
		}
		/// <summary>
		/// Used by the designer to reset the property
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBarSettingsSummary()
		{
			if ( this.barSettingsSummary != null )
				this.barSettingsSummary.Reset();
		}
		#endregion //BarSettingsSummary

		#endregion //Properties

		#region Methods
		
		#region PublicMethods

		/// <summary>
		/// Returns true if the this object should be serialized.
		/// </summary>
		/// <returns>True is object should be serialized</returns>
		public virtual bool ShouldSerialize()
		{
			return this.ShouldSerializeAllowedDragActions()
				|| this.ShouldSerializeBarSettings()
				|| this.ShouldSerializeBarSettingsMilestone()
				|| this.ShouldSerializeBarSettingsSummary()
				|| this.ShouldSerializeTag();
		}

		/// <summary>
		/// Resets properties to their default values
		/// </summary>
		public virtual void Reset()
		{
			this.ResetAllowedDragActions();
			this.ResetBarSettings();
			this.ResetBarSettingsMilestone();
			this.ResetBarSettingsSummary();
			this.ResetTag();
		}
		#endregion //Public Methods

		#region Event Handlers

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when a sub object's property has changed.
		/// </summary>
		/// <param name="propChange">A PropChangeInfo object that contains information about the property whose value has changed and any sub-object that may have caused this change notification.</param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			if ( propChange.Source == this.barSettings )
			{
				this.NotifyPropChange( TimelineSettingsPropertyIds.BarSettings, propChange );
				return;
			}

			if ( propChange.Source == this.barSettingsMilestone )
			{
				this.NotifyPropChange( TimelineSettingsPropertyIds.BarSettingsMilestone, propChange );
				return;
			}

			if ( propChange.Source == this.barSettingsSummary )
			{
				this.NotifyPropChange( TimelineSettingsPropertyIds.BarSettingsSummary, propChange );
				return;
			}
		}
		#endregion //OnSubObjectPropChanged

		#endregion //Event Handlers

		#region ISerializable implementation
		void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if ( this.ShouldSerializeAllowedDragActions( ) )
				Utils.SerializeProperty( info, "AllowedDragActions", this.allowedDragActions );

			if ( this.ShouldSerializeBarSettings( ) )
				Utils.SerializeProperty( info, "BarSettings", this.barSettings );

			if ( this.ShouldSerializeBarSettingsMilestone( ) )
				Utils.SerializeProperty( info, "BarSettingsMilestone", this.barSettingsMilestone );

			if ( this.ShouldSerializeBarSettingsSummary( ) )
				Utils.SerializeProperty( info, "BarSettingsSummary", this.barSettingsSummary );

			if (this.ShouldSerializeTag())
				base.SerializeTag( info );
		}

		#endregion //ISerializable implementation

		#endregion //Methods
	}
	#endregion //TimelineSettings Class
	
	#region TaskGridSettings Class

	/// <summary>
	/// Defines a set of settings that affect the behavior of the control.
	/// </summary>
	public class TaskGridSettings : SubObjectBaseWithAppearanceManager
	{
		#region Constructors

		/// <summary>
		/// Initializes a new <see cref="TaskGridSettings"/> instance using the specified appearance bag.
		/// </summary>
		/// <param name="appearances">The appearance collection object.</param>
		internal TaskGridSettings( AppearancesCollection appearances )
			: base( appearances )
		{
		}

		/// <summary>
		/// Deserialization constructor
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TaskGridSettings( SerializationInfo info, StreamingContext context )
			:
			base(info, context)
		{
		}

		#endregion //Constructors

		#region Properties

		#region RowAppearance

		/// <summary>
		/// Returns or sets the appearance for the rows
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		LocalizedDescription("LD_TaskGridSettings_P_RowAppearance"),
		LocalizedCategory("LC_Appearance")
		]
		public AppearanceBase RowAppearance
		{
			get
			{
				return this.AppearanceManager.GetAppearance( BarAppearanceIndex.Row );
			}
			set
			{
				this.AppearanceManager.SetAppearance( BarAppearanceIndex.Row, value );
			}
		}

		/// <summary>
		/// Indicates whether the rows have the specified appearance
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool HasRowAppearance
		{
			get
			{
				return this.AppearanceManager.HasAppearance( BarAppearanceIndex.Row );
			}
		}
		/// <summary>
		/// Used by the designer to determine whether to serialize the property
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		protected internal bool ShouldSerializeRowAppearance()
		{
			return this.AppearanceManager.ShouldSerializeAppearance( BarAppearanceIndex.Row );
		}
		/// <summary>
		/// Used by the designer to reset the property
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetRowAppearance()
		{
			this.AppearanceManager.ResetAppearance( BarAppearanceIndex.Row );
		}
		#endregion //RowAppearance

		#region CellSettings

		private TaskCellSettingsCollection cellSettings;

		/// <summary>
		/// Returns or sets a collection of TaskCellSettings objects.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public TaskCellSettingsCollection CellSettings
		{
			get
			{
				if ( cellSettings == null )
				{
					cellSettings = new TaskCellSettingsCollection( this.appearances );
					cellSettings.SubObjectPropChanged += base.SubObjectPropChangeHandler;
				}
				return cellSettings;
			}
		}

		/// <summary>
		/// Used by the designer to determine whether to serialize the property
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		protected internal bool ShouldSerializeCellSettings()
		{
			return cellSettings != null && cellSettings.ShouldSerialize( );
		}

		/// <summary>
		/// Used by the designer to reset the property
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetCellSettings()
		{
			if ( cellSettings != null )
				cellSettings.Reset();
		}
		#endregion //CellSettings

		#endregion //Properties

		#region Methods

		#region AppearanceManagerPropIds

		protected override Enum[] AppearanceManagerPropIds
		{
			get
			{
				return new Enum[] 
				{ 
					TaskGridSettingsPropertyIds.RowAppearance
				};
			}
		}

		#endregion // AppearanceManagerPropIds
		
		#region PublicMethods

		/// <summary>
		/// Resets properties to their default values
		/// </summary>
		public override void Reset()
		{
			base.Reset( );
			this.ResetCellSettings();
		}

		#region ShouldSerialize

		/// <summary>
		/// Returns true if the this object should be serialized.
		/// </summary>
		/// <returns>True is object should be serialized</returns>
		public override bool ShouldSerialize()
		{
			return base.ShouldSerialize() || this.ShouldSerializeCellSettings();
		}

		#endregion //ShouldSerialize

		#endregion //Public Methods

		#region OnSubObjectPropChanged
        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			if ( propChange.Source is TaskCellSettingsCollection )
				NotifyPropChange( TaskGridSettingsPropertyIds.CellSettings, propChange );

			base.OnSubObjectPropChanged( propChange );
		}
		#endregion //OnSubObjectPropChanged

		#endregion //Methods
	}
	#endregion //TaskGridSettings Class
}
