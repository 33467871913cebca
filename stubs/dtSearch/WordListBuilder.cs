// Part of the dtSearch.Engine stand-in: WordListBuilder, written from the program's callers.
// OpenIndex is false (never an exception) when the folder holds no readable index. ListWords lists
// up to `range` indexed words in alphabetical order around where the text would sort (so the text
// itself, when indexed, is among them), each with its hit and document counts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace dtSearch.Engine
{
    public class WordListBuilder
    {
        private IndexFile index;
        private List<string> words = new List<string>();
        private List<int> hitCounts = new List<int>();
        private List<int> docCounts = new List<int>();

        public int Count { get { return words.Count; } }

        public bool OpenIndex(string indexPath)
        {
            try
            {
                index = IndexFile.Open(indexPath);
            }
            catch (Exception)
            {
                index = null;
            }
            return index != null;
        }

        public void CloseIndex()
        {
            index = null;
        }

        public int ListWords(string text, int range)
        {
            words.Clear();
            hitCounts.Clear();
            docCounts.Clear();
            if (index == null || range <= 0)
                return 0;
            SortedDictionary<string, int[]> counts = new SortedDictionary<string, int[]>(StringComparer.Ordinal);
            foreach (IndexedDoc doc in index.Docs.Values)
            {
                foreach (KeyValuePair<string, List<int>> t in doc.Terms)
                {
                    int[] c;
                    if (!counts.TryGetValue(t.Key, out c))
                        counts[t.Key] = c = new int[2];
                    c[0] += t.Value.Count;
                    c[1]++;
                }
            }
            List<string> all = counts.Keys.ToList();
            int at = all.BinarySearch((text ?? "").ToLowerInvariant(), StringComparer.Ordinal);
            if (at < 0)
                at = ~at;
            int start = Math.Max(0, Math.Min(at - range / 2, all.Count - range));
            foreach (string w in all.Skip(start).Take(range))
            {
                words.Add(w);
                hitCounts.Add(counts[w][0]);
                docCounts.Add(counts[w][1]);
            }
            return words.Count;
        }

        public string GetNthWord(int i) { return words[i]; }
        public int GetNthWordCount(int i) { return hitCounts[i]; }
        public int GetNthWordDocCount(int i) { return docCounts[i]; }
    }
}
