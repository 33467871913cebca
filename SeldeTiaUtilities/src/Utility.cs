/*
 * Collects the controls nested under a form breadth first: top-level controls come first, then
 * each deeper level. The form itself is left out.
 */
using System.Collections;
using System.Windows.Forms;

namespace SeldeTia.Utilities
{
	public class Utility
	{
		public Utility()
		{
		}

		public static Control[] GetAllControls(Form form)
		{
			ArrayList AllControls = new ArrayList();
			Queue Q = new Queue();
			Q.Enqueue(form.Controls);
			
			while(Q.Count > 0)
			{
				Control.ControlCollection cc = (Control.ControlCollection)Q.Dequeue();
				// Controls without children give empty collections, which are skipped.
				if (cc != null && cc.Count != 0)
				{
					foreach(Control ctrl in cc)
					{
						AllControls.Add(ctrl);
						Q.Enqueue(ctrl.Controls);
					}
				}
			}
			return (Control[])AllControls.ToArray(typeof(Control));
		}
	}
}
