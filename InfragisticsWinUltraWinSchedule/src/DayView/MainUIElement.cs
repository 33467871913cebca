using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	#region MainUIElement

	/// <summary>
	/// A subclass of <see cref="UIElement"/> that represents the main portion of the UltraDayView. This
	/// is the element that contains the single embeddable elements that represent the day, row heading,
	/// time slot descriptor and column heading areas.
	/// </summary>
	public class MainUIElement : UIElement
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of MainUIElement. 
		/// </summary>
		public MainUIElement( UIElement parent )
			: base( parent )
		{
		}
		#endregion Constructor

		#region InitAppearance

		/// <summary>
		/// Called to initialize the AppearanceData
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"><see cref="Infragistics.Win.AppearancePropFlags"/> specifying which appearance properties are required</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraDayView dView = this.DayView;

			dView.ResolveControlAppearanceHelper( ref appearance, ref requestedProps, dView.ScheduleControlRole as UltraDayViewRole );
		}
		#endregion InitAppearance

		#region DrawBorders （ overloaded ）
		/// <summary>
		/// Draws the borders for the element
		/// </summary>
		/// <param name="drawParams"> Parameters used for drawing the element. </param>
		/// <remarks>
		/// <p class="body">
		/// Drawing is generally done in the order BackColor, Borders and then foreground. This method is intended to draw
		/// the element's borders.
		/// </p>
		/// </remarks>
		/// <seealso cref="DrawForeground"/>
		/// <seealso cref="UIElement.DrawParent"/>
		/// <seealso cref="UIElement.DrawBackColor"/>
		/// <seealso cref="Infragistics.Win.UIElementDrawParams"/>
		protected override void DrawBorders(ref UIElementDrawParams drawParams)
		{
			// do not draw borders
		}
		#endregion Drawborders

		#region DrawForeground （ overloaded ）
		/// <summary>
		/// Draws the foreground for the element
		/// </summary>
		/// <param name="drawParams"> Parameters used for drawing the element. </param>
		/// <remarks>
		/// <p class="body">
		/// Drawing is generally done in the order BackColor, Borders and then foreground. This method is intended to draw
		/// the element's foreground. Typically this is only used in elements that actually paint text or pictures.
		/// </p>
		/// </remarks>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			// do not draw anything
		}

		#endregion DrawForeground

		#region PositionChildElements （ overloaded ）
		/// <summary>
		/// Positions child elements.
		/// </summary>
		protected override void PositionChildElements()
		{
			UltraDayView control = this.DayView;
			Rectangle mainRect = this.RectInsideBorders;
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;
			bool office2007 = control.ViewStyleResolved == Infragistics.Win.UltraWinSchedule.ViewStyle.Office2007;

			//
			// First do the top left area element
			//
			TopLeftAreaUIElement topLeft = (TopLeftAreaUIElement)UIElement.ExtractExistingElement(oldElements, typeof(TopLeftAreaUIElement), true);

			if (null == topLeft)
				topLeft = new TopLeftAreaUIElement(this);

			Rectangle rect = mainRect;
			rect.Width = control.TimeSlotDescriptorAreaMetrics.ContainerWidth;
			rect.Height = control.HeadingAreaHeight;
			topLeft.Rect = rect;

			this.ChildElements.Add(topLeft);

			control.ShowMoreItemsDownIndicator = false;
			control.ShowMoreItemsUpIndicator = false;

			int dayWidth = control.DayAreaWidth;
			int dayHeight = control.DayAreaHeight;
			int headerHeight = control.HeadingAreaHeight;
			int w = control.ColumnGroupScrollBarHeight;

			rect = mainRect;
			rect.X += control.TimeSlotDescriptorAreaMetrics.ContainerWidth;
			rect.Width = dayWidth;
			rect.Height = headerHeight;

			bool needScrollBar = false;

			if (dayWidth > 0)
			{
				if (GroupingStyle.None != control.GroupingStyle)
				{
					#region Grouping Style

					InViewColumn iColumn, prevColumn = null;

					InViewColumnsCollection inViewColumns = control.InViewColumns;

					int inViewColCount = inViewColumns.Count;
					int groupStartIndex = 0; 
					int columnOffset = 0; // offset of the first column in the group
					rect.Height += dayHeight;

					if (w > 0 && DayViewColumnScrolling.ColumnsAcrossGroups != control.ColumnScrollingResolved)
						rect.Height += w;

					Rectangle groupRect = rect;
					groupRect.Width = 0;

					// iterate through the columns creating group elements for each different owner group
					for (int i = 0; i < inViewColCount; i++)
					{
						iColumn = inViewColumns[i];

						// if this is the first column in the control, prevColumn will be null so we need to 
						// check against that.
						if (null == prevColumn || !prevColumn.IsInSameGroup( iColumn ) )
						{
							if ( null != prevColumn ) // since this is not the first group, add the group rect and shift our left coords
							{
								columnOffset += groupRect.Width;
								this.AddGroupElement( oldElements, groupStartIndex, groupRect ); 
							}

							groupStartIndex = i;
							// initialize our rect for this group
							groupRect = rect;//default rect shape
							groupRect.Width = 0;
							groupRect.X += columnOffset;
						} // end if first 

						// increment the width of the rect as we iterate through connecting columns
						groupRect.Width += control.GetColumnWidth( i );

						prevColumn = iColumn;
					}// end for next

					if (null != prevColumn) // create the last group if any columns existed
					{
						AddGroupElement( oldElements, groupStartIndex, groupRect );
					}

					if (w > 0 && DayViewColumnScrolling.ColumnsAcrossGroups == control.ColumnScrollingResolved)
						needScrollBar = true;
	
					#endregion Grouping Style
				}
				else
				{
					HeadingAreaUIElement headerElement = (HeadingAreaUIElement) UIElement.ExtractExistingElement(oldElements, typeof(HeadingAreaUIElement), true);

					if (null == headerElement)
						headerElement = new HeadingAreaUIElement(this);

					if (office2007)
						rect.Height -= 2;

					headerElement.Rect = rect;
					this.ChildElements.Add(headerElement);

					#region Appointment Area

					DayAreaUIElement dayAreaElement = (DayAreaUIElement) UIElement.ExtractExistingElement(oldElements, typeof(DayAreaUIElement), true);
					if (null == dayAreaElement) // create the day area element
						dayAreaElement = new DayAreaUIElement(this);

					// move rect down one headerheight
					rect = mainRect;

					rect.X += control.TimeSlotDescriptorAreaMetrics.ContainerWidth;
					rect.Y += headerHeight;

					if (office2007)
						rect.Y -= 2;

					rect.Width = dayWidth;
					rect.Height = dayHeight;
					dayAreaElement.Rect = rect;
					this.ChildElements.Add(dayAreaElement);

					if (w > 0)
						needScrollBar = true;

					dayAreaElement.VerifyChildElements();
					#endregion Appointment Area
				}

				// create the scroll bar if needed (used in both groupbystyles)
				if (needScrollBar)
				{
					ScrollBarUIElement scrollBarElement = (ScrollBarUIElement) UIElement.ExtractExistingElement(oldElements, typeof(ScrollBarUIElement), true);

					if (null == scrollBarElement)
						scrollBarElement = new ScrollBarUIElement(this, control.ColumnGroupScrollBar);
					else
						control.ConfigureColumnGroupScrollBar();

					rect.Y = rect.Bottom;

					if (office2007)
						rect.Y -= 2;

					rect.Height = w;
					scrollBarElement.Rect = rect;

					this.ChildElements.Add(scrollBarElement);
				}
			}

			#region TimeSlotDescriptor Area

			// the timeslotdescriptor area 
			TimeSlotDescriptorAreaContainerUIElement timeSlotDescAreaContainerElement = (TimeSlotDescriptorAreaContainerUIElement)UIElement.ExtractExistingElement(oldElements, typeof(TimeSlotDescriptorAreaContainerUIElement), true);

			if (null == timeSlotDescAreaContainerElement)
				timeSlotDescAreaContainerElement = new TimeSlotDescriptorAreaContainerUIElement(this);

			rect = mainRect;
			rect.Y += control.HeadingAreaHeight;
			rect.Width = control.TimeSlotDescriptorAreaMetrics.ContainerWidth;
			rect.Height = control.TimeSlotDescriptorAreaMetrics.Height;

			rect.Y -= 1;
			rect.Height += 1;
			timeSlotDescAreaContainerElement.Rect = rect;
			this.ChildElements.Add(timeSlotDescAreaContainerElement);

			#endregion TimeSlotDescriptor Area
		}
		#endregion PositionChildElements
		#region AddGroupElement
		/// <summary>
		/// a helper method used to generate new group elements before appointment area and timeslot descriptor resizing areas are made
		/// </summary>
		private void AddGroupElement(UIElementsCollection oldElements, int firstColumnIndex, Rectangle groupRect)
		{
			UltraDayView control = this.DayView;
			InViewColumn iColumn = control.InViewColumns[firstColumnIndex];
			GroupUIElement groupElement = (GroupUIElement) UIElement.ExtractExistingElement(oldElements, typeof(GroupUIElement), true);

			if (null == groupElement)
				groupElement = new GroupUIElement(this, control, iColumn.Date, iColumn.Owner);
			else
				groupElement.Initialize(iColumn.Date, iColumn.Owner);

			groupElement.Rect = groupRect;

			this.ChildElements.Add(groupElement);
			groupElement.VerifyChildElements();
		}
		#endregion AddGroupElement
		#region DayView
		internal UltraDayView DayView
		{
			get { return (UltraDayView)this.Control; }
		}
		#endregion DayView
	}
	#endregion MainUIElement
} // namespace Infragistics.Win.UltraWinSchedule.DayView
