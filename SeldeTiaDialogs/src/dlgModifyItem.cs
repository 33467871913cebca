/*
 * Shows an item's date, time, topic and info type twice: as they are (left) and as they are to
 * become (right), with the item type below. The caller fills all three selectors through their
 * public fields, locks what may not change, and after OK reads the new values from
 * itemSelectorModified.
 */
using System;
using System.Windows.Forms;

namespace SeldeTia.Dialogs
{
	public class dlgModifyItem : Form
	{
		#region Fields
		/// <summary>
		/// Public fields: the caller writes into all three selectors before ShowDialog and reads
		/// itemSelectorModified and itemTypeSelector1 afterwards.
		/// </summary>
		public ItemSelector itemSelectorExisting;
		public ItemSelector itemSelectorModified;
		public ItemTypeSelector itemTypeSelector1;
		private System.Windows.Forms.GroupBox groupBoxExisting;
		private System.Windows.Forms.GroupBox groupBoxModified;
		private Infragistics.Win.Misc.UltraButton ButtonOK;
		private Infragistics.Win.Misc.UltraButton ButtonCancel;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor
		public dlgModifyItem()
		{
			// Nothing is filled in here; OK and Cancel close the form through their DialogResult
			// without any check, so any entry is accepted.
			InitializeComponent();
		}
		#endregion

		#region Methods
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) { components.Dispose(); }
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxExisting = new System.Windows.Forms.GroupBox();
			this.groupBoxModified = new System.Windows.Forms.GroupBox();
			this.itemSelectorExisting = new ItemSelector();
			this.itemSelectorModified = new ItemSelector();
			this.itemTypeSelector1 = new ItemTypeSelector();
			this.ButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.groupBoxExisting.SuspendLayout();
			this.groupBoxModified.SuspendLayout();
			this.SuspendLayout();
			this.groupBoxExisting.Controls.Add(this.itemSelectorExisting);
			this.groupBoxExisting.Location = new System.Drawing.Point(10, 9);
			this.groupBoxExisting.Name = "groupBoxExisting";
			this.groupBoxExisting.Size = new System.Drawing.Size(264, 172);
			this.groupBoxExisting.TabIndex = 3;
			this.groupBoxExisting.TabStop = false;
			this.groupBoxExisting.Text = "Existing item";
			this.itemSelectorExisting.Location = new System.Drawing.Point(8, 20);
			this.itemSelectorExisting.Name = "itemSelectorExisting";
			this.itemSelectorExisting.Size = new System.Drawing.Size(248, 144);
			this.itemSelectorExisting.TabIndex = 0;
			this.itemSelectorExisting.TabStop = false;
			this.groupBoxModified.Controls.Add(this.itemSelectorModified);
			this.groupBoxModified.Location = new System.Drawing.Point(284, 9);
			this.groupBoxModified.Name = "groupBoxModified";
			this.groupBoxModified.Size = new System.Drawing.Size(264, 172);
			this.groupBoxModified.TabIndex = 0;
			this.groupBoxModified.TabStop = false;
			this.groupBoxModified.Text = "Modified item";
			this.itemSelectorModified.Location = new System.Drawing.Point(8, 20);
			this.itemSelectorModified.Name = "itemSelectorModified";
			this.itemSelectorModified.Size = new System.Drawing.Size(248, 144);
			this.itemSelectorModified.TabIndex = 0;
			this.itemTypeSelector1.Location = new System.Drawing.Point(10, 190);
			this.itemTypeSelector1.Name = "itemTypeSelector1";
			this.itemTypeSelector1.Size = new System.Drawing.Size(258, 176);
			this.itemTypeSelector1.TabIndex = 4;
			this.itemTypeSelector1.TabStop = false;
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(356, 339);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(90, 27);
			this.ButtonOK.TabIndex = 1;
			this.ButtonOK.Text = "OK";
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(458, 339);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(90, 27);
			this.ButtonCancel.TabIndex = 2;
			this.ButtonCancel.Text = "Cancel";
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(558, 376);
			this.Controls.Add(this.groupBoxModified);
			this.Controls.Add(this.groupBoxExisting);
			this.Controls.Add(this.itemTypeSelector1);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.ButtonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgModifyItem";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Modify Item";
			this.groupBoxExisting.ResumeLayout(false);
			this.groupBoxModified.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
