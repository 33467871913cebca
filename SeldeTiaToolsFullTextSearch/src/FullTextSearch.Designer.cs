#region

using System;
using System.Windows.Forms;

#endregion

namespace SeldeTia.Tools
{
	public partial class FullTextSearch
	{
		#region Control.TextInfo Overrides

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// This method should not be modified manually.
		/// If you do edit this method the Visual Designer may no longer work.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container ();
			Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar ("FullTextToolBar");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool ("ButtonDelete");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool ("ButtonPaste");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool ("ButtonExpand");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool ("ButtonCollapse");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool ("ButtonPreviousHit");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool ("ButtonNextHit");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool ("ButtonAdvanced");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool ("ButtonDelete");
			Infragistics.Win.Appearance Appearance1 = new Infragistics.Win.Appearance ();
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool ("ButtonPaste");
			Infragistics.Win.Appearance Appearance2 = new Infragistics.Win.Appearance ();
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool ("ButtonAdvanced");
			Infragistics.Win.Appearance Appearance3 = new Infragistics.Win.Appearance ();
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool ("ButtonExpand");
			Infragistics.Win.Appearance Appearance4 = new Infragistics.Win.Appearance ();
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool ("ButtonCollapse");
			Infragistics.Win.Appearance Appearance5 = new Infragistics.Win.Appearance ();
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool ("ButtonNextHit");
			Infragistics.Win.Appearance Appearance6 = new Infragistics.Win.Appearance ();
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool ("ButtonPreviousHit");
			Infragistics.Win.Appearance Appearance7 = new Infragistics.Win.Appearance ();
			Infragistics.Win.Appearance UltraButton1Appearance = new Infragistics.Win.Appearance ();
			Infragistics.Win.Appearance UltraButton2Appearance = new Infragistics.Win.Appearance ();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FullTextSearch));
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager (this.components);
			this.FullTextSearch_Fill_Panel = new System.Windows.Forms.Panel();
			this.FullTextSearch_Fill_Panel_Fill_Panel = new System.Windows.Forms.Panel();
			this.itemInfoTree1 = new ItemInfoTree();
			this.labelFoundHits = new System.Windows.Forms.Label();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraButtonSearchGo = new Infragistics.Win.Misc.UltraButton();
			this.ultraTextEditorSearchTerm = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ultraButtonDown = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonUp = new Infragistics.Win.Misc.UltraButton();
			this.listBoxSortSequence = new System.Windows.Forms.ListBox();
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.imageListTool = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit ();
			this.FullTextSearch_Fill_Panel.SuspendLayout ();
			this.FullTextSearch_Fill_Panel_Fill_Panel.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorSearchTerm)).BeginInit ();
			this.groupBox1.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this.FullTextSearch_Fill_Panel;
			this.ultraToolbarsManager1.ImageListSmall = this.imageListTool;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
			UltraToolbar1.DockedColumn = 0;
			UltraToolbar1.DockedRow = 0;
			UltraToolbar1.NonInheritedTools.AddRange (new Infragistics.Win.UltraWinToolbars.ToolBase[] {ButtonTool1, ButtonTool2, ButtonTool3, ButtonTool4, ButtonTool5, ButtonTool6, ButtonTool7});
			UltraToolbar1.Text = "FullTextToolBar";
			this.ultraToolbarsManager1.Toolbars.AddRange (new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {UltraToolbar1});
			Appearance1.Image = 1;
			ButtonTool8.SharedPropsInternal.AppearancesSmall.Appearance = Appearance1;
			ButtonTool8.SharedPropsInternal.Caption = "Delete";
			ButtonTool8.SharedPropsInternal.ToolTipText = "Clear search";
			Appearance2.Image = 0;
			ButtonTool9.SharedPropsInternal.AppearancesSmall.Appearance = Appearance2;
			ButtonTool9.SharedPropsInternal.Caption = "Paste";
			ButtonTool9.SharedPropsInternal.ToolTipText = "Paste search term";
			Appearance3.Image = 4;
			ButtonTool10.SharedPropsInternal.AppearancesSmall.Appearance = Appearance3;
			ButtonTool10.SharedPropsInternal.Caption = "Advanced...";
			ButtonTool10.SharedPropsInternal.ToolTipText = "Open Advanced Search Dialog";
			Appearance4.Image = 2;
			ButtonTool11.SharedPropsInternal.AppearancesSmall.Appearance = Appearance4;
			ButtonTool11.SharedPropsInternal.Caption = "Expand";
			ButtonTool11.SharedPropsInternal.CustomizerCaption = "Expand";
			ButtonTool11.SharedPropsInternal.ToolTipText = "Expand search results tree";
			Appearance5.Image = 3;
			ButtonTool12.SharedPropsInternal.AppearancesSmall.Appearance = Appearance5;
			ButtonTool12.SharedPropsInternal.Caption = "Collapse";
			ButtonTool12.SharedPropsInternal.CustomizerCaption = "Collapse";
			ButtonTool12.SharedPropsInternal.ToolTipText = "Collapse search results tree";
			Appearance6.Image = 5;
			ButtonTool13.SharedPropsInternal.AppearancesSmall.Appearance = Appearance6;
			ButtonTool13.SharedPropsInternal.Caption = "Next Hit";
			ButtonTool13.SharedPropsInternal.ToolTipText = "Navigate to next search hit";
			Appearance7.Image = 6;
			ButtonTool14.SharedPropsInternal.AppearancesSmall.Appearance = Appearance7;
			ButtonTool14.SharedPropsInternal.Caption = "Previous Hit";
			ButtonTool14.SharedPropsInternal.ToolTipText = "Navigate to previous search hit";
			this.ultraToolbarsManager1.Tools.AddRange (new Infragistics.Win.UltraWinToolbars.ToolBase[] {ButtonTool8, ButtonTool9, ButtonTool10, ButtonTool11, ButtonTool12, ButtonTool13, ButtonTool14});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// FullTextSearch_Fill_Panel
			// 
			this.FullTextSearch_Fill_Panel.Controls.Add(this.FullTextSearch_Fill_Panel_Fill_Panel);
			this.FullTextSearch_Fill_Panel.Controls.Add(this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Left);
			this.FullTextSearch_Fill_Panel.Controls.Add(this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Right);
			this.FullTextSearch_Fill_Panel.Controls.Add(this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Top);
			this.FullTextSearch_Fill_Panel.Controls.Add(this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Bottom);
			this.FullTextSearch_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.FullTextSearch_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FullTextSearch_Fill_Panel.Location = new System.Drawing.Point(0, 0);
			this.FullTextSearch_Fill_Panel.Name = "FullTextSearch_Fill_Panel";
			this.FullTextSearch_Fill_Panel.Size = new System.Drawing.Size(235, 528);
			this.FullTextSearch_Fill_Panel.TabIndex = 0;
			this.FullTextSearch_Fill_Panel.Click += new System.EventHandler(this.Control_Click);
			// 
			// FullTextSearch_Fill_Panel_Fill_Panel
			// 
			this.FullTextSearch_Fill_Panel_Fill_Panel.Controls.Add(this.itemInfoTree1);
			this.FullTextSearch_Fill_Panel_Fill_Panel.Controls.Add(this.labelFoundHits);
			this.FullTextSearch_Fill_Panel_Fill_Panel.Controls.Add(this.ultraLabel1);
			this.FullTextSearch_Fill_Panel_Fill_Panel.Controls.Add(this.ultraButtonSearchGo);
			this.FullTextSearch_Fill_Panel_Fill_Panel.Controls.Add(this.ultraTextEditorSearchTerm);
			this.FullTextSearch_Fill_Panel_Fill_Panel.Controls.Add(this.groupBox1);
			this.FullTextSearch_Fill_Panel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.FullTextSearch_Fill_Panel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FullTextSearch_Fill_Panel_Fill_Panel.Location = new System.Drawing.Point(0, 28);
			this.FullTextSearch_Fill_Panel_Fill_Panel.Name = "FullTextSearch_Fill_Panel_Fill_Panel";
			this.FullTextSearch_Fill_Panel_Fill_Panel.Size = new System.Drawing.Size(235, 500);
			this.FullTextSearch_Fill_Panel_Fill_Panel.TabIndex = 0;
			this.FullTextSearch_Fill_Panel_Fill_Panel.Click += new System.EventHandler(this.Control_Click);
			// 
			// itemInfoTree1
			// 
			this.itemInfoTree1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.itemInfoTree1.AutoScroll = true;
			this.itemInfoTree1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.itemInfoTree1.Location = new System.Drawing.Point(8, 200);
			this.itemInfoTree1.Name = "itemInfoTree1";
			this.itemInfoTree1.Size = new System.Drawing.Size(219, 292);
			this.itemInfoTree1.TabIndex = 2;
			this.itemInfoTree1.Click += new System.EventHandler(this.Control_Click);
			// 
			// labelFoundHits
			// 
			this.labelFoundHits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.labelFoundHits.AutoEllipsis = true;
			this.labelFoundHits.Location = new System.Drawing.Point(5, 169);
			this.labelFoundHits.Name = "labelFoundHits";
			this.labelFoundHits.Size = new System.Drawing.Size(222, 22);
			this.labelFoundHits.TabIndex = 17;
			this.labelFoundHits.Click += new System.EventHandler(this.Control_Click);
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(8, 6);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(88, 16);
			this.ultraLabel1.TabIndex = 12;
			this.ultraLabel1.Text = "Search for:";
			this.ultraLabel1.Click += new System.EventHandler(this.Control_Click);
			// 
			// ultraButtonSearchGo
			// 
			this.ultraButtonSearchGo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.ultraButtonSearchGo.Location = new System.Drawing.Point(185, 23);
			this.ultraButtonSearchGo.Name = "ultraButtonSearchGo";
			this.ultraButtonSearchGo.Size = new System.Drawing.Size(34, 23);
			this.ultraButtonSearchGo.TabIndex = 1;
			this.ultraButtonSearchGo.Text = "Go";
			this.ultraButtonSearchGo.Click += new System.EventHandler(this.ultraButtonSearchGo_Click);
			// 
			// ultraTextEditorSearchTerm
			// 
			this.ultraTextEditorSearchTerm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.ultraTextEditorSearchTerm.Location = new System.Drawing.Point(8, 24);
			this.ultraTextEditorSearchTerm.Name = "ultraTextEditorSearchTerm";
			this.ultraTextEditorSearchTerm.Size = new System.Drawing.Size(171, 24);
			this.ultraTextEditorSearchTerm.TabIndex = 0;
			this.ultraTextEditorSearchTerm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraTextEditorSearchTerm_KeyPress);
			this.ultraTextEditorSearchTerm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraTextEditorSearchTerm_KeyDown);
			this.ultraTextEditorSearchTerm.Click += new System.EventHandler(this.Control_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.groupBox1.Controls.Add(this.ultraButtonDown);
			this.groupBox1.Controls.Add(this.ultraButtonUp);
			this.groupBox1.Controls.Add(this.listBoxSortSequence);
			this.groupBox1.Location = new System.Drawing.Point(8, 52);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(219, 106);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Sort sequence";
			// 
			// ultraButtonDown
			// 
			this.ultraButtonDown.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			UltraButton1Appearance.Image = "Blue Arrow Down 16 n m.bmp";
			UltraButton1Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
			this.ultraButtonDown.Appearance = UltraButton1Appearance;
			this.ultraButtonDown.Enabled = false;
			this.ultraButtonDown.ImageList = this.imageListTool;
			this.ultraButtonDown.Location = new System.Drawing.Point(177, 66);
			this.ultraButtonDown.Name = "ultraButtonDown";
			this.ultraButtonDown.Size = new System.Drawing.Size(34, 23);
			this.ultraButtonDown.TabIndex = 2;
			this.ultraButtonDown.Click += new System.EventHandler(this.ultraButtonDown_Click);
			// 
			// ultraButtonUp
			// 
			this.ultraButtonUp.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			UltraButton2Appearance.Image = "Blue Arrow Up (2) 16 n m.bmp";
			UltraButton2Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
			this.ultraButtonUp.Appearance = UltraButton2Appearance;
			this.ultraButtonUp.Enabled = false;
			this.ultraButtonUp.ImageList = this.imageListTool;
			this.ultraButtonUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ultraButtonUp.Location = new System.Drawing.Point(177, 37);
			this.ultraButtonUp.Name = "ultraButtonUp";
			this.ultraButtonUp.Size = new System.Drawing.Size(34, 23);
			this.ultraButtonUp.TabIndex = 1;
			this.ultraButtonUp.Click += new System.EventHandler(this.ultraButtonUp_Click);
			// 
			// listBoxSortSequence
			// 
			this.listBoxSortSequence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.listBoxSortSequence.FormattingEnabled = true;
			this.listBoxSortSequence.ItemHeight = 16;
			this.listBoxSortSequence.Items.AddRange(new object[] {
            "Topic",
            "Info Type",
            "Date and time"});
			this.listBoxSortSequence.Location = new System.Drawing.Point(6, 21);
			this.listBoxSortSequence.Name = "listBoxSortSequence";
			this.listBoxSortSequence.Size = new System.Drawing.Size(165, 68);
			this.listBoxSortSequence.TabIndex = 0;
			this.listBoxSortSequence.SelectedIndexChanged += new System.EventHandler(this.listBoxSortSequence_SelectedIndexChanged);
			this.listBoxSortSequence.Click += new System.EventHandler(this.listBoxSortSequence_Click);
			// 
			// _FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Left
			// 
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 28);
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Left";
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 500);
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Right
			// 
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(235, 28);
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Right";
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 500);
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Top
			// 
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Top";
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(235, 28);
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Bottom
			// 
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 528);
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Bottom";
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(235, 0);
			this._FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// imageListTool
			// 
			this.imageListTool.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTool.ImageStream")));
			this.imageListTool.TransparentColor = System.Drawing.Color.Magenta;
			this.imageListTool.Images.SetKeyName(0, "");
			this.imageListTool.Images.SetKeyName(1, "");
			this.imageListTool.Images.SetKeyName(2, "");
			this.imageListTool.Images.SetKeyName(3, "");
			this.imageListTool.Images.SetKeyName(4, "");
			this.imageListTool.Images.SetKeyName(5, "");
			this.imageListTool.Images.SetKeyName(6, "");
			this.imageListTool.Images.SetKeyName(7, "Blue Arrow Up (2) 16 n m.bmp");
			this.imageListTool.Images.SetKeyName(8, "Blue Arrow Down 16 n m.bmp");
			// 
			// FullTextSearch
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.FullTextSearch_Fill_Panel);
			this.Name = "FullTextSearch";
			this.Size = new System.Drawing.Size(235, 528);
			this.Tag = "Full-Text Search";
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit ();
			this.FullTextSearch_Fill_Panel.ResumeLayout (false);
			this.FullTextSearch_Fill_Panel_Fill_Panel.ResumeLayout (false);
			this.FullTextSearch_Fill_Panel_Fill_Panel.PerformLayout ();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorSearchTerm)).EndInit ();
			this.groupBox1.ResumeLayout (false);
			this.ResumeLayout (false);
		}
		#endregion
	}
}
