// Stand-in for Infragistics.Win.Misc of the commercial Infragistics WinForms library: a button,
// a label and the popup container component, on the WinForms controls, with the members the
// program's dialogs call.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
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

        // Mono's field behind Form.DialogResult: set directly, it raises no closing events.
        static readonly FieldInfo formResult = typeof(Form).GetField("dialog_result", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>As on .NET, a button with a DialogResult closes its modal form only after the Click
        /// handlers, which see the form's DialogResult set and may put it back to None to keep the form
        /// open. (Mono's Button closes the form before them.)</summary>
        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            DialogResult result = DialogResult;
            if (result == DialogResult.None || form == null || !form.Modal || formResult == null)
            {
                base.OnClick(e);
                return;
            }
            DialogResult = DialogResult.None;
            formResult.SetValue(form, result);
            try { base.OnClick(e); }
            finally { DialogResult = result; }
            DialogResult chosen = form.DialogResult;
            formResult.SetValue(form, DialogResult.None);
            if (chosen != DialogResult.None && !form.IsDisposed)
                form.DialogResult = chosen;
        }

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
