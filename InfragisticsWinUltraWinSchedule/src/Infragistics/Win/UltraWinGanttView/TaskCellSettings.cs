using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinGanttView
{
	// Disable warning about missing XML comment
	#pragma warning disable 1591

	/// <summary>
	/// Defines the form of <see cref="TaskField.Name"/> cells in the data region of the <see cref="UltraGanttViewPaneBase"/>.
	/// </summary>
	/// <seealso cref="UltraGanttViewPaneBase.TaskCellSettings"/>
    public class TaskCellSettings : TaskFieldSettingsBase
    {
        #region Constructor(s)

	    internal TaskCellSettings(TaskField taskField, AppearancesCollection appearances)
			: base(taskField, appearances) { }

		#endregion Constructor(s)

		#region Specialized Base Class Method Overrides

	    /// <summary>
	    /// Constructor used for serialization.
	    /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected TaskCellSettings(SerializationInfo info, StreamingContext context)
			: base(info, context) { }

		#endregion Specialized Base Class Method Overrides

		#region Properties

        #region Appearance

	    /// <summary>
	    /// Gets or sets the appearance for the specific element.
	    /// </summary>
	    [LocalizedCategory("LC_Appearance")]
	    [LocalizedDescription("LD_TaskCellSettings_P_Appearance")]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase Appearance
        {
            get { return AppearanceManager.GetAppearance((int)TaskCellSettingsPropertyIds.Appearance); }
            set { AppearanceManager.SetAppearance((int)TaskCellSettingsPropertyIds.Appearance, value); }
        }

		/// <summary>
		/// Returns true if an <see cref="Appearance"/> is associated with this ColumnSettings object.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasAppearance
        {
            get { return AppearanceManager.HasAppearance((int)TaskCellSettingsPropertyIds.Appearance); }
        }

        /// <summary>
        /// Indicates whether the <see cref="Appearance"/> property should be serialized
        /// </summary>
        /// <returns>True if the property should be serialized</returns>
        /// <remarks>
        /// <para class="body">
        /// This method is called by designers that support cleaning up and inserting code. It is
        /// used to determine whether or not the <see cref="Appearance"/> property should be serialized, and is located by its well-known name,
        /// <i>ShouldSerialize</i> + [PropertyName], and is then invoked through reflection.
        /// </para>
        /// </remarks>
        protected internal bool ShouldSerializeAppearance()
        {
            return this.AppearanceManager.ShouldSerializeAppearance((int)TaskCellSettingsPropertyIds.Appearance);
        }

        /// <summary>
        /// Resets the <see cref="Appearance"/> property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAppearance()
        {
            this.AppearanceManager.ResetAppearance((int)TaskCellSettingsPropertyIds.Appearance);
        }
		#endregion Appearance

		#region AppearanceManagerPropIds [Abstract Class Implementation]

        /// <summary>
        /// [Abstract class implementation] Returns list of ids of appearances managed by this object.
        /// </summary>
        protected override System.Enum[] AppearanceManagerPropIds
		{
		    get
			{
                return new Enum[] {
			        TaskCellSettingsPropertyIds.Appearance                        
                };
			}
		}

		#endregion AppearanceManagerPropIds [Abstract Class Implementation]

		#endregion Properties

		// Enable warning about missing XML comment
		#pragma warning restore 1591
    }
}
