// Stand-in for the Infragistics status bar (UltraWinStatusBar: UltraStatusBar, UltraStatusPanel,
// MarqueeInfo, ProgressBarInfo). Own code written from the callers: a StatusStrip whose panels are
// found by key; a marquee panel scrolls its text while started, a progress panel shows a bar. The bar
// keeps the height its caller sets, panels shown or not.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    public class UltraStatusBar : StatusStrip
    {
        public UltraStatusBar()
        {
            AutoSize = false;
            Panels = new StatusPanelsCollection(this);
        }

        public StatusPanelsCollection Panels { get; }
        /// <summary>
        /// Stored only. It does not change how the bar is drawn here, unlike in the library.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }
    }

    public class StatusPanelsCollection
    {
        private readonly UltraStatusBar bar;
        private readonly List<UltraStatusPanel> panels = new List<UltraStatusPanel>();
        internal StatusPanelsCollection(UltraStatusBar bar) { this.bar = bar; }

        /// <summary>The panel with this key, or null.</summary>
        public UltraStatusPanel this[string key] { get { return panels.Find(p => p.Key == key); } }

        public void AddRange(UltraStatusPanel[] panels)
        {
            foreach (UltraStatusPanel panel in panels)
            {
                this.panels.Add(panel);
                bar.Items.Add(panel.label);
                bar.Items.Add(panel.progressBar);
            }
        }
    }

    public class UltraStatusPanel
    {
        internal readonly ToolStripStatusLabel label = new ToolStripStatusLabel();
        internal readonly ToolStripProgressBar progressBar = new ToolStripProgressBar();
        private PanelStyle style;
        private bool visible = true;
        private string text;

        public UltraStatusPanel()
        {
            label.AutoSize = false;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            progressBar.AutoSize = false;
            MarqueeInfo = new MarqueeInfo(this);
            ProgressBarInfo = new ProgressBarInfo(progressBar);
            Update();
        }

        public string Key { get; set; }
        public MarqueeInfo MarqueeInfo { get; }
        public ProgressBarInfo ProgressBarInfo { get; }
        /// <summary>
        /// Stored only. The label keeps to one line here, while in the library true wraps the panel
        /// text onto more lines.
        /// </summary>
        public DefaultableBoolean WrapText { get; set; }
        public PanelStyle Style { get { return style; } set { style = value; Update(); } }
        public string Text { get { return text; } set { text = value; label.Text = value; } }
        public string ToolTipText { get { return label.ToolTipText; } set { label.ToolTipText = progressBar.ToolTipText = value; } }
        public bool Visible { get { return visible; } set { visible = value; Update(); } }
        public int Width { get { return label.Width; } set { label.Width = progressBar.Width = value; } }

        internal void ShowText(string shown) { label.Text = shown; }

        private void Update()
        {
            label.Available = visible && style != PanelStyle.ProgressBar;
            progressBar.Available = visible && style == PanelStyle.ProgressBar;
        }
    }

    /// <summary>Scrolls the panel's text while started.</summary>
    public class MarqueeInfo
    {
        private readonly UltraStatusPanel panel;
        private readonly Timer timer = new Timer();
        private int offset;

        internal MarqueeInfo(UltraStatusPanel panel)
        {
            this.panel = panel;
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                string text = (panel.Text ?? "") + "   ";
                offset = (offset + Math.Max(1, MarqueeScrollAmount / 4)) % text.Length;
                panel.ShowText(text.Substring(offset) + text.Substring(0, offset));
            };
        }

        public int MarqueeScrollAmount { get; set; } = 4;

        public void Start() { timer.Start(); }

        public void Stop()
        {
            timer.Stop();
            offset = 0;
            panel.ShowText(panel.Text);
        }
    }

    public class ProgressBarInfo
    {
        private readonly ToolStripProgressBar bar;
        internal ProgressBarInfo(ToolStripProgressBar bar) { this.bar = bar; bar.Maximum = 100; }
        public int Maximum { get { return bar.Maximum; } set { bar.Maximum = value; } }
        public int Value { get { return bar.Value; } set { bar.Value = value; } }
        /// <summary>
        /// Stored only. The bar here never shows text, while the library draws a label on the
        /// progress bar when this is true.
        /// </summary>
        public bool ShowLabel { get; set; }
    }
}
