/*
 * Holds an ordered list of item dimensions (date parts, topic, info type, item type) and turns an
 * item into a filter fixed on every dimension down to a chosen one. Static helpers convert between
 * enum values, their names and display names, and build an ItemInfo from a string dictionary. The
 * display-name table is filled once by the static constructor, which pairs enum names with
 * prettyNames by position.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;

namespace SeldeTia.SharedTypes
{
	public sealed class MetaItemInfo
	{
		/// <summary>
		/// Must keep the same order and count as ItemDimension's members, since entries are paired
		/// by index.
		/// </summary>
		private static readonly string[] prettyNames =
		{ 
			"Unknown item dimension", "Date and time", "Date only", "Year", "Month",
			"Day", "Time of day", "Topic", "Info Type", "Item Type"
		};

		private static StringDictionary prettyNameDictionary = new StringDictionary();

		private ItemDimension[] dimensions;

		public enum ItemDimension
		{
			None = 0, DateAssigned = 1, DateOnly = 2, Year = 3, Month = 4,
			Day = 5, Time = 6, Topic = 7, InfoType = 8, ItemType = 9
		};

		/// <summary>
		/// Enum.GetNames returns names in value order, None through ItemType, so index 0 maps None
		/// to the first pretty name and index 9 maps ItemType to the last. An extra enum member
		/// with no matching pretty name makes the array index throw.
		/// </summary>
		static MetaItemInfo()
		{
			int cursor = 0;
			foreach ( string enumName in Enum.GetNames( typeof( ItemDimension ) ) )
			{
				prettyNameDictionary.Add( enumName, prettyNames[cursor] );
				cursor++;
			}
		}

		/// <summary>
		/// Keeps the caller's array itself, so later changes to it change this instance's levels.
		/// The nested loop rejects any pair of equal entries.
		/// </summary>
		public MetaItemInfo( ItemDimension[] dimensions )
		{
			// must not be null
			if ( dimensions == null )
			{
				throw new NullReferenceException( "dimensions must not be null" );
			}

			// no None and no duplicates
			for ( int i = 0; i < dimensions.Length; i++ )
			{
				if ( dimensions[i] == ItemDimension.None )
				{
					throw new ArgumentOutOfRangeException( "dimensions", "dimensions must not contain ItemDimension.None" );
				}

				for ( int j = i + 1; j < dimensions.Length; j++ )
				{
					if ( dimensions[i] == dimensions[j] )
					{
						throw new ArgumentOutOfRangeException( "dimensions", "Duplicate dimensions are not allowed" );
					}
				}
			}
			this.dimensions = dimensions;
		}

		public int NumberOfDimensions
		{
			get { return this.dimensions.Length; }
		}

		/// <summary>
		/// StringDictionary holds keys lowercased, hence the case-insensitive matching against enum
		/// names such as DateAssigned. Unrecognised keys are skipped. A bad date throws
		/// ArgumentOutOfRangeException and a bad Guid a FormatException from the Guid constructor.
		/// </summary>
		public static ItemInfo StringDictionaryToItemInfo( StringDictionary dict )
		{
			if ( dict == null )
			{
				throw new ArgumentNullException( "dict", "String dictionary must not be null" );
			}

			ItemInfo newinfo = new ItemInfo();
			foreach ( DictionaryEntry de in dict )
			{
				string key = de.Key as String;
				if ( key == null )
					throw new InvalidCastException( "Dictionary key could not be cast to string" );

				string val = de.Value as String;
				if ( val == null )
					throw new InvalidCastException( "Dictionary value could not be cast to string" );


                if (string.Equals(key, DimensionNameAsString(ItemDimension.DateAssigned),
					StringComparison.InvariantCultureIgnoreCase))
				{					
					DateTime date;
					// Invariant culture with AssumeUniversal: a string without a zone is read as
					// UTC.
					if ( !DateTime.TryParse( val, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AssumeUniversal, out date ) )
						throw new ArgumentOutOfRangeException( "de.val", "Dictionary value could not be parsed as DateTime" );
                    newinfo.DateTimeStamp = date;
				}
				else if ( string.Equals( key, DimensionNameAsString( ItemDimension.Topic ), System.StringComparison.InvariantCultureIgnoreCase ) )
				{
                    newinfo.Topic = val;
				}
                else if (string.Equals(key, DimensionNameAsString(ItemDimension.InfoType),
					StringComparison.InvariantCultureIgnoreCase))
				{
                    newinfo.InfoType = val;
				}
                else if (string.Equals(key, DimensionNameAsString(ItemDimension.ItemType),
					StringComparison.InvariantCultureIgnoreCase))
				{
                    newinfo.ItemType = new Guid(val);
				}
			}

			// throw this in for good measure
            if (ItemInfo.Validate(newinfo))
			{
				return newinfo;
			}
			throw new ArgumentOutOfRangeException( "dict", "The keys/values of the string dictionary could not (all) be converted to a valid ItemInfo instance" );
		}

		/// <summary>
		/// Linear, case-insensitive scan of the display names; no match gives None. Keys come back
		/// lowercased, so Enum.Parse is told to ignore case. A null prettyName throws.
		/// </summary>
		public static ItemDimension DimensionFromPrettyName( string prettyName )
		{
			foreach ( string key in prettyNameDictionary.Keys )
			{
				if ( prettyName.Equals( prettyNameDictionary[key], StringComparison.InvariantCultureIgnoreCase ) )
				{
					return (ItemDimension)Enum.Parse( typeof( ItemDimension ), key, true );
				}
			}
			return ItemDimension.None;
		}

		/// <summary>
		/// Example: Month gives "Month" and DateAssigned gives "Date and time".
		/// </summary>
		public static string PrettyNameFromDimension( ItemDimension dim )
		{
			if ( !Enum.IsDefined( typeof( ItemDimension ), dim ) )
			{
				throw new ArgumentOutOfRangeException( "dim", dim, "Invalid ItemDimension value" );
			}

			string name = Enum.GetName( typeof( ItemDimension ), dim );
			if ( !prettyNameDictionary.ContainsKey( name ) )
			{
				throw new ArgumentOutOfRangeException( "dim", dim, "Enum name does not occur in pretty name dictionary" );
			}

			return prettyNameDictionary[name];
		}

		public static string DimensionNameAsString( ItemDimension dim )
		{
			if ( !Enum.IsDefined( typeof( ItemDimension ), dim ) )
				throw new ArgumentOutOfRangeException( "dim", dim, "Invalid ItemDimension value" );
			return Enum.GetName( typeof( ItemDimension ), dim );
		}

		/// <summary>
		/// Copies the item's value for each dimension from level 0 through the requested one.
		/// Example: with dimensions Year, Month, Topic and Month requested, Year and Month are set
		/// and Topic stays unset. A dimension not in the list gets level -1, so the loop does not
		/// run and the filter comes back empty.
		/// </summary>
		public ItemInfoFilter BuildFilter( ItemInfo itemInfo, ItemDimension itemDimension )
		{
			if ( itemInfo == null )
				throw new ArgumentNullException( "inInfo", "ItemInfo was null" );

			ItemInfoFilter filter = new ItemInfoFilter();

			int maxLevel = this.GetLevel( itemDimension );
			for ( int level = 0; level <= maxLevel; level++ )
			{
				ItemDimension dim = this.GetDimension( level );
				if ( dim == ItemDimension.DateAssigned )
				{
					filter.DateTimeStamp = itemInfo.DateTimeStamp;
				}
				else if ( dim == ItemDimension.DateOnly )
				{
					filter.Date = itemInfo.Date;
				}
				else if ( dim == ItemDimension.Year )
				{
					filter.Year = itemInfo.Year;
				}
				else if ( dim == ItemDimension.Month )
				{
					filter.Month = itemInfo.Month;
				}
				else if ( dim == ItemDimension.Day )
				{
					filter.Day = itemInfo.Day;
				}
				else if ( dim == ItemDimension.Time )
				{
					filter.Time = itemInfo.Time;
				}
				else if ( dim == ItemDimension.Topic )
				{
					filter.Topic = itemInfo.Topic;
				}
				else if ( dim == ItemDimension.InfoType )
				{
					filter.InfoType = itemInfo.InfoType;
				}
				else if ( dim == ItemDimension.ItemType )
				{
					filter.ItemType = itemInfo.ItemType;
				}
			}

			return filter;
		}

		/// <summary>
		/// Position of dim in the constructor's array, or -1 when it is absent; undefined enum
		/// values throw.
		/// </summary>
		public int GetLevel( ItemDimension dim )
		{
			if ( !Enum.IsDefined( typeof( ItemDimension ), dim ) )
			{
				throw new ArgumentOutOfRangeException( "dim", dim, "Invalid ItemDimension value" );
			}

			for ( int i = 0; i < this.NumberOfDimensions; i++ )
			{
				if ( dim == this.dimensions[i] )
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Out-of-range levels, including negative ones, return None instead of throwing.
		/// </summary>
		public ItemDimension GetDimension( int level )
		{
			if ( level < 0 || level >= this.NumberOfDimensions )
			{
				return ItemDimension.None;
			}
			else
			{
				return this.dimensions[level];
			}
		}
	}


}
