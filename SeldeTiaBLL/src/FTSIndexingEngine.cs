/*
 * Maintains a dtSearch full-text index of a journal database at one fixed path. The constructor
 * configures and saves dtSearch options; callers then build, update, add to, compress, remove from
 * or delete the index. Each add path first calls ExistsIndex to choose between creating a new
 * index and adding to the existing one. It then routes a data source through DoIndexJob, which
 * applies the shared job settings, runs the job and publishes any job errors instead of throwing.
 * Removals instead write document names to a temporary list file and run a remove-listed job
 * against the same index.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using dtSearch.Engine;
using SeldeTia.Exceptions;
using SeldeTia.SharedTypes;
using SeldeTia.DAL;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.BLL
{
    class FTSIndexingEngine
    {
        #region Private members

        /// <summary>
        /// Supplies the items to index; the shared UpdateIndex overload checks it for a closed or
        /// empty state before running any job.
        /// </summary>
        private IJournalDatabase journal;
        private string indexPath;
        /// <summary>
        /// Configured and saved once by InitFullTextSearch during construction, before any index
        /// job can run.
        /// </summary>
        private dtSearch.Engine.Options dtSearchOptions = new dtSearch.Engine.Options();
        private FullTextParsingInfo parsingInfo;

        #endregion

        #region Constructor

        /// <summary>
        /// Both arguments are required, and construction has the side effect of saving dtSearch
        /// options.
        /// </summary>
        public FTSIndexingEngine(IJournalDatabase journal, string indexPath)
        {
            if (journal == null)
                throw new ArgumentNullException("IJournalDatabase was null");

            if (string.IsNullOrEmpty(indexPath))
                throw new ArgumentNullException("indexPath was null or empty");

            this.journal = journal;
            this.indexPath = indexPath;

            // The parsing info is built from the same index path the jobs write to.
            this.parsingInfo = new FullTextParsingInfo(indexPath);

            this.InitFullTextSearch();
        }


        #endregion

        #region Initalization

        /// <summary>
        /// Points dtSearch at the application's startup directory, where the alphabet, noise word
        /// and stemming files are looked up by name. Save persists these settings so that later
        /// index jobs use them.
        /// </summary>
        private void InitFullTextSearch()
        {
            // set some itialization options
            dtSearchOptions.HomeDir = System.Windows.Forms.Application.StartupPath;
            dtSearchOptions.AlphabetFile = "default.abc";
            dtSearchOptions.NoiseWordFile = "noise.dat";
            dtSearchOptions.StemmingRulesFile = "stemming.dat";
            dtSearchOptions.TitleSize = 256;
            // Hyphens count as spaces, so "e-mail" is indexed as the two words "e" and "mail".
            dtSearchOptions.Hyphens = HyphenSettings.dtsHyphenAsSpace;

            dtSearchOptions.Save();
        }


        #endregion

        #region Public Properties

        public string IndexPath
        {
            get { return indexPath; }
        }

        public FullTextParsingInfo ParsingInfo
        {
            get { return parsingInfo; }
        }   

        #endregion

        #region Public Methods

        /// <summary>
        /// Probes by trying to open the index with a word list builder; a failed open means no
        /// usable index. The builder is closed straight away, so it holds nothing open afterwards.
        /// </summary>
        public bool ExistsIndex()
        {
            if (string.IsNullOrEmpty(indexPath))
                return false;

            WordListBuilder wordListBuilder = new WordListBuilder();
            bool existsIndex = wordListBuilder.OpenIndex(indexPath);
            wordListBuilder.CloseIndex();

            return existsIndex;
        }

        #region Internal Methods

        /// <summary>
        /// Incremental sync that indexes only items modified since lastSyncDate, or creates the
        /// index if none exists yet.
        /// </summary>
        internal void UpdateIndex(DateTime lastSyncDate)
        {
            // create the filter for getting list of modified documents
            DateLastModifiedJournalDataSource dataSource = new DateLastModifiedJournalDataSource(journal, lastSyncDate);

            // if the index does't exist, then create the index rather than just updating it.
            ActionCreate actionCreate = ExistsIndex() == true ? ActionCreate.AddToIndex : ActionCreate.CreateIndex;

            UpdateIndex(dataSource, actionCreate);
        }

        /// <summary>
        /// Indexes only the journal items that fall between the two filters, creating the index if
        /// it is missing.
        /// </summary>
        internal void UpdateIndex(ItemInfoFilter filterFrom, ItemInfoFilter filterTo)
        {
            // create the data source based on a filtered set items
            FilteredJournalDataSource dataSource = new FilteredJournalDataSource(journal, filterFrom, filterTo);

            // if the index does't exist, then create the index rather than just updating it.
            ActionCreate actionCreate = ExistsIndex() == true ? ActionCreate.AddToIndex : ActionCreate.CreateIndex;

            UpdateIndex(dataSource, actionCreate);
        }

        /// <summary>
        /// A null journal throws, but a closed or empty journal returns null without touching the
        /// index. The finally block stops the stopwatch even if DoIndexJob throws.
        /// </summary>
        private IndexJob UpdateIndex(JournalDataSource dataSource, ActionCreate actionCreate)
        {            
            if (journal == null)
                throw new NoOpenJournalException("The database member is null");
            
            if (journal.IsClosed || journal.IsEmpty)
                return null;

            if (string.IsNullOrEmpty(indexPath))
                throw new ArgumentNullException("indexPath", "The indexPath member is null or empty");

            IndexJob ij = null;

            Stopwatch sw = Stopwatch.StartNew();

            try
            {
                ij = DoIndexJob(dataSource, actionCreate);
            }
            finally
            {
                sw.Stop();
                double seconds = sw.Elapsed.TotalSeconds;
            }             

            return ij;
        }

        /// <summary>
        /// These stored fields are kept in the index so their values can be read back with search
        /// results. ActionAdd is always true, so items are added in both cases; ActionCreate is
        /// true only for CreateIndex, where a fresh index is built before the add.
        /// </summary>
        private void SetDefaultIndexingOptions(IndexJob ij, IndexDataSource dataSource, ActionCreate actionCreate)
        {
            // get the items that need indexed (Ex: New Journal1)
            ij.DataSourceToIndex = dataSource;
            ij.IndexPath = this.indexPath;
            ij.StoredFields.Add("DateAssigned");
            ij.StoredFields.Add("Topic");
            ij.StoredFields.Add("InfoType");
            ij.StoredFields.Add("ItemType");

            ij.CreateRelativePaths = true;
            ij.CreateCaseSensitive = false;
            ij.ActionCreate = actionCreate == ActionCreate.CreateIndex ? true : false;
            ij.ActionAdd = true;

            // Adds every document from the data source, even ones that have not changed since they
            // were last indexed.
            ij.IndexingFlags = IndexingFlags.dtsAlwaysAdd;
        }

        /// <summary>
        /// Full rebuild from every journal item, always with CreateIndex, whether or not an index
        /// already exists.
        /// </summary>
        internal IndexJob BuildIndex()
        {
            JournalDataSource dataSource = new JournalDataSource(journal);

            return UpdateIndex(dataSource, ActionCreate.CreateIndex);
        }

        /// <summary>
        /// A missing index only plays a question sound. Deletion is recursive, and failures are
        /// signalled by a sound and published rather than thrown.
        /// </summary>
        internal void DeleteIndex()
        {
            if (!ExistsIndex())
            {
                System.Media.SystemSounds.Question.Play();
                return;
            }

            try
            {
                System.IO.Directory.Delete(indexPath, true);
            }
            catch (Exception ex)
            {
                System.Media.SystemSounds.Exclamation.Play();

                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// The journal is only null-checked here; compression works on the index at indexPath
        /// alone, and its errors are published.
        /// </summary>
        internal void CompressIndex()
        {
            if (journal == null)
                throw new NoOpenJournalException();

            IndexJob compressIndexJob = new IndexJob();
            compressIndexJob.IndexPath = indexPath;
            compressIndexJob.ActionCompress = true;
            compressIndexJob.IndexingFlags = IndexingFlags.dtsAutoCompress;

            compressIndexJob.Execute();

            // check for errors
            if (compressIndexJob.Errors.Count > 0)
                ExceptionManager.Publish(new FullTextSearchIndexException(compressIndexJob.Errors));
        }

        /// <summary>
        /// A null or empty array does nothing. Unlike AddItem, there is no journal or DocID check
        /// here.
        /// </summary>
        internal void AddItems(JournalItem[] jitems)
        {
            if (jitems == null || jitems.Length == 0)
                return;

            ItemCollectionDataSource dataSource = new ItemCollectionDataSource(jitems);

            // if the index does't exist, then create the index rather than just updating it.
            ActionCreate actionCreate = ExistsIndex() == true ? ActionCreate.AddToIndex : ActionCreate.CreateIndex;
            
            DoIndexJob(dataSource, actionCreate);
        }

        /// <summary>
        /// Items with an empty DocID are rejected and published, because the index identifies
        /// documents by that ID.
        /// </summary>
        internal void AddItem(JournalItem jitem)
        {
            if (journal == null)
                throw new NoOpenJournalException();

            if (jitem == null)
            {
                ExceptionManager.Publish(new ArgumentNullException("jitem"));
                return;
            }
            // docID will be empty if the item was not found in the journal, or not saved
            if (jitem.DocID == Guid.Empty)
            {
                ExceptionManager.Publish(new FullTextSearchIndexException("Item not found in journal (docID was empty Guid)"));
                return;
            }

            RecordDataSource dataSource = new RecordDataSource(jitem);

            // if the index does't exist, then create the index rather than just updating it.
            ActionCreate actionCreate = ExistsIndex() == true ? ActionCreate.AddToIndex : ActionCreate.CreateIndex;

            DoIndexJob(dataSource, actionCreate);
        }

        /// <summary>
        /// Every add path runs through here. Errors are published, not thrown, and the job is
        /// returned so that callers can inspect it.
        /// </summary>
        private IndexJob DoIndexJob(IndexDataSource ids, ActionCreate actionCreate)
        {
            IndexJob job = new IndexJob();
            SetDefaultIndexingOptions(job, ids, actionCreate);
            job.Execute();

            // check for errors
            if (job.Errors.Count > 0)
                ExceptionManager.Publish(new FullTextSearchIndexException(job.Errors));

            return job;
        }

        /// <summary>
        /// Wraps the single item in an array so that one removal path handles both cases.
        /// </summary>
        internal void RemoveItem(ItemInfo iinfo)
        {
            if (iinfo == null)
            {
                ExceptionManager.Publish(new ArgumentNullException("iinfo"));
                return;
            }

            ItemInfo[] iinfos = new ItemInfo[1];
            iinfos[0] = iinfo;

            RemoveItems(iinfos);
        }

        /// <summary>
        /// Items with an empty DocID are skipped. For example, three items with one empty ID pass
        /// two IDs on; if all are empty, the empty array makes the Guid overload return without
        /// running a job.
        /// </summary>
        internal void RemoveItems(ItemInfo[] iinfos)
        {
            if (iinfos == null)
            {
                ExceptionManager.Publish(new ArgumentNullException("iinfos"));
                return;
            }

            if (iinfos.Length == 0)
                return;

            // put the items to remove in the format the index needs to remove
            List<Guid> docIDs = new List<Guid>();

            foreach (ItemInfo iinfo in iinfos)
            {
                Guid docID = iinfo.DocID;

                if (docID != Guid.Empty)
                {
                    docIDs.Add(docID);
                }
            }

            RemoveItems(docIDs.ToArray());
        }

        internal void RemoveItems(Guid[] docIDs)
        {
            if (docIDs == null)
            {
                ExceptionManager.Publish(new ArgumentNullException("docIDs"));
                return;
            }

            if (docIDs.Length == 0)
                return;

            // write the items to remove to a temp file
            string tmpPathName = indexPath + "Remove.tmp";

            // Each entry is written as ">" plus the document name made from the ID, because the
            // remove list must name documents as they appear in the index.
            using (StreamWriter writer = File.CreateText(tmpPathName))
            {
                foreach (Guid docID in docIDs)
                {
                    if (docID != Guid.Empty)
                    {
                        string docName = IndexDataSource.MakeDocNameFromId(docID);

                        writer.WriteLine(">" + docName);
                        writer.WriteLine(Environment.NewLine);
                    }
                }
            }

            // create the index job
            IndexJob job = new IndexJob();
            job.IndexPath = indexPath;
            // The job reads the list file, and ActionRemoveListed removes the named documents from
            // the index.
            job.ToRemoveListName = tmpPathName;
            job.ActionRemoveListed = true;

            job.Execute();

            // check for errors
            if (job.Errors.Count > 0)
                ExceptionManager.Publish(new FullTextSearchIndexException(job.Errors));
        }


	#endregion

        #endregion

        #region Internal Properties

        /// <summary>
        /// Selects whether a job starts a new index or adds to an existing one;
        /// SetDefaultIndexingOptions maps it to the job's ActionCreate flag.
        /// </summary>
        public enum ActionCreate
        {
            CreateIndex,
            AddToIndex
        }

        #endregion
    }
}
