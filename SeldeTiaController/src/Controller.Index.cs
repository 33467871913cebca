using System;
using System.Windows.Forms;

using dtSearch.Engine;

using SeldeTia.Exceptions;
using SeldeTia.SharedTypes;

namespace SeldeTia.Controller
{
	/// <summary>
	/// The journal's full-text index.
	/// </summary>
	public partial class Controller
	{
		/// <summary>Polls the index job of BuildIndex until it is done, then FullTextIndexEnd.</summary>
		private Timer indexJobTimer;

		/// <summary>
		/// Builds the index of every item of the journal. FullTextIndexStart hands the job and the
		/// number of items to the main window, whose progress display polls the job until it is
		/// done; FullTextIndexEnd follows once the job is done and the window has polled it.
		/// </summary>
		/// <exception cref="FullTextSearchIndexException">The index job failed.</exception>
		private void BuildIndex()
		{
			this.SaveItemCollection(new ItemInfoFilter());
			IndexJob job = this.activeJournal.BuildFullTextSearchIndex();
			if (job == null)
			{
				return;
			}
			FTSBuildIndexEventArgs args = new FTSBuildIndexEventArgs(job, this.NumberOfItems);
			if (FullTextIndexStart != null) FullTextIndexStart(this, args);

			if (job.Errors.Count > 0)
			{
				throw new FullTextSearchIndexException(job.Errors);
			}

			// the main window polls the job each second and stops its display when it is done
			if (this.indexJobTimer != null)
			{
				this.indexJobTimer.Dispose();
			}
			this.indexJobTimer = new Timer();
			this.indexJobTimer.Interval = 1500;
			this.indexJobTimer.Tick += delegate
			{
				if (job.IsThreadDone(0, null))
				{
					this.indexJobTimer.Stop();
					if (FullTextIndexEnd != null) FullTextIndexEnd(this, args);
				}
			};
			this.indexJobTimer.Start();
		}
	}
}
