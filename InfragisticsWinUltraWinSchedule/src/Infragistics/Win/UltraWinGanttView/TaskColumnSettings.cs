using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Shared.Serialization;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinGanttView
{
	// Disable warning about missing XML comment
	#pragma warning disable 1591

    /// <summary>
    /// This class defines the display settings for a <see cref="TaskField"/>.
    /// </summary>
    [DesignerSerializer("Infragistics.Win.Design.GanttView.TaskColumnSettingsSerializer, Infragistics.Win.v10.1.Design, Version=10.1.20101.2013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public class TaskColumnSettings : TaskFieldSettingsBase, ISerializable
    {
        #region Private Members

		internal const int DEFAULT_VISIBLEPOSITION = -1;
		internal const int DEFAULT_WIDTH = 0;

        private DefaultableBoolean visible;
		private int visiblePosition = DEFAULT_VISIBLEPOSITION;
		private int width = DEFAULT_WIDTH;
        private System.Windows.Forms.ImeMode imeMode = ImeMode.Inherit;
        private string format;
        private IFormatProvider formatInfo;
		private EmbeddableEditorBase editor;
        private IValueList valueList;

        #endregion Private Members

        #region Constructor

        internal TaskColumnSettings(TaskField taskField, AppearancesCollection appearances)
			: base(taskField, appearances){}

        /// <summary>
        /// Constructor used for serialization.
        /// </summary>
        protected TaskColumnSettings(SerializationInfo info, StreamingContext context)
			: base(info, context) 
		{
			foreach (SerializationEntry entry in info)
			{
				switch (entry.Name)
				{
					case "Format":			this.format = (string)Utils.DeserializeProperty(entry, typeof(string), this.format);													break;
					case "ImeMode":			this.imeMode = (ImeMode)Utils.DeserializeProperty(entry, typeof(ImeMode), this.imeMode);												break;
					case "Visible":			this.visible = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), visible);								break;
					case "VisiblePosition":	this.visiblePosition = (int)Utils.DeserializeProperty(entry, typeof(int), this.visiblePosition);										break;
					case "Width":			this.width = (int)Utils.DeserializeProperty(entry, typeof(int), this.width);															break;
				}
			}
        }

        #endregion Constructor
		
		#region Appearance Properties

        #region CellAppearance

		/// <summary>
        /// Returns or sets the <see cref="AppearanceBase"/> object used to determine the formatting 
        /// for cells.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The AppearanceBase object contains settings for ForeColor, BackColor, FontData, and TextHAlign etc.
		/// </p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_TaskColumnSettings_P_CellAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase CellAppearance
		{
            get { return AppearanceManager.GetAppearance((int)TaskColumnSettingsPropertyIds.CellAppearance); }
            set { AppearanceManager.SetAppearance((int)TaskColumnSettingsPropertyIds.CellAppearance, value); }
		}

		/// <summary>
        /// Returns true if a <see cref="CellAppearance"/> is associated with this ColumnSettings object.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasCellAppearance
		{
            get { return AppearanceManager.HasAppearance((int)TaskColumnSettingsPropertyIds.CellAppearance); }
		}

        /// <summary>
        /// Indicates whether the <see cref="CellAppearance"/> property should be serialized
        /// </summary>
        /// <returns>True if the property should be serialized</returns>
        /// <remarks>
        /// <para class="body">
        /// This method is called by designers that support cleaning up and inserting code. It is
        /// used to determine whether or not the <see cref="CellAppearance"/> property should be serialized, and is located by its well-known name,
        /// <i>ShouldSerialize</i> + [PropertyName], and is then invoked through reflection.
        /// </para>
        /// </remarks>
        protected internal bool ShouldSerializeCellAppearance()
        {
            return this.AppearanceManager.ShouldSerializeAppearance((int)TaskColumnSettingsPropertyIds.CellAppearance);
        }

        /// <summary>
        /// Resets the <see cref="CellAppearance"/> property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCellAppearance()
        {
            this.AppearanceManager.ResetAppearance((int)TaskColumnSettingsPropertyIds.CellAppearance);
        }
		#endregion Appearance

        #region HeaderAppearance

        /// <summary>
        /// Returns or sets the <see cref="AppearanceBase"/> object used to determine the formatting 
        /// for column headers.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The AppearanceBase object contains settings for ForeColor, BackColor, FontData, and TextHAlign etc.
        /// </p>
        /// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_TaskColumnSettings_P_HeaderAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase HeaderAppearance
        {
            get { return AppearanceManager.GetAppearance((int)TaskColumnSettingsPropertyIds.HeaderAppearance); }
            set { AppearanceManager.SetAppearance((int)TaskColumnSettingsPropertyIds.HeaderAppearance, value); }
        }

        /// <summary>
        /// Returns true if a <see cref="HeaderAppearance"/> is associated with this ColumnSettings object.
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasHeaderAppearance 
        {
            get { return AppearanceManager.HasAppearance((int)TaskColumnSettingsPropertyIds.HeaderAppearance); }
        }

        /// <summary>
        /// Indicates whether the <see cref="HeaderAppearance"/> property should be serialized
        /// </summary>
        /// <returns>True if the property should be serialized</returns>
        /// <remarks>
        /// <para class="body">
        /// This method is called by designers that support cleaning up and inserting code. It is
        /// used to determine whether or not the <see cref="HeaderAppearance"/> property should be serialized, and is located by its well-known name,
        /// <i>ShouldSerialize</i> + [PropertyName], and is then invoked through reflection.
        /// </para>
        /// </remarks>
        protected internal bool ShouldSerializeHeaderAppearance()
        {
            return this.AppearanceManager.ShouldSerializeAppearance((int)TaskColumnSettingsPropertyIds.HeaderAppearance);
        }

        /// <summary>
        /// Resets the <see cref="HeaderAppearance"/> property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetHeaderAppearance()
        {
            this.AppearanceManager.ResetAppearance((int)TaskColumnSettingsPropertyIds.HeaderAppearance);
        }
        #endregion Header Appearance

        #region AppearanceManagerPropIds
        /// <summary>
        /// [Abstract class implementation] Returns list of ids of appearances managed by this object.
        /// </summary>
        protected override System.Enum[] AppearanceManagerPropIds
        {
            get
            {
                return new Enum[] {
                    TaskColumnSettingsPropertyIds.CellAppearance,
                    TaskColumnSettingsPropertyIds.HeaderAppearance,
                };
            }
        }

        #endregion AppearanceManagerPropIds

        #endregion Appearance Properties

        #region Other Properties

        #region Editor

        /// <summary>
		/// Gets or sets the editor that is used for cells of the associated column.
		/// </summary>
		/// <remarks>
		/// <p class="body">The member deals with the Editor that can be associated with
		/// a <see cref="TaskColumnSettings"/> object.  The Editor determines the editor control whose style will
		/// used to edit the associated column's value.  There is a cloned instance of the Editor for 
		/// each row.  Thus, creating an Editor for every item of a large dataset should be avoided.  
		/// Multiple columns can share the same Editor safely.</p>
		/// </remarks>
		/// <seealso cref="TaskColumnSettings.Editor"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskColumnSettings_P_Editor")]
        public EmbeddableEditorBase Editor 
        { 
            get { return this.editor; }
            set
            {                
                if (this.editor != value)				
                {
                    this.editor = value;
                    this.NotifyPropChange(TaskColumnSettingsPropertyIds.Editor);
                }
            }
        }

        /// <summary>
        /// Indicates whether the <see cref="Editor"/> property should be serialized
        /// </summary>
        /// <returns>True if the property should be serialized</returns>
        /// <remarks>
        /// <para class="body">
        /// This method is called by designers that support cleaning up and inserting code. It is
        /// used to determine whether or not the <see cref="Editor"/> property should be serialized, and is located by its well-known name,
        /// <i>ShouldSerialize</i> + [PropertyName], and is then invoked through reflection.
        /// </para>
        /// </remarks>
		protected internal bool ShouldSerializeEditor()
		{
			return null != this.editor;
        }

		/// <summary>
		/// Resets the Editor property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEditor() { this.Editor = null; }

		#endregion Editor

        #region Format

        /// <summary>
		/// Specifies the string that determines how the value is represented when displayed in a grid cell. Indicates a union with the FormatInfo property. 
		/// </summary>
		/// <remarks>
		/// <p class="body">The Format property of the ColumnSettings object determines how the underlying data is displayed.  The string format required for the associated cell's value can vary.</p>
		/// <p class="body">For more information on working with the FormatString property, please see the topic "Formatting Numeric and DateTime Strings".</p>
		/// <seealso cref="TaskColumnSettings.FormatInfo"/>
		/// </remarks>
		[LocalizedDescription("LD_TaskColumnSettings_P_Format")]
		[LocalizedCategory("LC_Appearance")]
		[Localizable(true)]
		public string Format
		{
			get
			{
				return this.format;
			}
			set
			{
				if (this.format != value)
				{
					this.format = value;
					this.NotifyPropChange(TaskColumnSettingsPropertyIds.Format);
				}
			}
		}

        /// <summary>
        /// Indicates whether the <see cref="Format"/> property should be serialized
        /// </summary>
        /// <returns>True if the property should be serialized</returns>
        /// <remarks>
        /// <para class="body">
        /// This method is called by designers that support cleaning up and inserting code. It is
        /// used to determine whether or not the <see cref="Format"/> property should be serialized, and is located by its well-known name,
        /// <i>ShouldSerialize</i> + [PropertyName], and is then invoked through reflection.
        /// </para>
        /// </remarks>
		protected internal bool ShouldSerializeFormat( )
		{
			return this.format != null;
		}

		/// <summary>
		/// Resets the Format property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetFormat() { this.Format = null; }

		#endregion Format

        #region FormatInfo

        /// <summary>
		/// Used to format the display values for the associated data field.
		/// </summary>
		/// <remarks>
		/// <p class="body">This member is used by the control to format the display value for the
		/// associated data field. The member takes a IFormatProvider object as a value. Typically, a
		/// CultureInfo object is used.  This member works in conjuction with the <see cref="TaskColumnSettings.Format"/> member.
		/// The <see cref="TaskColumnSettings.Format"/> member specifies how the value is represented when displayed in a cell.  The
		/// FormatInfo member specifies additional formatting information.  For example a CultureInfo could specify
		/// that decimal values should use a comma as a decimal delimiter and a culture info could specify
		/// that an ampersand should be used when formating a decimal number.</p>
		/// <p class="fBody"><b>Value Not Serialized</b></p>
		/// </remarks>
		/// <seealso cref="TaskColumnSettings.Format"/>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IFormatProvider FormatInfo 
		{ 
			get 
			{ 
				return this.formatInfo;
			} 
			set
			{				
				if (this.formatInfo != value)
				{
					this.formatInfo = value;
					this.NotifyPropChange(TaskColumnSettingsPropertyIds.FormatInfo);
				}
			}
		}

        /// <summary>
        /// Indicates whether the <see cref="FormatInfo"/> property should be serialized
        /// </summary>
        /// <returns>True if the property should be serialized</returns>
        /// <remarks>
        /// <para class="body">
        /// This method is called by designers that support cleaning up and inserting code. It is
        /// used to determine whether or not the <see cref="FormatInfo"/> property should be serialized, and is located by its well-known name,
        /// <i>ShouldSerialize</i> + [PropertyName], and is then invoked through reflection.
        /// </para>
        /// </remarks>
		protected internal bool ShouldSerializeFormatInfo( )
		{
			return null != this.formatInfo;

		}

		/// <summary>
		/// Resets the FormatInfo property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetFormatInfo () { this.FormatInfo = null; }

        #endregion FormatInfo
        
		#region ImeMode

		/// <summary>
		/// Gets or sets value which indicates the state of the IME mode associated with settings.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskColumnSettings_P_ImeMode")]
		public ImeMode ImeMode
		{
			get 
			{ 
				return this.imeMode;
			}
			set
			{
				if (this.imeMode == value)
					return;

				if ( !Enum.IsDefined(typeof(ImeMode), value) )
				{
					throw new InvalidEnumArgumentException("ImeMode");
				}
				
				this.imeMode = value;
				this.NotifyPropChange(TaskColumnSettingsPropertyIds.ImeMode);
			}
		}

        /// <summary>
        /// Indicates whether the <see cref="ImeMode"/> property should be serialized
        /// </summary>
        /// <returns>True if the property should be serialized</returns>
        /// <remarks>
        /// <para class="body">
        /// This method is called by designers that support cleaning up and inserting code. It is
        /// used to determine whether or not the <see cref="ImeMode"/> property should be serialized, and is located by its well-known name,
        /// <i>ShouldSerialize</i> + [PropertyName], and is then invoked through reflection.
        /// </para>
        /// </remarks>
		protected internal bool ShouldSerializeImeMode( )
		{
			return this.imeMode != ImeMode.Inherit;
		}

		/// <summary>
		/// Resets the ImeMode property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetImeMode() { this.ImeMode = ImeMode.Inherit; }

		#endregion ImeMode

        #region ValueList

        /// <summary>
        /// Gets or sets the value list to use for cells associated with the settings.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_TaskColumnSettings_P_ValueList")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [TypeConverter(typeof(Infragistics.Win.IValueListTypeConverter))]
        [Editor(typeof(Infragistics.Win.ValueListEditor), typeof(UITypeEditor))]
        [Browsable(false)]
        public IValueList ValueList 
        {
            get 
            { 
                return this.valueList; 
            }

            set
            {
                if (this.valueList != value)
                {
                    this.valueList = value;
                    this.NotifyPropChange(TaskColumnSettingsPropertyIds.ValueList);
                }
            }
        }

        /// <summary>
        /// Indicates whether the <see cref="ValueList"/> property should be serialized
        /// </summary>
        /// <returns>True if the property should be serialized</returns>
        /// <remarks>
        /// <para class="body">
        /// This method is called by designers that support cleaning up and inserting code. It is
        /// used to determine whether or not the <see cref="ValueList"/> property should be serialized, and is located by its well-known name,
        /// <i>ShouldSerialize</i> + [PropertyName], and is then invoked through reflection.
        /// </para>
        /// </remarks>
        protected internal bool ShouldSerializeValueList()
        {
            return null != this.valueList;
        }

        /// <summary>
        /// Resets the ValueList property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetValueList() { this.ValueList = null; }

        #endregion //ValueList

        #region Visible

            /// <summary>
		/// Specifies the visibility of the associated column.
		/// </summary>
		/// <remarks>
		/// <p class="body">The Visible property determines if the associated column will be visible (displayed) in the Grid.</p>
		/// <p class="body">A value of DefaultableBoolean.False will make the column invisible and the column  will be 
		/// inaccessible via the UI.  A value of DefaultableBoolean.True will make the column visible. If the property has a value of
		/// DefaultableBoolean.Default, the column will be visible if its task field is one of the fields
		/// that are displayed by default.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_TaskColumnSettings_P_Visible")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public DefaultableBoolean Visible
		{
			get 
			{ 
				return this.visible;
			}
			set
			{				
				if (this.visible == value)
					return;

				if ( !Enum.IsDefined(typeof(DefaultableBoolean), value) )
					throw new InvalidEnumArgumentException("Visible");

				this.visible = value;
				this.NotifyPropChange(TaskColumnSettingsPropertyIds.Visible);
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="Visible"/> property should be serialized
		/// </summary>
		/// <returns>True if the property should be serialized</returns>
		/// <remarks>
		/// <para class="body">
		/// This method is called by designers that support cleaning up and inserting code. It is
		/// used to determine whether or not the <see cref="Visible"/> property should be serialized, and is located by its well-known name,
		/// <i>ShouldSerialize</i> + [PropertyName], and is then invoked through reflection.
		/// </para>
		/// </remarks>
		protected internal bool ShouldSerializeVisible( )
		{
			return this.visible != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the Visible property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetVisible() { this.Visible = DefaultableBoolean.Default; }

		#endregion Visible

		#region VisibleResolved

		/// <summary>
		/// Returns the visibility of the associated column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool VisibleResolved
		{
			get 
			{ 
				switch ( this.visible )  
				{
					case DefaultableBoolean.True:
						return true;

					case DefaultableBoolean.False:
						return false;
				}

				return this.DefaultVisible;
			}
		}

		#endregion VisibleResolved

		#region VisiblePosition

		/// <summary>
		/// Gets or sets the position of the column that this instance is related to.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_TaskColumnSettings_P_VisiblePosition")]
		[LocalizedCategory("LC_Appearance")]
		public int VisiblePosition
		{
			get { return this.visiblePosition; }
			set 
			{ 
				if (this.visiblePosition == value)
					return;

				this.visiblePosition = value;
				this.NotifyPropChange(TaskColumnSettingsPropertyIds.VisiblePosition);
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="VisiblePosition"/> property should be serialized
		/// </summary>
		/// <returns>True if the property should be serialized</returns>
		/// <remarks>
		/// <para class="body">
		/// This method is called by designers that support cleaning up and inserting code. It is
		/// used to determine whether or not the <see cref="VisiblePosition"/> property should be serialized, and is located by its well-known name,
		/// <i>ShouldSerialize</i> + [PropertyName], and is then invoked through reflection.
		/// </para>
		/// </remarks>
		protected internal bool ShouldSerializeVisiblePosition( )
		{
			return this.visiblePosition != DEFAULT_VISIBLEPOSITION;
		}
			
		/// <summary>
		/// Resets the VisiblePosition property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetVisiblePosition() { this.VisiblePosition = DEFAULT_VISIBLEPOSITION; }

		#endregion VisiblePosition

		#region Width

		/// <summary>
		/// Sets or gets the visible column width.
		/// </summary>
		[LocalizedDescription("LD_TaskColumnSettings_P_Width")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public int Width
		{
			get { return this.width; }
			set 
			{
			    if (this.width == value)
					return;

				this.width = value;
				this.NotifyPropChange(TaskColumnSettingsPropertyIds.Width);
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="Width"/> property should be serialized
		/// </summary>
		/// <returns>True if the property should be serialized</returns>
		/// <remarks>
		/// <para class="body">
		/// This method is called by designers that support cleaning up and inserting code. It is
		/// used to determine whether or not the <see cref="Width"/> property should be serialized, and is located by its well-known name,
		/// <i>ShouldSerialize</i> + [PropertyName], and is then invoked through reflection.
		/// </para>
		/// </remarks>
		protected internal bool ShouldSerializeWidth( )
		{
			return this.width != DEFAULT_WIDTH;
		}
			
		/// <summary>
		/// Resets the Width property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWidth() { this.Width = DEFAULT_WIDTH; }

		#endregion Width

        #region DefaultVisible

        private bool DefaultVisible
		{
			get { return IsColumnVisibleByDefault(this.TaskField); }
		}

		#endregion DefaultVisible

		#endregion Other Properties

		#region Methods

		/// <summary>
		/// Resets all levels settings to their default values (for specified column).
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			this.ResetEditor();
			this.ResetFormat();
			this.ResetFormatInfo();
			this.ResetImeMode();
			this.ResetValueList();
			this.ResetVisible();
			this.ResetVisiblePosition();
			this.ResetWidth();
		}
        
		/// <summary>
		/// Returns true if at least one of the levels settings is differ from default.
		/// </summary>
        /// <returns>true if one or more properties have a non-default value.</returns>
		public override bool ShouldSerialize()
		{
			return base.ShouldSerialize()								||
				   this.ShouldSerializeEditor()							||
				   this.ShouldSerializeFormat()							||
				   this.ShouldSerializeFormatInfo()						||
				   this.ShouldSerializeImeMode()						||
				   this.ShouldSerializeValueList()						||
				   this.ShouldSerializeVisible()						||
				   this.ShouldSerializeVisiblePosition()				||
				   this.ShouldSerializeWidth();
		}

		#endregion Methods
        
        #region Methods

        #region IsColumnVisibleByDefault

        /// <summary>
        /// Determines whether the column should be visible by default.
        /// </summary>
        /// <param name="taskField"></param>
        internal static bool IsColumnVisibleByDefault(TaskField taskField)
        {
            TaskField field = taskField;

            switch (field)
            {
                case TaskField.Dependencies:
                case TaskField.Duration:
                case TaskField.EndDateTime:
                case TaskField.Name:
                case TaskField.Resources:
                case TaskField.StartDateTime:
                    return true;
                case TaskField.Constraint:
                case TaskField.ConstraintDateTime:
                case TaskField.Deadline:
                case TaskField.Milestone:
                case TaskField.Notes:
                case TaskField.PercentComplete:
                case TaskField.RowNumber:
                    return false;
            }
            return false;
        }

        #endregion //IsColumnVisibleByDefault

        #region GetObjectData

        /// <summary>
        /// Populates a System.Runtime.Serialization.SerializationInfo with the data needed to serialize the component.
        /// </summary>
        /// <param name="info">A System.Runtime.Serialization.SerializationInfo to store the serialized data.</param>
        /// <param name="context">The destination for this deserialization</param>
        /// <exception cref="System.ArgumentNullException">info is null</exception>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			if (this.ShouldSerializeFormat())				Utils.SerializeProperty(info, "Format", this.format);
			if (this.ShouldSerializeImeMode())				Utils.SerializeProperty(info, "ImeMode", this.imeMode);
			if (this.ShouldSerializeVisible())				Utils.SerializeProperty(info, "Visible", this.visible);
			if (this.ShouldSerializeVisiblePosition())		Utils.SerializeProperty(info, "VisiblePosition", this.visiblePosition);
			if (this.ShouldSerializeWidth())				Utils.SerializeProperty(info, "Width", this.width);
		}

		#endregion GetObjectData
        
        #region ToString

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>String.</returns>
		public override string ToString()
		{
			return this.TaskField.ToString();
		}

		#endregion ToString
        
        #region ISerializable.GetObjectData
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

        #endregion ISerializable.GetObjectData
        
        #endregion Methods

		// Enable warning about missing XML comment
		#pragma warning restore 1591
    }
}
