// Part of the dtSearch.Engine stand-in (replaces the commercial full-text engine's search): SearchJob,
// SearchResults and SearchResultsItem, written from the program's callers.
// Request syntax: words (every one must occur), "quoted phrases" (consecutive words), "or" between
// alternatives, "not" before a word or phrase that must not occur ("and" is allowed and changes
// nothing); a word containing * (any characters) or ? (one character) is a wildcard. A request word
// is split into words as the index splits text (so "e-mail" is the phrase "e mail").
// SearchFlags: Stemming matches words of the same stem (a simple English suffix rule),
// PhonicSearch words of the same Soundex key, FuzzySearch words within an edit distance of
// Fuzziness (at most a third of the word's length, and at least 1), RegularExpression takes each
// request word as a regular expression that must match a whole indexed word. The synonym flags
// (UseRecognizedSynonyms, UseUserSynonyms, UseWordNetSynonyms, UseWordNetRelated) need synonym
// data the program does not have: they are accepted and ignored. CreateCancellableSearchJob is
// accepted and ignored (searches run synchronously in Execute).
// Results come most hits first; DocHits are the document's hit word numbers (1-based, ascending).
// MaxFilesToRetrieve and AutoStopLimit of 0 or less mean no limit. A missing index gives no results.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace dtSearch.Engine
{
    public class SearchResultsItem
    {
        public StringDictionary UserFields { get; } = new StringDictionary();
        public string Title { get; internal set; }
        internal int[] Hits;
    }

    public class SearchResults
    {
        internal readonly List<SearchResultsItem> Items = new List<SearchResultsItem>();

        public int Count { get { return Items.Count; } }
        public SearchResultsItem CurrentItem { get; private set; }
        public int[] DocHits { get { return CurrentItem == null ? new int[0] : CurrentItem.Hits; } }

        public bool GetNthDoc(int i)
        {
            CurrentItem = i >= 0 && i < Items.Count ? Items[i] : null;
            return CurrentItem != null;
        }
    }

    public class SearchJob
    {
        public StringCollection IndexesToSearch { get; } = new StringCollection();
        public string Request { get; set; }
        public int Fuzziness { get; set; }
        public SearchFlags SearchFlags { get; set; }
        public int MaxFilesToRetrieve { get; set; }
        public int AutoStopLimit { get; set; }
        public SearchResults Results { get; private set; }
        public int HitCount { get; private set; }
        public int FileCount { get; private set; }

        public bool Execute()
        {
            List<SearchResultsItem> found = new List<SearchResultsItem>();
            foreach (string path in IndexesToSearch)
            {
                IndexFile index = null;
                Alphabet alphabet = null;
                try
                {
                    index = IndexFile.Open(path);
                    alphabet = index == null ? null : Alphabet.ForIndex(path);
                }
                catch (Exception)
                {
                    index = null;
                }
                if (index != null)
                    found.AddRange(Search(index, alphabet));
            }
            IEnumerable<SearchResultsItem> items = found.OrderByDescending(f => f.Hits.Length);
            int limit = Math.Min(MaxFilesToRetrieve > 0 ? MaxFilesToRetrieve : int.MaxValue,
                                 AutoStopLimit > 0 ? AutoStopLimit : int.MaxValue);
            Results = new SearchResults();
            Results.Items.AddRange(items.Take(limit));
            FileCount = Results.Count;
            HitCount = Results.Items.Sum(f => f.Hits.Length);
            return true;
        }

        private class Clause
        {
            internal bool Not;
            internal List<HashSet<string>> Words = new List<HashSet<string>>();
        }

        private IEnumerable<SearchResultsItem> Search(IndexFile index, Alphabet alphabet)
        {
            HashSet<string> vocabulary = new HashSet<string>(index.Docs.Values.SelectMany(d => d.Terms.Keys));
            List<List<Clause>> alternatives = Parse(Request ?? "", alphabet, vocabulary);
            foreach (IndexedDoc doc in index.Docs.Values)
            {
                SortedSet<int> hits = null;
                foreach (List<Clause> all in alternatives)
                {
                    SortedSet<int> h = new SortedSet<int>();
                    bool match = true;
                    foreach (Clause c in all)
                    {
                        List<int> ch = Hits(doc, c);
                        if (c.Not ? ch.Count > 0 : ch.Count == 0)
                            match = false;
                        if (!c.Not)
                            h.UnionWith(ch);
                    }
                    if (match)
                    {
                        if (hits == null)
                            hits = h;
                        else
                            hits.UnionWith(h);
                    }
                }
                if (hits == null)
                    continue;
                SearchResultsItem item = new SearchResultsItem { Title = doc.Title, Hits = hits.ToArray() };
                foreach (KeyValuePair<string, string> f in doc.Fields)
                    item.UserFields[f.Key] = f.Value;
                yield return item;
            }
        }

        // Word numbers where the clause's word (or every word of its phrase, in a row) occurs.
        private static List<int> Hits(IndexedDoc doc, Clause c)
        {
            List<HashSet<int>> at = c.Words.Select(words => new HashSet<int>(
                doc.Terms.Where(t => words.Contains(t.Key)).SelectMany(t => t.Value))).ToList();
            List<int> hits = new List<int>();
            foreach (int start in at[0])
                if (Enumerable.Range(1, at.Count - 1).All(k => at[k].Contains(start + k)))
                    hits.AddRange(Enumerable.Range(start, at.Count));
            return hits;
        }

        // The request as alternatives (split by "or"), each a list of clauses that must all hold.
        private List<List<Clause>> Parse(string request, Alphabet alphabet, HashSet<string> vocabulary)
        {
            List<List<Clause>> alternatives = new List<List<Clause>>();
            List<Clause> current = new List<Clause>();
            bool not = false;
            foreach (Match m in Regex.Matches(request, "\"([^\"]*)\"?|[^\\s\"]+"))
            {
                string token = m.Groups[1].Success ? m.Groups[1].Value : m.Value;
                string op = m.Groups[1].Success ? "" : token.ToLowerInvariant();
                if (op == "or")
                {
                    if (current.Count > 0)
                        alternatives.Add(current);
                    current = new List<Clause>();
                    not = false;
                }
                else if (op == "not")
                    not = !not;
                else if (op != "and")
                {
                    List<string> words = (SearchFlags & SearchFlags.RegularExpression) != 0
                        ? token.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).ToList()
                        : alphabet.Split(token, "*?");
                    if (words.Count == 0)
                        continue;
                    Clause c = new Clause { Not = not };
                    foreach (string w in words)
                        c.Words.Add(new HashSet<string>(vocabulary.Where(Matcher(w))));
                    current.Add(c);
                    not = false;
                }
            }
            if (current.Count > 0)
                alternatives.Add(current);
            return alternatives;
        }

        private Func<string, bool> Matcher(string word)
        {
            if ((SearchFlags & SearchFlags.RegularExpression) != 0 || word.IndexOfAny(new[] { '*', '?' }) >= 0)
            {
                string pattern = (SearchFlags & SearchFlags.RegularExpression) != 0
                    ? word : Regex.Escape(word).Replace("\\*", ".*").Replace("\\?", ".");
                try
                {
                    Regex re = new Regex("^(?:" + pattern + ")$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                    return re.IsMatch;
                }
                catch (ArgumentException)
                {
                    return w => false;
                }
            }
            bool stem = (SearchFlags & SearchFlags.Stemming) != 0;
            bool phonic = (SearchFlags & SearchFlags.PhonicSearch) != 0;
            int fuzzy = (SearchFlags & SearchFlags.FuzzySearch) != 0
                ? Math.Min(Fuzziness, Math.Max(1, word.Length / 3)) : 0;
            string wordStem = Stem(word), wordKey = Soundex(word);
            return w => w == word || (stem && Stem(w) == wordStem) || (phonic && wordKey.Length > 0 && Soundex(w) == wordKey)
                || (fuzzy > 0 && Math.Abs(w.Length - word.Length) <= fuzzy && EditDistance(w, word) <= fuzzy);
        }

        // A simple English suffix rule: one of the endings below comes off (keeping 3 letters), then a
        // final "e", then one of a doubled final consonant ("running", "runs" and "run" give "run").
        internal static string Stem(string w)
        {
            foreach (string suffix in new[] { "ies", "ing", "ed", "es", "s", "ly" })
            {
                if (w.EndsWith(suffix) && w.Length - suffix.Length >= 3)
                {
                    w = w.Substring(0, w.Length - suffix.Length) + (suffix == "ies" ? "y" : "");
                    break;
                }
            }
            if (w.Length > 3 && w.EndsWith("e"))
                w = w.Substring(0, w.Length - 1);
            if (w.Length > 3 && w[w.Length - 1] == w[w.Length - 2] && "aeiou".IndexOf(w[w.Length - 1]) < 0)
                w = w.Substring(0, w.Length - 1);
            return w;
        }

        // American Soundex: first letter and three digits; "" for a word without letters a-z.
        internal static string Soundex(string w)
        {
            const string codes = "01230120022455012623010202";
            StringBuilder key = new StringBuilder();
            char last = '\0';
            foreach (char ch in w)
            {
                if (ch < 'a' || ch > 'z')
                    continue;
                char code = codes[ch - 'a'];
                if (key.Length == 0)
                    key.Append(ch);
                else if (code != '0' && code != last)
                    key.Append(code);
                if (ch != 'h' && ch != 'w')
                    last = code;
                if (key.Length == 4)
                    break;
            }
            return key.Length == 0 ? "" : key.ToString().PadRight(4, '0');
        }

        internal static int EditDistance(string a, string b)
        {
            int[] row = Enumerable.Range(0, b.Length + 1).ToArray();
            for (int i = 1; i <= a.Length; i++)
            {
                int diagonal = row[0];
                row[0] = i;
                for (int j = 1; j <= b.Length; j++)
                {
                    int above = row[j];
                    row[j] = Math.Min(Math.Min(row[j] + 1, row[j - 1] + 1), diagonal + (a[i - 1] == b[j - 1] ? 0 : 1));
                    diagonal = above;
                }
            }
            return row[b.Length];
        }
    }
}
