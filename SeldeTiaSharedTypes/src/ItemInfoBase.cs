using System;
using System.Text;
using System.Globalization;
using SeldeTia.Exceptions;
using Microsoft.ApplicationBlocks.ExceptionManagement;


namespace SeldeTia.SharedTypes
{
	/// <summary>
	/// A serializable data structure holding item descriptors.
	/// </summary>
	[Serializable()]
	public abstract class ItemInfoBase
	{   
        #region Private members
		// Default separator between elements.
		private string _SepChar = " "; 
        #endregion

        /// <summary>
        /// Protected base constructor
        /// </summary>
		protected ItemInfoBase(){}
	
		#region Abstract properties
        /// <summary>
        /// Date of item creation.
        /// </summary>
		public abstract DateTime DateCreated
		{
			get;
			set;
		}

        /// <summary>
        /// Date of most recent item modification.
        /// </summary>
        public abstract DateTime DateLastModified
        {
            get;
            set;
        }

        /// <summary>
        /// Unique ID of item.
        /// </summary>
        public abstract Guid DocID
        {
            get;
            set;
        }

        /// <summary>
        /// Combined date and time value
        /// </summary>
		public abstract DateTime DateTimeStamp
		{
			get;
			set;
		}

        /// <summary>
        /// Date-only value
        /// </summary>
        public abstract DateTime Date
		{
			get;
			set;
		}

        /// <summary>
        /// Year (four digits)
        /// </summary>
        public abstract int Year
		{
			get;
			set;
		}

        /// <summary>
        /// Month (1=January)
        /// </summary>
        public abstract int Month
		{
			get;
			set;
		}

        /// <summary>
        /// Day of month ( 1-31 for valid date)
        /// </summary>
        public abstract int Day
		{
			get;
			set;
		}
        
        /// <summary>
        /// Time
        /// </summary>
		public abstract TimeSpan Time
		{
			get;
			set;
		}

        /// <summary>
        /// Topic or subject classifier.
        /// </summary>
		public abstract string Topic
		{
			get;
			set;
		}

        /// <summary>
        /// InfoType or usage classifier.
        /// </summary>
		public abstract string InfoType
		{
			get;
			set;
		}

        /// <summary>
        /// Type of the referenced item (i.e., how to process the item).
        /// </summary>
		public abstract Guid ItemType
		{
			get;
			set;
		}

        /// <summary>
        /// Tests whether the template is a wild-card at the given dimension.
        /// </summary>
        public abstract bool IsWildCard(MetaItemInfo.ItemDimension dim);

        #endregion

        /// <summary>
        /// Element delimiter.
        /// </summary>
        protected string Separator
        {
            get { return _SepChar; }
        }

