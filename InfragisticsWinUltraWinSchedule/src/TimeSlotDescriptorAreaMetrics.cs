#region Using directives

using System;
using System.Drawing;
using System.ComponentModel.Design;
using System.Runtime.Serialization;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Infragistics.Shared;





#endregion Using directives

namespace Infragistics.Win.UltraWinSchedule
{
    internal class TimeSlotDescriptorAreaMetrics
    {
		internal TimeSlotDescriptorAreaMetrics( UltraDayView dayView )
        {
            this.dayView = dayView;
        }

        private void VerifyWidth( )
        {
			if ( this.widthDirty )
			{
                if ( dayView.HideTimeSlotDescriptorArea )
				{
					this.width = 0;
                    this.widthDirty = false;
					return;
				}
                
				Graphics	g	= this.dayView.GetCachedGraphics();
                
				DateTimeFormatInfo dtfi = new DateTimeFormatInfo( );

				// determine the width of the hour descriptor

				Font hourFont;
                bool hourFontCreated;
                AppearanceData hourAppData = new AppearanceData();
                AppearancePropFlags hourFlags = AppearancePropFlags.AllRenderAndCursor;

                this.dayView.ResolveHourElementAppearance(ref hourAppData, ref hourFlags);

                hourFont = hourAppData.CreateFont(this.dayView.Font);

                if (null == hourFont)
                {
                    hourFontCreated = false;
                    hourFont = this.dayView.Font;
                }
                else
                {
                    hourFontCreated = true;
                }

				// Since AM/PM follow the hour string, a wide character is appended to '12'
				this.hourSize = this.dayView.MeasureStringF( g, "12W", hourFont ).ToSize();

				// determine the width of the minute descriptor

				Font minuteFont;
                bool minuteFontCreated;
                AppearanceData minuteAppData = new AppearanceData();
                AppearancePropFlags minuteFlags = AppearancePropFlags.AllRenderAndCursor;

                this.dayView.ResolveMinuteElementAppearance(ref minuteAppData, ref minuteFlags);

                minuteFont = minuteAppData.CreateFont(this.dayView.Font);

                if (null == minuteFont)
                {
                    minuteFontCreated = false;
                    minuteFont = this.dayView.Font;
                }
                else
                {
                    minuteFontCreated = true;
                }

				String akm = CultureInfo.CurrentCulture.DateTimeFormat.AMDesignator;
				String pkm = CultureInfo.CurrentCulture.DateTimeFormat.PMDesignator;

				Size minutesSize = this.dayView.MeasureString( g, "00", minuteFont );
				Size amSize = this.dayView.MeasureString( g, akm, minuteFont );
				Size pmSize = this.dayView.MeasureString( g, pkm, minuteFont );

				int maxWidth = System.Math.Max( minutesSize.Width, System.Math.Max( amSize.Width, pmSize.Width ) );
				int maxHeight = System.Math.Max( minutesSize.Height, System.Math.Max( amSize.Height, pmSize.Height ) );

				this.minuteSize = new Size( maxWidth, maxHeight );

				this.shortDividerLineLength = this.minuteSize.Width + DIVIDER_LINE_EDGE_PADDING;

                // calculate full width as margin on far left, width of hour, divider line,
                // default minute string space, margin, divider line and then margin on far right
				this.width = this.DividerLineEdgePadding + this.hourSize.Width +
					this.shortDividerLineLength + this.DividerLineEdgePadding;

                if (this.dayView.UseLargeFontOnHourElement)
				{
					this.width -= 25;
				}
				else
				{
					this.width -= 8;
				}

				this.dayView.ReleaseCachedGraphics( g );

                // cleanup fonts if needed
                if (hourFontCreated)
                {
                    hourFont.Dispose();
                }

                if (minuteFontCreated)
                {
                    minuteFont.Dispose();
                }

				this.widthDirty = false;
    		}

		}

        private void VerifyHeight( )
        {
			if ( this.heightDirty )
			{
				// Since we may need to layout the date elements when we adjust the
				// time slot range, it's mandatory that the control has been created
				// before we calculate the info.
				// 
				if ( ! this.dayView.Created )
					return;

				this.heightDirty = false;

				int oldHeight = this.height;

                int availableHeight = this.dayView.UIElement.RectInsideBorders.Height - this.dayView.HeadingAreaHeight;

				availableHeight -= this.dayView.ColumnGroupScrollBarHeight;

                this.height = Math.Max( availableHeight, 0 );

				// If the height has changed, then it will have affected the scroll bar's scrolling 
				// metrics, so mark them dirty.
				// 
				if ( this.height != oldHeight )
					dayView.ResetTimeSlotScrollbarMetrics( );
			}
		}

		internal int DividerLineEdgePadding
		{
			get { return TimeSlotDescriptorAreaMetrics.DIVIDER_LINE_EDGE_PADDING; }
		}


        // the current height of the time slot descriptor area
        internal int Height
		{
			get
			{
				this.VerifyHeight( );

				return this.height;
			}
		}


        internal bool HeightDirty
		{
			get{ return this.heightDirty; }

			set
			{
                if (this.heightDirty != value)
                {
				    this.heightDirty = value;
                }
			}
		}

        // the current hour size of the time slot descriptor area
        internal Size HourSize
		{
			get
			{
				this.VerifyWidth( );

				this.VerifyHeight( );

				return this.hourSize;
			}
		}

        // the current minute size of the time slot descriptor area
        internal Size MinuteSize
		{
			get
			{
				this.VerifyWidth( );

				this.VerifyHeight( );

				return this.minuteSize;
			}
		}

        // the current size of the short (not long) dividing line in the time slot descriptor area
        internal int ShortDividerLineLength
		{
			get
			{
				this.VerifyWidth( );

				return this.shortDividerLineLength;
			}
		}

        // the current width of the time slot descriptor area
        internal int Width
		{
			get
			{
				this.VerifyWidth( );

				return this.width;
			}
		}

		// Returns the total width of the time slot descriptor area: the width if no additional
		// time zone is shown, or twice that if an additional time zone is being shown.
		internal int ContainerWidth
		{
			get
			{
				if ( false == this.dayView.AdditionalTimeZoneVisible )
					return this.Width;

				return this.Width * 2;
			}
		}


        internal bool WidthDirty
		{
			get{ return this.widthDirty; }

			set
			{
				if ( this.widthDirty != value )
				{
					this.widthDirty = value;
				}
			}
		}

		private bool heightDirty = true;
		private bool widthDirty  = true;
		private UltraDayView dayView;
		private int width;
		private int height;
		private Size hourSize;
		private Size minuteSize;
		private int shortDividerLineLength;
		internal static readonly int DIVIDER_LINE_EDGE_PADDING = 5;
	}
}
