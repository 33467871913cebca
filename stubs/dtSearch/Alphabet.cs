// Part of the dtSearch.Engine stand-in: how an index splits text into numbered words.
// The word classes are those SeldeTia.SharedTypes.FullTextParsingInfo reads from <index>/index_a.ix
// (with the same defaults when the file is absent), and a word is what SearchHitHelper steps over:
// it starts at a searchable character (Latin script, not ignorable, not a space or hyphen) and runs
// to the next word-break character (a space, a hyphen, or any non-Latin, non-ignorable character);
// trailing ignorable characters are not part of it. Words are numbered from 1 in text order, so a
// hit's number is the word SearchHitHelper highlights. The indexed term is the word lower-cased,
// without its ignorable characters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace dtSearch.Engine
{
    internal class Alphabet
    {
        internal const string FileName = "index_a.ix";

        private string spaces = "\t\n\f\r !\"#$&'()*+,./:;<=>?[\\]^`{|}~";
        private string hyphens = "-";
        private string ignores = "" + (char)127 + "%";

        // Ranges SearchHitHelper.IsLatinScript accepts beside ASCII.
        private static readonly int[] latin = {
            170, 170, 186, 186, 192, 214, 216, 246, 248, 566, 592, 696, 736, 740, 7424, 7461, 7468, 7516,
            7522, 7525, 7531, 7531, 7680, 7835, 7840, 7929, 8305, 8305, 8319, 8319, 8490, 8491,
            64256, 64262, 65313, 65338, 65345, 65370 };

        /// <summary>Reads the index's index_a.ix as FullTextParsingInfo does; writes the defaults when it is absent.</summary>
        internal static Alphabet ForIndex(string indexPath)
        {
            Alphabet a = new Alphabet();
            string file = Path.Combine(indexPath, FileName);
            if (File.Exists(file))
                a.Read(file);
            else
                a.Write(file);
            return a;
        }

        private void Read(string file)
        {
            using (StreamReader reader = File.OpenText(file))
            {
                string s;
                while ((s = reader.ReadLine()) != null)
                {
                    if (s.StartsWith("[Hyphens]"))
                        hyphens = reader.ReadLine().TrimStart();
                    else if (s.StartsWith("[Spaces]"))
                    {
                        spaces = Unescape(reader.ReadLine().TrimStart());
                        foreach (char c in "\t\n\f\r ")
                            if (spaces.IndexOf(c) < 0)
                                spaces += c;
                    }
                    else if (s.StartsWith("[Ignores]"))
                        ignores = reader.ReadLine().TrimStart();
                }
            }
        }

        private void Write(string file)
        {
            StringBuilder sp = new StringBuilder();
            foreach (char c in spaces)
            {
                if (c <= ' ' || c >= (char)127 || c == '\\' || Uri.IsHexDigit(c))
                    sp.Append('\\').Append(((int)c).ToString("x"));
                else
                    sp.Append(c);
            }
            File.WriteAllText(file, "[Hyphens]\n" + hyphens + "\n[Spaces]\n" + sp + "\n[Ignores]\n" + ignores +
                "\n[End]\nHyphens=" + (int)Options.Current.Hyphens + "\n", new UTF8Encoding(false));
        }

        // The \hex escapes of the [Spaces] line.
        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\')
                {
                    sb.Append(s[i]);
                    continue;
                }
                int start = ++i;
                while (i < s.Length && (char.IsDigit(s[i]) || "abcdefABCDEF".IndexOf(s[i]) >= 0))
                    i++;
                sb.Append((char)int.Parse(s.Substring(start, i - start), NumberStyles.AllowHexSpecifier));
                i--;
            }
            return sb.ToString();
        }

        private bool IsIgnorable(char c) { return ignores.IndexOf(c) >= 0; }

        // The program always sets hyphen-as-space, and FullTextParsingInfo always reads it so.
        private bool IsBreakChar(char c) { return spaces.IndexOf(c) >= 0 || hyphens.IndexOf(c) >= 0; }

        private static bool IsLatin(char c)
        {
            if (c < 128)
                return true;
            for (int i = 0; i < latin.Length; i += 2)
                if (c >= latin[i] && c <= latin[i + 1])
                    return true;
            return false;
        }

        private bool IsSearchable(char c) { return !IsIgnorable(c) && !IsBreakChar(c) && IsLatin(c); }

        private bool IsWordBreak(char c) { return IsBreakChar(c) || (!IsIgnorable(c) && !IsLatin(c)); }

        /// <summary>The terms of text in word order (term i has word number i + 1).</summary>
        internal List<string> Split(string text) { return Split(text, ""); }

        /// <summary>Like Split(text), but the characters in keep (wildcards of a request) stay inside words.</summary>
        internal List<string> Split(string text, string keep)
        {
            List<string> words = new List<string>();
            int i = 0;
            while (i < text.Length)
            {
                if (!IsSearchable(text[i]) && keep.IndexOf(text[i]) < 0)
                {
                    i++;
                    continue;
                }
                int start = i;
                while (i < text.Length && (!IsWordBreak(text[i]) || keep.IndexOf(text[i]) >= 0))
                    i++;
                int end = i;
                while (end > start && IsIgnorable(text[end - 1]))
                    end--;
                StringBuilder term = new StringBuilder();
                for (int k = start; k < end; k++)
                    if (!IsIgnorable(text[k]))
                        term.Append(text[k]);
                words.Add(term.ToString().ToLowerInvariant());
            }
            return words;
        }
    }
}
