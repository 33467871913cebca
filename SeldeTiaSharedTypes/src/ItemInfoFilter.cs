/*
 * Serves as a query template over items: each dimension left at its default acts as a wildcard,
 * which IsWildCard reports and ItemInfo.Matches honours. Unlike ItemInfo, the date is held as
 * separate Year, Month, Day and Time fields, so parts can be left open. DateTimeStamp and Date are
 * computed from these fields and fall back to default(DateTime) whenever the parts do not form a
 * valid date. Constructors copy from an ItemInfo (optionally with additional creation and
 * modification data) or from another filter, and ModifyFilter returns a copy with a change
 * template's set values applied.
 */
using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;
using SeldeTia.Exceptions;

namespace SeldeTia.SharedTypes
{
	/// <summary>
	/// A serializable data structure holding a template for
	/// querying items.
	/// </summary>
	[Serializable()]
	public class ItemInfoFilter : ItemInfoBase
	{
        #region Private members
		/// <summary>
		/// Zero, or any value that does not form a valid date with the other two parts, leaves the
		/// date open; the three parts are stored unchecked.
		/// </summary>
		private int 	_Year;
        private int		_Month;
        private int     _Day;
		/// <summary>
		/// One negative tick marks an unset time, while zero is a real midnight; IsWildCard tests
		/// Ticks &lt; 0, and ItemInfo.Modify compares against this same value.
		/// </summary>
		private TimeSpan _Time = new TimeSpan(-1);
		private string  _Topic;
		private string  _InfoType;
		private Guid    _ItemType;
        private DateTime dateCreated;
        private DateTime dateLastModified;
        private Guid    docID;
       #endregion

        #region Construction
        public ItemInfoFilter() 
		{
		}
        /// <summary>
		/// Construction renders a filter template for querying items from the index.
		/// </summary>
        /// <param name="iinfo">ItemInfo to base filter parameters upon.</param>
        /// <remarks>Passing a null ItemInfo is valid and results in an empty filter being created.</remarks>
		public ItemInfoFilter(ItemInfo iinfo)
		{
			// A null item gives an empty filter in which every dimension is a wildcard. The
			// DateTimeStamp setter splits the stamp into the date fields and a whole-second Time,
			// so a copied time of 00:00:00 becomes a set time rather than a wildcard.
			if (iinfo != null)
			{
                DateTimeStamp   = iinfo.DateTimeStamp;
                Topic           = String.Copy(iinfo.Topic);
                InfoType        = String.Copy(iinfo.InfoType);
                ItemType		= iinfo.ItemType;
                DateCreated     = iinfo.DateCreated;
                DateLastModified = iinfo.DateLastModified;
                DocID           = iinfo.DocID;
            }
        }
        /// <summary>
        /// Date, topic and types come from iinfo, and the creation, modification and document
        /// fields come from addInfo. A null addInfo leaves those three as wildcards, and a null
        /// iinfo ignores addInfo entirely.
        /// </summary>
        public ItemInfoFilter(ItemInfo iinfo, AdditionalItemInfo addInfo)
        {
            if (iinfo != null)
            {
                DateTimeStamp   = iinfo.DateTimeStamp;
                Topic           = String.Copy(iinfo.Topic);
                InfoType        = String.Copy(iinfo.InfoType);
                ItemType		= iinfo.ItemType;
                if (addInfo != null)
                {
                    DateCreated     = addInfo.DateCreated;
                    DateLastModified = addInfo.DateLastModified;
                    DocID           = addInfo.DocID;
                }
            }
        }
        /// <summary>
        /// Copies the date parts and Time one by one, which keeps wildcard parts. Copying through
        /// DateTimeStamp would instead turn a partial date into the parts of default(DateTime).
        /// Null strings become String.Empty, which IsWildCard treats the same way.
        /// </summary>
        public ItemInfoFilter(ItemInfoFilter iiFilter)
        {
            if (iiFilter != null)
            {
                Year            = iiFilter.Year;
                Month           = iiFilter.Month;
                Day             = iiFilter.Day;
                Time            = iiFilter.Time;
                Topic           = (iiFilter.Topic != null    ? String.Copy(iiFilter.Topic)       : String.Empty);
                InfoType        = (iiFilter.InfoType != null ? String.Copy(iiFilter.InfoType)    : String.Empty);
                ItemType		= iiFilter.ItemType;
                DateCreated     = iiFilter.DateCreated;
                DateLastModified = iiFilter.DateLastModified;
                DocID           = iiFilter.DocID;
            }
        }
        #endregion

