// Stand-in for the Infragistics docking manager (UltraWinDock: UltraDockManager, DockAreaPane,
// DockableControlPane, WindowDockingArea, DockableWindow, UnpinnedTabArea, AutoHideControl). Own code
// written from the callers: the designer already parents the docked control into a DockableWindow
// inside a WindowDockingArea, so the manager only shows and hides those areas; there is no dragging,
// pinning or settings persistence.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public class UltraDockManager : Component, ISupportInitialize, IPersistComponentSettings
    {
        internal readonly List<WindowDockingArea> areas = new List<WindowDockingArea>();

        public UltraDockManager() { }

        public UltraDockManager(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public DockAreasCollection DockAreas { get; } = new DockAreasCollection();
        public ContainerControl HostControl { get; set; }
        public CaptionStyle CaptionStyle { get; set; }
        public DragIndicatorStyle DragIndicatorStyle { get; set; }
        public DragWindowStyle DragWindowStyle { get; set; }
        public DockAreaLayoutStyle LayoutStyle { get; set; }
        public SaveSettingsFormat SaveSettingsFormat { get; set; }
        public bool ShowCloseButton { get; set; }
        public DefaultableBoolean ShowMenuButton { get; set; }
        public Infragistics.Win.UltraWinTabs.TabStyle UnpinnedTabStyle { get; set; }
        public WindowStyle WindowStyle { get; set; }
        public bool SaveSettings { get; set; }
        public string SettingsKey { get; set; }

        /// <summary>Shows every docking area of this manager.</summary>
        public void ShowAll(bool activate)
        {
            foreach (WindowDockingArea area in areas)
                area.Visible = true;
        }

        /// <summary>Hides every docking area of this manager.</summary>
        public void HideAll()
        {
            foreach (WindowDockingArea area in areas)
                area.Visible = false;
        }

        internal string CaptionOf(Control window)
        {
            foreach (DockAreaPane area in DockAreas.areas)
                foreach (DockablePaneBase pane in area.Panes.panes)
                    if (pane is DockableControlPane controlPane && controlPane.Control != null && controlPane.Control.Parent == window)
                        return controlPane.Text;
            return null;
        }

        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// Settings persistence is empty here, so SaveSettings and SettingsKey have no effect,
        /// whereas the Infragistics manager saves and restores the dock layout through these
        /// methods.
        /// </summary>
        public void LoadComponentSettings() { }
        public void ResetComponentSettings() { }
        public void SaveComponentSettings() { }
    }

    public class DockAreasCollection
    {
        internal readonly List<DockAreaPane> areas = new List<DockAreaPane>();
        public void AddRange(DockAreaPane[] areas) { this.areas.AddRange(areas); }
    }

    public class DockablePanesCollection
    {
        internal readonly List<DockablePaneBase> panes = new List<DockablePaneBase>();
        public void AddRange(DockablePaneBase[] panes) { this.panes.AddRange(panes); }
    }

    public abstract class DockablePaneBase
    {
        public Size Size { get; set; }
        public string Text { get; set; }
    }

    public class DockAreaPane : DockablePaneBase
    {
        /// <summary>
        /// The location and id are ignored in this stub, whereas in Infragistics the location
        /// decides which side of the host the area docks to.
        /// </summary>
        public DockAreaPane(DockedLocation location, Guid id) { }
        public DockablePanesCollection Panes { get; } = new DockablePanesCollection();
    }

    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) { }
        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
        public string TextTab { get; set; }
    }

    /// <summary>The docked side area holding a DockableWindow; hidden and shown by the manager.</summary>
    public class WindowDockingArea : Control
    {
        private UltraDockManager owner;

        public UltraDockManager Owner
        {
            get { return owner; }
            set
            {
                owner = value;
                if (value != null)
                    value.areas.Add(this);
            }
        }
    }

    /// <summary>Fills its area under a caption band showing the pane's text.</summary>
    public class DockableWindow : Control
    {
        private const int CaptionHeight = 20;

        public DockableWindow()
        {
            Dock = DockStyle.Fill;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, CaptionHeight, ClientSize.Width, Math.Max(0, ClientSize.Height - CaptionHeight)); }
        }

        public UltraDockManager Owner { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle band = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, band);
            string caption = Owner == null ? null : Owner.CaptionOf(this);
            TextRenderer.DrawText(e.Graphics, caption, Font, band, SystemColors.ActiveCaptionText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>Edge area for unpinned panes; stays empty.</summary>
    public class UnpinnedTabArea : Control
    {
        public UltraDockManager Owner { get; set; }
    }

    /// <summary>Holder of auto-hidden panes; stays empty.</summary>
    public class AutoHideControl : Control
    {
        public UltraDockManager Owner { get; set; }
    }
}
