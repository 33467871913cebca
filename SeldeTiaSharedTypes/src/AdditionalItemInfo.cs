/*
 * Mutable holder for an item's creation time, last-modification time and document Guid, settable
 * through the constructor or the properties.
 */
using System;

namespace SeldeTia.SharedTypes
{
    public class AdditionalItemInfo
    {
        /// <summary>
        /// Internal rather than private, so code in the same assembly can set these fields without
        /// going through the properties.
        /// </summary>
        internal DateTime dateCreated;
        internal DateTime dateLastModified;
        internal Guid docID;

        /// <summary>
        /// Leaves both dates at default(DateTime) and DocID at Guid.Empty.
        /// </summary>
        public AdditionalItemInfo()
        { }

        public AdditionalItemInfo( DateTime dateCreated, DateTime dateLastModified, Guid docID )
        {
            this.dateCreated = dateCreated;
            this.dateLastModified = dateLastModified;
            this.docID = docID;
        }

        public DateTime DateCreated
        {
            get { return this.dateCreated; }
            set { this.dateCreated = value; }
        }
        public DateTime DateLastModified
        {
            get {return this.dateLastModified;}
            set { this.dateLastModified = value; }
        }
        public Guid DocID
        {
            get { return this.docID; }
            set { this.docID = value; }
        }
    }
}