        #region Abstract Property Overrides
        /// <summary>
        /// Date of item creation.
        /// </summary>
        public override DateTime DateCreated
        {
            get { return dateCreated; }
            set { dateCreated = value; }
        }

        /// <summary>
        /// Date of most recent item modification.
        /// </summary>
        public override DateTime DateLastModified
        {
            get { return dateLastModified; }
            set { dateLastModified = value; }
        }

        /// <summary>
        /// Unique ID of item.
        /// </summary>
        public override Guid DocID
        {
            get { return docID; }
            set { docID = value; }
        }
        
        /// <summary>
        /// Year (four digits)
        /// </summary>
        public override int Year
		{
			get {return _Year;}
			set {_Year = value;}
		}

        /// <summary>
        /// Month (1=January)
        /// </summary>
        public override int Month
		{
			get {return _Month;}
			set {_Month = value;}
		}

        /// <summary>
        /// Day of month ( 1-31 for valid date)
        /// </summary>
        public override int Day
		{
			get {return _Day;}
			set {_Day = value;}
		}
        
		/// <summary>
        /// Time of day
        /// </summary>
		public override TimeSpan Time
		{
			get {return _Time;}
			set {_Time = value;}
		}
        
		/// <summary>
        /// Combined date and time value.
        /// </summary>
		public override DateTime DateTimeStamp
		{
            get
            {
				// Returns default(DateTime) when Year, Month and Day do not form a valid date,
				// such as 2023-02-30 or any zero part: the DateTime constructor throws, and the
				// catch returns the still-default value.
				DateTime dt = new DateTime();
                try 
                {
					dt = new DateTime(Year, Month, Day);
				}
				catch 
				{
					return dt;
				}
                // Only a positive time is added, so both the unset marker (-1 tick) and midnight
                // give the bare date.
                if (Time.Ticks > 0)
                {
                    dt += Time;
                }
				return dt;
			}
            set
            {
                Year  = value.Year;
                Month = value.Month;
                Day   = value.Day;
                // Time is rebuilt from whole hours, minutes and seconds and is never negative
                // here, so setting a stamp always makes the time a non-wildcard.
                Time  = new TimeSpan(value.TimeOfDay.Hours, value.TimeOfDay.Minutes, value.TimeOfDay.Seconds);
            }
		}

        /// <summary>
        /// Date-only value. Time is set to zero.
        /// </summary>
        public override DateTime Date
        {
            get
            {
                DateTime dt = new DateTime();
                try
                {
                    dt = new DateTime(Year, Month, Day);
                }
                catch
                {
                    return dt;
                }
                return dt;
            }
            // Leaves Time untouched.
            set
            {
                Year  = value.Year;
                Month = value.Month;
                Day   = value.Day;
            }
        }

        /// <summary>
        /// Topic or subject classifier.
        /// </summary>
		public override string Topic
		{
			get {return _Topic;}
			set {_Topic = value;}
		}

        /// <summary>
        /// InfoType or usage classifier.
        /// </summary>
		public override string InfoType
		{
			get {return _InfoType;}
			set {_InfoType = value;}
		}
   
        /// <summary>
        /// Type of the referenced item (i.e., how to process the item).
        /// </summary>
		public override Guid ItemType
		{
			get {return _ItemType;}
			set {_ItemType = value;}
		}
        #endregion 

