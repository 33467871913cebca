/*
 * A filter on the item type for the print dialog: pick one plugin's item type, or check All
 * ItemTypes. The host fills the list through the public combo (an ItemTypeInfo per item, shown by
 * its name) and reads the pick as a Guid; Guid.Empty when none is picked.
 */
using System;
using System.Windows.Forms;

using SeldeTia.PluginManager;

namespace SeldeTia.Dialogs
{
	public class ItemTypeFilter : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		/// <summary>
		/// Public so the host can add ItemTypeInfo objects to the combo's items directly; the
		/// ItemType property reads them back.
		/// </summary>
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorItemType;
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorAllItemTypes;
		private System.ComponentModel.Container components = null;

		public ItemTypeFilter()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraComboEditorItemType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraCheckEditorAllItemTypes = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorItemType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAllItemTypes)).BeginInit();
			this.SuspendLayout();
			this.ultraLabel1.Location = new System.Drawing.Point(0, 4);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(176, 16);
			this.ultraLabel1.TabIndex = 2;
			this.ultraLabel1.Text = "Item Type:";
			this.ultraComboEditorItemType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.ultraComboEditorItemType.Location = new System.Drawing.Point(0, 22);
			this.ultraComboEditorItemType.Name = "ultraComboEditorItemType";
			this.ultraComboEditorItemType.Size = new System.Drawing.Size(176, 21);
			this.ultraComboEditorItemType.TabIndex = 0;
			this.ultraCheckEditorAllItemTypes.Location = new System.Drawing.Point(0, 44);
			this.ultraCheckEditorAllItemTypes.Name = "ultraCheckEditorAllItemTypes";
			this.ultraCheckEditorAllItemTypes.Size = new System.Drawing.Size(176, 20);
			this.ultraCheckEditorAllItemTypes.TabIndex = 1;
			this.ultraCheckEditorAllItemTypes.Text = "All ItemTypes";
			this.ultraCheckEditorAllItemTypes.CheckedChanged += new System.EventHandler(this.ultraCheckEditorAllItemTypes_CheckedChanged);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.ultraComboEditorItemType);
			this.Controls.Add(this.ultraCheckEditorAllItemTypes);
			this.Name = "ItemTypeFilter";
			this.Size = new System.Drawing.Size(183, 65);
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorItemType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAllItemTypes)).EndInit();
			this.ResumeLayout(false);
		}

		public bool AllSelected
		{
			get { return this.ultraCheckEditorAllItemTypes.Checked; }
			set { this.ultraCheckEditorAllItemTypes.Checked = value; }
		}

		public Guid ItemType
		{
			get
			{
				ItemTypeInfo info = this.ultraComboEditorItemType.Value as ItemTypeInfo;
				// ItemType does not look at AllSelected, so a pick left in the disabled list is
				// still returned while All is checked.
				return info == null ? Guid.Empty : info._ItemType;
			}
		}

		private void ultraCheckEditorAllItemTypes_CheckedChanged(object sender, EventArgs e)
		{
			// Disables the list rather than clearing it, so the last pick is still there when All
			// is unchecked again.
			this.ultraComboEditorItemType.Enabled = !this.ultraCheckEditorAllItemTypes.Checked;
		}
	}
}
