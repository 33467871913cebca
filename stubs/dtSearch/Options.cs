// Stand-in for dtSearch.Engine's option, flag and progress types, written from the program's callers.
// Only the members the program uses exist; the values are this stand-in's own.
using System;

namespace dtSearch.Engine
{
    /// <summary>Hyphen handling; the program uses only hyphen-as-space (value 3 in index_a.ix).</summary>
    public enum HyphenSettings
    {
        dtsHyphenAsSpace = 3
    }

    [Flags]
    public enum IndexingFlags
    {
        /// <summary>Add every document supplied, even when its modified date is unchanged.</summary>
        dtsAlwaysAdd = 1,
        /// <summary>Compress the index at the end of the job.</summary>
        dtsAutoCompress = 2
    }

    [Flags]
    public enum SearchFlags
    {
        FuzzySearch = 1,
        PhonicSearch = 2,
        Stemming = 4,
        UseRecognizedSynonyms = 8,
        UseUserSynonyms = 16,
        UseWordNetSynonyms = 32,
        UseWordNetRelated = 64,
        RegularExpression = 128,
        CreateCancellableSearchJob = 256
    }

    /// <summary>Progress of an index job; jobs here run synchronously, so nothing is reported.</summary>
    public class IndexProgressInfo
    {
    }

    /// <summary>
    /// Process-wide options, in force once saved. The dictionary files (alphabet, noise words, stemming
    /// rules) are kept but not read: built-in rules apply, and the word classes come from the index's
    /// index_a.ix (see Alphabet).
    /// </summary>
    public class Options
    {
        internal static Options Current = new Options();

        public string HomeDir { get; set; }
        public string AlphabetFile { get; set; }
        public string NoiseWordFile { get; set; }
        public string StemmingRulesFile { get; set; }
        public int TitleSize { get; set; } = 256;
        public HyphenSettings Hyphens { get; set; } = HyphenSettings.dtsHyphenAsSpace;

        public void Save()
        {
            Current = (Options)MemberwiseClone();
        }
    }
}
