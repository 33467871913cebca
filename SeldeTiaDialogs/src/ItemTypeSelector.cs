/*
 * A user control that pairs an item-type combo box with a disabled, read-only multiline info box.
 * When the combo's value changes to an ItemTypeInfo, the handler writes its description, company
 * and version into the info box, and ItemType exposes the combo's current text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using SeldeTia.PluginManager;

//Item Type Components

namespace SeldeTia.Dialogs
{
	public class ItemTypeSelector : System.Windows.Forms.UserControl
	{
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ComboEditorItemType;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor TextEditorInfo;
		private System.ComponentModel.Container components = null;

		public ItemTypeSelector()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			this.ComboEditorItemType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.TextEditorInfo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.ComboEditorItemType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditorInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// ComboEditorItemType
			// 
			this.ComboEditorItemType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.ComboEditorItemType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.ComboEditorItemType.Location = new System.Drawing.Point(74, 8);
			this.ComboEditorItemType.Name = "ComboEditorItemType";
			this.ComboEditorItemType.Size = new System.Drawing.Size(171, 24);
			this.ComboEditorItemType.TabIndex = 21;
			this.ComboEditorItemType.ValueChanged += new System.EventHandler(this.ComboEditorItemType_ValueChanged);
			// 
			// TextEditorInfo
			// 
			appearance10.ForeColor = Color.FromArgb(64, 64, 64);
			appearance10.ForeColorDisabled = Color.FromArgb(64, 64, 64);
			this.TextEditorInfo.Appearance = appearance10;
			this.TextEditorInfo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.TextEditorInfo.Enabled = false;
			this.TextEditorInfo.Location = new System.Drawing.Point(8, 40);
			this.TextEditorInfo.Multiline = true;
			this.TextEditorInfo.Name = "TextEditorInfo";
			this.TextEditorInfo.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.TextEditorInfo.Size = new System.Drawing.Size(237, 128);
			this.TextEditorInfo.TabIndex = 22;
			this.TextEditorInfo.TabStop = false;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(8, 12);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(69, 16);
			this.ultraLabel1.TabIndex = 23;
			this.ultraLabel1.Text = "Item Type:";
			// 
			// ItemTypeSelector
			// 
			this.Controls.Add(this.ComboEditorItemType);
			this.Controls.Add(this.TextEditorInfo);
			this.Controls.Add(this.ultraLabel1);
			this.Name = "ItemTypeSelector";
			this.Size = new System.Drawing.Size(258, 176);
			((System.ComponentModel.ISupportInitialize)(this.ComboEditorItemType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditorInfo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Event Handlers
		private void ComboEditorItemType_ValueChanged(object sender, EventArgs e)
		{
			// A null value or a value of any other type leaves the previous info text unchanged.
			SeldeTia.PluginManager.ItemTypeInfo itemTypeInfo = this.ComboEditorItemType.Value as ItemTypeInfo;
			if (itemTypeInfo != null)
			{
				// A blank line separates each part, giving for example "desc", blank line,
				// "Company: X", blank line, "Version: Y".
				string info_text = itemTypeInfo._Description + Environment.NewLine + Environment.NewLine;

				info_text += "Company: " + itemTypeInfo._Company + Environment.NewLine + Environment.NewLine;

				info_text += "Version: " + itemTypeInfo._Version;

				this.TextEditorInfo.Text = info_text;
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Returns the displayed text rather than the selected ItemTypeInfo, so with autocomplete,
		/// typed text matching no item comes back as is.
		/// </summary>
		public string ItemType { get { return this.ComboEditorItemType.Text; } }
		#endregion

	}
}
