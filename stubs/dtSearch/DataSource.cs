// Stand-in for dtSearch.Engine's data-source base class. The protocol is this stand-in's own:
// an IndexJob calls Rewind() once, then GetNextDoc() until it returns false; after each true it
// reads DocName (unique key: a document added again under the same name replaces the old one),
// DocText (the words indexed), DocFields (the job's StoredFields are kept from it) and
// DocModifiedDate (without IndexingFlags.dtsAlwaysAdd an unchanged date skips the document).
using System;
using System.Collections.Specialized;

namespace dtSearch.Engine
{
    public abstract class DataSource
    {
        public string DocName { get; set; }
        public string DocText { get; set; }
        public StringDictionary DocFields { get; set; }
        public DateTime DocModifiedDate { get; set; }

        /// <summary>Goes back before the first document; false if there is none to supply.</summary>
        public abstract bool Rewind();

        /// <summary>Moves to the next document and sets the Doc* properties; false at the end.</summary>
        public abstract bool GetNextDoc();
    }
}
