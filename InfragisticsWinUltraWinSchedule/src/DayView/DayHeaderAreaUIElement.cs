/*
 * Builds the header row above the day columns, reusing header elements from the previous layout.
 * Inside a group element it first adds one full-width group header (a day header when grouping is
 * owner within date, an owner header otherwise). Below that it adds one header of the other kind
 * for each column in the group. With no group, only the column headers are added, one for every
 * in-view column. Borders depend on the view style and on where the group lies among the in-view
 * columns.
 */
using System;
using Infragistics.Win;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
    public class DayHeaderAreaUIElement : UIElement
	{
        public DayHeaderAreaUIElement(UIElement parent)
            : base(parent) { }

        protected override void PositionChildElements()
        {
            UltraDayView dayView = this.DayView;
            Rectangle elementRect = this.RectInsideBorders;
            Rectangle dayRect;

            UIElementsCollection oldElements = base.ChildElements;

            // NULL out the child elements so we get a new collection
            //
            this.childElementsCollection = null;

			int distance = 0;

			InViewColumnsCollection visibleColumns = dayView.InViewColumns;
			InViewColumn firstColumn = null;
			InViewColumn column;

			int colCount;
			int firstVisCol;

			DateTime firstDate	= DateTime.MinValue;
			Owner	 firstOwner = null;

			GroupUIElement parentGroup = this.GetAncestor( typeof( GroupUIElement ) ) as GroupUIElement;

			// The column headers take their X from the outer rectangle and are then clipped to the
			// inside rectangle.
			Rectangle rect		= this.Rect;
			Rectangle rectInside= this.RectInsideBorders;

			if ( null != parentGroup )
			{
				firstDate = parentGroup.FirstColumnDate;
				firstOwner = parentGroup.FirstColumnOwner;

				// When there is no first column the method returns with the collection already
				// cleared, so the area shows no headers.
				firstColumn = parentGroup.FirstColumn;

				// The FirstColumn can be null because the timeslot group areas
				// can get a null input dates.
				//
				if ( null == firstColumn )
					return;

				firstVisCol = firstColumn.Index;


				elementRect = this.RectInsideBorders;
				// if this is the first group we need to draw the daily/owner header at the
				// top
				Rectangle dayFields = elementRect;
				bool isFirst, isLast;
				// The group counts as first when it starts at column 0, and as last when the final
				// in-view column belongs to it.
				isFirst = firstVisCol == 0;
				isLast = visibleColumns[ visibleColumns.Count - 1 ].IsInSameGroup( firstDate, firstOwner );

				if ( this.DayView.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate )
				{
					dayFields.Height = dayView.DayHeaderHeight;
					this.AddDayHeaderElement(oldElements, firstColumn.Date, dayFields, true,
						isFirst, isLast, firstColumn.Owner );
				}
				else
				{
					dayFields.Height = dayView.OwnerHeaderHeight;
					this.AddOwnerHeaderElement( oldElements, firstColumn.Owner,
												dayFields,
												true,
												isFirst,
												isLast,
												firstColumn.Date
											  );
				}

				// The column headers are placed below the group header, so the remaining space
				// moves down and shrinks by the group header's height.
				elementRect.Y += dayFields.Height;
				elementRect.Height -= dayFields.Height;
			}
			else
				firstVisCol = 0;

			int headerHeight;

			// The column headers are the opposite kind from the group header, so they use that
			// kind's height.
			if ( dayView.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate )
				headerHeight = dayView.OwnerHeaderHeight;
			else
				headerHeight = dayView.DayHeaderHeight;

			colCount = visibleColumns.Count;

			for ( int i = firstVisCol; i < colCount; i++ )
			{
				column = visibleColumns[ i ];

				// If the FirstColumn is not null then we need to stop when we find a column
				// that is not in the same group.
				//
				if ( firstColumn != null && column != firstColumn && !column.IsInSameGroup( firstDate, firstOwner ) )
					break;

				dayRect = elementRect;

				// Columns are placed at running offsets from the outer left edge.
				dayRect.X = rect.Left + distance;
				dayRect.Width = dayView.GetColumnWidth( i );

				distance += dayRect.Width;

				dayRect.Height = headerHeight;

				// Trimming to the inside rectangle keeps headers off the borders. For example,
				// with a 1-pixel left border, a first column at X 0 with width 100 becomes X 1
				// with width 99.
				dayRect.Intersect( rectInside );

				// The first and last flags use the position among all in-view columns, not within
				// the group.
				if ( dayView.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate )
					this.AddOwnerHeaderElement(oldElements, column.Owner, dayRect, false,
						i == 0, i == (colCount - 1),
						column.Date );
				else
					this.AddDayHeaderElement(oldElements, column.Date, dayRect, false,
						i == 0, i == (colCount - 1),
						column.Owner );

			}
        }

		/// <summary>
		/// In Office2007 the area draws no borders at all. Otherwise the top border is always
		/// drawn, and a group draws left only when it starts at column 0 and right only when it
		/// holds the last in-view column.
		/// </summary>
		public override System.Windows.Forms.Border3DSide BorderSides 
		{
			get 
			{ 

                UltraDayView dayView = this.DayView;

				// In Office2007, the header area painting takes care of the borders.
				// 
				if ( ViewStyle.Office2007 == dayView.ViewStyleResolved )
					return 0;

				Border3DSide retValue = Border3DSide.Top;

				GroupUIElement parentGroup = this.GetAncestor( typeof( GroupUIElement ) ) as GroupUIElement;

				if ( null != parentGroup )
				{
					InViewColumnsCollection visColumns = this.DayView.InViewColumns;
					int index = visColumns.IndexOf( parentGroup.FirstColumnDate, parentGroup.FirstColumnOwner );

					if ( 0 == index )
						retValue |= Border3DSide.Left;

					// The group could be by multiple owners in which case
					// visColumns[ visColumns.Count - 1] may not belong to the same group.
					// 
					if ( visColumns[visColumns.Count - 1].IsInSameGroup( parentGroup.FirstColumnDate, parentGroup.FirstColumnOwner ) )
						retValue |= Border3DSide.Right;
				}
				else
				{
                    retValue |= Border3DSide.Left | Border3DSide.Right;
				}

				return retValue;
			}
		}

		public override UIElementBorderStyle BorderStyle
		{
			get 
			{ 
				UltraDayView dayView = this.DayView;
				bool office2007 = ViewStyle.Office2007 == dayView.ViewStyleResolved;

				return office2007
					? UIElementBorderStyle.None
					: UIElementBorderStyle.Solid;
			}
		}

        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
            // Day header appearance is resolved with DateTime.MinValue instead of a column date,
            // and before the base class resolution.
            this.DayView.ResolveDayHeaderAppearance(DateTime.MinValue, ref appearance, ref requestedProps);

			base.InitAppearance( ref appearance, ref requestedProps );
		}

		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			// do nothing
		}

		internal UltraDayView DayView
		{
            get { return (UltraDayView)this.Control; }
		}

		/// <summary>
		/// A reused header gets the same values through Initialize that a new one gets from its
		/// constructor, and is then given its rectangle and added as a child.
		/// </summary>
		private void AddDayHeaderElement(UIElementsCollection oldElements, DateTime date,
			Rectangle elementRect, bool isGroupHeader, bool isFirstHeader, bool isLastHeader,
			Owner owner )
		{
			DayHeaderUIElement headerElem;

			headerElem = (DayHeaderUIElement)UIElement.ExtractExistingElement( oldElements, typeof( DayHeaderUIElement ), true );

			if ( null == headerElem )
				headerElem = new DayHeaderUIElement(this, date, isGroupHeader,
					isFirstHeader, isLastHeader, owner );
			else
				headerElem.Initialize( date, isGroupHeader, isFirstHeader, isLastHeader, owner );

			headerElem.Rect = elementRect;

			this.ChildElements.Add( headerElem );
		}

		private void AddOwnerHeaderElement(UIElementsCollection oldElements, Owner owner,
			Rectangle elementRect, bool isGroupHeader, bool isFirstHeader, bool isLastHeader,
			DateTime date )
		{
			OwnerHeaderUIElement headerElem;

			headerElem = (OwnerHeaderUIElement)UIElement.ExtractExistingElement( oldElements, typeof( OwnerHeaderUIElement ), true );

			if ( null == headerElem )
				headerElem = new OwnerHeaderUIElement( this, owner, isGroupHeader,
					isFirstHeader, isLastHeader, date );
			else
				headerElem.Initialize( owner, isGroupHeader, isFirstHeader, isLastHeader, date );

			headerElem.Rect = elementRect;

			this.ChildElements.Add( headerElem );
		}
	}
}
