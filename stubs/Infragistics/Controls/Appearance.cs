// Stand-in piece for the Appearance class of the commercial Infragistics WinForms library: the
// look settings the program's dialogs give their buttons, editors and grids (kept; the button
// uses Image and ImageHAlign).
using System.Drawing;

namespace Infragistics.Win
{
    public enum HAlign { Default, Left, Center, Right }

    public partial class Appearance
    {
        public Color ForeColorDisabled { get; set; }
        public Color BorderColor { get; set; }
        /// <summary>An Image, or a key (string) or index (int) into the owner's image list.</summary>
        public object Image { get; set; }
        public HAlign ImageHAlign { get; set; }
        public string TextHAlignAsString { get; set; }
        public string TextVAlignAsString { get; set; }
    }
}
