// Stand-in piece for the Appearance and FontData classes of the commercial Infragistics WinForms
// library: the gradient end colour and the bold flag as text that the work area's tab containers and
// the explorer bar set (kept; tabs are drawn by WinForms without gradients).
using System;
using System.Drawing;

namespace Infragistics.Win
{
    public partial class Appearance
    {
        public Color BackColor2 { get; set; }
    }

    public partial class FontData
    {
        /// <summary>Bold as "True", "False" or "Default".</summary>
        public string BoldAsString
        {
            get { return Bold.ToString(); }
            set { Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
        }
    }
}
