// Part of the dtSearch.Engine stand-in: IndexJob, written from the program's callers. A job runs
// synchronously in Execute, in this order: create (a new empty index, keeping index_a.ix), remove
// the documents named in ToRemoveListName (lines ">name"; blank lines skipped), add the documents
// of DataSourceToIndex, compress (ActionCompress or dtsAutoCompress). Failures never throw: they
// are reported in Errors (code 1: no index or no index path; code 2: any other failure).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text.RegularExpressions;

namespace dtSearch.Engine
{
    public class IndexJob
    {
        private volatile bool running;

        public DataSource DataSourceToIndex { get; set; }
        public string IndexPath { get; set; }
        public StringCollection StoredFields { get; } = new StringCollection();
        public bool CreateRelativePaths { get; set; }
        /// <summary>Accepted; the index always matches words case-insensitively.</summary>
        public bool CreateCaseSensitive { get; set; }
        public bool ActionCreate { get; set; }
        public bool ActionAdd { get; set; }
        public bool ActionCompress { get; set; }
        public bool ActionRemoveListed { get; set; }
        public string ToRemoveListName { get; set; }
        public IndexingFlags IndexingFlags { get; set; }
        public JobErrorInfo Errors { get; private set; } = new JobErrorInfo();

        public bool Execute()
        {
            Errors = new JobErrorInfo();
            running = true;
            try
            {
                Run();
            }
            catch (Exception ex)
            {
                Errors.Add(2, ex.Message);
            }
            finally
            {
                running = false;
            }
            return Errors.Count == 0;
        }

        /// <summary>True unless Execute is running on another thread.</summary>
        public bool IsThreadDone(int waitMs, IndexProgressInfo status)
        {
            // The arguments are ignored here: this returns at once and reports no progress,
            // because Execute runs the whole job before it returns. dtSearch's IsThreadDone
            // instead waits up to waitMs for a job started with ExecuteInThread and fills status
            // with that job's progress.
            return !running;
        }

        private void Run()
        {
            if (string.IsNullOrEmpty(IndexPath))
            {
                Errors.Add(1, "No index path was given.");
                return;
            }
            IndexFile index = ActionCreate ? IndexFile.Create(IndexPath) : IndexFile.Open(IndexPath);
            if (index == null)
            {
                Errors.Add(1, "There is no index in " + IndexPath);
                return;
            }
            Alphabet alphabet = Alphabet.ForIndex(IndexPath);

            if (ActionRemoveListed)
            {
                foreach (string line in File.ReadAllLines(ToRemoveListName))
                {
                    string name = line.StartsWith(">") ? line.Substring(1) : line;
                    if (name.Trim().Length > 0)
                        index.Remove(name);
                }
            }
            if (ActionAdd && DataSourceToIndex != null)
                Add(index, alphabet, DataSourceToIndex);
            if (ActionCompress || (IndexingFlags & IndexingFlags.dtsAutoCompress) != 0)
                index.Compress();
        }

        private void Add(IndexFile index, Alphabet alphabet, DataSource source)
        {
            if (!source.Rewind())
                return;
            bool always = (IndexingFlags & IndexingFlags.dtsAlwaysAdd) != 0;
            while (source.GetNextDoc())
            {
                if (string.IsNullOrEmpty(source.DocName))
                {
                    Errors.Add(2, "A document without a name was not indexed.");
                    continue;
                }
                IndexedDoc old;
                long modified = source.DocModifiedDate.Ticks;
                if (!always && index.Docs.TryGetValue(source.DocName, out old) && old.Modified == modified)
                    continue;

                string text = source.DocText ?? "";
                string title = Regex.Replace(text, @"\s+", " ").Trim();
                if (title.Length > Options.Current.TitleSize)
                    title = title.Substring(0, Math.Max(0, Options.Current.TitleSize));
                IndexedDoc doc = new IndexedDoc { Name = source.DocName, Modified = modified, Title = title };
                foreach (string field in StoredFields)
                {
                    string value = source.DocFields == null ? null : source.DocFields[field];
                    if (value != null)
                        doc.Fields.Add(new KeyValuePair<string, string>(field, value));
                }
                List<string> words = alphabet.Split(text);
                for (int i = 0; i < words.Count; i++)
                {
                    List<int> numbers;
                    if (!doc.Terms.TryGetValue(words[i], out numbers))
                        doc.Terms[words[i]] = numbers = new List<int>();
                    numbers.Add(i + 1);
                }
                index.Add(doc);
            }
        }
    }
}
