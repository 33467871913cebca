namespace SeldeTia.UIContainers
{
	partial class JournalExplorerBar
	{
		private System.ComponentModel.IContainer components;

		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
		private Infragistics.Win.UltraWinEditors.UltraTrackBar ultraTrackBar1;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;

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
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, "Tool height adjustment", Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.ultraTrackBar1 = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTrackBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraExplorerBar1
			// 
			this.ultraExplorerBar1.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
			this.ultraExplorerBar1.AutoScrollStyle = Infragistics.Win.UltraWinExplorerBar.AutoScrollStyle.BringActiveControlIntoView;
			this.ultraExplorerBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			appearance1.BackColor2 = System.Drawing.Color.White;
			this.ultraExplorerBar1.GroupSettings.AppearancesSmall.ActiveHeaderAppearance = appearance1;
			this.ultraExplorerBar1.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			this.ultraExplorerBar1.Location = new System.Drawing.Point(0, 22);
			this.ultraExplorerBar1.Name = "ultraExplorerBar1";
			this.ultraExplorerBar1.Size = new System.Drawing.Size(304, 338);
			this.ultraExplorerBar1.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Toolbox;
			this.ultraExplorerBar1.TabIndex = 0;
			this.ultraExplorerBar1.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
			this.ultraExplorerBar1.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
			this.ultraExplorerBar1.GroupExpanded += new Infragistics.Win.UltraWinExplorerBar.GroupExpandedEventHandler(this.ultraExplorerBar1_GroupExpanded);
			this.ultraExplorerBar1.GroupCollapsed += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsedEventHandler(this.ultraExplorerBar1_GroupCollapsed);
			this.ultraExplorerBar1.ActiveGroupChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveGroupChangedEventHandler(this.ultraExplorerBar1_ActiveGroupChanged);
			// 
			// ultraTrackBar1
			// 
			this.ultraTrackBar1.ButtonSettings.ShowMinMaxButtons = Infragistics.Win.DefaultableBoolean.True;
			this.ultraTrackBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraTrackBar1.LargeChange = 10;
			this.ultraTrackBar1.Location = new System.Drawing.Point(0, 0);
			this.ultraTrackBar1.MaxValue = 300;
			this.ultraTrackBar1.MidpointSettings.Value = 0;
			this.ultraTrackBar1.MinValue = -100;
			this.ultraTrackBar1.Name = "ultraTrackBar1";
			this.ultraTrackBar1.Size = new System.Drawing.Size(304, 22);
			this.ultraTrackBar1.SmallChange = 5;
			this.ultraTrackBar1.TabIndex = 0;
			ultraToolTipInfo1.ToolTipTextFormatted = "<p style=\"text-align:Left;\">Use the slider or the buttons to adjust the height <br/>of the active tool on the Journal Explorer. <br/>You can also click anywhere on the track line.</p>";
			ultraToolTipInfo1.ToolTipTitle = "Tool height adjustment";
			appearance2.FontData.BoldAsString = "True";
			ultraToolTipInfo1.ToolTipTitleAppearance = appearance2;
			this.ultraToolTipManager1.SetUltraToolTip(this.ultraTrackBar1, ultraToolTipInfo1);
			this.ultraTrackBar1.ViewStyle = Infragistics.Win.UltraWinEditors.TrackBarViewStyle.Office2007;
			this.ultraTrackBar1.Visible = false;
			this.ultraTrackBar1.ValueChanged += new System.EventHandler(this.ultraTrackBar1_ValueChanged);
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			this.ultraToolTipManager1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Office2007;
			// 
			// JournalExplorerBar
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.ultraExplorerBar1);
			this.Controls.Add(this.ultraTrackBar1);
			this.Name = "JournalExplorerBar";
			this.Size = new System.Drawing.Size(304, 360);
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTrackBar1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