        /// <summary>
        /// Tests entire structure for emptiness.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                if (DateTimeStamp != default(DateTime))
                {
                    return false;
                }
                if (Topic != null && Topic.Length > 0)
                {
                    return false;
                }
                if (InfoType != null && InfoType.Length > 0)
                {
                    return false;
                }
                if (ItemType != Guid.Empty)
                {
                    return false;
                }
                return true;
            }
        }

        #region String conversion

        /// <summary>
        /// Allows the association of a string with each field of ItemInfo.
        /// </summary>
        public virtual string this[MetaItemInfo.ItemDimension dim]
        {
            get
            {
                if (dim == MetaItemInfo.ItemDimension.DateAssigned)
                {
                    if (DateTimeStamp == default(DateTime))
                    {
                        return string.Empty;  //default is an allowable value
                    }
                    return DateTimeStamp.ToString("G", DateTimeFormatInfo.CurrentInfo);
                }
                else if (dim == MetaItemInfo.ItemDimension.DateOnly)
                {
                    if (Date == default(DateTime))
                    {
                        return String.Empty;  //default is an allowable value
                    }
                    return Date.ToString("d", DateTimeFormatInfo.CurrentInfo);
                }
                else if (dim == MetaItemInfo.ItemDimension.Year)
                {
                    if (Year <= 0)
                    {
                        return String.Empty;  //no year entered
                    }
                    return Year.ToString();
                }
                else if (dim == MetaItemInfo.ItemDimension.Month)
                {
                    if (Month <= 0)
                    {
                        return String.Empty;  //no Month entered
                    }
                    return Date.ToString("MMM");
                }
                else if (dim == MetaItemInfo.ItemDimension.Day)
                {
                    if (Day <= 0)
                    {
                        return String.Empty;  //no Day entered
                    }
                    return Day.ToString();
                }
                else if (dim == MetaItemInfo.ItemDimension.Time)
                {
                    if (Time.Ticks < 0)
                    {
                        return String.Empty;  // no time entered
                    }
                    return Time.ToString();
                }
                else if (dim == MetaItemInfo.ItemDimension.Topic)
                {
                    if (Topic == null)
                    {
                        return null;  //default is an allowable value
                    }
                    return String.Copy(Topic);
                }
                else if (dim == MetaItemInfo.ItemDimension.InfoType)
                {
                    if (InfoType == null)
                    {
                        return null;  //default is an allowable value
                    }
                    return String.Copy(InfoType);
                }
                else if (dim == MetaItemInfo.ItemDimension.ItemType)
                {
                    if (ItemType == Guid.Empty)
                    {
                        return String.Empty;  //default is an allowable value
                    }
                    return ItemType.ToString();
                }
                else throw new ArgumentException("Unknown item dimension", "dim");
            }
        }

		/// <summary>
		/// Returns a string representation of entire ItemInfo object.
		/// </summary>
        /// <remarks>
        /// Caution: this function does not create a string in the same format as ItemInfo.Parse() expects.
        /// </remarks>
		public override string ToString()
		{
			StringBuilder strBuild = new StringBuilder();
            String sep = Separator;
			String eqsep = "="; // Standard for option value pairs.
            if (DateTimeStamp != default(DateTime))
            {
				strBuild.Append(MetaItemInfo.DimensionNameAsString(MetaItemInfo.ItemDimension.DateAssigned));
                strBuild.Append(eqsep);
                string dtString = DateTimeStamp.ToUniversalTime().ToString("o", DateTimeFormatInfo.InvariantInfo);
                strBuild.Append(dtString);
                strBuild.Append(sep);
            }
            if (Topic != null && Topic.Length > 0)
            {
				strBuild.Append(MetaItemInfo.DimensionNameAsString(MetaItemInfo.ItemDimension.Topic));
                strBuild.Append(eqsep);
                strBuild.Append(Topic);
                strBuild.Append(sep);
            }
            if (InfoType != null && InfoType.Length > 0)
            {
				strBuild.Append(MetaItemInfo.DimensionNameAsString(MetaItemInfo.ItemDimension.InfoType));
                strBuild.Append(eqsep);
                strBuild.Append(InfoType);
                strBuild.Append(sep);
            }
            if (ItemType != Guid.Empty)
            {
				strBuild.Append(MetaItemInfo.DimensionNameAsString(MetaItemInfo.ItemDimension.ItemType));
                strBuild.Append(eqsep);
                strBuild.Append(ItemType.ToString());
            }
			return strBuild.ToString();
		}

        /// <summary>
        /// Parses the object values from a string representation based on the SeparatorChar.
        /// </summary>
		public virtual void Parse(string s)
		{
			if(String.IsNullOrEmpty(s))
				return;
			char[] sepArray = Separator.ToCharArray();
			string[] sa = s.Split(sepArray);
            char[] eqSepArray = "=".ToCharArray();
            string[] split;
			foreach (string t in sa)
			{
				split = t.Split(eqSepArray);
				if (split[0] != null && split[0].Length > 0 && split[0] == MetaItemInfo.DimensionNameAsString(MetaItemInfo.ItemDimension.DateAssigned))
				{
					try 
					{
						// since time is stored in universal time, we need to indicate that.
					    DateTimeStamp = DateTime.Parse(split[1], DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AssumeUniversal);
					}
					catch (Exception ee) 
					{
						ExceptionManager.Publish(ee);
					}
				}
					
				else if (split[0] != null && split[0].Length > 0 && split[0] == MetaItemInfo.DimensionNameAsString(MetaItemInfo.ItemDimension.Topic))
				{
                    Topic = split[1];
                }
				else if (split[0] != null && split[0].Length > 0 && split[0] == MetaItemInfo.DimensionNameAsString(MetaItemInfo.ItemDimension.InfoType))
				{
                    InfoType = split[1];
                }
                else if (split[0] != null && split[0].Length > 0 && split[0] == MetaItemInfo.DimensionNameAsString(MetaItemInfo.ItemDimension.ItemType))
				{
                    ItemType = new Guid(split[1]);
                }

            }
            
		}
        #endregion
	}
}
