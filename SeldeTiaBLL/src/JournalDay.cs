using System;
using System.Data.OleDb;
using SeldeTia.SharedTypes;
using SeldeTia;
using SeldeTia.DAL;
using SeldeTia.ItemCollection;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.BLL
{
    /// <summary>
    /// Represents a collection of JournalItems that belong to the same day
    /// </summary>
    public class JournalDay : JournalItemCollection
    {
        private DateTime CollectionDate = new DateTime();

        /// <summary>
        /// Constructs empty JournalDay for the provided date
        /// </summary>
        /// <param name="date">The date for the JournalDay</param>
        public JournalDay(DateTime date)
        {
            if (date == new DateTime())
                throw new ArgumentException("Invalid date supplied", "date");

            CollectionDate = date;
        }

        /// <summary>
        /// Constructs a JournalDay for the provided date with the given journal items
        /// </summary>
        /// <param name="date">The date for the JournalDay</param>
        /// <param name="jitems">The JournalItem to add</param>
        public JournalDay(DateTime date, JournalItem[] jitems)
        {
            if (date == new DateTime())
                throw new ArgumentException("Invalid date supplied", "date");
            CollectionDate = date;
            if (!AreValidItems(jitems))
                throw new ArgumentException("Invalid journal item(s)", "jitems");

            if (jitems != null && jitems.Length > 0)
                AddItems(jitems);
        }

        /// <summary>
        /// The current date of the items in the collection
        /// </summary>
        public DateTime Date
        {
            get { return CollectionDate.Date; }
        }

        /// <summary>
        /// Tests whether the JournalItem can be added to this collection (i.e. has the same day)
        /// </summary>
        /// <param name="jitem">The JournalItem to test</param>
        /// <returns>true if the item can be added, false otherwise</returns>
        public override bool IsValidItem(JournalItem jitem)
        {
            if ( !base.IsValidItem(jitem) ) return false;

            return this.Date == jitem.Date;
        }

        /// <summary>
        /// Tests whether all the JournalItem objects in the given array can be added to this collection (i.e. all have same day)
        /// </summary>
        /// <param name="jitems">The array of JournalItems to test</param>
        /// <returns>true if all items can be added, false otherwise</returns>
        public bool AreValidItems(JournalItem[] jitems)
        {
            if (jitems == null)
                return false;
            else if (jitems.Length == 0)
                return false;

            foreach (JournalItem j in jitems)
                if (!IsValidItem(j))
                    return false;

            return true;
        }
    }
}