		/// <summary>
		/// Ensures that an ItemInfoFilter object has a specified item initialized.
		/// </summary>
		public static bool Validate(ItemInfoFilter iiFilter)
		{
			ArgumentException ae;
			bool retval = false;

            if (iiFilter == null)
            {
                ae = new ArgumentNullException("iiFilter", "Non-null ItemInfoFilter expected");
                ExceptionManager.Publish(ae);
                return retval;
            }
            // Any non-null filter is valid, including one in which every dimension is a wildcard.
            return !retval;
		}
        /// <summary>
        /// Tests whether the template is a wild-card at the given dimension.
        /// </summary>
        public override bool IsWildCard(MetaItemInfo.ItemDimension dim)
        {
            // Each dimension is tested on its own. DateAssigned and DateOnly are both wildcards
            // when the date parts are invalid, since both computed values then fall back to
            // default(DateTime). An unrecognised dimension reports false.
            if (dim == MetaItemInfo.ItemDimension.DateAssigned)
            {
                if (DateTimeStamp == default(DateTime))
                {
                    return true;
                }
            }
            if (dim == MetaItemInfo.ItemDimension.DateOnly)
            {
                if (Date == default(DateTime))
                {
                    return true;
                }
            }
            if (dim == MetaItemInfo.ItemDimension.Year)
            {
                if (Year <= 0)
                {
                    return true;
                }
            }
            if (dim == MetaItemInfo.ItemDimension.Month)
            {
                if (Month <= 0)
                {
                    return true;
                }
            }
            if (dim == MetaItemInfo.ItemDimension.Day)
            {
                if (Day <= 0)
                {
                    return true;
                }
            }
            if (dim == MetaItemInfo.ItemDimension.Time)
            {
                if (Time.Ticks < 0)
                {
                    return true;
                }
            }
            if (dim == MetaItemInfo.ItemDimension.Topic)
            {
                if (Topic == "" || Topic == null)
                {
                    return true;
                }
            }
            if (dim == MetaItemInfo.ItemDimension.InfoType)
            {
                if (InfoType == "" || InfoType == null)
                {
                    return true;
                }
            }
            if (dim == MetaItemInfo.ItemDimension.ItemType)
            {
                if (ItemType == Guid.Empty)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Produces a new ItemInfoFilter with the same values as this one, unless overruled by the
        /// changeTemplate.
        /// </summary>
        public ItemInfoFilter ModifyFilter(ItemInfoFilter changeTemplate)
        {
            // Works on a copy, so this filter is never changed, and a null template returns an
            // unchanged copy.
            ItemInfoFilter newIIFilter = new ItemInfoFilter(this);
            if (changeTemplate == null)
            {
                return newIIFilter;
            }
            // Applies only when the template has a full valid date, and the setter then overwrites
            // Year, Month, Day and Time together. A template whose time is unset yields a stamp at
            // midnight, so the copy's time becomes 00:00:00 rather than keeping its earlier value.
            if (changeTemplate.DateTimeStamp != default(DateTime))
            {
                newIIFilter.DateTimeStamp   = changeTemplate.DateTimeStamp;
            }
            if (!String.IsNullOrEmpty(changeTemplate.Topic))
            {
                newIIFilter.Topic           = String.Copy(changeTemplate.Topic);
            }
            if (!String.IsNullOrEmpty(changeTemplate.InfoType))
            {
                newIIFilter.InfoType        = String.Copy(changeTemplate.InfoType);
            }
            if (changeTemplate.ItemType != Guid.Empty)
            {
                newIIFilter.ItemType = changeTemplate.ItemType;
            }
            // The backing fields are set directly, which has the same effect as the property
            // setters because they do nothing else.
            if (changeTemplate.DateCreated != default(DateTime))
            {
                newIIFilter.dateCreated = changeTemplate.DateCreated;
            }
            if (changeTemplate.DateLastModified != default(DateTime))
            {
                newIIFilter.dateLastModified = changeTemplate.DateLastModified;
            }
            if (changeTemplate.DocID != Guid.Empty)
            {
                newIIFilter.docID = changeTemplate.DocID;
            }
            return newIIFilter;
        }
    }
}
