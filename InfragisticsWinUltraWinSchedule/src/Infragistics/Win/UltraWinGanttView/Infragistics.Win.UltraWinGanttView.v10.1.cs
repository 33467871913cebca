/*
 * Holds the settings objects for a Gantt view's grid. GridSettings stores grid-wide options and
 * five appearance slots kept by the base appearance manager, and it owns a lazily created
 * column-settings collection whose changes it re-raises as its own ColumnSettings change.
 * TaskFieldSettingsBase stores tri-state Enabled and ReadOnly values tied to one TaskField.
 * TaskCellSettingsCollection maps each TaskField to a TaskCellSettings that is created on first
 * read and whose changes are forwarded as CellSettings notifications. Most values follow one
 * pattern: the setter ignores an equal value, checks enums, stores the value and notifies,
 * ShouldSerializeX reports a non-default value, ResetX restores the default through the property,
 * and GetObjectData and the serialization constructor exchange the same named entries.
 */
namespace Infragistics.Win.UltraWinGanttView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    using Infragistics.Shared;
    using Infragistics.Shared.Serialization;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;

    using Infragistics.Win.UltraWinSchedule;

    using Infragistics.Win.UltraWinToolbars;

    /// <summary>
    /// Grid-wide settings. Plain values live in fields. The five appearances are stored by the
    /// inherited appearance manager under the ids listed in AppearanceManagerPropIds. Each value
    /// change is reported through NotifyPropChange so that listeners see it.
    /// </summary>
    [Serializable]
    public class GridSettings : SubObjectBaseWithAppearanceManager
    {
        /// <summary>
        /// Stays null until the ColumnSettings getter or the serialization constructor creates it.
        /// Members check for null, so a grid whose column settings were never touched does not
        /// allocate the collection and does not serialize it.
        /// </summary>
        private TaskColumnSettingsCollection columnSettings;
        /// <summary>
        /// The readOnly field.
        /// </summary>
        private Infragistics.Win.DefaultableBoolean readOnly;
        /// <summary>
        /// The border thickness is used in three places: as the field initializer, as the
        /// comparison value in ShouldSerializeSelectionOverlayBorderThickness, and as the target of
        /// ResetSelectionOverlayBorderThickness.
        /// </summary>
        internal const int DEFAULT_SELECTIONOVERLAYBORDERTHICKNESS = 3;
        internal const bool DEFAULT_ALLOWCOLUMNMOVING = true;
        internal const bool DEFAULT_ALLOWCHANGEINDENTATION = true;
        /// <summary>
        /// These are static readonly rather than const because a Color struct cannot be a C#
        /// constant. The ShouldSerialize and Reset methods compare against these fields, so
        /// changing a default here also changes what counts as non-default.
        /// </summary>
        internal static readonly Color DEFAULT_SELECTIONOVERLAYCOLOR = SystemColors.Highlight;
        internal static readonly Color DEFAULT_SELECTIONOVERLAYBORDERCOLOR = Color.Black;
        /// <summary>
        /// Set only by the public-facing internal constructor and exposed through OwningControl. It
        /// is not written by GetObjectData, so an instance built by the serialization constructor
        /// leaves it null.
        /// </summary>
        private UltraControlBase owningControl;
        /// <summary>
        /// Holds the raw style, which may be Default. RowSelectorHeaderStyleResolved turns Default
        /// into a concrete style.
        /// </summary>
        private RowSelectorHeaderStyle rowSelectorHeaderStyle;
        /// <summary>
        /// Field initializers run before either constructor body. A serialized stream without an
        /// entry for one of these values therefore leaves that value at its default.
        /// </summary>
        private System.Drawing.Color selectionOverlayColor = DEFAULT_SELECTIONOVERLAYCOLOR;
        private System.Drawing.Color selectionOverlayBorderColor = DEFAULT_SELECTIONOVERLAYBORDERCOLOR;
        private int selectionOverlayBorderThickness = DEFAULT_SELECTIONOVERLAYBORDERTHICKNESS;
        private bool allowColumnMoving = DEFAULT_ALLOWCOLUMNMOVING;
        private bool allowChangeIndentation = DEFAULT_ALLOWCHANGEINDENTATION;

        #region Constructor

        /// <summary>
        /// The appearances collection goes to the base class. The ColumnSettings getter later hands
        /// the same collection, through this.appearances, to the column-settings collection, so
        /// both draw from one appearance store.
        /// </summary>
        internal GridSettings(AppearancesCollection appearances, UltraControlBase owningControl) :
            base(appearances)
        {
            this.owningControl = owningControl;

        }


        /// <summary>
        /// Rebuilds the settings from a serialized stream by walking every entry and matching it by
        /// name against the keys that GetObjectData writes. Names with no matching case, such as
        /// the base class's own entries, are skipped here. Each field is assigned directly, so
        /// there is no enum check and no change notification during loading.
        /// </summary>
        protected GridSettings(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            SerializationInfoEnumerator en = info.GetEnumerator();

            while (en.MoveNext())
            {
                SerializationEntry entry = en.Current;

                switch (entry.Name)
                {
                    case "AllowColumnMoving":
                       
                        // The field's current value, its initializer at this point, is passed as
                        // the third argument of each DeserializeProperty call.
                        this.allowColumnMoving = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.allowColumnMoving);
                        break;
                    case "AllowChangeIndentation":

                        this.allowChangeIndentation = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.allowChangeIndentation);
                        break;
                    case "ColumnSettings":
                        
                        // A collection read from the stream replaces the lazily created one. It
                        // must be subscribed below in the same way the getter subscribes a new
                        // collection; otherwise edits to a loaded collection would not reach
                        // OnSubObjectPropChanged.
                        this.columnSettings = (TaskColumnSettingsCollection)Utils.DeserializeProperty(entry, typeof(TaskColumnSettingsCollection), this.columnSettings);
                        if (this.columnSettings != null)
                            this.columnSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                        break;
                    case "ReadOnly":
                        
                        // Loaded without the Enum.IsDefined check that the ReadOnly setter
                        // performs.
                        this.readOnly = (Infragistics.Win.DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(Infragistics.Win.DefaultableBoolean), this.readOnly);
                        break;
                    case "RowSelectorHeaderStyle":
                        
                        this.rowSelectorHeaderStyle = (RowSelectorHeaderStyle)Utils.DeserializeProperty(entry, typeof(RowSelectorHeaderStyle), this.rowSelectorHeaderStyle);
                        break;
                    case "SelectionOverlayColor":
                       
                        this.selectionOverlayColor = (System.Drawing.Color)Utils.DeserializeProperty(entry, typeof(System.Drawing.Color), this.selectionOverlayColor);
                        break;
                    case "SelectionOverlayBorderColor":
                        
                        this.selectionOverlayBorderColor = (System.Drawing.Color)Utils.DeserializeProperty(entry, typeof(System.Drawing.Color), this.selectionOverlayBorderColor);
                        break;
                    case "SelectionOverlayBorderThickness":
                        
                        // No range check is applied here or in the setter, so any int, including
                        // zero or a negative value, is kept as stored.
                        this.selectionOverlayBorderThickness = (int)Utils.DeserializeProperty(entry, typeof(int), this.selectionOverlayBorderThickness);
                        break;

                }
            }
        }
        #endregion //Constructor		
        
        #region Public properties

        #region AllowColumnMoving

        /// <summary>
        /// Whether the user may drag grid columns to new positions. The default is true.
        /// </summary>
        [LocalizedDescription("LD_GridSettings_P_AllowColumnMoving")]
        [LocalizedCategory("LC_Behavior")]
        public bool AllowColumnMoving
        {
            get { return this.allowColumnMoving; }
            set
            {
                // Returning early on an equal value keeps a no-op assignment from raising a change
                // notification.
                if (this.allowColumnMoving == value)
                    return;
                this.allowColumnMoving = value;
                this.NotifyPropChange(GridSettingsPropertyIds.AllowColumnMoving);
            }
        }

        /// <summary>
        /// Indiclates if the property value has changed from its default and its value should be serialized
        /// </summary>
        /// <seealso cref="ResetAllowColumnMoving"/>
        /// <seealso cref="AllowColumnMoving"/>
        protected internal bool ShouldSerializeAllowColumnMoving()
        {
            // True only when the value is false, because true is the default.
            return this.allowColumnMoving != GridSettings.DEFAULT_ALLOWCOLUMNMOVING;
        }

        /// <summary>
        /// Resets the value of the AllowColumnMoving to its default value.
        /// </summary>
        /// <seealso cref="ShouldSerializeAllowColumnMoving"/>
        /// <seealso cref="AllowColumnMoving"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAllowColumnMoving()
        {
            // Goes through the property rather than the field, so a reset that actually changes
            // the value raises the same notification as a user edit.
            this.AllowColumnMoving = GridSettings.DEFAULT_ALLOWCOLUMNMOVING;
        }

        #endregion //AllowColumnMoving

        #region AllowChangeIndentation

        /// <summary>
        /// Whether the user may change a row's indentation level. The default is true.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_GridSettings_P_AllowChangeIndentation")]
        public bool AllowChangeIndentation
        {
            get { return this.allowChangeIndentation; }
            set
            {
                // An equal value is ignored so that listeners do not see a change that did not
                // happen.
                if (this.allowChangeIndentation == value)
                    return;
                this.allowChangeIndentation = value;
                this.NotifyPropChange(GridSettingsPropertyIds.AllowChangeIndentation);
            }
        }

        /// <summary>
        /// Indiclates if the property value has changed from its default and its value should be serialized
        /// </summary>
        /// <seealso cref="ResetAllowChangeIndentation"/>
        /// <seealso cref="AllowChangeIndentation"/>
        protected internal bool ShouldSerializeAllowChangeIndentation()
        {
            // Reports true only when the flag has been turned off, since on is the default.
            return this.allowChangeIndentation != GridSettings.DEFAULT_ALLOWCHANGEINDENTATION;
        }

        /// <summary>
        /// Resets the value of the AllowChangeIndentation to its default value.
        /// </summary>
        /// <seealso cref="ShouldSerializeAllowChangeIndentation"/>
        /// <seealso cref="AllowChangeIndentation"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAllowChangeIndentation()
        {
            // Restores true through the setter, which notifies only if the value was false.
            this.AllowChangeIndentation = GridSettings.DEFAULT_ALLOWCHANGEINDENTATION;
        }

        #endregion //AllowChangeIndentation
        
        #region CellAppearance

        /// <summary>
        /// Appearance of grid cells, stored in the appearance manager under the CellAppearance id.
        /// Every id used by the appearance properties must also appear in AppearanceManagerPropIds.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("LD_GridSettings_P_CellAppearance")]
        public AppearanceBase CellAppearance
        {
            // The enum id is cast to int because the appearance manager indexes its slots by
            // integer.
            get { return this.AppearanceManager.GetAppearance((int)GridSettingsPropertyIds.CellAppearance); }
            set { this.AppearanceManager.SetAppearance((int)GridSettingsPropertyIds.CellAppearance, value); }
        }

        /// <summary>
        /// Returns true if the <see cref="CellAppearance"/> property should be persisted.
        /// </summary>
        /// <seealso cref="CellAppearance"/>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasCellAppearance
        {
            // Lets callers and the designer test whether this slot holds an appearance, without
            // going through the CellAppearance getter.
            get { return this.AppearanceManager.HasAppearance((int)GridSettingsPropertyIds.CellAppearance); }
        }

        /// <summary>
        /// Indiclates if the property value has changed from its default and its value should be serialized
        /// </summary>
        /// <seealso cref="ResetCellAppearance"/>
        /// <seealso cref="CellAppearance"/>
        protected internal bool ShouldSerializeCellAppearance()
        {
            // The decision is left to the appearance manager for this slot id.
            return this.AppearanceManager.ShouldSerializeAppearance((int)GridSettingsPropertyIds.CellAppearance);
        }

        /// <summary>
        /// Resets the value of the CellAppearance to its default value.
        /// </summary>
        /// <seealso cref="ShouldSerializeCellAppearance"/>
        /// <seealso cref="CellAppearance"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCellAppearance()
        {
            // Clears the slot in the appearance manager. It does not touch the shared appearances
            // collection itself.
            this.AppearanceManager.ResetAppearance((int)GridSettingsPropertyIds.CellAppearance);
        }

        #endregion //CellAppearance

        #region ColumnHeaderAppearance

        /// <summary>
        /// Appearance of column headers, kept in the appearance manager slot for
        /// ColumnHeaderAppearance.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("LD_GridSettings_P_ColumnHeaderAppearance")]
        public AppearanceBase ColumnHeaderAppearance
        {
            get { return this.AppearanceManager.GetAppearance((int)GridSettingsPropertyIds.ColumnHeaderAppearance); }
            set { this.AppearanceManager.SetAppearance((int)GridSettingsPropertyIds.ColumnHeaderAppearance, value); }
        }

        /// <summary>
        /// Returns true if the <see cref="ColumnHeaderAppearance"/> property should be persisted.
        /// </summary>
        /// <seealso cref="ColumnHeaderAppearance"/>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasColumnHeaderAppearance
        {
            // Asks the appearance manager whether the ColumnHeaderAppearance slot is occupied.
            get { return this.AppearanceManager.HasAppearance((int)GridSettingsPropertyIds.ColumnHeaderAppearance); }
        }

        /// <summary>
        /// Indiclates if the property value has changed from its default and its value should be serialized
        /// </summary>
        /// <seealso cref="ResetColumnHeaderAppearance"/>
        /// <seealso cref="ColumnHeaderAppearance"/>
        protected internal bool ShouldSerializeColumnHeaderAppearance()
        {
            // Persistence of this slot is decided by the appearance manager.
            return this.AppearanceManager.ShouldSerializeAppearance((int)GridSettingsPropertyIds.ColumnHeaderAppearance);
        }

        /// <summary>
        /// Resets the value of the ColumnHeaderAppearance to its default value.
        /// </summary>
        /// <seealso cref="ShouldSerializeColumnHeaderAppearance"/>
        /// <seealso cref="ColumnHeaderAppearance"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetColumnHeaderAppearance()
        {
            // Clears only the ColumnHeaderAppearance slot.
            this.AppearanceManager.ResetAppearance((int)GridSettingsPropertyIds.ColumnHeaderAppearance);
        }

        #endregion //ColumnHeaderAppearance

        #region ColumnSettings

        /// <summary>
        /// Get-only collection of per-column settings. Content visibility makes the designer
        /// serialize the items inside the collection instead of assigning a new collection to the
        /// property.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_GridSettings_P_ColumnSettings")]
        [Editor("Infragistics.Win.Design.GanttView.TaskColumnSettingsDictionaryUITypeEditor, Infragistics.Win.v10.1.Design, Version=10.1.20101.2013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public TaskColumnSettingsCollection ColumnSettings
        {
            get
            {
                // Lazy creation: the first read allocates the collection. Later reads return the
                // same instance until the object is disposed.
                if (this.columnSettings == null)
                {
                    // This object is passed as the owner, together with the shared appearances
                    // collection.
                    this.columnSettings = new TaskColumnSettingsCollection(this, this.appearances);
                    // Subscribing here routes every change inside the collection to
                    // OnSubObjectPropChanged, which re-raises it as a ColumnSettings change on
                    // this object.
                    this.columnSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.columnSettings;
            }
        }

        protected internal bool ShouldSerializeColumnSettings()
        {
            // A collection that was never created counts as default. Otherwise the collection
            // itself decides whether it holds anything worth writing.
            return this.columnSettings != null && this.columnSettings.ShouldSerialize();
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetColumnSettings()
        {
            // Resets the contents but keeps the same instance and its subscription. A collection
            // that was never created is already at its defaults.
            if (this.columnSettings != null)
                this.columnSettings.Reset();
        }

        #endregion //ColumnSettings

        #region ReadOnly

        /// <summary>
        /// Tri-state read-only flag for the grid. Default means no explicit choice has been made at
        /// this level.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_GridSettings_P_ReadOnly")]
        public DefaultableBoolean ReadOnly
        {
            get { return this.readOnly; }
            set
            {
                // Validation runs only for a new value. For example, (DefaultableBoolean)99 fails
                // Enum.IsDefined, the setter throws InvalidEnumArgumentException, and the stored
                // value is left unchanged.
                if (this.readOnly != value)
                {
                    if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
                        throw new InvalidEnumArgumentException("ReadOnly");

                    this.readOnly = value;
                    this.NotifyPropChange(TaskFieldSettingsBasePropertyIds.ReadOnly);
                }
            }
        }

        protected internal bool ShouldSerializeReadOnly()
        {
            // Only an explicit True or False is persisted.
            return this.readOnly != DefaultableBoolean.Default;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetReadOnly()
        {
            // Resets through the setter, so listeners are notified if an explicit value is
            // cleared.
            this.ReadOnly = DefaultableBoolean.Default;
        }

        #endregion //ReadOnly

        #region RowAppearance

        /// <summary>
        /// Appearance applied to grid rows, stored under the RowAppearance id.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("LD_GridSettings_P_RowAppearance")]
        public AppearanceBase RowAppearance
        {
            get { return this.AppearanceManager.GetAppearance((int)GridSettingsPropertyIds.RowAppearance); }
            set { this.AppearanceManager.SetAppearance((int)GridSettingsPropertyIds.RowAppearance, value); }
        }

        /// <summary>
        /// Returns true if the <see cref="RowAppearance"/> property should be persisted.
        /// </summary>
        /// <seealso cref="RowAppearance"/>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowAppearance
        {
            // Occupancy test for the RowAppearance slot of the appearance manager.
            get { return this.AppearanceManager.HasAppearance((int)GridSettingsPropertyIds.RowAppearance); }
        }

        /// <summary>
        /// Indiclates if the property value has changed from its default and its value should be serialized
        /// </summary>
        /// <seealso cref="ResetRowAppearance"/>
        /// <seealso cref="RowAppearance"/>
        protected internal bool ShouldSerializeRowAppearance()
        {
            // The appearance manager decides whether the RowAppearance slot needs persisting.
            return this.AppearanceManager.ShouldSerializeAppearance((int)GridSettingsPropertyIds.RowAppearance);
        }

        /// <summary>
        /// Resets the value of the RowAppearance to its default value.
        /// </summary>
        /// <seealso cref="ShouldSerializeRowAppearance"/>
        /// <seealso cref="RowAppearance"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRowAppearance()
        {
            // Empties the RowAppearance slot.
            this.AppearanceManager.ResetAppearance((int)GridSettingsPropertyIds.RowAppearance);
        }

        #endregion //RowAppearance

        #region RowSelectorAppearance

        /// <summary>
        /// Appearance of the row selectors at the left of each row, stored under the
        /// RowSelectorAppearance id.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("LD_GridSettings_P_RowSelectorAppearance")]
        public AppearanceBase RowSelectorAppearance
        {
            get { return this.AppearanceManager.GetAppearance((int)GridSettingsPropertyIds.RowSelectorAppearance); }
            set { this.AppearanceManager.SetAppearance((int)GridSettingsPropertyIds.RowSelectorAppearance, value); }
        }

        /// <summary>
        /// Returns true if the <see cref="RowSelectorAppearance"/> property should be persisted.
        /// </summary>
        /// <seealso cref="RowSelectorAppearance"/>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowSelectorAppearance
        {
            // Reports whether the RowSelectorAppearance slot is set.
            get { return this.AppearanceManager.HasAppearance((int)GridSettingsPropertyIds.RowSelectorAppearance); }
        }

        /// <summary>
        /// Indiclates if the property value has changed from its default and its value should be serialized
        /// </summary>
        /// <seealso cref="ResetRowSelectorAppearance"/>
        /// <seealso cref="RowSelectorAppearance"/>
        protected internal bool ShouldSerializeRowSelectorAppearance()
        {
            // Left to the appearance manager for this slot.
            return this.AppearanceManager.ShouldSerializeAppearance((int)GridSettingsPropertyIds.RowSelectorAppearance);
        }

        /// <summary>
        /// Resets the value of the RowSelectorAppearance to its default value.
        /// </summary>
        /// <seealso cref="ShouldSerializeRowSelectorAppearance"/>
        /// <seealso cref="RowSelectorAppearance"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRowSelectorAppearance()
        {
            // Clears the RowSelectorAppearance slot only.
            this.AppearanceManager.ResetAppearance((int)GridSettingsPropertyIds.RowSelectorAppearance);
        }

        #endregion //RowSelectorAppearance

        #region RowSelectorHeaderAppearance

        /// <summary>
        /// Appearance of the header cell above the row selectors, stored under the
        /// RowSelectorHeaderAppearance id.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("LD_GridSettings_P_RowSelectorHeaderAppearance")]
        public AppearanceBase RowSelectorHeaderAppearance
        {
            get { return this.AppearanceManager.GetAppearance((int)GridSettingsPropertyIds.RowSelectorHeaderAppearance); }
            set { this.AppearanceManager.SetAppearance((int)GridSettingsPropertyIds.RowSelectorHeaderAppearance, value); }
        }

        /// <summary>
        /// Returns true if the <see cref="RowSelectorHeaderAppearance"/> property should be persisted.
        /// </summary>
        /// <seealso cref="RowSelectorHeaderAppearance"/>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowSelectorHeaderAppearance
        {
            // Reports whether the RowSelectorHeaderAppearance slot is set.
            get { return this.AppearanceManager.HasAppearance((int)GridSettingsPropertyIds.RowSelectorHeaderAppearance); }
        }

        /// <summary>
        /// Indiclates if the property value has changed from its default and its value should be serialized
        /// </summary>
        /// <seealso cref="ResetRowSelectorHeaderAppearance"/>
        /// <seealso cref="RowSelectorHeaderAppearance"/>
        protected internal bool ShouldSerializeRowSelectorHeaderAppearance()
        {
            // Left to the appearance manager for this slot.
            return this.AppearanceManager.ShouldSerializeAppearance((int)GridSettingsPropertyIds.RowSelectorHeaderAppearance);
        }

        /// <summary>
        /// Resets the value of the RowSelectorHeaderAppearance to its default value.
        /// </summary>
        /// <seealso cref="ShouldSerializeRowSelectorHeaderAppearance"/>
        /// <seealso cref="RowSelectorHeaderAppearance"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRowSelectorHeaderAppearance()
        {
            // Clears the RowSelectorHeaderAppearance slot only.
            this.AppearanceManager.ResetAppearance((int)GridSettingsPropertyIds.RowSelectorHeaderAppearance);
        }

        #endregion //RowSelectorHeaderAppearance

        #region RowSelectorHeaderStyle

        /// <summary>
        /// Chooses what the row selector header shows. Default leaves the choice to
        /// RowSelectorHeaderStyleResolved.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_GridSettings_P_RowSelectorHeaderStyle")]
        public RowSelectorHeaderStyle RowSelectorHeaderStyle
        {
            get { return this.rowSelectorHeaderStyle; }
            set
            {
                if (this.rowSelectorHeaderStyle != value)
                {
                    // An undefined value cast to the enum is rejected with
                    // InvalidEnumArgumentException before anything is stored or announced.
                    if (!Enum.IsDefined(typeof(RowSelectorHeaderStyle), value))
                        throw new InvalidEnumArgumentException("RowSelectorHeaderStyle");

                    this.rowSelectorHeaderStyle = value;
                    this.NotifyPropChange(GridSettingsPropertyIds.RowSelectorHeaderStyle);
                }
            }
        }

        protected internal bool ShouldSerializeRowSelectorHeaderStyle()
        {
            // Only a style other than Default is persisted.
            return this.rowSelectorHeaderStyle != RowSelectorHeaderStyle.Default;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRowSelectorHeaderStyle()
        {
            // Resets through the setter so that listeners hear of the change.
            this.RowSelectorHeaderStyle = RowSelectorHeaderStyle.Default;
        }

        /// <summary>
        /// The effective style used at run time. It is derived, so it is hidden from the property
        /// grid and from designer serialization. Example: with the stored style still Default it
        /// returns ColumnChooserButton, while any explicit style is returned as is.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RowSelectorHeaderStyle RowSelectorHeaderStyleResolved
        {
            get
            {
                if (this.rowSelectorHeaderStyle == RowSelectorHeaderStyle.Default)
                    return RowSelectorHeaderStyle.ColumnChooserButton;
                else
                    return this.rowSelectorHeaderStyle;
            }
        }

        #endregion //RowSelectorHeaderStyle

        #region SelectionOverlayColor

        /// <summary>
        /// Fill color drawn over the selection. The default is the system highlight color.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_GridSettings_P_SelectionOverlayColor")]
        public Color SelectionOverlayColor
        {
            get { return this.selectionOverlayColor; }
            set
            {
                // Color equality in System.Drawing compares the name and known-color state as well
                // as ARGB. A color built from the same ARGB numbers as the current value therefore
                // still counts as a change.
                if (this.selectionOverlayColor == value)
                    return;
                this.selectionOverlayColor = value;
                this.NotifyPropChange(GridSettingsPropertyIds.SelectionOverlayColor);
            }
        }

        /// <summary>
        /// Indiclates if the property value has changed from its default and its value should be serialized
        /// </summary>
        /// <seealso cref="ResetSelectionOverlayColor"/>
        /// <seealso cref="SelectionOverlayColor"/>
        protected internal bool ShouldSerializeSelectionOverlayColor()
        {
            // Because of that equality rule, a Color.FromArgb value whose ARGB matches
            // SystemColors.Highlight still differs from the default and is serialized.
            return selectionOverlayColor != GridSettings.DEFAULT_SELECTIONOVERLAYCOLOR;
        }

        /// <summary>
        /// Resets the value of the SelectionOverlayColor to its default value.
        /// </summary>
        /// <seealso cref="ShouldSerializeSelectionOverlayColor"/>
        /// <seealso cref="SelectionOverlayColor"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetSelectionOverlayColor()
        {
            // Assigns the known system color back through the setter.
            this.SelectionOverlayColor = GridSettings.DEFAULT_SELECTIONOVERLAYCOLOR;
        }

        #endregion //SelectionOverlayColor

        #region SelectionOverlayBorderColor

        /// <summary>
        /// Color of the border drawn around the selection overlay. The default is black.
        /// </summary>
        [LocalizedDescription("LD_GridSettings_P_SelectionOverlayBorderColor")]
        [LocalizedCategory("LC_Appearance")]
        public Color SelectionOverlayBorderColor
        {
            get { return this.selectionOverlayBorderColor; }
            set
            {
                // An assignment with an equal value is ignored and raises no notification.
                if (this.selectionOverlayBorderColor == value)
                    return;
                this.selectionOverlayBorderColor = value;
                this.NotifyPropChange(GridSettingsPropertyIds.SelectionOverlayBorderColor);
            }
        }

        /// <summary>
        /// Indiclates if the property value has changed from its default and its value should be serialized
        /// </summary>
        /// <seealso cref="ResetSelectionOverlayBorderColor"/>
        /// <seealso cref="SelectionOverlayBorderColor"/>
        protected internal bool ShouldSerializeSelectionOverlayBorderColor()
        {
            // True whenever the stored color differs from Color.Black under System.Drawing's
            // equality rules.
            return selectionOverlayBorderColor != GridSettings.DEFAULT_SELECTIONOVERLAYBORDERCOLOR;
        }

        /// <summary>
        /// Resets the value of the SelectionOverlayBorderColor to its default value.
        /// </summary>
        /// <seealso cref="ShouldSerializeSelectionOverlayBorderColor"/>
        /// <seealso cref="SelectionOverlayBorderColor"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetSelectionOverlayBorderColor()
        {
            // Restores black through the setter.
            this.SelectionOverlayBorderColor = GridSettings.DEFAULT_SELECTIONOVERLAYBORDERCOLOR;
        }

        #endregion //SelectionOverlayBorderColor

        #region SelectionOverlayBorderThickness

        /// <summary>
        /// Width of the selection overlay border. The default is 3.
        /// </summary>
        [LocalizedDescription("LD_GridSettings_P_SelectionOverlayBorderThickness")]
        [LocalizedCategory("LC_Appearance")]
        public int SelectionOverlayBorderThickness
        {
            get { return this.selectionOverlayBorderThickness; }
            set
            {
                // Only the equality check guards this setter; no bounds are enforced.
                if (this.selectionOverlayBorderThickness == value)
                    return;
                this.selectionOverlayBorderThickness = value;
                this.NotifyPropChange(GridSettingsPropertyIds.SelectionOverlayBorderThickness);
            }
        }

        /// <summary>
        /// Indiclates if the property value has changed from its default and its value should be serialized
        /// </summary>
        /// <seealso cref="ResetSelectionOverlayBorderThickness"/>
        /// <seealso cref="SelectionOverlayBorderThickness"/>
        protected internal bool ShouldSerializeSelectionOverlayBorderThickness()
        {
            // For example, a thickness of 3 is not serialized, while 2 or 4 is.
            return this.selectionOverlayBorderThickness != GridSettings.DEFAULT_SELECTIONOVERLAYBORDERTHICKNESS;
        }

        /// <summary>
        /// Resets the value of the SelectionOverlayBorderThickness to its default value.
        /// </summary>
        /// <seealso cref="ShouldSerializeSelectionOverlayBorderThickness"/>
        /// <seealso cref="SelectionOverlayBorderThickness"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetSelectionOverlayBorderThickness()
        {
            // Restores 3 through the setter.
            this.SelectionOverlayBorderThickness = GridSettings.DEFAULT_SELECTIONOVERLAYBORDERTHICKNESS;
        }

        #endregion //SelectionOverlayBorderThickness
        
        #endregion //Public properties

        #region Implementation

        /// <summary>
        /// The control passed at construction. It is null for an instance rebuilt by
        /// deserialization.
        /// </summary>
        internal UltraControlBase OwningControl
        {
            get { return this.owningControl; }
        }

        /// <summary>
        /// Lists the five appearance ids that the inherited appearance manager handles for this
        /// object. A new array is built on every read. A new appearance property needs its id added
        /// here as well.
        /// </summary>
        protected override Enum[] AppearanceManagerPropIds
        {
            get
            {
                return new Enum[] {
                    GridSettingsPropertyIds.CellAppearance,
                    GridSettingsPropertyIds.ColumnHeaderAppearance,
                    GridSettingsPropertyIds.RowAppearance,
                    GridSettingsPropertyIds.RowSelectorAppearance,
                    GridSettingsPropertyIds.RowSelectorHeaderAppearance
                };
            }
        }

        #region AppearancesCollectionAppearanceStreamable implementation

        #region GetObjectData

        /// <summary>
        /// Writes the base data first, then each value only when its ShouldSerialize method reports
        /// a non-default value. The key strings must stay identical to the case labels in the
        /// serialization constructor, or a saved value will be silently skipped when it is loaded.
        /// </summary>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            if (ShouldSerializeAllowColumnMoving())
                Utils.SerializeProperty(info, "AllowColumnMoving", this.allowColumnMoving);

            if (ShouldSerializeAllowChangeIndentation())
                Utils.SerializeProperty(info, "AllowChangeIndentation", this.allowChangeIndentation);

            // The whole collection is written as one entry, and only when it exists and holds
            // non-default content.
            if (ShouldSerializeColumnSettings())
                Utils.SerializeProperty(info, "ColumnSettings", this.columnSettings);

            if (ShouldSerializeReadOnly())
                Utils.SerializeProperty(info, "ReadOnly", this.readOnly);

            if (ShouldSerializeRowSelectorHeaderStyle())
                Utils.SerializeProperty(info, "RowSelectorHeaderStyle", this.rowSelectorHeaderStyle);

            if (ShouldSerializeSelectionOverlayColor())
                Utils.SerializeProperty(info, "SelectionOverlayColor", this.selectionOverlayColor);

            if (ShouldSerializeSelectionOverlayBorderColor())
                Utils.SerializeProperty(info, "SelectionOverlayBorderColor", this.selectionOverlayBorderColor);

            if (ShouldSerializeSelectionOverlayBorderThickness())
                Utils.SerializeProperty(info, "SelectionOverlayBorderThickness", this.selectionOverlayBorderThickness);

        }

        #endregion //GetObjectData

        #region OnDispose
        /// <summary>
        /// Unhooks the change handler before disposing the collection, so the collection holds no
        /// delegate back to this object. The base cleanup runs last.
        /// </summary>
        protected override void OnDispose()
        {
            if (this.columnSettings != null)
            {
                this.columnSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.columnSettings.Dispose();
            }

            base.OnDispose();
        }
        #endregion //OnDispose
        
        #region OnSubObjectPropChanged

        /// <summary>
        /// A change from inside the column-settings collection is re-raised as a ColumnSettings
        /// change that carries the original change info, which lets listeners trace it to its
        /// source. The base handler then runs for every source.
        /// </summary>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
            if (propChange.Source is TaskColumnSettingsCollection)
                this.NotifyPropChange(GridSettingsPropertyIds.ColumnSettings, propChange);
                
            base.OnSubObjectPropChanged(propChange);
        }
        #endregion //OnSubObjectPropChanged

        #endregion //AppearancesCollectionAppearanceStreamable implementation

        #region ISubObject implementation
        /// <summary>
        /// Resets all property values to their defaults
        /// </summary>
        public override void Reset()
        {
            // The base resets first. Each value is then reset through its own Reset method, so
            // each one that actually changes raises its own notification.
            base.Reset();

            this.ResetAllowColumnMoving();
            this.ResetAllowChangeIndentation();
            // Clears the contents of an existing collection but leaves a null collection null.
            this.ResetColumnSettings();
            this.ResetReadOnly();
            this.ResetRowSelectorHeaderStyle();
            this.ResetSelectionOverlayColor();
            this.ResetSelectionOverlayBorderColor();
            this.ResetSelectionOverlayBorderThickness();
        }

        /// <summary>
        /// True if the base or any single value needs persisting. The last three comparisons match
        /// ShouldSerializeSelectionOverlayColor, ShouldSerializeSelectionOverlayBorderColor and
        /// ShouldSerializeSelectionOverlayBorderThickness. A new property needs entries here, in
        /// GetObjectData, in the serialization constructor and in Reset.
        /// </summary>
        public override bool ShouldSerialize()
        {
            return base.ShouldSerialize() ||
                this.ShouldSerializeAllowColumnMoving() ||
                this.ShouldSerializeAllowChangeIndentation() ||
                this.ShouldSerializeColumnSettings() ||
                this.ShouldSerializeReadOnly() ||
                this.ShouldSerializeRowSelectorHeaderStyle() ||
                this.selectionOverlayColor != GridSettings.DEFAULT_SELECTIONOVERLAYCOLOR ||
                this.selectionOverlayBorderColor != DEFAULT_SELECTIONOVERLAYBORDERCOLOR ||
                this.selectionOverlayBorderThickness != DEFAULT_SELECTIONOVERLAYBORDERTHICKNESS;
        }

        #endregion //ISubObject implementation

        #endregion //Implementation
        
    }

    /// <summary>
    /// Base class for objects used to configure individual TaskFields.
    /// </summary>
    [Serializable]
    public abstract class TaskFieldSettingsBase : SubObjectBaseWithAppearanceManager
    {
        private const Infragistics.Win.DefaultableBoolean DEFAULT_ENABLED = Infragistics.Win.DefaultableBoolean.Default;
        private const Infragistics.Win.DefaultableBoolean DEFAULT_READONLY = Infragistics.Win.DefaultableBoolean.Default;

        /// <summary>
        /// The <see cref="TaskField"/> to which these settings apply.
        /// </summary>
        private TaskField taskField;

        /// <summary>
        /// The enabled field.
        /// </summary>
        private Infragistics.Win.DefaultableBoolean enabled;

        /// <summary>
        /// The readOnly field.
        /// </summary>
        private Infragistics.Win.DefaultableBoolean readOnly;

        #region Constructor
        /// <summary>
        /// The field key is checked with Enum.IsDefined, so an instance built here is always tied
        /// to a defined TaskField. An undefined value throws InvalidEnumArgumentException, with no
        /// argument name, before the field is stored.
        /// </summary>
        internal TaskFieldSettingsBase(TaskField taskField, AppearancesCollection appearances) :
            base(appearances)
        {
            if (!Enum.IsDefined(typeof(TaskField), taskField))
                throw new InvalidEnumArgumentException();

            this.taskField = taskField;
        }
        /// <summary>
        /// Restores Enabled, ReadOnly and the TaskField key from entries with matching names.
        /// Values are assigned directly, so the key is not checked with Enum.IsDefined here and no
        /// notifications are raised.
        /// </summary>
        protected TaskFieldSettingsBase(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // The enumeration also yields the base class's entries, which fall through the switch
            // unmatched.
            SerializationInfoEnumerator en = info.GetEnumerator();

            while (en.MoveNext())
            {
                SerializationEntry entry = en.Current;

                switch (entry.Name)
                {
                    case "Enabled":
                        
                        this.enabled = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Infragistics.Win.DefaultableBoolean), this.enabled);
                        break;
                    case "ReadOnly":
                        
                        this.readOnly = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Infragistics.Win.DefaultableBoolean), this.readOnly);
                        break;
                    case "TaskField":
                        
                        // The key is always present in streams written by GetObjectData, because
                        // that method writes it unconditionally.
                        this.taskField = (TaskField)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(TaskField), this.taskField);
                        break;

                }
            }
        }
        #endregion //Constructor

        #region Public Properties

        #region Enabled

        /// <summary>
        /// Tri-state enabled flag for this field. Default means no explicit choice has been made.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_TaskFieldSettingsBase_P_Enabled")]
        public Infragistics.Win.DefaultableBoolean Enabled
        {
            get { return this.enabled; }
            set
            {
                // The enum check runs only for a new value, so assigning the current value is
                // always a silent no-op.
                if (this.enabled != value)
                {
                    if (!Enum.IsDefined(typeof(Infragistics.Win.DefaultableBoolean), value))
                        throw new InvalidEnumArgumentException("Enabled");

                    // The field is stored before the notification so that listeners read the new
                    // value.
                    this.enabled = value;
                    this.NotifyPropChange(TaskFieldSettingsBasePropertyIds.Enabled);
                }
            }
        }

        protected internal bool ShouldSerializeEnabled()
        {
            // Only an explicit True or False is persisted.
            return this.enabled != Infragistics.Win.DefaultableBoolean.Default;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetEnabled()
        {
            // Resets through the setter, which notifies only when the flag was explicit.
            this.Enabled = Infragistics.Win.DefaultableBoolean.Default;
        }

        #endregion //Enabled

        #region ReadOnly

        /// <summary>
        /// Tri-state read-only flag for this field. Default means no explicit choice has been made.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_TaskFieldSettingsBase_P_ReadOnly")]
        public Infragistics.Win.DefaultableBoolean ReadOnly
        {
            get { return this.readOnly; }
            set
            {
                if (this.readOnly != value)
                {
                    // An undefined cast value is rejected with InvalidEnumArgumentException and
                    // leaves the old value in place.
                    if (!Enum.IsDefined(typeof(Infragistics.Win.DefaultableBoolean), value))
                        throw new InvalidEnumArgumentException("ReadOnly");

                    this.readOnly = value;
                    this.NotifyPropChange(TaskFieldSettingsBasePropertyIds.ReadOnly);
                }
            }
        }

        protected internal bool ShouldSerializeReadOnly()
        {
            // Only an explicit True or False is persisted.
            return this.readOnly != Infragistics.Win.DefaultableBoolean.Default;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetReadOnly()
        {
            // Resets through the setter, so a change raises a notification.
            this.ReadOnly = Infragistics.Win.DefaultableBoolean.Default;
        }

        #endregion //ReadOnly

        #region TaskField

        /// <summary>
        /// The field these settings describe. It is fixed at construction or deserialization and
        /// has no setter. It is hidden from the property grid and the designer, but GetObjectData
        /// always writes it.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_TaskFieldSettingsBase_P_TaskField")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TaskField TaskField
        {
            get { return this.taskField; }
        }

        #endregion //TaskField

        #endregion //Public Properties

        #region Implementation

        #region SubObjectBase Implementation

        /// <summary>
        /// The base data comes first. Enabled and ReadOnly are written only when they are explicit,
        /// and the key is written every time.
        /// </summary>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            if (ShouldSerializeEnabled())
                Utils.SerializeProperty(info, "Enabled", this.enabled);

            if (ShouldSerializeReadOnly())
                Utils.SerializeProperty(info, "ReadOnly", this.readOnly);

            // Written unconditionally because it identifies the field these settings belong to and
            // has no default to compare against.
            Utils.SerializeProperty(info, "TaskField", this.taskField);

        }
        #endregion //SubObjectBase Implementation		

        #region ISubObject implementation

        /// <summary>
        /// Resets all property values to their defaults
        /// </summary>
        public override void Reset()
        {
            // Resets the base, then Enabled and ReadOnly. The TaskField key is left alone because
            // it identifies the object rather than being a setting.
            base.Reset();

            this.ResetEnabled();
            this.ResetReadOnly();
        }

        /// <summary>
        /// The TaskField key is not counted, so an object whose only data is its key reports false.
        /// </summary>
        public override bool ShouldSerialize()
        {
            return base.ShouldSerialize() ||
                this.ShouldSerializeEnabled() ||
                this.ShouldSerializeReadOnly();
        }

        #endregion //ISubObject implementation

        #endregion //Implementation

    }

    /// <summary>
    /// A collection of <see cref="TaskCellSettings"/>.
    /// </summary>
    public class TaskCellSettingsCollection : SubObjectsDictionaryBase<TaskField, TaskCellSettings>
    {
        /// <summary>
        /// A reference to all of the valid TaskFields as an array.
        /// </summary>
        private static TaskField[] TaskFields = (TaskField[])Enum.GetValues(typeof(TaskField));

        /// <summary>
        /// The number of TaskFields that exist.
        /// </summary>
        private static int TaskFieldCount = TaskFields.Length;

        /// <summary>
        /// The appearances collection given to every TaskCellSettings that the indexer creates.
        /// </summary>
        private AppearancesCollection appearances;

        #region Constructor
        /// <summary>
        /// Stores the appearances collection for later use by the indexer.
        /// </summary>
        internal TaskCellSettingsCollection(AppearancesCollection appearances)
        {
            this.appearances = appearances;
        }
        #endregion //Constructor

        #region Properties

        #region InitialCapacity

        /// <summary>
        /// Returns a value equal to the number of task field values.
        /// </summary>
        protected override int InitialCapacity
        {
            // Sized from the TaskField values that Enum.GetValues returns once in the static
            // initializer, which leaves room for one entry per field.
            get { return TaskFieldCount; }
        }

        #endregion //InitialCapacity

        #region IsFixedSize

        /// <summary>
        /// Indicates if this collection is fixed size. Collections based on arrays are fixed size.
        /// </summary>
        public override bool IsFixedSize
        {
            // Reported as fixed size to callers of the collection interfaces.
            get { return true; }
        }

        #endregion //IsFixedSize

        #region IsReadOnly

        /// <summary>
        /// Indicates if this collection is read only. This collection is always read only. The keys can not be changed.
        /// </summary>
        public override bool IsReadOnly
        {
            // Reported as read-only to callers of the collection interfaces.
            get { return true; }
        }

        #endregion //IsReadOnly

        #region Indexer

        /// <summary>
        /// Indexer. Returns the <see cref="TaskCellSettings"/> object for the specified field. Creates one if it is not there.
        /// </summary>
        /// <param name="taskField"></param>
        public override TaskCellSettings this[TaskField taskField]
        {
            // Reading never returns null. On a miss the getter creates a TaskCellSettings for the
            // field, subscribes to it and stores it. Example: on an empty collection, reading
            // this[x] adds one entry, and a second read of this[x] returns the same instance with
            // no new entry.
            get
            {
                Dictionary<TaskField, TaskCellSettings> table = this.Dictionary;
                TaskCellSettings item;

                if (!table.TryGetValue(taskField, out item))
                {
                    item = new TaskCellSettings(taskField, this.appearances);
                    // Subscribing before the item is handed out means every later edit reaches
                    // OnSubObjectPropChanged.
                    item.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    table[taskField] = item;
                }

                return item;
            }

            // Assignment is left to the base dictionary class.
            set { base[taskField] = value; }
        }

        #endregion //Indexer

        #endregion //Properties

        #region Implementation

        #region OnDispose

        /// <summary>
        /// The values are copied into an array first, so the loop works over a fixed snapshot
        /// instead of enumerating the dictionary during disposal. DisposeValues from the base class
        /// runs after the loop.
        /// </summary>
        protected override void OnDispose()
        {
            TaskCellSettings[] values = new TaskCellSettings[this.Dictionary.Values.Count];
            this.Dictionary.Values.CopyTo(values, 0);

            for (int i = 0; i < values.Length; ++i)
            {
                TaskCellSettings o = values[i];
                o.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                if (o != null)
                    o.Dispose();
            }

            this.DisposeValues();
        }

        #endregion //OnDispose

        #region OnSubObjectPropChanged

        /// <summary>
        /// Re-raises a change from any contained TaskCellSettings as a CellSettings change, keeping
        /// the original change info as the inner cause. Changes from other sources are not
        /// forwarded.
        /// </summary>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
            if (propChange.Source is TaskCellSettings)
                this.NotifyPropChange(TaskGridSettingsPropertyIds.CellSettings, propChange);
        }

        #endregion //OnSubObjectPropChanged

        #region ResetValue

        /// <summary>
        /// Resets an item in place rather than removing it from the dictionary.
        /// </summary>
        protected override void ResetValue(TaskCellSettings value)
        {
            value.Reset();
        }

        #endregion //ResetValue

        #region Reset

        /// <summary>
        /// Clears the tag and removes every entry. The next indexer read for any field then creates
        /// a fresh TaskCellSettings.
        /// </summary>
        public void Reset()
        {
            this.ResetTag();
            this.InternalClear();
        }

        #endregion //Reset

        #region ShouldSerialize

        /// <summary>
        /// True if the tag is set or any stored item holds non-default data. An empty collection
        /// returns false, and so do entries that exist only because they were read once through the
        /// indexer.
        /// </summary>
        public bool ShouldSerialize()
        {
            if (this.ShouldSerializeTag())
                return true;

            foreach (TaskCellSettings cellSettings in this.Dictionary.Values)
            {
                if (cellSettings.ShouldSerialize())
                    return true;
            }

            return false;
        }

        #endregion //ShouldSerialize

        #endregion //Implementation
    }
}
