/*
 * Runs the search job the advanced search dialog has set up and reports how it went. StartExecute
 * runs the job to its end, so its results can be read as soon as the call returns; Show then
 * shows the request and the number of hits and items (or that the search failed) until the user
 * closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using dtSearch.Engine;

namespace SeldeTia.Tools
{
	/// <summary>
	/// Runs a SearchJob and shows its outcome.
	/// </summary>
	public class SearchJobDialog : Form
	{
		private SearchJob sj;
		private Label labelStatus;
		private Button buttonClose;

		public SearchJobDialog(SearchJob job)
		{
			if (job == null)
			{
				throw new ArgumentNullException("job");
			}
			sj = job;
			InitializeComponent();
			labelStatus.Text = "Searching for \"" + sj.Request + "\"...";
		}

		/// <summary>
		/// Runs the search job; its results are there when this returns.
		/// </summary>
		public void StartExecute()
		{
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			bool done = sj.Execute();
			Cursor.Current = current;
			labelStatus.Text = done
				? String.Format("\"{0}\": found {1} hit(s) in {2} item(s).", sj.Request, sj.HitCount, sj.FileCount)
				: String.Format("\"{0}\": the search failed.", sj.Request);
		}

		private void InitializeComponent()
		{
			this.labelStatus = new Label();
			this.buttonClose = new Button();
			this.SuspendLayout();
			this.labelStatus.Location = new Point(12, 12);
			this.labelStatus.Size = new Size(296, 40);
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Location = new Point(233, 60);
			this.buttonClose.Size = new Size(75, 23);
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new EventHandler(buttonClose_Click);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new Size(320, 95);
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Full-Text Search";
			this.ResumeLayout(false);
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
