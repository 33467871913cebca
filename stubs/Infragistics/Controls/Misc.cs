// Stand-in for Infragistics.Win.Misc of the commercial Infragistics WinForms library: a button,
// a label and the popup container component, on the WinForms controls, with the members the
// program's dialogs call.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A Button (DialogResult, AcceptButton/CancelButton, Click). An Appearance.Image that is
    /// a string or int picks the image from ImageList; an Image is shown as is.</summary>
    public class UltraButton : Button
    {
        Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();

        public Infragistics.Win.Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value ?? new Infragistics.Win.Appearance(); }
        }

        public Color ImageTransparentColor { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            object image = appearance.Image;
            if (image is string)
                ImageKey = (string)image;
            else if (image is int)
                ImageIndex = (int)image;
            else if (image is Image)
                Image = (Image)image;
            if (image != null && appearance.ImageHAlign == HAlign.Center)
                ImageAlign = ContentAlignment.MiddleCenter;
            if (UseFlatMode == DefaultableBoolean.True)
                FlatStyle = FlatStyle.Flat;
        }
    }

    public class UltraLabel : Label
    {
    }

    /// <summary>Holds the control to pop up; the program only assigns it.</summary>
    public class UltraPopupControlContainer : Component
    {
        public UltraPopupControlContainer() { }

        public UltraPopupControlContainer(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public Control PopupControl { get; set; }
    }
}
