/*
 * Hosts caller-supplied UserControls that implement ITool, each in its own collapsible container
 * group keyed and titled by the tool's caption. Groups can be shown, hidden, queried and
 * activated. Expanding a group activates its tool and reveals the height slider, and collapsing
 * the last expanded group hides the slider again. The slider holds a percentage offset from the
 * base height, and the active group's height and the slider value are converted back and forth
 * through that offset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SeldeTia.AppSettings;

using ToolManager = SeldeTia.ToolManager;

using SeldeTia.ToolManager;

using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinEditors;

namespace SeldeTia.UIContainers
{
	public partial class JournalExplorerBar : UserControl , IToolsContainer
	{
		/// <summary>
		/// Base group height; the slider's percentage is applied relative to this value.
		/// </summary>
		private readonly int defaultContainerHeight = 500;

		public JournalExplorerBar()
		{
			InitializeComponent();

			BackColor = SettingsManager.BackColor;
		}

		public void ActivateTool(ITool tool)
		{
			if(tool == null)
				return;

			UltraExplorerBarGroup group = GroupFromTool(tool);
			if(group != null)
			{
                // The group is found by caption, not by the tool's Key.
                group.Active = true;				
				tool.ToolActivated();
			}
		}

		public ITool AddTool(string toolCaption, UserControl userControl)
		{
			// A duplicate caption, or a control that is not an ITool, yields null and adds no
			// group.
			if(ultraExplorerBar1.Groups.Exists(toolCaption))
				return null;

			ITool tool = userControl as ITool;
			if(tool == null)
				return null;

			UltraExplorerBarGroup group = ultraExplorerBar1.Groups.Add(toolCaption, toolCaption);
			// The tool gets its group's key, so it can be passed to ShowTool, HideTool and
			// IsToolExpanded.
			tool.Key = group.Key;
			group.Settings.AppearancesSmall.HeaderAppearance.Image = tool.Image;
			group.Expanded = false;

			group.Settings.Style = GroupStyle.ControlContainer;

			group.Settings.ContainerHeight = defaultContainerHeight;

			// Matches the bar's client width so the tool fills the group horizontally.
			userControl.Width = ultraExplorerBar1.ClientSize.Width;
			group.Container.Controls.Add(userControl);

			return tool;
		}

		public void ShowTool(string toolKey)
		{
			if(! ultraExplorerBar1.Groups.Exists(toolKey))
			   return;

			UltraExplorerBarGroup group = ultraExplorerBar1.Groups[toolKey];
			if (group != null)
			{
				group.Expanded = true;
				group.EnsureGroupInView();

				ITool tool = ToolFromGroup(group);
				ActivateTool(tool);
			}
		}

		public void HideTool(string toolKey)
		{
			if(! ultraExplorerBar1.Groups.Exists(toolKey))
			   return;

			UltraExplorerBarGroup group = ultraExplorerBar1.Groups[toolKey];
			if (group != null)
			{
				group.Expanded = false;
			}
		}

		public bool IsToolExpanded(string toolKey)
		{
			if(!ExistsTool(toolKey))
				return false;

			UltraExplorerBarGroup group = ultraExplorerBar1.Groups[toolKey];
			return group != null && group.Expanded;
		}

		public bool ExistsTool(string toolKey)
		{
			if(ultraExplorerBar1.Groups.Exists(toolKey))
				return true;

			return false;
		}

		private ITool ToolFromGroup(UltraExplorerBarGroup group)
		{
			// Takes the first hosted control; AddTool places exactly one control in each group.
			Control c = group.Container.Controls[0];
			return c as ITool;
		}

		private UltraExplorerBarGroup GroupFromTool(ITool tool)
		{
			foreach(UltraExplorerBarGroup g in ultraExplorerBar1.Groups)
			{
				ITool t = ToolFromGroup(g);
				// The first group whose tool has the same Caption wins.
				if(t != null && t.Caption == tool.Caption)
					return g;
			}

			return null;
		}

		private void ultraExplorerBar1_GroupExpanded(object sender, GroupEventArgs e)
		{
            ITool tool = ToolFromGroup(e.Group);
            if (tool != null)
            {
                tool.ToolActivated();
            }
            if (!ultraTrackBar1.Visible)
			{
                ultraTrackBar1.Visible = true;
			}
		}

		private void ultraExplorerBar1_GroupCollapsed(object sender, GroupEventArgs e)
		{
			// After a collapse, the first group that is still expanded becomes active, so the
			// slider keeps acting on an open group.
			bool nothingIsExpanded = true;
			foreach (UltraExplorerBarGroup group in ultraExplorerBar1.Groups)
			{
				if (group.Expanded)
				{
					group.Active = true;
					nothingIsExpanded = false;
					break;
				}
			}

			if (nothingIsExpanded)
			{
				ultraTrackBar1.Visible = false;
				return;
			}
            ultraTrackBar1.Visible = true;
        }

		private void ultraTrackBar1_ValueChanged(object sender, EventArgs e)
		{
			UltraExplorerBarGroup group =ultraExplorerBar1.ActiveGroup;
			if(group != null && group.Expanded)
			{
				// The value is a percentage offset: 50 gives 500 × 1.5 = 750, and -100 gives
				// height 0.
				double ratio = ((double)ultraTrackBar1.Value) / 100.0;
				int height = (int)(defaultContainerHeight * (1.0 + ratio));
				group.Settings.ContainerHeight = height;
			}
		}

		private void ultraExplorerBar1_ActiveGroupChanged(object sender, GroupEventArgs e)
		{
			double cheight = e.Group.Settings.ContainerHeight;
			// Inverse of the slider mapping: a height of 750 gives a ratio of 0.5, so the slider
			// is set to 50.
			double ratio = (cheight / defaultContainerHeight) - 1.0;
			int percentage = (int)(ratio * 100);
			ultraTrackBar1.Value = percentage;
		}
	}
}
