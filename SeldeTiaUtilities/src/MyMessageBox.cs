/*
 * Shows message boxes owned by a control and adds right alignment and right-to-left reading when
 * the control's effective RightToLeft setting is Yes. Each overload calls NeedRtlOption, then
 * MessageBox.Show.
 */
using System.Windows.Forms;

namespace SeldeTia.Utilities
{
	public class MyMessageBox
	{
		public static DialogResult Show(Control control, string message, string caption,MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
		{
			IWin32Window owner = control;

			if(NeedRtlOption(control))
			{
				// The RTL flags are OR-ed into the caller's options, so flags passed in are kept.
				options |= (MessageBoxOptions.RightAlign);
				options |= (MessageBoxOptions.RtlReading);
			}

			return MessageBox.Show(owner, message, caption, buttons, icon, defaultButton, options);
		}

		public static DialogResult Show(Control control, string message, string caption,MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			IWin32Window owner = control;
			MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;
			// These overloads start from no options, so only the RTL flags can end up set.
			MessageBoxOptions options = 0;

			if(NeedRtlOption(control))
			{
				options = (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}

			return MessageBox.Show(owner, message, caption, buttons, icon, defaultButton, options);
		}

		public static DialogResult Show(Control control, string message, string caption)
		{
			IWin32Window owner = control;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			MessageBoxIcon icon = MessageBoxIcon.None;
			MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;
			MessageBoxOptions options = 0;

			if(NeedRtlOption(control))
			{
				options = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
			}

			return MessageBox.Show(owner, message, caption, buttons, icon, defaultButton, options);
		}


		/// <summary>
		/// Resolves Inherit by walking up the Parent chain to the first explicit setting. For
		/// example, a button set to Inherit inside a form set to Yes gives true.
		/// </summary>
		static bool NeedRtlOption(Control control)
		{
			RightToLeft rtl = control.RightToLeft;

			// Inherit from parent control if necessary
			for (Control c = control;
				rtl == RightToLeft.Inherit && c != null;
				c = c.Parent,
				rtl = c.RightToLeft) ;

			return rtl == RightToLeft.Yes;
		}
	}
}
