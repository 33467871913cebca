// Stand-in for the Infragistics tool tips (UltraWinToolTip.UltraToolTipManager/UltraToolTipInfo) and
// for UltraControlBase.PlaySound. Own code written from the callers:
// WinForms ToolTips with a title; the light HTML of formatted texts is reduced to plain lines.
using System;
using System.ComponentModel;
using System.Media;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public partial class UltraControlBase
    {
        public static void PlaySound(SoundEvents soundEvent)
        {
            SystemSounds.Beep.Play();
        }
    }
}

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            ToolTipText = toolTipText;
            ToolTipTitle = toolTipTitle;
        }

        public string ToolTipText { get; set; }
        /// <summary>Light HTML (&lt;br/&gt;, &lt;p&gt;); preferred over ToolTipText when set.</summary>
        public string ToolTipTextFormatted { get; set; }
        public string ToolTipTitle { get; set; }
        public Appearance ToolTipTitleAppearance { get; set; }

        internal string PlainText
        {
            get
            {
                if (string.IsNullOrEmpty(ToolTipTextFormatted))
                    return ToolTipText;
                string text = Regex.Replace(ToolTipTextFormatted, @"<br\s*/?>\s*", "\n", RegexOptions.IgnoreCase);
                text = Regex.Replace(text, "<[^>]*>", "");
                return System.Net.WebUtility.HtmlDecode(text).Trim();
            }
        }
    }

    public class UltraToolTipManager : Component
    {
        public UltraToolTipManager() { }

        public UltraToolTipManager(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public int AutoPopDelay { get; set; } = 5000;
        public ContainerControl ContainingControl { get; set; }
        public ToolTipDisplayStyle DisplayStyle { get; set; }

        /// <summary>Attaches a titled tip to the control.</summary>
        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
            tip.ToolTipTitle = info.ToolTipTitle ?? "";
            tip.AutoPopDelay = AutoPopDelay;
            tip.SetToolTip(control, info.PlainText);
            control.Disposed += (s, e) => tip.Dispose();
        }
    }
}
