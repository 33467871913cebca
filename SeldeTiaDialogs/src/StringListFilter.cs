/*
 * A filter on one string dimension (topic or info type) for the print dialog: pick one string from
 * the list, or check All. While All is checked the list is disabled. SelectedString is the picked
 * string, or "" when none is picked; the host checks it in the control's Validating event.
 */
using System;
using System.Windows.Forms;

namespace SeldeTia.Dialogs
{
	public class StringListFilter : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorString;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorAll;
		private System.ComponentModel.Container components = null;

		public StringListFilter()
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
			this.ultraComboEditorString = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraCheckEditorAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorString)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAll)).BeginInit();
			this.SuspendLayout();
			this.ultraLabel1.Location = new System.Drawing.Point(0, 4);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(176, 16);
			this.ultraLabel1.TabIndex = 2;
			this.ultraLabel1.Text = "Select:";
			this.ultraComboEditorString.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.ultraComboEditorString.Location = new System.Drawing.Point(0, 22);
			this.ultraComboEditorString.Name = "ultraComboEditorString";
			this.ultraComboEditorString.Size = new System.Drawing.Size(176, 21);
			this.ultraComboEditorString.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.ultraComboEditorString.TabIndex = 0;
			this.ultraCheckEditorAll.Location = new System.Drawing.Point(0, 44);
			this.ultraCheckEditorAll.Name = "ultraCheckEditorAll";
			this.ultraCheckEditorAll.Size = new System.Drawing.Size(176, 20);
			this.ultraCheckEditorAll.TabIndex = 1;
			this.ultraCheckEditorAll.Text = "All";
			this.ultraCheckEditorAll.CheckedChanged += new System.EventHandler(this.ultraCheckEditorAll_CheckedChanged);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.ultraComboEditorString);
			this.Controls.Add(this.ultraCheckEditorAll);
			this.Name = "StringListFilter";
			this.Size = new System.Drawing.Size(183, 64);
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorString)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAll)).EndInit();
			this.ResumeLayout(false);
		}

		public string Label
		{
			// Write-only; it replaces the default caption "Select:".
			set { this.ultraLabel1.Text = value; }
		}

		public bool AllSelected
		{
			get { return this.ultraCheckEditorAll.Checked; }
			set { this.ultraCheckEditorAll.Checked = value; }
		}

		public string SelectedString
		{
			// Reads the displayed text, not a selected item object; with the DropDownList style
			// this is the picked entry, and it is still returned while All is checked and the list
			// is disabled.
			get { return this.ultraComboEditorString.Text; }
		}

		public void AddString(string element)
		{
			// Duplicates are not checked, so adding the same string twice lists it twice; the
			// combo's ascending sort places each new entry in order.
			this.ultraComboEditorString.Items.Add(element);
		}

		private void ultraCheckEditorAll_CheckedChanged(object sender, EventArgs e)
		{
			// The list is enabled again when All is unchecked, keeping its earlier pick.
			this.ultraComboEditorString.Enabled = !this.ultraCheckEditorAll.Checked;
		}
	}
}
