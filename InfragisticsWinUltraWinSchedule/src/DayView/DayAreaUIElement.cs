/*
 * Lays out one day element per in-view column side by side across this area, reusing day elements
 * from the previous layout where it can. Inside a group element, only the group's first column and
 * the columns after it that stay in the same group are laid out; with no group, every in-view
 * column from index 0 is laid out. The area paints no back color, image background, borders or
 * foreground of its own, and it takes its appearance from the day view.
 */
using System;
using Infragistics.Win;
using System.Drawing;


namespace Infragistics.Win.UltraWinSchedule.DayView
{
    public class DayAreaUIElement : UIElement
    {
        public DayAreaUIElement(UIElement parent)
            : base(parent) { }

		protected override bool ClipChildren
		{
			get
			{
				return true;
			}
		}

		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
			// Do nothing here - allow the parents to handle the draw. 
        }

		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
			// do nothing by default because broad areas of color 
			// don't look very good with gradient backgrounds
		}


		protected override void DrawBorders(ref UIElementDrawParams drawParams)
        {
		}


		protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
			// do nothing
		}

		
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
			UltraDayView dayView = this.DayView;

			// The control's appearance is merged first, so the control back color below only
			// applies when back color is still requested and still unset after that merge.
			if (dayView.HasAppearance)
				dayView.Appearance.MergeData( ref appearance, ref requestedProps );

			if ((requestedProps & AppearancePropFlags.BackColor) != 0	&&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				appearance.BackColor = SystemColors.Control;
				// Clearing the flag marks back color as resolved for the rest of the resolution.
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
		}


		// Added support for mouse vertical panning

		protected override void OnMousePanVertical(int delta)
		{
			// A delta of 0 counts as not falling, so it still scrolls by +1.
			bool falling = delta < 0;

			UltraDayView dayView = this.DayView;

			// The step grows with the size of the pan: over 15 scrolls 4, over 10 scrolls 3, over
			// 5 scrolls 2, otherwise 1, with the sign of the delta. For example, a delta of -12
			// scrolls by -3.
			if ( Math.Abs(delta) > 15 )
			{
				if ( falling )
					dayView.ScrollBy( -4 );
				else
					dayView.ScrollBy( 4 );

				return;
			}

			if ( Math.Abs(delta) > 10 )
			{
				if ( falling )
					dayView.ScrollBy( -3 );
				else
					dayView.ScrollBy( 3 );

				return;
			}

			if ( Math.Abs(delta) > 5 )
			{
				if ( falling )
					dayView.ScrollBy( -2 );
				else
					dayView.ScrollBy( 2 );

				return;
			}

			if ( falling )
				dayView.ScrollBy( -1 );
			else
				dayView.ScrollBy( 1 );
		}

		protected override bool SupportsVerticalMousePanning
		{
			get
			{
				// Vertical panning is offered only while the day view needs its time slot scroll
				// bar.
				return this.DayView.NeedTimeSlotScrollBar;
			}
		}

        protected override void PositionChildElements()
        {
            UltraDayView dayView = this.DayView;
            Rectangle elementRect = this.RectInsideBorders;
            Rectangle dayRect;

            // The old children are kept so their day elements can be reused, and the collection is
            // cleared so that only the columns laid out below remain as children.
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

			DateTime firstDate = DateTime.MinValue;
			Owner	 firstOwner = null;

			GroupUIElement parentGroup = this.GetAncestor( typeof( GroupUIElement ) ) as GroupUIElement;
			if ( null != parentGroup )
			{
				firstDate = parentGroup.FirstColumnDate;
				firstOwner = parentGroup.FirstColumnOwner;

				// With no first column the method returns with the child collection already
				// cleared, so the area is left with no day elements.
				firstColumn = parentGroup.FirstColumn;

				// we should always have a first column, but do a
				// check to be safe
				//
				if ( null == firstColumn )
					return;

				firstVisCol = firstColumn.Index;
			}
			else
				firstVisCol = 0;

			visibleColumns.ResetShowMoreItemsIndicators();

			colCount = visibleColumns.Count;

			for ( int i = firstVisCol; i < colCount; i++ )
			{
				column = visibleColumns[i];

				// The group's first column is always accepted, and the loop stops at the first
				// later column from another group.
				if ( null != firstColumn && 
					column != firstColumn &&
					!column.IsInSameGroup( firstDate, firstOwner ) )
					break;

				DayUIElement dayElem;

				dayElem = (DayUIElement)UIElement.ExtractExistingElement( oldElements, typeof( DayUIElement ), true );

				if ( null == dayElem )
					dayElem = new DayUIElement( this, i == 0, column.Date, column.Owner );
				else
				{
					// The index counts across all in-view columns, so in a group that does not
					// start at column 0 no day element is marked as first.
					dayElem.IsFirstVisibleDay = i == 0;
					dayElem.Initialize( column.Date, column.Owner );
				}

				dayElem.InViewColumn = column;

				dayRect = elementRect;
				// Columns are placed left to right at running offsets. For example, with widths
				// 100 and 120, the second column starts 100 pixels in and the offset reaches 220.
				dayRect.X += distance;
				dayRect.Width = dayView.GetColumnWidth( i );

				distance += dayRect.Width;

				dayElem.Rect = dayRect;

				base.ChildElements.Add( dayElem );

				// Each day element lays out its own children right after it gets its rectangle.
				dayElem.VerifyChildElements();
			}

            
        }

		internal UltraDayView DayView
		{
            get { return (UltraDayView)this.Control; }
		}
    }
}
