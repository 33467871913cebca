using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.CalendarCombo;
using UltraWinSchedule = Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraDataGridView
{
	/// <summary>
    /// Column object, which represents the <see cref="UltraCalendarCombo"/> in an <see cref="UltraDataGridView"/>.
	/// </summary>
    [ToolboxBitmap(typeof(Infragistics.Win.UltraWinSchedule.UltraCalendarInfo), "ToolboxBitmaps.CLR2.UltraCalendarCombo.bmp")]
    public class UltraCalendarComboColumn : UltraTextEditorColumnBase
    {
		#region Private Variables

		private UltraCalendarCombo ultraCalendarCombo = new UltraCalendarCombo();

		#endregion //Private Variables

		#region Event Keys

		private static readonly object EVENT_AFTERCLOSEUP = new object();
		private static readonly object EVENT_AFTERDROPDOWN = new object();
		private static readonly object EVENT_BEFOREDROPDOWN = new object();

		#endregion //Event Keys

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public UltraCalendarComboColumn( )
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="container">Container that contains the validator.</param>
		public UltraCalendarComboColumn( System.ComponentModel.IContainer container ) : base( container )
		{
		}

		#endregion //Constructor

		#region Base Class Overrides

		#region CreateEditor

        /// <summary>
        /// Creates the editor that this colum should use in the grid
        /// </summary>
        /// <returns></returns>
		protected override EmbeddableEditorBase CreateEditor( )
		{
            Infragistics.Win.UltraWinSchedule.CalendarCombo.CalendarComboEditor editor = ((IProvidesEmbeddableEditor)this.ultraCalendarCombo).Editor as CalendarComboEditor;
            Debug.Assert(editor != null);
            return editor;
		}

		#endregion //CreateEditor

        #region InitializeEditor

        /// <summary>
        /// Overridden. Used to hook up event handlers
        /// </summary>
        protected override void InitializeEditor()
        {
            base.InitializeEditor();

            // hook-up event handlers
            this.CalendarComboEditor.AfterCloseUp += new System.EventHandler(this.CalendarComboEditor_AfterCloseUp);
            this.CalendarComboEditor.AfterDropDown += new System.EventHandler(this.CalendarComboEditor_AfterDropDown);
            this.CalendarComboEditor.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.CalendarComboEditor_BeforeDropDown);
        }

        #endregion // InitializeEditor

        #region CreateOwner

        /// <summary>
        /// Overridden. Used to create an UltraCalendarColumn owner
        /// </summary>
        /// <returns></returns>
		protected override UltraColumnBase.ColumnOwner CreateOwner( )
		{
			return new UltraCalendarComboColumn.ColumnOwner( this );
		}

		#endregion //CreateOwner

        #region Dispose

        /// <summary>
        /// Overridden. Disposes the object and performs cleanup operations.
        /// </summary>
        /// <param name="disposing">Flag that indicates whether the object is being disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // unhook event handlers
            this.CalendarComboEditor.AfterCloseUp -= new System.EventHandler(this.CalendarComboEditor_AfterCloseUp);
            this.CalendarComboEditor.AfterDropDown -= new System.EventHandler(this.CalendarComboEditor_AfterDropDown);
            this.CalendarComboEditor.BeforeDropDown -= new System.ComponentModel.CancelEventHandler(this.CalendarComboEditor_BeforeDropDown);

            base.Dispose(disposing);

            if (disposing && this.ultraCalendarCombo != null)
                this.ultraCalendarCombo.Dispose();
        }

        #endregion //Dispose

        #region IntializeFrom

        /// <summary>
        /// Overridden. Used to Intialize the UltraCalendar Column from another column.
        /// </summary>
        /// <param name="source">The source column.</param>
        protected override void InitializeFrom(UltraColumnBase source)
        {
            base.InitializeFrom(source);

            UltraCalendarComboColumn sourceColumn = source as UltraCalendarComboColumn;
            if (sourceColumn == null)
                return;

            this.BorderStyleDropDown = sourceColumn.BorderStyleDropDown;

            if (sourceColumn.HasDateButtonAppearance)
                this.DateButtonAppearance = sourceColumn.DateButtonAppearance.Clone() as Appearance;
            else if (this.HasDateButtonAppearance)
                this.ResetDateButtonAppearance();

            if (sourceColumn.HasDropDownAppearance)
                this.DropDownAppearance = sourceColumn.DropDownAppearance.Clone() as Appearance;
            else if (this.HasDropDownAppearance)
                this.ResetDropDownAppearance();

			if ( sourceColumn.HasDateButtonAreaAppearance )
				this.DateButtonAreaAppearance = sourceColumn.DateButtonAreaAppearance.Clone() as Appearance;
            else if (this.HasDateButtonAreaAppearance)
                this.ResetDateButtonAreaAppearance();

            this.SpinButtonIncrement = sourceColumn.SpinButtonIncrement;
            this.SpinButtonIncrementValue =sourceColumn.SpinButtonIncrementValue;
            this.SpinButtonsVisible = sourceColumn.SpinButtonsVisible;
        }

        #endregion //IntializeFrom

        #endregion //Base Class Overrides

        #region Properties

        #region Public Properties

		#region CalendarComboEditor

        /// <summary>
        /// Returns the underyling CalendarComboEditor
        /// </summary>
        internal CalendarComboEditor CalendarComboEditor
        {
            get
            {
                return this.Editor as CalendarComboEditor;
            }
        }

        #endregion //CalendarComboEditor

        #region BorderStyleDropDown

        /// <summary>
        /// Returns or sets the border style for the drop-down calendar.
        /// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarComboColumn_P_BorderStyleDropDown")]
        public UIElementBorderStyle BorderStyleDropDown
        {
            get 
            {
                return this.ultraCalendarCombo.BorderStyleDropDown;
            }

            set 
            {
                if (value != this.ultraCalendarCombo.BorderStyleDropDown)
                    this.ultraCalendarCombo.BorderStyleDropDown = value;
            }
        }

		/// <summary>
		/// Returns true if after deserialization the <see cref="BorderStyleDropDown"/> property needs to be persisted.
		/// </summary>
		protected bool ShouldSerializeBorderStyleDropDown()
		{
			return this.ultraCalendarCombo.BorderStyleDropDown != UIElementBorderStyle.Default;
		}

		/// <summary>
		/// Resets the <see cref="BorderStyleDropDown"/> property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBorderStyleDropDown()
		{
			this.BorderStyleDropDown = UIElementBorderStyle.Default;
		}

		/// <summary>
		/// Returns the resolved border style for drop down
		/// </summary>
		[Browsable ( false )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable ( EditorBrowsableState.Advanced )]
		public UIElementBorderStyle BorderStyleDropDownResolved
		{
			get
			{
                return this.ultraCalendarCombo.BorderStyleDropDownResolved;
			}
		}

		#endregion //BorderStyleDropDown

        #region DateButtonAppearance

        /// <summary>
        /// Returns or sets appearance to be used for the button in the drop down part of UltraCalendarCombo.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property allows to get or set Appearance to be used for the button in the drop down part of <see cref="UltraCalendarCombo"/>.<br></br>
        /// Drop down button is used for users to invoke the drop down calendar.</para>
        /// <para class="body">When <see cref="SpinButtonsVisible"/> is true, the drop down button is located in the static part of the <see cref="UltraCalendarCombo"/>'s date button area. 
        /// Otherwise it's shown in the drop down part along with the drop down calendar.</para>
        /// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraCalendarComboColumn_P_DateButtonAppearance")]
        public AppearanceBase DateButtonAppearance
        {
            get 
            {
                return this.ultraCalendarCombo.DateButtonAppearance; 
            }

            set 
            {
                this.ultraCalendarCombo.DateButtonAppearance = value;
            }
        }

        /// <summary>
        /// Returns true if Appearance property value has been changed and needs to be serialized.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasDateButtonAppearance
        {
            get 
            {
                return this.ultraCalendarCombo.HasDateButtonAppearance; 
            }
        }

        /// <summary>
        /// Returns true if DateButtonAppearance property value needs to be serialized.
        /// </summary>
        protected bool ShouldSerializeDateButtonAppearance()
        {
            return this.HasDateButtonAppearance && this.ultraCalendarCombo.DateButtonAppearance.ShouldSerialize();
        }

        /// <summary>
        /// Resets DateButtonAppearance property to it's default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDateButtonAppearance()
        {
            this.ultraCalendarCombo.ResetDateButtonAppearance();
        }

        #endregion //DateButtonAppearance

        #region DateButtonAreaAppearance

        /// <summary>
        /// Returns or sets appearance object used for <see cref="UltraCalendarCombo"/> date button area element.
        /// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarComboColumn_P_DateButtonAreaAppearance")]
        public AppearanceBase DateButtonAreaAppearance
        {
            get 
            {
                return this.ultraCalendarCombo.DateButtonAreaAppearance; 
            }

            set 
            {
                this.ultraCalendarCombo.DateButtonAreaAppearance = value;
            }
        }

        /// <summary>
        /// Returns true if <see cref="DateButtonAreaAppearance"/> contains information to be serialized.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasDateButtonAreaAppearance
        {
            get
            {
                return this.ultraCalendarCombo.HasDateButtonAreaAppearance;
            }
        }

        /// <summary>
        /// Returns true if <see cref="DateButtonAreaAppearance"/> property needs to be serialized.
        /// </summary>
        protected bool ShouldSerializeDateButtonAreaAppearance()
        {
            return this.HasDateButtonAreaAppearance && this.DateButtonAreaAppearance.ShouldSerialize();
        }

        /// <summary>
        /// Resets <see cref="DateButtonAreaAppearance"/> to defult values.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDateButtonAreaAppearance()
        {
            this.ultraCalendarCombo.ResetDateButtonAreaAppearance();
        }

        #endregion //DateButtonAreaAppearance

		#region DropDownAppearance

		/// <summary>
		/// Returns or sets appearance that should be used in the dropdown of a drop-down UltraCalendarCombo.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property allows to get or set Appearance object used to draw the calendar control in the dropdown of the drop-down <see cref="UltraCalendarCombo"/>.
		/// Default value of Appearance is a reference to UltraCalendarInfo.Appearance.</para>
		/// <para class="body"><seealso cref="UltraCalendarCombo.DropDown()"/> method to learn how to display UltraCalendarCombo dropdown.</para>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarComboColumn_P_DropDownAppearance")]
		public AppearanceBase DropDownAppearance
		{
			get 
			{
				return this.ultraCalendarCombo.DropDownAppearance;
			}

			set 
			{
				this.ultraCalendarCombo.DropDownAppearance = value;
			}
		}

		/// <summary>
		/// Returns true if Appearance property value has been changed and needs to be serialized.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasDropDownAppearance
		{
			get 
			{
                return this.ultraCalendarCombo.HasDropDownAppearance;
			}
		}

		/// <summary>
		/// Returns true if DropDownAppearance property value needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeDropDownAppearance()
		{
			return this.HasDropDownAppearance && this.ultraCalendarCombo.DropDownAppearance.ShouldSerialize();
		}

		/// <summary>
		/// Resets DropDownAppearance property to it's default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDropDownAppearance()
		{
			this.ultraCalendarCombo.ResetDropDownAppearance();
		}

		#endregion //DropDownAppearance

		#region SpinButtonIncrement

		/// <summary>
		/// Returns or sets whether clicking up or down arrow buttons increments/decrements by a week or by a day. Default value is SpinIncrementUnit.Days.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property allows to get or set whether clicking up or down arrow buttons of <see cref="UltraCalendarCombo"/> increments/decrements by a week or by a day.</para>
		/// <para class="body">Spin increment value can be set to <see cref="SpinIncrementUnit.Weeks"/> or <see cref="SpinIncrementUnit.Days"/> value. Default is <see cref="SpinIncrementUnit.Days"/>.</para>
		/// <para class="body">Spin increment value represents the number of <see cref="SpinIncrementUnit"/> values to add or subtract from the date currently displayed in a <see cref="UltraCalendarCombo"/> when spinners are engaged.
		/// Both positive and negative numbers are valid.</para>
		/// </remarks>
		/// <seealso cref="SpinButtonIncrementValue"/>
		[DefaultValue(SpinIncrementUnit.Days)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraCalendarComboColumn_P_SpinButtonIncrement")]
		public UltraWinSchedule.SpinIncrementUnit SpinButtonIncrement
		{
			get { return this.ultraCalendarCombo.SpinButtonIncrement; }
			set { this.ultraCalendarCombo.SpinButtonIncrement = value; }
		}

		#endregion //SpinButtonIncrement

		#region SpinButtonIncrementValue

		/// <summary>
		/// Returns or sets the number of times the up or down arrow can be clicked before spinning is halted. Default value is 1.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property allows to get or set the number of times the up or down arrow of <see cref="UltraCalendarCombo"/> can be clicked before spinning is halted.</para>
		/// <para class="body">The <see cref="SpinButtonIncrementValue"/> property sets the value by which the date displayed in a <see cref="UltraCalendarCombo"/> increments or decrements when the spin button is engaged.</para>
		/// <para class="body">Both positive and negative numbers are valid.</para>
		/// </remarks>
		/// <seealso cref="SpinButtonIncrement"/>
		[DefaultValue(1)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraCalendarComboColumn_P_SpinButtonIncrementValue")]
		public int SpinButtonIncrementValue
		{
			get { return this.ultraCalendarCombo.SpinButtonIncrementValue; }
			set { this.ultraCalendarCombo.SpinButtonIncrementValue = value; }
		}

		#endregion //SpinButtonIncrementValue

		#region SpinButtonsVisible

		/// <summary>
		/// Returns or sets whether spin buttons are visible in the drop-down calendar. Default value is false.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property allows to get or set whether spin buttons are visible in the drop-down calendar of <see cref="UltraCalendarCombo"/>.</para>
		/// <para class="body">When <i>SpinButtonsVisible</i> is <b>true</b>, the spin buttons are shown in the drop-down calendar and the drop-down button is shown in the static part of the UltraCalendarCombo&apos;s Date Button area.
		/// This is the same-looking to UltraCalendar. Clicking on the drop-down button expands the calendar.</para>
		/// <para class="body">When <i>SpinButtonsVisible</i> is <b>false</b>, the calendar control will look like a combo box. The combo box drop-down list is replaced in the calendar control with a month view that can only be displayed when the drop-down button is clicked.</para>
		/// </remarks>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarComboColumn_P_SpinButtonsVisible")]
		public bool SpinButtonsVisible
		{
			get { return this.ultraCalendarCombo.SpinButtonsVisible; }
			set { this.ultraCalendarCombo.SpinButtonsVisible = value; }
		}

		#endregion //SpinButtonsVisible

		#endregion //Public Properties

		#endregion //Properties

		#region UltraCalendarComboColumn Events

        #region RaiseEvent

        #region OnAfterCloseUp

        /// <summary>
        /// Raises the <see cref="AfterCloseUp"/> event.
        /// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnAfterCloseUp(EventArgs e)
		{
			EventHandler handler  = (EventHandler)this.Events[UltraCalendarComboColumn.EVENT_AFTERCLOSEUP];
			if (handler != null)
				handler( this, e );
		}

		#endregion OnAfterCloseUp

		#region OnAfterDropDown

		/// <summary>
		/// Raises the <see cref="AfterDropDown"/> event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
        protected virtual void OnAfterDropDown(EventArgs e)
		{
			EventHandler handler  = (EventHandler)this.Events[UltraCalendarComboColumn.EVENT_AFTERDROPDOWN];
			if (handler != null)
				handler( this, e );
		}

		#endregion OnAfterDropDown

		#region OnBeforeDropDown

		/// <summary>
		/// Raises the <see cref="BeforeDropDown"/> event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
        protected virtual void OnBeforeDropDown(EventArgs e)
		{
			CancelEventHandler handler  = this.Events[UltraCalendarComboColumn.EVENT_BEFOREDROPDOWN] as CancelEventHandler;
			CancelEventArgs cancelArgs = e as CancelEventArgs;
			if (handler != null && cancelArgs != null)
				handler( this, cancelArgs );
		}

		#endregion OnBeforeDropDown

		#endregion // RaiseEvent

		#region AfterDropDown

		/// <summary>
		/// Occurs after the <see cref="UltraCalendarCombo"/> dropdown appears.
		/// </summary>
		/// <seealso cref="AfterCloseUp"/>
		/// <seealso cref="BeforeDropDown"/>
		[LocalizedDescription("LD_UltraCalendarComboColumn_E_AfterDropDown")]
		public event System.EventHandler AfterDropDown
		{
			add    { this.Events.AddHandler(UltraCalendarComboColumn.EVENT_AFTERDROPDOWN, value);    }
			remove { this.Events.RemoveHandler(UltraCalendarComboColumn.EVENT_AFTERDROPDOWN, value); }
		}

		#endregion //AfterDropDown

		#region AfterCloseUp

		/// <summary>
		/// Occurs after the <see cref="UltraCalendarCombo"/> dropdown has closed up.
		/// </summary>
		/// <seealso cref="AfterDropDown"/>
		/// <seealso cref="BeforeDropDown"/>
		[LocalizedDescription("LD_UltraCalendarComboColumn_E_AfterCloseUp")]
		public event System.EventHandler AfterCloseUp
		{
			add    { this.Events.AddHandler(UltraCalendarComboColumn.EVENT_AFTERCLOSEUP, value);    }
			remove { this.Events.RemoveHandler(UltraCalendarComboColumn.EVENT_AFTERCLOSEUP, value); }
		}

		#endregion //AfterCloseUp

		#region BeforeDropDown

		/// <summary>
		/// Occurs before the <see cref="UltraCalendarCombo"/> drops down.
		/// </summary>
		/// <seealso cref="AfterCloseUp"/>
		/// <seealso cref="AfterDropDown"/>
		[LocalizedDescription("LD_UltraCalendarComboColumn_E_BeforeDropDown")]
		public event System.ComponentModel.CancelEventHandler BeforeDropDown
		{
			add    { this.Events.AddHandler(UltraCalendarComboColumn.EVENT_BEFOREDROPDOWN, value);    }
			remove { this.Events.RemoveHandler(UltraCalendarComboColumn.EVENT_BEFOREDROPDOWN, value); }
		}

		#endregion //BeforeDropDown

		#region Event Handlers

		private void CalendarComboEditor_AfterCloseUp( object sender, System.EventArgs e )
		{			
			this.OnAfterCloseUp( e );
		}

		private void CalendarComboEditor_AfterDropDown( object sender, System.EventArgs e )
		{			
			this.OnAfterDropDown( e );
		}

		private void CalendarComboEditor_BeforeDropDown( object sender, System.ComponentModel.CancelEventArgs e )
		{			
			this.OnBeforeDropDown( e );
		}

		#endregion //Event Handlers

		#endregion //UltraCalendarComboColumn Events

        #region ColumnOwner

        /// <summary>
		/// Object that owns the column properties of an UltraCalendarColumn object.
        /// </summary>
        protected class ColumnOwner : UltraTextEditorColumnBase.ColumnOwner
		{
            /// <summary>
            /// Initializes a new <see cref="ColumnOwner"/>
            /// </summary>
            /// <param name="column">The parent <see cref="UltraCalendarComboColumn"/></param>
			public ColumnOwner( UltraCalendarComboColumn column ) : base( column )
			{
			}

            private UltraCalendarComboColumn UltraCalendarComboColumn
            {
                get { return this.Column as UltraCalendarComboColumn; }
            }
		}

		#endregion //ColumnOwner
	}
}
