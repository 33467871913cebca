/*
 * Describes one stored item by its assigned date and time, topic, info type, item type GUID,
 * creation and modification dates and document GUID, without the item data itself. The
 * constructors that take data copy from another item, explicit values or an ItemInfoFilter, then
 * run Validate and throw InvalidItemException when the stamp, topic, info type or item type is
 * missing. The date-part properties all rewrite the single _DateTimeStamp field, and their setters
 * keep it at whole-second precision. The Matches overloads compare an item with another item, a
 * wildcard filter or an inclusive from/to pair of filters, and Modify applies a filter's
 * non-default values.
 */
using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;
using SeldeTia.Exceptions;

namespace SeldeTia.SharedTypes
{
	/// <summary>
	/// A serializable data structure holding a description of an arbitrary item,
    /// status information and type and time information. 
	/// </summary>
    /// <remarks>
    /// Note that this class does not contain any actual item data. Instead, it
    /// describes where the item data is physically located. It is used for performance
    /// reasons for letting the client determine what items are "interesting."
    /// Only after a choice is made is the actual (potentially large) item data 
    /// ever transmitted.
    /// </remarks>
    [Serializable()]
	public class ItemInfo : ItemInfoBase
	{
        #region Private members


		/// <summary>
		/// Backs DateTimeStamp, Date, Time, Year, Month and Day; default(DateTime) here means no
		/// stamp and fails Validate.
		/// </summary>
		private DateTime _DateTimeStamp;
		/// <summary>
		/// Empty by default; the explicit-value constructor leaves Topic and InfoType empty when
		/// given null or empty text, which Validate then rejects.
		/// </summary>
		private string  _Topic            = "";
		private string  _InfoType         = "";
		/// <summary>
		/// Guid.Empty means no item type and fails Validate.
		/// </summary>
		private Guid    _ItemType         = Guid.Empty;
        /// <summary>
        /// The creation date, modification date and document ID are not checked by Validate or
        /// compared by Matches(ItemInfo), but the filter-based Matches overloads compare them.
        /// </summary>
        private DateTime dateCreated;
        private DateTime dateLastModified;
        private Guid    docID;
        #endregion

		#region Constructors
        /// <summary>
        /// Skips validation, leaving an object that Validate rejects until the stamp, topic, info
        /// type and item type are set.
        /// </summary>
        public ItemInfo() 
		{
		}
        /// <summary>
        /// Validate runs on the source before any field is copied, so a null or incomplete source
        /// is published by Validate and then throws InvalidItemException with this object left
        /// unset.
        /// </summary>
        public ItemInfo(ItemInfo iinfo)
        {
            if (!ItemInfo.Validate(iinfo))
            {
                throw new InvalidItemException("Some ItemInfo fields contain invalid data");
            }
            DateTimeStamp   = iinfo.DateTimeStamp;
            Topic           = String.Copy(iinfo.Topic);
            InfoType        = String.Copy(iinfo.InfoType);
            ItemType		= iinfo.ItemType;
            DateCreated     = iinfo.DateCreated;
            DateLastModified = iinfo.DateLastModified;
            DocID           = iinfo.DocID;
        }

		/// <summary>
		/// Fields are assigned first and validated last. For example, a valid stamp with a null
		/// topic leaves _Topic empty, and the constructor then throws.
		/// </summary>
		public ItemInfo
			(DateTime datetime, string topic, string infotype, Guid itemtype, 
            DateTime dateCreated, DateTime dateLastModified, Guid docID)          
		{
            // Going through the property truncates the stamp to whole seconds, so 10:15:30.750 is
            // stored as 10:15:30.
            DateTimeStamp = datetime;
			if (!String.IsNullOrEmpty(topic))
                _Topic = String.Copy(topic);
			if (!String.IsNullOrEmpty(infotype))
                _InfoType = String.Copy(infotype);
			_ItemType = itemtype;
            DateCreated = dateCreated;
            DateLastModified = dateLastModified;
            DocID = docID;
            if (!ItemInfo.Validate(this))
            {
                throw new InvalidItemException(
                    "Some ItemInfo fields contain invalid data.");
            }
		
		}

