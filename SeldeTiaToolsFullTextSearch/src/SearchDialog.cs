/*
 * Collects a query, matching options and result limits into the SearchJob the caller passes in,
 * then closes and runs that job in a separate SearchJobDialog. A WordListBuilder opened on the
 * job's first index fills a grid with words for the current query and their hit and item counts.
 * The grid refreshes on every text change and whenever ShowMatches is ticked. Double-clicking a
 * listed word puts it in the query and starts the search at once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using dtSearch.Engine;

namespace SeldeTia.Tools
{
	/// <summary>
	/// Summary description for SearchDialog.
	/// </summary>
	public class SearchDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created in InitializeComponent and handed to the tooltip manager's constructor; Dispose
		/// releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Parsed as an int in SearchButton_Click and stored as the job's AutoStopLimit.
		/// </summary>
		public System.Windows.Forms.TextBox AutoStopLimit;
		/// <summary>
		/// Parsed as an int in SearchButton_Click and stored as the job's MaxFilesToRetrieve.
		/// </summary>
		public System.Windows.Forms.TextBox MaxFilesToRetrieve;
		public System.Windows.Forms.CheckBox RegularExpressionCB;
		public System.Windows.Forms.CheckBox ShowMatches;
		public System.Windows.Forms.CheckBox WordNetRelatedCB;
		public System.Windows.Forms.CheckBox WordNetSynonymsCB;
		public System.Windows.Forms.CheckBox UserSynonymsCB;
		public System.Windows.Forms.CheckBox SynonymsCB;
		public System.Windows.Forms.CheckBox NaturalLanguageCB;
		/// <summary>
		/// The designer gives this button DialogResult OK and makes it the form's AcceptButton, so
		/// Enter also runs SearchButton_Click.
		/// </summary>
		public System.Windows.Forms.Button ButtonSearch;
		public System.Windows.Forms.CheckBox PhonicSearchCB;
		public System.Windows.Forms.CheckBox StemmingCB;
		public System.Windows.Forms.CheckBox FuzzySearchCB;
		public System.Windows.Forms.TextBox SearchRequest;
		public System.Windows.Forms.Label Label99;
		public System.Windows.Forms.Label Label3;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Set as the form's CancelButton with DialogResult Cancel and no Click handler, so closing
		/// this way writes nothing into the job.
		/// </summary>
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
		/// <summary>
		/// The field initializer creates it before either constructor body runs; only the job
		/// constructor opens an index on it, and Dispose closes it and drops the reference.
		/// </summary>
		private WordListBuilder wordListBuilder = new WordListBuilder();
		/// <summary>
		/// Job passed to the constructor; SearchButton_Click writes the query, flags and limits
		/// into it before handing it on.
		/// </summary>
		private SearchJob sj;
		/// <summary>
		/// Cells are read by the column names "Words" and "Occurrencies", so renaming a column
		/// breaks those lookups.
		/// </summary>
		private System.Windows.Forms.DataGridView WordList;
		private System.Windows.Forms.DataGridViewTextBoxColumn Words;
		private System.Windows.Forms.DataGridViewTextBoxColumn Occurrencies;


		/// <summary>
		/// Builds the controls only: sj stays null and no index is opened.
		/// </summary>
		public SearchDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Initializes the dialog with the given search job.
		/// </summary>
		/// <param name="job"></param>
		public SearchDialog(SearchJob job)
		{
			if (job == null)
			{
				throw new ArgumentNullException("job");
			}
			// The index list must have at least one entry because the word list reads element 0.
			if (job.IndexesToSearch == null || job.IndexesToSearch.Count == 0)
			{
				throw new ArgumentException("Search index cannot be null or empty");
			}

			// Controls exist only after this call, so the text box and grid below can be touched
			// only from here on.
			InitializeComponent();

			this.SearchRequest.Text = job.Request;
			this.sj = job;

			// Only the first index feeds the word list.
			string indexToSearch = sj.IndexesToSearch[0];
			
			// If the index opens, the grid is enabled and filled for a non-empty query; otherwise
			// it is emptied and disabled.
			if (wordListBuilder.OpenIndex(indexToSearch))
			{
				WordList.Enabled = true;
				// ShowMatches starts checked in the designer, so a job arriving with a non-empty
				// request gets its grid filled at once.
				if (ShowMatches.Checked &&
					!string.IsNullOrEmpty(SearchRequest.Text))
				{
					UpdateWordList();
				}
			}
			else
			{
				WordList.Rows.Clear();
				// A disabled grid ignores clicks, so a failed index leaves no word to
				// double-click.
				WordList.Enabled = false;
			}
		}

		// Creates a combination of search flags that represents the state of check boxes:
		private SearchFlags GetSearchFlags()
		{
			// Starts with no flags and ORs in one per checked box, e.g. the default Stemming plus
			// Fuzzy gives Stemming | FuzzySearch.
			SearchFlags sf = 0;
			if (FuzzySearchCB.Checked) sf |= dtSearch.Engine.SearchFlags.FuzzySearch;
			if (PhonicSearchCB.Checked) sf |= dtSearch.Engine.SearchFlags.PhonicSearch;
			if (StemmingCB.Checked) sf |= dtSearch.Engine.SearchFlags.Stemming;
			if (SynonymsCB.Checked) sf |= dtSearch.Engine.SearchFlags.UseRecognizedSynonyms;
			if (UserSynonymsCB.Checked) sf |= dtSearch.Engine.SearchFlags.UseUserSynonyms;
			if (WordNetSynonymsCB.Checked) sf |= dtSearch.Engine.SearchFlags.UseWordNetSynonyms;
			if (WordNetRelatedCB.Checked) sf |= dtSearch.Engine.SearchFlags.UseWordNetRelated;
			if (RegularExpressionCB.Checked) sf |= dtSearch.Engine.SearchFlags.RegularExpression;
			return sf;
		}

		// We need to update the "WordList" every time the search request changes.
		private void SearchRequest_TextChanged(object sender, EventArgs e)
		{
			// While ShowMatches is unchecked, typing leaves the grid as ShowMatches_CheckedChanged
			// emptied it.
			if (ShowMatches.Checked)
			{
				UpdateWordList();
			}
		}

		// Print the list of words currently in the search request box to the WordList window
		private void UpdateWordList()
		{
			// Asks the builder for at most five words, so the grid shows few rows.
			int maxCount = 5;
			// ListWords fills the builder's own list, which the loop below reads back by position
			// through Count and the GetNth methods.
			wordListBuilder.ListWords(SearchRequest.Text, maxCount);
			// Rows are cleared before refilling so results of earlier queries don't pile up.
			WordList.Rows.Clear();
			for (int i = 0; i < wordListBuilder.Count; ++i)
			{
				string currentWord = wordListBuilder.GetNthWord(i);
				// Builds text such as "12 hits in 3 items" from the word's hit and item counts.
				string currentWordOccurrencies = 
					wordListBuilder.GetNthWordCount(i) + 
					" hits in " +
					wordListBuilder.GetNthWordDocCount(i) +
					" items";

				// Rows.Add() with no arguments appends one empty row and returns its index, which
				// the next lines fill by column name.
				int row = WordList.Rows.Add();
				WordList.Rows[row].Cells["Words"].Value = currentWord;
				WordList.Rows[row].Cells["Occurrencies"].Value = currentWordOccurrencies;
				// The string comparison is exact and case-sensitive, so a listed "Search" is not
				// selected for the query "search".
				if (currentWord == SearchRequest.Text)
				{
					WordList.Rows[row].Selected = true;
				}
			}
			// MultiSelect is off, so at most one row is selected; it is kept only when its word
			// equals the query exactly.
			if (WordList.SelectedRows.Count == 1)
			{
				if ((string)WordList.SelectedRows[0].Cells["Words"].Value != SearchRequest.Text)
				{
					WordList.SelectedRows[0].Selected = false;
				}
			}
		}

		/// <summary>
		/// Reached from the Search button, from Enter through AcceptButton, and from a word
		/// double-click; each path writes the job and closes this form.
		/// </summary>
		private void SearchButton_Click(object sender, EventArgs e)
		{
			// The request goes into the job as typed, or as the word a double-click just placed in
			// the box.
			sj.Request = SearchRequest.Text;
			// Fuzziness is set only when fuzzy search is checked; otherwise the job keeps its
			// earlier value.
			if (FuzzySearchCB.Checked) sj.Fuzziness = 3;
			sj.SearchFlags = GetSearchFlags();
			// TryParse sets the out value to 0 on failure, so an empty or non-numeric box gives 0,
			// not 100.
			int maxFilesToRetrive = 100; int.TryParse(MaxFilesToRetrieve.Text, out maxFilesToRetrive);
			// Same rule as above: "2k", an empty box or a number beyond int range leaves
			// autoStopLimit at 0 rather than 1000.
			int autoStopLimit = 1000; int.TryParse(AutoStopLimit.Text, out autoStopLimit);
			// The parsed values are stored without range checks, so a negative number typed by the
			// user reaches the job unchanged.
			sj.MaxFilesToRetrieve = maxFilesToRetrive;
			sj.AutoStopLimit = autoStopLimit;
			// Added after GetSearchFlags, because that assignment replaces all earlier flags.
			sj.SearchFlags |= dtSearch.Engine.SearchFlags.CreateCancellableSearchJob;

			// whether the search fails or succeeds we are going to close the form
			this.Close();

			// The new window is shown modeless after this dialog closes, and runs the job itself.
			SearchJobDialog jobDialog = new SearchJobDialog(sj);
			// The job is started before the window is shown.
			jobDialog.StartExecute();
			// Show opens the window modeless and passes no owner.
			jobDialog.Show();
		}

		private void WordList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header cells report row index -1.
			if (e.RowIndex < 0)
			{
				return;
			}
			// The as cast yields null for an empty cell, and the check below then ignores the
			// double-click.
			var word = WordList.Rows[e.RowIndex].Cells["Words"].Value as string;
			if (!string.IsNullOrEmpty(word))
			{
				SearchRequest.Text = word;
				// SearchButton_Click ignores its sender and event arguments, so the grid's
				// arguments can be passed straight through.
				SearchButton_Click(sender, e);
				// A caller using ShowDialog sees OK, as it does after the Search button.
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Unchecking empties the grid; checking again rebuilds it from the current query text.
		/// </summary>
		private void ShowMatches_CheckedChanged(object sender, EventArgs e)
		{
			if (ShowMatches.Checked)
			{
				UpdateWordList();
			}
			else
			{
				WordList.Rows.Clear();
			}
		}
		
		#region Windows designer generated code


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing the container also disposes the tooltip manager it holds.
			if( disposing )
			{
				// components is set only by InitializeComponent, so it is null only if that call
				// never ran.
				if(components != null)
				{
					components.Dispose();
				}
				if(wordListBuilder != null)
				{
					wordListBuilder.CloseIndex();
					// Clearing the reference makes a second Dispose(true) skip CloseIndex.
					wordListBuilder = null;
				}
			}
			// Runs last, after the container and the word list builder have been released.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchDialog));
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo18 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo11 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo14 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo12 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo10 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo13 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo16 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo15 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo17 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			this.AutoStopLimit = new System.Windows.Forms.TextBox();
			this.MaxFilesToRetrieve = new System.Windows.Forms.TextBox();
			this.RegularExpressionCB = new System.Windows.Forms.CheckBox();
			this.ShowMatches = new System.Windows.Forms.CheckBox();
			this.WordNetRelatedCB = new System.Windows.Forms.CheckBox();
			this.WordNetSynonymsCB = new System.Windows.Forms.CheckBox();
			this.UserSynonymsCB = new System.Windows.Forms.CheckBox();
			this.SynonymsCB = new System.Windows.Forms.CheckBox();
			this.NaturalLanguageCB = new System.Windows.Forms.CheckBox();
			this.ButtonSearch = new System.Windows.Forms.Button();
			this.PhonicSearchCB = new System.Windows.Forms.CheckBox();
			this.StemmingCB = new System.Windows.Forms.CheckBox();
			this.FuzzySearchCB = new System.Windows.Forms.CheckBox();
			this.SearchRequest = new System.Windows.Forms.TextBox();
			this.Label99 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.WordList = new System.Windows.Forms.DataGridView();
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.Words = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Occurrencies = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.WordList)).BeginInit();
			this.SuspendLayout();
			// 
			// AutoStopLimit
			// 
			this.AutoStopLimit.AcceptsReturn = true;
			this.AutoStopLimit.BackColor = System.Drawing.SystemColors.Window;
			this.AutoStopLimit.Cursor = System.Windows.Forms.Cursors.IBeam;
			resources.ApplyResources(this.AutoStopLimit, "AutoStopLimit");
			this.AutoStopLimit.ForeColor = System.Drawing.SystemColors.WindowText;
			this.AutoStopLimit.Name = "AutoStopLimit";
			resources.ApplyResources(ultraToolTipInfo18, "ultraToolTipInfo18");
			this.ultraToolTipManager1.SetUltraToolTip(this.AutoStopLimit, ultraToolTipInfo18);
			// 
			// MaxFilesToRetrieve
			// 
			this.MaxFilesToRetrieve.AcceptsReturn = true;
			this.MaxFilesToRetrieve.BackColor = System.Drawing.SystemColors.Window;
			this.MaxFilesToRetrieve.Cursor = System.Windows.Forms.Cursors.IBeam;
			resources.ApplyResources(this.MaxFilesToRetrieve, "MaxFilesToRetrieve");
			this.MaxFilesToRetrieve.ForeColor = System.Drawing.SystemColors.WindowText;
			this.MaxFilesToRetrieve.Name = "MaxFilesToRetrieve";
			resources.ApplyResources(ultraToolTipInfo6, "ultraToolTipInfo6");
			this.ultraToolTipManager1.SetUltraToolTip(this.MaxFilesToRetrieve, ultraToolTipInfo6);
			// 
			// RegularExpressionCB
			// 
			this.RegularExpressionCB.BackColor = System.Drawing.SystemColors.Control;
			this.RegularExpressionCB.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.RegularExpressionCB, "RegularExpressionCB");
			this.RegularExpressionCB.ForeColor = System.Drawing.SystemColors.ControlText;
			this.RegularExpressionCB.Name = "RegularExpressionCB";
			resources.ApplyResources(ultraToolTipInfo11, "ultraToolTipInfo11");
			this.ultraToolTipManager1.SetUltraToolTip(this.RegularExpressionCB, ultraToolTipInfo11);
			this.RegularExpressionCB.UseVisualStyleBackColor = false;
			// 
			// ShowMatches
			// 
			this.ShowMatches.BackColor = System.Drawing.SystemColors.Control;
			this.ShowMatches.Checked = true;
			this.ShowMatches.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ShowMatches.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.ShowMatches, "ShowMatches");
			this.ShowMatches.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ShowMatches.Name = "ShowMatches";
			resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
			this.ultraToolTipManager1.SetUltraToolTip(this.ShowMatches, ultraToolTipInfo1);
			this.ShowMatches.UseVisualStyleBackColor = false;
			this.ShowMatches.CheckedChanged += new System.EventHandler(this.ShowMatches_CheckedChanged);
			// 
			// WordNetRelatedCB
			// 
			this.WordNetRelatedCB.BackColor = System.Drawing.SystemColors.Control;
			this.WordNetRelatedCB.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.WordNetRelatedCB, "WordNetRelatedCB");
			this.WordNetRelatedCB.ForeColor = System.Drawing.SystemColors.ControlText;
			this.WordNetRelatedCB.Name = "WordNetRelatedCB";
			resources.ApplyResources(ultraToolTipInfo14, "ultraToolTipInfo14");
			this.ultraToolTipManager1.SetUltraToolTip(this.WordNetRelatedCB, ultraToolTipInfo14);
			this.WordNetRelatedCB.UseVisualStyleBackColor = false;
			// 
			// WordNetSynonymsCB
			// 
			this.WordNetSynonymsCB.BackColor = System.Drawing.SystemColors.Control;
			this.WordNetSynonymsCB.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.WordNetSynonymsCB, "WordNetSynonymsCB");
			this.WordNetSynonymsCB.ForeColor = System.Drawing.SystemColors.ControlText;
			this.WordNetSynonymsCB.Name = "WordNetSynonymsCB";
			resources.ApplyResources(ultraToolTipInfo9, "ultraToolTipInfo9");
			this.ultraToolTipManager1.SetUltraToolTip(this.WordNetSynonymsCB, ultraToolTipInfo9);
			this.WordNetSynonymsCB.UseVisualStyleBackColor = false;
			// 
			// UserSynonymsCB
			// 
			this.UserSynonymsCB.BackColor = System.Drawing.SystemColors.Control;
			this.UserSynonymsCB.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.UserSynonymsCB, "UserSynonymsCB");
			this.UserSynonymsCB.ForeColor = System.Drawing.SystemColors.ControlText;
			this.UserSynonymsCB.Name = "UserSynonymsCB";
			resources.ApplyResources(ultraToolTipInfo12, "ultraToolTipInfo12");
			this.ultraToolTipManager1.SetUltraToolTip(this.UserSynonymsCB, ultraToolTipInfo12);
			this.UserSynonymsCB.UseVisualStyleBackColor = false;
			// 
			// SynonymsCB
			// 
			this.SynonymsCB.BackColor = System.Drawing.SystemColors.Control;
			this.SynonymsCB.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.SynonymsCB, "SynonymsCB");
			this.SynonymsCB.ForeColor = System.Drawing.SystemColors.ControlText;
			this.SynonymsCB.Name = "SynonymsCB";
			resources.ApplyResources(ultraToolTipInfo10, "ultraToolTipInfo10");
			this.ultraToolTipManager1.SetUltraToolTip(this.SynonymsCB, ultraToolTipInfo10);
			this.SynonymsCB.UseVisualStyleBackColor = false;
			// 
			// NaturalLanguageCB
			// 
			this.NaturalLanguageCB.BackColor = System.Drawing.SystemColors.Control;
			this.NaturalLanguageCB.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.NaturalLanguageCB, "NaturalLanguageCB");
			this.NaturalLanguageCB.ForeColor = System.Drawing.SystemColors.ControlText;
			this.NaturalLanguageCB.Name = "NaturalLanguageCB";
			resources.ApplyResources(ultraToolTipInfo13, "ultraToolTipInfo13");
			this.ultraToolTipManager1.SetUltraToolTip(this.NaturalLanguageCB, ultraToolTipInfo13);
			this.NaturalLanguageCB.UseVisualStyleBackColor = false;
			// 
			// ButtonSearch
			// 
			resources.ApplyResources(this.ButtonSearch, "ButtonSearch");
			this.ButtonSearch.BackColor = System.Drawing.SystemColors.Control;
			this.ButtonSearch.Cursor = System.Windows.Forms.Cursors.Default;
			this.ButtonSearch.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonSearch.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ButtonSearch.Name = "ButtonSearch";
			this.ButtonSearch.UseVisualStyleBackColor = true;
			this.ButtonSearch.Click += new System.EventHandler(this.SearchButton_Click);
			// 
			// PhonicSearchCB
			// 
			this.PhonicSearchCB.BackColor = System.Drawing.SystemColors.Control;
			this.PhonicSearchCB.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.PhonicSearchCB, "PhonicSearchCB");
			this.PhonicSearchCB.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PhonicSearchCB.Name = "PhonicSearchCB";
			resources.ApplyResources(ultraToolTipInfo16, "ultraToolTipInfo16");
			this.ultraToolTipManager1.SetUltraToolTip(this.PhonicSearchCB, ultraToolTipInfo16);
			this.PhonicSearchCB.UseVisualStyleBackColor = false;
			// 
			// StemmingCB
			// 
			this.StemmingCB.BackColor = System.Drawing.SystemColors.Control;
			this.StemmingCB.Checked = true;
			this.StemmingCB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.StemmingCB.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.StemmingCB, "StemmingCB");
			this.StemmingCB.ForeColor = System.Drawing.SystemColors.ControlText;
			this.StemmingCB.Name = "StemmingCB";
			resources.ApplyResources(ultraToolTipInfo8, "ultraToolTipInfo8");
			this.ultraToolTipManager1.SetUltraToolTip(this.StemmingCB, ultraToolTipInfo8);
			this.StemmingCB.UseVisualStyleBackColor = false;
			// 
			// FuzzySearchCB
			// 
			this.FuzzySearchCB.BackColor = System.Drawing.SystemColors.Control;
			this.FuzzySearchCB.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.FuzzySearchCB, "FuzzySearchCB");
			this.FuzzySearchCB.ForeColor = System.Drawing.SystemColors.ControlText;
			this.FuzzySearchCB.Name = "FuzzySearchCB";
			resources.ApplyResources(ultraToolTipInfo15, "ultraToolTipInfo15");
			this.ultraToolTipManager1.SetUltraToolTip(this.FuzzySearchCB, ultraToolTipInfo15);
			this.FuzzySearchCB.UseVisualStyleBackColor = false;
			// 
			// SearchRequest
			// 
			this.SearchRequest.AcceptsReturn = true;
			this.SearchRequest.BackColor = System.Drawing.SystemColors.Window;
			this.SearchRequest.Cursor = System.Windows.Forms.Cursors.IBeam;
			resources.ApplyResources(this.SearchRequest, "SearchRequest");
			this.SearchRequest.ForeColor = System.Drawing.SystemColors.WindowText;
			this.SearchRequest.Name = "SearchRequest";
			resources.ApplyResources(ultraToolTipInfo3, "ultraToolTipInfo3");
			this.ultraToolTipManager1.SetUltraToolTip(this.SearchRequest, ultraToolTipInfo3);
			this.SearchRequest.TextChanged += new System.EventHandler(this.SearchRequest_TextChanged);
			// 
			// Label99
			// 
			this.Label99.BackColor = System.Drawing.SystemColors.Control;
			this.Label99.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.Label99, "Label99");
			this.Label99.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label99.Name = "Label99";
			resources.ApplyResources(ultraToolTipInfo5, "ultraToolTipInfo5");
			this.ultraToolTipManager1.SetUltraToolTip(this.Label99, ultraToolTipInfo5);
			// 
			// Label3
			// 
			this.Label3.BackColor = System.Drawing.SystemColors.Control;
			this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.Label3, "Label3");
			this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label3.Name = "Label3";
			resources.ApplyResources(ultraToolTipInfo4, "ultraToolTipInfo4");
			this.ultraToolTipManager1.SetUltraToolTip(this.Label3, ultraToolTipInfo4);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.StemmingCB);
			this.groupBox1.Controls.Add(this.WordNetSynonymsCB);
			this.groupBox1.Controls.Add(this.SynonymsCB);
			this.groupBox1.Controls.Add(this.RegularExpressionCB);
			this.groupBox1.Controls.Add(this.UserSynonymsCB);
			this.groupBox1.Controls.Add(this.NaturalLanguageCB);
			this.groupBox1.Controls.Add(this.WordNetRelatedCB);
			this.groupBox1.Controls.Add(this.FuzzySearchCB);
			this.groupBox1.Controls.Add(this.PhonicSearchCB);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			resources.ApplyResources(ultraToolTipInfo17, "ultraToolTipInfo17");
			this.ultraToolTipManager1.SetUltraToolTip(this.groupBox1, ultraToolTipInfo17);
			// 
			// ButtonCancel
			// 
			resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.SearchRequest);
			this.groupBox2.Controls.Add(this.Label3);
			this.groupBox2.Controls.Add(this.AutoStopLimit);
			this.groupBox2.Controls.Add(this.Label99);
			this.groupBox2.Controls.Add(this.MaxFilesToRetrieve);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			resources.ApplyResources(ultraToolTipInfo7, "ultraToolTipInfo7");
			this.ultraToolTipManager1.SetUltraToolTip(this.groupBox2, ultraToolTipInfo7);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.WordList);
			this.groupBox3.Controls.Add(this.ShowMatches);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			resources.ApplyResources(ultraToolTipInfo2, "ultraToolTipInfo2");
			this.ultraToolTipManager1.SetUltraToolTip(this.groupBox3, ultraToolTipInfo2);
			// 
			// WordList
			// 
			this.WordList.AllowUserToAddRows = false;
			this.WordList.AllowUserToDeleteRows = false;
			this.WordList.AllowUserToResizeRows = false;
			this.WordList.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
			this.WordList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.WordList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Words,
            this.Occurrencies});
			resources.ApplyResources(this.WordList, "WordList");
			this.WordList.MultiSelect = false;
			this.WordList.Name = "WordList";
			this.WordList.ReadOnly = true;
			this.WordList.RowHeadersVisible = false;
			this.WordList.RowTemplate.Height = 24;
			this.WordList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.WordList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.WordList_CellDoubleClick);
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			this.ultraToolTipManager1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Office2007;
			// 
			// Words
			// 
			this.Words.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Words.DividerWidth = 1;
			resources.ApplyResources(this.Words, "Words");
			this.Words.Name = "Words";
			this.Words.ReadOnly = true;
			this.Words.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Occurrencies
			// 
			this.Occurrencies.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.Occurrencies, "Occurrencies");
			this.Occurrencies.Name = "Occurrencies";
			this.Occurrencies.ReadOnly = true;
			this.Occurrencies.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// SearchDialog
			// 
			this.AcceptButton = this.ButtonSearch;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonSearch);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.WordList)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