        /// <summary>
        /// itemFilter must not be null. A filter whose Year, Month and Day do not form a valid date
        /// reports default(DateTime) as its stamp, so any date wildcard in the filter makes
        /// validation fail here.
        /// </summary>
        public ItemInfo(ItemInfoFilter itemFilter)
        {
            DateTimeStamp   = itemFilter.DateTimeStamp;
            // Only non-null strings are copied; an empty filter topic or info type leaves the
            // empty default, which Validate rejects.
            if (itemFilter.Topic != null)
                _Topic      = String.Copy(itemFilter.Topic);
            if (itemFilter.InfoType != null)
                _InfoType   = String.Copy(itemFilter.InfoType);
            _ItemType		= itemFilter.ItemType;
            DateCreated     = itemFilter.DateCreated;
            DateLastModified = itemFilter.DateLastModified;
            DocID           = itemFilter.DocID;
            if (!ItemInfo.Validate(this))
            {
                throw new InvalidItemException(
                    "Some ItemInfo fields contain invalid data.");
            }

        }

        #endregion

        #region Public Properties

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
        /// Combined date and time value
        /// </summary>
        public override DateTime DateTimeStamp
		{
			get {return _DateTimeStamp;}
            // Rebuilds the value from the date plus whole hours, minutes and seconds, dropping
            // milliseconds and smaller; because Matches compares stamps with ==, two items set a
            // few milliseconds apart compare equal once stored.
            set { _DateTimeStamp = (value.Date + new TimeSpan(value.TimeOfDay.Hours, value.TimeOfDay.Minutes, value.TimeOfDay.Seconds)); }
		}

        /// <summary>
        /// Date-only value
        /// </summary>
        public override DateTime Date
		{
			get {return _DateTimeStamp.Date;}
			// Replaces only the date part and keeps the stored time of day.
			set {_DateTimeStamp = (value.Date + _DateTimeStamp.TimeOfDay);}
		}

        /// <summary>
        /// Time
        /// </summary>
        public override TimeSpan Time
		{
			get {return _DateTimeStamp.TimeOfDay;}
            // Keeps the date and replaces the time with whole hours, minutes and seconds. Only the
            // Hours component (0-23) is used, so a span of 1.02:00:00 sets 02:00:00.
            set { _DateTimeStamp = _DateTimeStamp.Date + new TimeSpan(value.Hours, value.Minutes, value.Seconds); }
		}

        /// <summary>
        /// Year (four digits)
        /// </summary>
        public override int Year
		{
			get {return _DateTimeStamp.Year;}
            // Clamps the day to the target month's length, so setting Year to 2023 on 29 February
            // 2024 gives 28 February 2023; the time of day survives through the Date setter.
            set { Date = new DateTime(value, Month, Math.Min(Day, DateTime.DaysInMonth(value, Month))); }
		}

        /// <summary>
        /// Month (1=January)
        /// </summary>
        public override int Month
		{
	        get {return _DateTimeStamp.Month;}
            // Clamps the same way, so 31 January 2023 with Month set to 2 becomes 28 February.
            // DaysInMonth throws for a month outside 1-12.
            set { Date = new DateTime(Year, value, Math.Min(Day, DateTime.DaysInMonth(Year, value))); }
		}

        /// <summary>
        /// Day of month ( 1-31 for valid date)
        /// </summary>
        public override int Day
		{
			get {return _DateTimeStamp.Day;}
            // No clamping here: a day past the month's end makes the DateTime constructor throw
            // ArgumentOutOfRangeException, and the stamp is left unchanged.
            set { Date = new DateTime(Year, Month, value); }
		}

        /// <summary>
        /// Topic or subject classifier.
        /// </summary>
        public override string Topic
		{
			// The getter returns a copy and the setter stores a copy. String.Copy throws
			// ArgumentNullException for null, so a null topic cannot be set through this property;
			// InfoType behaves the same way.
			get {return _Topic == null ? null : String.Copy(_Topic);}
			set {_Topic = String.Copy(value);}
		}

        /// <summary>
        /// InfoType or usage classifier.
        /// </summary>
        public override string InfoType
		{
			get {return _InfoType == null ? null : String.Copy(_InfoType);}
			set {_InfoType = String.Copy(value);}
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

        #region Public static functions
		/// <summary>
		/// Ensures that an ItemInfo object has a specified item initialized.
		/// </summary>
		public static bool Validate(ItemInfo iinfo)
		{
			ArgumentException ae;
			bool retval = false;

            // A null argument is published as ArgumentNullException and reported as false rather
            // than thrown.
            if (iinfo == null)
            {
                ae = new ArgumentNullException("iinfo", "Non-null ItemInfo expected");
                ExceptionManager.Publish(ae);
                return retval;
            }
			// Checks run in a fixed order (stamp, topic, info type, item type), and only the first
			// failure is published before returning false; the dates and document ID are never
			// checked.
			retval = (iinfo.DateTimeStamp != default(DateTime));
            if (!retval)
            {
                InvalidItemException iie = new InvalidItemException("No valid DateTime");
                ExceptionManager.Publish(iie);
                return retval;
			}

			retval &= !String.IsNullOrEmpty(iinfo.Topic);
            if (!retval)
            {
                InvalidItemException iie = new InvalidItemException("Topic cannot be an empty string");
                ExceptionManager.Publish(iie);
                return retval;
            }

			retval &= !String.IsNullOrEmpty(iinfo.InfoType);
            if (!retval)
            {
                InvalidItemException iie = new InvalidItemException("InfoType cannot be an empty string");
                ExceptionManager.Publish(iie);
                return retval;
            }

			retval &= (iinfo.ItemType != Guid.Empty);
            if (!retval)
            {
                InvalidItemException iie = new InvalidItemException("ItemType cannot be an empty Guid");
                ExceptionManager.Publish(iie);
                return retval;
            }

			return retval;
		}
        #endregion

        #region Public insance methods
        /// <summary>
        /// Tests whether the template is a wild-card at the given dimension.
        /// </summary>
        public override bool IsWildCard(MetaItemInfo.ItemDimension dim)
        {
            // A concrete item has no wildcard dimensions, whichever dimension is asked.
            return false;
        }

        /// <summary>
        /// Test this ItemInfo for exact match with another ItemInfo.
        /// </summary>
        public bool Matches(ItemInfo iinfo)
        {
            if (iinfo == null)
            {
                return false;
            }
            // Exact equality on stamp, topic, info type and item type only, with ordinal string
            // comparison; items that differ only in creation date, modification date or document
            // ID still match.
            return (DateTimeStamp == iinfo.DateTimeStamp
                    && Topic == iinfo.Topic
                    && InfoType == iinfo.InfoType
                    && ItemType == iinfo.ItemType);
        }

        /// <summary>
        /// Test this ItemInfo for wild-card match with a filter.
        /// </summary>
        public bool Matches(ItemInfoFilter filter)
        {
            if (filter == null)
            {
                // A null filter places no constraints, so every item matches.
                return true;
            }
            if (filter.DateTimeStamp != default(DateTime))
            {
                // A usable filter date must match exactly, and its time is compared only when set
                // (Time ticks not negative). For example, a filter with Year 2023, Month 5 and Day
                // 0 has no valid DateTimeStamp, so the whole date criterion is skipped even though
                // Year and Month are set.
                if (Date != filter.Date || (!filter.IsWildCard(MetaItemInfo.ItemDimension.Time) && Time != filter.Time))
                {
                    return false;
                }
            }
            // Null or empty filter strings, Guid.Empty and default(DateTime) filter values are
            // wildcards; every value that is set must equal this item's value exactly.
            if (!String.IsNullOrEmpty(filter.Topic))
            {
                if (Topic != filter.Topic)
                {
                    return false;
                }
            }
            if (!String.IsNullOrEmpty(filter.InfoType))
            {
                if (InfoType != filter.InfoType)
                {
                    return false;
                }
            }
            if (filter.ItemType != Guid.Empty)
            {
                if (ItemType != filter.ItemType)
                {
                    return false;
                }
            }
            if (filter.DateCreated != default(DateTime))
            {
                if (DateCreated != filter.DateCreated)
                {
                    return false;
                }
            }
            if (filter.DateLastModified != default(DateTime))
            {
                if (DateLastModified != filter.DateLastModified)
                {
                    return false;
                }
            }
            if (filter.DocID != Guid.Empty)
            {
                if (DocID != filter.DocID)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Test this ItemInfo for wild-card match with a from/to boundary pair of ItemInfoFilters.
        /// </summary>
        public bool Matches(ItemInfoFilter filterFrom, ItemInfoFilter filterTo)
        {
            // Bounds are inclusive, and each side is optional, whether the whole filter is null or
            // only a field in it is unset.
            if (filterFrom == null && filterTo == null)
            {
                return true;
            }
            if (filterFrom != null)
            {
                if (filterFrom.DateTimeStamp != default(DateTime))
                {
                    // A filter's DateTimeStamp is default(DateTime) unless its Year, Month and Day
                    // form a valid date, so a partly filled bound imposes no date limit.
                    if (this.DateTimeStamp < filterFrom.DateTimeStamp)
                    {
                        return false;
                    }
                }
            }
            if (filterTo != null)
            {
                if (filterTo.DateTimeStamp != default(DateTime))
                {
                    if (this.DateTimeStamp > filterTo.DateTimeStamp)
                    {
                        return false;
                    }
                }
            }
            if (filterFrom != null)
            {
                if (!String.IsNullOrEmpty(filterFrom.Topic))
                {
                    // String.Compare uses the current culture's ordering. For example, with bounds
                    // 'B' and 'D' the topic 'C' passes and 'E' fails; InfoType works the same way.
                    int result = String.Compare(Topic, filterFrom.Topic);
                    if (result < 0)
                    {
                        return false;
                    }
                }
            }
            if (filterTo != null)
            {
                if (!String.IsNullOrEmpty(filterTo.Topic))
                {
                    int result = String.Compare(Topic, filterTo.Topic);
                    if (result > 0)
                    {
                        return false;
                    }
                }
            }
            if (filterFrom != null)
            {
                if (!String.IsNullOrEmpty(filterFrom.InfoType))
                {
                    int result = String.Compare(InfoType, filterFrom.InfoType);
                    if (result < 0)
                    {
                        return false;
                    }
                }
            }
            if (filterTo != null)
            {
                if (!String.IsNullOrEmpty(filterTo.InfoType))
                {
                    int result = String.Compare(InfoType, filterTo.InfoType);
                    if (result > 0)
                    {
                        return false;
                    }
                }
            }

            if (filterFrom != null)
            {
                // ItemType has no ordering, so each bound that sets it acts as an equality test;
                // with different item types on the two bounds, no item can match.
                if (filterFrom.ItemType != Guid.Empty)
                {
                    if (this.ItemType != filterFrom.ItemType)
                    {
                        return false;
                    }
                }
            }
            if (filterTo != null)
            {
                if (filterTo.ItemType != Guid.Empty)
                {
                    if (this.ItemType != filterTo.ItemType)
                    {
                        return false;
                    }
                }
            }

            if (filterFrom != null)
            {
                if (filterFrom.DateCreated != default(DateTime))
                {
                    // Creation and modification dates are range-checked like the stamp, and each
                    // bound is skipped when its value is default(DateTime).
                    if (this.DateCreated < filterFrom.DateCreated)
                    {
                        return false;
                    }
                }
            }
            if (filterTo != null)
            {
                if (filterTo.DateCreated != default(DateTime))
                {
                    if (this.DateCreated > filterTo.DateCreated)
                    {
                        return false;
                    }
                }
            }

            if (filterFrom != null)
            {
                if (filterFrom.DateLastModified != default(DateTime))
                {
                    if (this.DateLastModified < filterFrom.DateLastModified)
                    {
                        return false;
                    }
                }
            }
            if (filterTo != null)
            {
                if (filterTo.DateLastModified != default(DateTime))
                {
                    if (this.DateLastModified > filterTo.DateLastModified)
                    {
                        return false;
                    }
                }
            }

            if (filterFrom != null)
            {
                // DocID is handled like ItemType: each bound that sets it must equal this item's
                // DocID.
                if (filterFrom.DocID != Guid.Empty)
                {
                    if (this.DocID != filterFrom.DocID)
                    {
                        return false;
                    }
                }
            }
            if (filterTo != null)
            {
                if (filterTo.DocID != Guid.Empty)
                {
                    if (this.DocID != filterTo.DocID)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        
        /// <summary>
		/// Modifies this ItemInfo by changes in the changeTemplate.
		/// </summary>
		/// <remarks>
		/// Values in the changeTemplate that are empty, default or unset are ignored.
        /// ItemInfo=>ItemInfoFilter
        /// DateTimeStamp=>DateTime,TimeSpan
		/// Topic=>Topic as String
		/// InfoType=>InfoType as String
        /// ItemType=>ItemType as Guid
        /// </remarks>
		public void Modify(ItemInfoFilter changeTemplate)
		{
			if (changeTemplate == null)
			{
				throw new ArgumentNullException("changeTemplate", "Null is not a valid change template");
			}
			// Date and Time are applied separately. A template with an invalid Year, Month or Day
			// reports default(DateTime) as its Date, so only its time, if set, is applied.
			if (changeTemplate.Date != default(DateTime))
			{
				Date = changeTemplate.Date;
			}
			// new TimeSpan(-1) is ItemInfoFilter's marker for an unset time; any other value,
			// including zero (midnight), replaces the time.
			if (changeTemplate.Time != new TimeSpan(-1))
			{
				Time = changeTemplate.Time;
			}
			if (!String.IsNullOrEmpty(changeTemplate.Topic))
			{
				Topic = String.Copy(changeTemplate.Topic);
			}
			if (!String.IsNullOrEmpty(changeTemplate.InfoType))
			{
				InfoType = String.Copy(changeTemplate.InfoType);
			}
			// Creation date, modification date and DocID are not changed by Modify.
			if (changeTemplate.ItemType != Guid.Empty)
			{
				ItemType = changeTemplate.ItemType;
			}
		}
        #endregion
    }
}
