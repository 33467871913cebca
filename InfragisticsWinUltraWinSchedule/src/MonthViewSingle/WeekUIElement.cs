using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Layout;
using System.Collections;
using Infragistics.Win.UltraWinSchedule.DayView;


namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	#region WeekUIElement Class

	/// <summary>
	/// Element representing a single week of the month view.
	/// Children: the visible DayUIElements and the multi-day appointment/holiday elements of the week.
	/// </summary>
	public class WeekUIElement : UIElement
    {
		#region Private Members

		private int visiblePosition = -1;
		private System.DateTime firstVisibleDayInWeek;
		private Week week;
        private ActivitiesArrayList cachedActivities;

        private System.Windows.Forms.AccessibleObject accessibleObject;

		#endregion //Private Members
		
		#region Constructor

		/// <summary>
		/// Constructs a new WeekUIElement.
		/// </summary>
		/// <param name="parent">Parent element of this element.</param>
        /// <param name="visiblePosition">Visible position of the week.</param>
        /// <param name="firstVisibleDayInWeek">The first visible day in the week.</param>
        public WeekUIElement (UIElement parent, int visiblePosition, DateTime firstVisibleDayInWeek) : base (parent)
        {
			// Set the private member values.
			this.InitElement(visiblePosition, firstVisibleDayInWeek);
		}
		#endregion //Constructor

        #region InitElement

        internal void InitElement(int visiblePosition, DateTime firstVisibleDayInWeek)
        {
            bool reuseCachedActivities = this.firstVisibleDayInWeek == firstVisibleDayInWeek;

            if ( null != this.week && ! reuseCachedActivities )
            {
                this.week = null;
                this.cachedActivities = null;
            }

            this.visiblePosition = visiblePosition;
            this.firstVisibleDayInWeek = firstVisibleDayInWeek;

            this.PrimaryContext = this.Week;
        }

        #endregion InitElement

        #region Public Properties

        /// <summary>
		/// Gets the visible position of this week element on the control (index).
		/// </summary>
		public int VisiblePosition
		{
			get
			{
				return this.visiblePosition;
			}
		}

        /// <summary>
        /// Returns the week.
        /// </summary>
        public Week Week
        {
            get
            {
                if ( null == this.week )
                {
                    this.week = ((UltraMonthViewSingle)this.Control).CalendarInfo.GetWeek( this.firstVisibleDayInWeek );
                }

                return this.week;
            }
        }

        #endregion //Public Properties

        #region Private Properties

        /// <summary>
        /// Returns the first visible day in this week.
        /// </summary>
        internal System.DateTime FirstVisibleDayInWeek
        {
            get
            {
                return this.firstVisibleDayInWeek;
            }
        }

        #endregion //Private Properties

		#region Overrides

        #region InitAppearance

        /// <summary>
		/// Resolves the appearance for this element.
		/// </summary>
		/// <param name="appearance">Redolved appearance of this element.</param>
        /// <param name="requestedProps">Properties required by this element.</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
			UltraMonthViewSingle calendar = (UltraMonthViewSingle) this.Control;

			calendar.CalendarLook.ResolveWeekAppearance(calendar.ScheduleControlRole, this.Week.WeekNumber, this.Week.Year.YearNumber, ref appearance, ref requestedProps );
        }

        #endregion //InitAppearance

        #region GetActivitiesArrayList
        
        private ActivitiesArrayList GetActivitiesArrayList( UltraMonthViewSingle control, 
            DateTime startDate, DateTime endDate, DayUIElement[] dayElements )
        {
            UltraCalendarInfo ci = control.CalendarInfo;

            if ( null != this.cachedActivities && !this.cachedActivities.CanReuse( ci, dayElements, this.Owner ) )
            {
                this.cachedActivities = null;
            }

            if ( null == this.cachedActivities )
            {
                DateTime filterFrom = startDate;
                DateTime filterTo   = endDate;

                DateTime start = filterFrom;
                DateTime end   = filterTo;
                ci.GetLogicalDayExtent(filterFrom, out filterFrom, out start);
                ci.GetLogicalDayExtent(filterTo,   out end,     out filterTo);

                AppointmentsSubsetCollection appointments = null;
                HolidaysSubsetCollection holidays = null;
                NotesSubsetCollection notes = null;

                Owner owner = this.Owner;

                appointments=ci.GetAppointmentsInRange(filterFrom, filterTo,	owner);
                holidays    =ci.GetHolidaysInRange(startDate, endDate);
                notes       =ci.GetNotesInRange(startDate, endDate,owner);

                int allocSize=appointments.Count + holidays.Count+ notes.Count;

                this.cachedActivities = new ActivitiesArrayList( allocSize, ci, startDate, endDate );
                this.cachedActivities.DayUIElements = dayElements;
                this.cachedActivities.SetActivityVersionNumbers( 
                    ci.Appointments.Version, ci.Notes.Version, ci.Holidays.Version );

                this.cachedActivities.SetLogicalDayInfo( ci.LogicalDayDuration, ci.LogicalDayOffset );

                this.cachedActivities.Owner = owner;

                ActivityDisplayStyleEnum activityDisplayStyle = control.ActivityDisplayStyle;

                if ( ( activityDisplayStyle & ActivityDisplayStyleEnum.Appointments )
                    == ActivityDisplayStyleEnum.Appointments )
                {
                    this.cachedActivities.AddAppointments( appointments );
                }

                if ( ( activityDisplayStyle & ActivityDisplayStyleEnum.Holidays )
                    == ActivityDisplayStyleEnum.Holidays )
                {
                    this.cachedActivities.AddHolidays( holidays );
                }

                if ( ( activityDisplayStyle & ActivityDisplayStyleEnum.Notes )
                    == ActivityDisplayStyleEnum.Notes )
                    this.cachedActivities.AddNotes( notes );


                if ( this.cachedActivities.Count > 0 )
                {
                    this.cachedActivities.Sort( this.cachedActivities );
                }
            }

            return this.cachedActivities;
        }

        #endregion // GetActivitiesArrayList

        #region PositionChildElements
        
		/// <summary>
		/// Called when elements in ChildElements collection need to be positioned.
		/// </summary>
		protected override void PositionChildElements()
		{
			UltraMonthViewSingle calendar = (UltraMonthViewSingle) this.Control;

			UIElementsCollection oldElements = this.ChildElements;

            bool isOffice2007 = calendar.ViewStyleResolved == ViewStyle.Office2007;

            if ( null != this.childElementsCollection )
                this.childElementsCollection = null;

            this.AddDayUIElements(oldElements);

            // If the ActivityDisplayStyle is None then we don't need to create the
            // appointment UIElements just the dayUIElements
            if ( calendar.ActivityDisplayStyle == ActivityDisplayStyleEnum.None )
                return;

            // Arrays used to track which Day header (UIElement) has the activity on it
            // and which ones have been processed
            UIElementsCollection children = this.ChildElements;
            int nArraySize = children.Count;
            DayUIElement[] dayUIElements = new DayUIElement[ nArraySize ];
            DayUIElement[] daysProcessed = new DayUIElement[ nArraySize ];
            
            System.DateTime firstDay	= this.Week.FirstDate;
            System.DateTime lastDay		= this.Week.LastDate;

			for ( int i = 0; i < nArraySize; i++ )
            {
                DayUIElement dayUIElement = children[ i ] as DayUIElement;
				if ( null != dayUIElement )
				{
                    // Set time to start and end of day respectively.
					if ( i == 0 )
						firstDay = UltraCalendarInfo.ForceEarliestTimeOfDay( dayUIElement.Date );
					else if ( i == this.ChildElements.Count - 1 )
						lastDay = UltraCalendarInfo.ForceLatestTimeOfDay( dayUIElement.Date );

                    dayUIElements[ i ] = dayUIElement;
				}
			}

            // Retrieve the appointments and holidays for this span of days.
            if ( calendar.IsPrint )
                calendar.AdjustActivityDateRange( ref firstDay, ref lastDay );

            ActivitiesArrayList activities = this.GetActivitiesArrayList( 
                calendar, firstDay, lastDay, 
                dayUIElements
            );
			
            int singleDayActHeight = this.ChildElements.Count > 0
                                     && this.ChildElements[ 0 ] is DayUIElement 
                         ? this.ChildElements[ 0 ].Rect.Width : 0;

            // Just bail if there is nothing to draw because they are too small
            if ( singleDayActHeight == 0 )
                return;

            Rectangle weekInsideBorders = this.RectInsideBorders;

			#region Multi-Day Activities elements creation

			int days_upperY = dayUIElements[ 0 ].MultiDayActivityArea.Top;
            int largestMulitDayProcessed = 0;
			int numActivitiesToProcess = activities.Count;
            ArrayList activitiesAlreadyProcessed = new ArrayList( numActivitiesToProcess );
			DateTime date = dayUIElements[0].Date.Date;

            int horzPadding = calendar.HorizontalActivityPadding;
            int vertPadding = calendar.VerticalActivityPadding;
            bool compressed = calendar.WeekendDisplayStyleResolved == WeekendDisplayStyleEnum.Compressed;
            bool displayMoreActivity = !calendar.HideMoreActivityIndicator;
			bool doneWithWeek = false;
			while ( activitiesAlreadyProcessed.Count < numActivitiesToProcess )
			{
				// Save off the number we started with so we know if we made it through a full pass or not
				int iStartingCount = activitiesAlreadyProcessed.Count;

                if ( doneWithWeek )
                    days_upperY += largestMulitDayProcessed + vertPadding;

				// Keep track of whether we added an activity element in this pass.
				//
				doneWithWeek = false;

				for ( int i = 0; i < dayUIElements.GetLength( 0 ); i++ )
				{
					DayUIElement dayElement = dayUIElements[i];

					if ( null != daysProcessed[ i ] )
						continue;

					if ( dayElement.Date.Date < date )
						continue;

                    // Set the date to the next valid day
                    date = dayElement.Date.Date;
	                    
                    // Weekend days are skipped when the weekend is compressed
					bool dateIsAWeekEnd = date.DayOfWeek == System.DayOfWeek.Saturday 
                                             || date.DayOfWeek == System.DayOfWeek.Sunday;
                    if ( compressed && dateIsAWeekEnd )
					{
						daysProcessed[ i ] = dayElement;
                        continue;
					}

					ArrayList datesActivities = activities.GetActivitiesForDate( date, i > 0, false );
					if ( null == datesActivities )
					{
						daysProcessed[ i ] = dayElement;

						if ( i == dayUIElements.GetUpperBound( 0 ) )
						{
							// set the date to the 1st day before going to the next
							// outer for loop
							date = dayUIElements[0].Date.Date;
							break;
						}
						else
						{
							date = dayUIElements[ i + 1 ].Date.Date;							
						}

						continue;
					}

					int verticlePadding = 0;
					int upperY    = verticlePadding;

                    int numberOfActivitiesDrawnOnThisDay = 0;
                    
                    bool changedDate = false;

					for ( int j = 0; j < datesActivities.Count; j++ )
					{
						if ( activitiesAlreadyProcessed.Contains( datesActivities[ j ] ) )
							continue;

						numberOfActivitiesDrawnOnThisDay++;
                        if ( numberOfActivitiesDrawnOnThisDay == datesActivities.Count )
                        {
                        	daysProcessed[ i ] = dayElement;
                        }
                        
						changedDate = true;

						Appointment app  = datesActivities[ j ] as Appointment;
						Holiday holiday  = datesActivities[ j ] as Holiday;
                        
                        activitiesAlreadyProcessed.Add( datesActivities[ j ] );

						bool hasStartDate = activities.IsStartDate( datesActivities[ j ], dayElement.Date );

						// figure out the number of visible days the activity spans
						int calcDaysFromStart = activities.GetNumberOfVisibleDaysActivitySpans( datesActivities[j], date );

                        // figure out the height for this activity element.
                        int activityHeight = activities.GetActivityHeight( calendar, datesActivities[j] );

						// Need to keep track of the single biggest multi-day activity so that we can
						// stretch them all horizontally so they are all the same size.
						largestMulitDayProcessed = Math.Max( largestMulitDayProcessed, activityHeight );
                        if ( largestMulitDayProcessed + vertPadding > dayElement.MultiDayActivityArea.Height )
                        {
                        	// There is no room left to display the activity in the spanned days
                        	//
                        	for ( int k = i; k < i + calcDaysFromStart; k++ )
                        	{
                        		if ( k <= dayUIElements.GetUpperBound( 0 ) )
                        		{
                                    if ( app == null || app != calendar.clickToAddAppointment )
	                        			dayUIElements[k].DecreaseMultiDayActivityAreaHeight( largestMulitDayProcessed + vertPadding );

                                    if ( displayMoreActivity )
                                        this.AddMoreActivityUIElement(dayUIElements[k]);

                                    // If the multiday area has no room left, the day is done.
                                    //
                                    if ( dayUIElements[k].MultiDayActivityArea.Height == 0 )
                                        daysProcessed[k] = dayUIElements[k];
                        		}
                        	}
                        }
                        else
                        {
							if ( !activities.IsMultiDay( datesActivities[ j ] ) )
							{
								// need to increment always or we wont go to the next
								// element
								if ( i == dayUIElements.GetUpperBound( 0 ) )
									date = dayUIElements[0].Date.Date;
								else
									date = dayUIElements[ i + 1 ].Date.Date;

							    upperY += largestMulitDayProcessed + vertPadding;

								if ( upperY <= dayElement.MultiDayActivityArea.Height )
									continue;

								daysProcessed[ i ] = dayElement;
								break;
							}

							// Whether the activity ends within this week
							bool weekHasEndDate = date.AddDays( calcDaysFromStart - 1 ).Date <= lastDay;

							bool whileDrawingEndDateFalse = weekHasEndDate;

							Rectangle insideBorders = dayElement.RectInsideBorders;

							int	startX = isOffice2007 && ! hasStartDate ? insideBorders.Left : insideBorders.Left + horzPadding;

							int width = weekHasEndDate ? 
								( singleDayActHeight * calcDaysFromStart ) - 1 :
								weekInsideBorders.Right - insideBorders.Left - 1;

							width -= ! isOffice2007 || weekHasEndDate ? horzPadding * 2 : horzPadding;

							// Create the new rectangle
							Rectangle clipRectResized = new Rectangle( startX, days_upperY, width, activityHeight );

							bool rectAdjustedForWeekend = false;
							if ( compressed )
							{
								for ( int l = dayUIElements.Length -1; l >=0 ; l-- )
								{
									System.DateTime dt = dayUIElements[l].Date;

									if (dt.DayOfWeek == System.DayOfWeek.Saturday)
									{
										if ( clipRectResized.Right > dayUIElements[l].Rect.Left && l > 0 )
										{
											// The activity fits into the compressed weekend as it is
											if ( dayUIElements[l].MultiDayActivityArea.Height >= clipRectResized.Height + vertPadding
												&& clipRectResized.Bottom <= dayUIElements[l].MultiDayActivityArea.Bottom )
												continue;

											if ( app == null || app != calendar.clickToAddAppointment )
												dayUIElements[l].DecreaseMultiDayActivityAreaHeight( clipRectResized.Height + vertPadding );

											clipRectResized = new Rectangle(
												clipRectResized.Left,
												clipRectResized.Top,
												dayUIElements[l-1].Rect.Right - clipRectResized.Left - horzPadding,
												clipRectResized.Height);

											if ( displayMoreActivity )
												this.AddMoreActivityUIElement(dayUIElements[l]);

											whileDrawingEndDateFalse = false;
											rectAdjustedForWeekend = true;
										}
									}
								}
							}

							if ( ! rectAdjustedForWeekend && ( null != app || null != holiday ) )
								this.AdjustActivityRect( ref clipRectResized, horzPadding, isOffice2007, hasStartDate, whileDrawingEndDateFalse );

							if ( null != app )
							{
								MultiDayAppointmentUIElement uiElement = this.GetMultiDayAppointmentUIElement( oldElements, app, hasStartDate, whileDrawingEndDateFalse ); 
								uiElement.startDate = date;
								uiElement.daysSpanned = calcDaysFromStart;
								uiElement.Rect = clipRectResized;

								this.ChildElements.Add( uiElement );

								// Paint the selection elements of a selected appointment.
								//
								if ( isOffice2007 && ! app.LockedResolved && app.Selected )
								{
									if ( hasStartDate )
									{
										AppointmentSelectedUIElement selectedElement 
											= UIElement.ExtractExistingElement( oldElements, typeof( AppointmentSelectedUIElement ), true ) as AppointmentSelectedUIElement;

										if ( null == selectedElement )
											selectedElement = new AppointmentSelectedUIElement( this, app );
										else
											selectedElement.Initialize( app );

										selectedElement.Rect = AppointmentSelectedUIElement.GetRect( uiElement, true );
										this.ChildElements.Add( selectedElement );
									}

									if ( whileDrawingEndDateFalse )
									{
										AppointmentSelectedUIElement selectedElement 
											= UIElement.ExtractExistingElement( oldElements, typeof( AppointmentSelectedUIElement ), true ) as AppointmentSelectedUIElement;
				
										if ( null == selectedElement )
											selectedElement = new AppointmentSelectedUIElement( this, app );
										else
											selectedElement.Initialize( app );

										selectedElement.Rect = AppointmentSelectedUIElement.GetRect( uiElement, false );
										this.ChildElements.Add( selectedElement );
									}
								}

								doneWithWeek = true;
							}
							else if ( null != holiday )
							{
								MultiDayHolidayUIElement holidayUIElement = this.GetMultiDayHolidayUIElement( oldElements, holiday, hasStartDate, whileDrawingEndDateFalse );
								holidayUIElement.startDate = date;
								holidayUIElement.daysSpanned = calcDaysFromStart;
								holidayUIElement.Rect = clipRectResized;

								this.ChildElements.Add( holidayUIElement );

								doneWithWeek = true;
							}

							// decrease the multi-day area of the spanned days so the next
							// element gets drawn on a different line
							for ( int l = i; l < ( i + calcDaysFromStart ); l++ )
							{
								if ( l <= dayUIElements.GetUpperBound( 0 ) )
								{
                                    // In compressed mode we don't draw beyond the week end
                                    // so we shouldn't request the size on a sunday.
                                    //
									if (compressed && System.DayOfWeek.Sunday == dayUIElements[l].Date.DayOfWeek)
										continue;

                                    if (app == null || app != calendar.clickToAddAppointment)
									    dayUIElements[l].DecreaseMultiDayActivityAreaHeight( largestMulitDayProcessed + vertPadding );
								}
							}

							// move past the days spanned by the activity
							date = date.AddDays( calcDaysFromStart ).Date;

							if ( date > dayUIElements[dayUIElements.GetUpperBound( 0 )].Date.Date )
								date = dayUIElements[0].Date.Date;

							if ( doneWithWeek || weekHasEndDate == false )
								break;
						}
					} // inner For

					if ( false == HasNullElement(daysProcessed ) )
						break;

					// Move the date forward when no activity was processed for this date
					// so we don't loop on the same day.
					// 
					if ( !changedDate )
					{
						if ( i == dayUIElements.GetUpperBound( 0 ) )
							date = dayUIElements[0].Date.Date;
						else
							date = dayUIElements[ i + 1 ].Date.Date;
					}
					else if ( date == dayUIElements[0].Date.Date )
						break;
				} // outer For

                date = dayUIElements[0].Date.Date;

                // Stop if nothing was processed in this pass
                if ( activitiesAlreadyProcessed.Count == iStartingCount )
					break;
			}
			#endregion Multi-Day Activities elements creation

			#region Weekend Activities element creation
			
			// Draw the activities of the compressed weekend days
			//
			if ( compressed )
			{
                for ( int j = 0; j < dayUIElements.GetLength(0); j++)
				{
					DayUIElement dayUIElement = dayUIElements[j]; 
					days_upperY = dayUIElement.MultiDayActivityArea.Top;
					if ( System.DayOfWeek.Saturday != dayUIElement.Date.DayOfWeek
						&& System.DayOfWeek.Sunday != dayUIElement.Date.DayOfWeek )
							continue;

					bool activitiesOnPreviousSat = dayUIElement.Date.DayOfWeek == System.DayOfWeek.Saturday;
					bool activitiesOnSunday	= dayUIElement.Date.DayOfWeek == System.DayOfWeek.Sunday;

					ArrayList datesActivities = activities.GetActivitiesForDate(
						dayUIElement.Date, 
						activitiesOnPreviousSat, 
						activitiesOnSunday ); 

					if ( null == datesActivities )
						continue;

					for ( int k = 0; k < datesActivities.Count; k++ )
					{
						Appointment appointment  = datesActivities[ k ] as Appointment;
						Holiday		holiday	     = datesActivities[ k ] as Holiday;

						// figure out the height for this activity element.
						int activityHeight = activities.GetActivityHeight( calendar, datesActivities[k]) ;

						if ( activityHeight + vertPadding > dayUIElement.MultiDayActivityArea.Height )
						{
							// get next single day area to draw in.
							Rectangle rectSingleDayArea = dayUIElement.GetNextSingleDayActivityArea( activityHeight + vertPadding );

							// If there is not enough room left, show the more activity indicator.
							if ( rectSingleDayArea.Height < activityHeight + vertPadding )
							{
								if ( null == appointment || appointment != calendar.clickToAddAppointment )
									dayUIElement.DecreaseMultiDayActivityAreaHeight( largestMulitDayProcessed + vertPadding );

								if ( displayMoreActivity )
									this.AddMoreActivityUIElement( dayUIElement );

								break;
							}

							days_upperY = rectSingleDayArea.Top;
						}

						if ( activities.IsMultiDay( datesActivities[k] ) )
						{
							bool hasStartDate = activities.IsStartDate(datesActivities[k], dayUIElement.Date);
							bool hasEndDate	  = activities.IsEndDate(datesActivities[k], dayUIElement.Date);
							
							weekInsideBorders = dayUIElement.RectInsideBorders;

							Rectangle activityRect = new Rectangle( 
								weekInsideBorders.Left + horzPadding,
								days_upperY,
								weekInsideBorders.Width - horzPadding*2,
								activityHeight
								);

							days_upperY += activityHeight + vertPadding;

							bool activityElementAdded = false;
							if ( null != appointment )
							{
								MultiDayAppointmentUIElement appointmentUIElement = this.GetMultiDayAppointmentUIElement( oldElements, appointment, hasStartDate, hasEndDate );

								appointmentUIElement.startDate = dayUIElement.Date;
								appointmentUIElement.daysSpanned = 1;
								appointmentUIElement.Rect = activityRect;

								this.ChildElements.Add( appointmentUIElement );
								activityElementAdded = true;
							}
							else if ( null != holiday )
							{
								MultiDayHolidayUIElement holidayUIElement = this.GetMultiDayHolidayUIElement( oldElements, holiday, hasStartDate, hasEndDate );
								
								holidayUIElement.startDate = dayUIElement.Date;
								holidayUIElement.daysSpanned = 1;
								holidayUIElement.Rect = activityRect;
								
								this.ChildElements.Add( holidayUIElement );
								activityElementAdded = true;
							}

							// decrement the height of the multi-day area so the next element
							// gets drawn on a different line
							if ( activityElementAdded 
								&& ( null == appointment || appointment != calendar.clickToAddAppointment ) )
								dayUIElement.DecreaseMultiDayActivityAreaHeight( activityHeight + vertPadding );
						}
					}
				}
			}

			#endregion Weekend Activities element creation
        }

        private static bool HasNullElement(UIElement[] elements)
        {
            bool hasNullElement = false;
            for (int i = 0; i < elements.Length; i++)
            {
                if (null == elements[i])
                {
                    hasNullElement = true;
                    break;
                }
            }

            return hasNullElement;
        }
        #endregion PositionChildElements
		
		#endregion Overrides

        #region AddDayUIElements

        private void AddDayUIElements(UIElementsCollection oldElements)
        {
            UltraMonthViewSingle calendar = (UltraMonthViewSingle)this.Control;
            int numDays = calendar.GetNumberOfVisibleHeaders();

            if (numDays < 1)
                return;

            bool compressed = calendar.InternalGetWeekendDisplayStyle() == WeekendDisplayStyleEnum.Compressed;
            System.DateTime date = this.firstVisibleDayInWeek;

            Rectangle rect = this.RectInsideBorders;
            int height;
            int topEdge = rect.Top;
            int leftEdge = rect.Left;
            Rectangle dayRect;

			// The number of day slots to go through; numDays receives the count
			// of the visible headers.
			// 
			int totalDays = numDays;
            int indexOfVisibleFirstTmp = 0;
			int indexOfVisibleLastTmp = numDays - 1;
			DayOfWeekHeaderAreaUIElement.GetVisibleHeaderInfo( calendar.WeekDisplayMode, 
				ref numDays, out indexOfVisibleFirstTmp, out indexOfVisibleLastTmp );

            // The last visible day gets whatever width is left over.
            int localAvailableWidth = rect.Width;

			int avgWidth = localAvailableWidth / numDays;

			int additionWidthLeft = localAvailableWidth - ( avgWidth * numDays );
			additionWidthLeft /= numDays;
			avgWidth += additionWidthLeft;

            for (int i = 0; i < totalDays; i++)
            {
				bool isVisibleHeader = i >= indexOfVisibleFirstTmp && i <= indexOfVisibleLastTmp;

				if ( i == indexOfVisibleLastTmp )
					avgWidth = localAvailableWidth;

                if ( compressed && calendar.IsWeekendDay( date ) )
                {
                    // Saturday and Sunday share a slot, one above the other
                    height = rect.Height / 2;

                    if ( date.DayOfWeek == System.DayOfWeek.Saturday )
                    {
                        topEdge = rect.Top;

                        if ( isVisibleHeader )
                        {
                            dayRect = new Rectangle( leftEdge, topEdge, avgWidth, height );
                            this.CreateDayUIElement( oldElements, dayRect, i, date );
                        }

                        date = calendar.GetNextVisibleDay( date );
                    }

                    if ( date.DayOfWeek == System.DayOfWeek.Sunday )
                    {
                        topEdge = rect.Top + height;

                        // Give the remaining pixel to the sunday
                        if ( height * 2 < rect.Height )
                            height = rect.Height - height;

                        if ( isVisibleHeader )
                        {
                            dayRect = new Rectangle( leftEdge, topEdge, avgWidth, height );
                            this.CreateDayUIElement( oldElements, dayRect, i, date );
                        }

                        date = calendar.GetNextVisibleDay( date );
                    }
                }
                else
                {
                    height = rect.Height;
                    topEdge = rect.Top;

                    if ( isVisibleHeader )
                    {
                        dayRect = new Rectangle( leftEdge, topEdge, avgWidth, height );
                        this.CreateDayUIElement( oldElements, dayRect, i, date );
                    }

                    date = calendar.GetNextVisibleDay( date );
                }

				// Update the horizontal locations
				if ( isVisibleHeader )
				{
					leftEdge += avgWidth;													
					localAvailableWidth -= avgWidth;
				}
            }
        }

		private DayUIElement GetLastDayUIElement( )
		{
			for ( int i = this.ChildElements.Count - 1; i >= 0; i-- )
			{
				if ( this.ChildElements[ i ] is DayUIElement )
					return (DayUIElement)this.ChildElements[ i ];
			}

			return null;
		}

		private DayUIElement GetFirstDayUIElement( )
		{
			for ( int i = 0; i < this.ChildElements.Count; i++ )
			{
				if ( this.ChildElements[ i ] is DayUIElement )
					return (DayUIElement)this.ChildElements[ i ];
			}

			return null;
		}

        private void CreateDayUIElement(UIElementsCollection oldElements, Rectangle rect, int visiblePosition, DateTime date)
        {
            DayUIElement dayElement = (DayUIElement)UIElement.ExtractExistingElement(oldElements, typeof(DayUIElement), true);

            if (dayElement == null)
            {
                dayElement = new DayUIElement(this, visiblePosition, date);
            }
            else
            {
                dayElement.InitDate(visiblePosition, date);
            }

            dayElement.Rect = rect;
            this.ChildElements.Add(dayElement);
        }
        #endregion //AddDayUIElements

        #region AddMoreActivityUIElement

        internal void AddMoreActivityUIElement(DayUIElement dayUIElement)
        {
            if (!this.HasMoreActivityUIElement(dayUIElement))
            {
                UltraMonthViewSingle calendar = (this.Control as UltraMonthViewSingle);

                bool isOffice2007 = calendar.ViewStyleResolved == ViewStyle.Office2007;

                UIElement moreActivityElement = null;
                if ( isOffice2007 )
                    moreActivityElement = new Office2007MoreActivityIndicatorUIElement( this, dayUIElement.Date );
                else
                    moreActivityElement = new MoreActivityIndicatorUIElement( this, dayUIElement.Date );

                // Element Padding
                Size imageSize = isOffice2007
                    ? Office2007MoreItemsIndicatorUIElement.elementSize
                    : MoreActivityIndicator.imageSize;

                Rectangle rect = dayUIElement.RectInsideBorders;
                Rectangle newRect = rect;
                newRect.Size = imageSize;
                Size padding = isOffice2007
                    ? Office2007MoreItemsIndicatorUIElement.defaultPadding
                    : Size.Empty;
                newRect.X = rect.Right - (imageSize.Width + padding.Width);
                newRect.Y = rect.Bottom - (imageSize.Height + padding.Height);

                moreActivityElement.Rect = newRect;
                this.ChildElements.Add(moreActivityElement);
                dayUIElement.MoreActivityIndicatorVisible = true;
            }
        }

        #endregion // AddMoreActivityUIElement

        #region RemoveMoreActivityUIElement

        private void RemoveMoreActivityUIElement(DayUIElement dayUIElement)
        {
            UltraMonthViewSingle calendar = (this.Control as UltraMonthViewSingle);

            // Remove the more activity indicator of the day
            for (int i = 0; i < ChildElements.Count; i++)
            {
                if (this.ChildElements[i] is MoreActivityIndicatorUIElement)
                {
                    MoreActivityIndicatorUIElement moreUIElement = (MoreActivityIndicatorUIElement)this.ChildElements[i];

                    if (calendar.RemoveTime(dayUIElement.Date) == calendar.RemoveTime(moreUIElement.Date))
                    {
                        this.ChildElements.RemoveAt(i);
                        dayUIElement.MoreActivityIndicatorVisible = false;
                        return;
                    }
                }
            }

        }

        #endregion // RemoveMoreActivityUIElement

        #region HasMoreActivityUIElement

        private bool HasMoreActivityUIElement(DayUIElement dayUI)
        {
            UltraMonthViewSingle calendar = (this.Control as UltraMonthViewSingle);

            for (int i = 0; i < ChildElements.Count; i++)
            {
                if (this.ChildElements[i] is MoreActivityIndicatorUIElement)
                {
                    MoreActivityIndicatorUIElement moreUIElement = (MoreActivityIndicatorUIElement)this.ChildElements[i];

                    if (calendar.RemoveTime(moreUIElement.Date) == calendar.RemoveTime(dayUI.Date))
                    {
                        return true;
                    }
                }
            }

            return false;

        }

        #endregion // HasMoreActivityUIElement

        #region ShowMoreActivityIndicatorForDayUIElements (Appointment)

        private void ShowMoreActivityIndicatorForDayUIElements(Appointment appointment)
        {
            UltraMonthViewSingle calendar = (this.Control as UltraMonthViewSingle);

            DateTime startDate = calendar.RemoveTime(appointment.StartDateTime);
            DateTime endDate = calendar.RemoveTime(appointment.EndDateTime);

            this.ShowMoreActivityIndicatorForDayUIElements(startDate, endDate);
        }

        private void ShowMoreActivityIndicatorForDayUIElements(Holiday holiday)
        {
            UltraMonthViewSingle calendar = (this.Control as UltraMonthViewSingle);

            DateTime startDate = calendar.RemoveTime(holiday.StartDate);
            DateTime endDate = calendar.RemoveTime(holiday.EndDate);

            this.ShowMoreActivityIndicatorForDayUIElements(startDate, endDate);
        }

        private void ShowMoreActivityIndicatorForDayUIElements(DateTime startDate, DateTime endDate)
        {
            UltraMonthViewSingle calendar = (this.Control as UltraMonthViewSingle);

            if ( calendar.HideMoreActivityIndicator )
                return;

            for (int i = 0; i < ChildElements.Count; i++)
            {
                if (this.ChildElements[i] is DayUIElement)
                {
                    DayUIElement dayUIElement = (DayUIElement)this.ChildElements[i];

                    if (calendar.RemoveTime(dayUIElement.Date) >= startDate && calendar.RemoveTime(dayUIElement.Date) <= endDate)
                    {
                        dayUIElement.MoreActivityIndicatorVisible = true;
                        this.AddMoreActivityUIElement(dayUIElement);
                    }
                }
            }
        }

        #endregion // ShowMoreActivityIndicatorForDayUIElements

        #region GetEarliestVisibleMultidayActivityInThisWeek

        private Object GetEarliestVisibleMultidayActivityInThisWeek()
        {
            DateTime apptDate = new DateTime(9999, 12, 31);
            DateTime holidayDate = new DateTime(9999, 12, 31);
            object appointment = null;
            object holiday = null;

            UltraMonthViewSingle mv = (UltraMonthViewSingle)this.Control;

            foreach (UIElement originalElement in this.ChildElements)
            {
                if (originalElement is DayUIElement)
                {
                    DayUIElement dayUI = (DayUIElement)originalElement;

                    // First check to see if it's a holiday
                    if (mv.CalendarInfo.DoesDateRangeHaveVisibleActivity(dayUI.Date))
                    {
                        foreach (Holiday hol in mv.CalendarInfo.Holidays)
                        {
                            if (hol.NumberOfDays >= 2)
                            {
                                if (mv.RemoveTime(dayUI.Date) >= mv.RemoveTime(hol.StartDate)
                                   && mv.RemoveTime(dayUI.Date) <= mv.RemoveTime(hol.EndDate))
                                {
                                    holidayDate = dayUI.Date;
                                    holiday = hol;
                                    break;
                                }

                            }
                        }

                        AppointmentsSubsetCollection appts = this.Week.Appointments;
                        // Now check to see if it's an appointment
                        for (int i = 0; i < appts.Count; i++)
                        {
                            Appointment appt = appts[i];

                            if (appt.IsMultiDay)
                            {
                                if (mv.RemoveTime(dayUI.Date) >= mv.RemoveTime(appt.StartDateTime)
                                   && mv.RemoveTime(dayUI.Date) <= mv.RemoveTime(appt.EndDateTime))
                                {
                                    apptDate = dayUI.Date;
                                    appointment = appt;
                                    break;
                                }
                            }
                        }

                        if (appointment != null || holiday != null)
                        {
                            if (apptDate < holidayDate)
                            {
                                return appointment;
                            }
                            else
                            {
                                return holiday;
                            }
                        }
                    }
                }
            }

            return null;
        }

        #endregion // GetEarliestVisibleMultidayActivityInThisWeek

        #region CanMergeAdjacentBorders

        internal bool CanMergeAdjacentBorders()
        {
            UltraMonthViewSingle calendar = (UltraMonthViewSingle)this.Control;
            UIElementBorderStyle borderStyle = calendar.BorderStyleDayResolved;

            if (borderStyle == UIElementBorderStyle.Dashed ||
                borderStyle == UIElementBorderStyle.Dotted ||
                borderStyle == UIElementBorderStyle.Solid)
                return true;

            return false;
        }

        #endregion CanMergeAdjacentBorders

        #region GetMultiDayAppointmentUIElement

        private MultiDayAppointmentUIElement GetMultiDayAppointmentUIElement(UIElementsCollection oldElements, Appointment appointment, bool hasStartDate, bool hasEndDate)
        {
            MultiDayAppointmentUIElement multiDayElement = UIElement.ExtractExistingElement(
                oldElements,
                typeof(MultiDayAppointmentUIElement),
                true,
                appointment) as MultiDayAppointmentUIElement;

            if (null != multiDayElement)
            {
                multiDayElement.Initialize(appointment, hasStartDate, hasEndDate);
                return multiDayElement;
            }

            return new MultiDayAppointmentUIElement(this, appointment, hasStartDate, hasEndDate);
        }

        #endregion // GetMultiDayAppointmentUIElement

        #region GetMultiDayHolidayUIElement
        
        private MultiDayHolidayUIElement GetMultiDayHolidayUIElement(UIElementsCollection oldElements, Holiday holiday, bool hasStartDate, bool hasEndDate)
        {
            MultiDayHolidayUIElement multiDayElement = UIElement.ExtractExistingElement(
                oldElements,
                typeof(MultiDayHolidayUIElement),
                true,
                holiday) as MultiDayHolidayUIElement;

            if (null != multiDayElement)
            {
                multiDayElement.Initialize(holiday, hasStartDate, hasEndDate);
                return multiDayElement;
            }

            return new MultiDayHolidayUIElement(this, holiday, hasStartDate, hasEndDate);
        }

		#endregion // GetMultiDayHolidayUIElement

		#region Owner

		internal Owner Owner
        {
            get
            {
                OwnerUIElement owner = this.GetAncestor( typeof( OwnerUIElement ) ) as OwnerUIElement;

                if ( null == owner )
                    return null;
                
                
                return owner.Owner;
            }
        }

        #endregion //Owner

		#region AdjustActivityRect
		
		private void AdjustActivityRect( ref Rectangle activityRect, int horzPadding, bool isOffice2007, bool hasStartDate, bool hasEndDate )
        {
            Point leftTop = new Point( activityRect.Left,  activityRect.Top );
            Point topRight = new Point( activityRect.Right, activityRect.Top );

			UIElementsCollection children = this.ChildElements;

            for ( int i = 0; i < children.Count; i++ )
            {
                DayUIElement dayElement = children[i] as DayUIElement;
                if ( null == dayElement )
                    continue;

                Rectangle dayRect = dayElement.Rect;
				bool containsLeftTop = dayRect.Contains( leftTop );
				bool containsTopRight = dayRect.Contains( topRight );
				if ( !containsLeftTop && !containsTopRight )
					continue;

				Rectangle insideBorders = dayElement.RectInsideBorders;

				int horzPaddingToUse = 0;
				if ( containsLeftTop )
				{
					horzPaddingToUse = isOffice2007 && !hasStartDate
						? 0 : horzPadding;
					activityRect = new Rectangle( insideBorders.Left + horzPaddingToUse,
										activityRect.Top, activityRect.Width, activityRect.Height );
				}

				if ( containsTopRight )
				{
					horzPaddingToUse = isOffice2007 && !hasEndDate
						? 0 : horzPadding;
					activityRect = new Rectangle( activityRect.Left,
										activityRect.Top, 
										insideBorders.Right - activityRect.Left - horzPaddingToUse, 
										activityRect.Height );
				}
			}
        }

        #endregion AdjustActivityRect

		#region AccessibleObject

		/// <summary>
		/// Overridden. Returns whether this is an accessibility object.
		/// </summary>
		public override bool IsAccessibleElement
		{
			get
			{ 
				return true;
			}
		}

		/// <summary>
		/// Returns a weekAccessibleObject wrapper around this element
		/// </summary>
		public override System.Windows.Forms.AccessibleObject AccessibilityInstance
		{
			get
			{
                if (this.accessibleObject == null)
                {
                    UltraMonthViewSingle calendar = this.Control as UltraMonthViewSingle;
                    if (calendar != null)
                    {
                        this.accessibleObject = calendar.CreateAccessibilityInstance(this);
                    }
                    else
                    {
                        this.accessibleObject = new WeekUIElement.WeekAccessibleObject(this).AccessibleObject;
                    }
                }

				return this.accessibleObject;
			}
		}

		private WeekNumberUIElement GetWeekNumberUIElement( )
		{
            // if we are in a calendar info and not an owner add the week number
			// to the child elements of the calendar
			UIElement element = GetAncestor( typeof( OwnerUIElement ) );
            if ( null == element )
            {
                element = GetAncestor( typeof( UltraMonthViewSingleUIElement ) );
            }

			if ( null == element )
				return null;
			else
			    return element.GetDescendant( typeof( WeekNumberUIElement ), this.week) as WeekNumberUIElement;			
		}
		#endregion //AccessibleObject

		#region UIRole

		/// <summary>
		/// Overridden. Returns the UI element's role.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get 
			{ 
				UltraScheduleControlBase calendar = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase role = calendar != null ? calendar.ScheduleControlRole : null;
	
				ScheduleControlBaseApplicationStylingRole schedRole = ScheduleControlBaseApplicationStylingRole.ScheduleWeek;
				
				return role != null ? role.GetRole(schedRole) : null;
			}
		}

		#endregion // UIRole

        #region WeekAccessibleObject Class
        /// <summary>
		/// Accessibility object class for an UIElement for a week instance.
		/// </summary>
		public class WeekAccessibleObject : UIElementAccessibleObject
		{
			// the WeekUIElement that contains this weak reference wrapper
			private WeekUIElement weekUIElement;
			
			/// <summary>
			/// Initializes a new instance of an UltraCalendarAccessibleObject.
			/// </summary>
			/// <param name="weekUIElement">The WeekUIElement that contains this weak reference wrapper.</param>
			public WeekAccessibleObject (WeekUIElement weekUIElement) : base(weekUIElement,AccessibleRole.Grouping)
			{
				if (weekUIElement == null)
					throw new ArgumentNullException("weekUIElement");

				this.weekUIElement = weekUIElement;
			}

			/// <summary>
			/// Gets the bounds for the visible calendar day element (not considering scrolling)
			/// </summary>
			public override Rectangle Bounds
			{
				get 
				{
					System.Windows.Forms.Control calendarControl = this.weekUIElement.Control;

					// if the control is not available, return an empty rectangle
					if (calendarControl == null || !calendarControl.IsHandleCreated)
						return Rectangle.Empty;

					// get the bounds of the day cells
					Rectangle bounds = calendarControl.RectangleToScreen(this.weekUIElement.ClipRect);

					// ensure that the week number is added to the bounds since the week number
					// is displayed outside of the bounds of the week element
					Rectangle weekNumberRect = Rectangle.Empty;
					WeekNumberUIElement weekNumberUIElement = this.weekUIElement.GetWeekNumberUIElement();
					if (weekNumberUIElement != null)
					{
						weekNumberRect = calendarControl.RectangleToScreen(weekNumberUIElement.ClipRect);
						bounds = Rectangle.Union( bounds, weekNumberRect );
					}

					return bounds;
				}
			}

			/// <summary>
			/// Gets the default action for the item
			/// </summary>
			public override string DefaultAction
			{
				get { return Infragistics.Shared.SR.GetString("DefaultAction_Select"); }
			}
	
			/// <summary>
            /// Performs the default action for the item.
			/// </summary>
			public override void DoDefaultAction()
			{
				// if the item is not selectable, just return
				if ( (this.State & AccessibleStates.Selectable) != AccessibleStates.Selectable )
					return;

				// get the selection manager
				ISelectionManager selectManager = this.weekUIElement.Control as ISelectionManager;
				selectManager.SelectItem(this.weekUIElement.SelectableItem, false);
			}

			/// <summary>
			/// Gets the number of child objects contained by the accessibility object.
			/// </summary>
			/// <returns>An integer that represents the number of child accessibility objects.</returns>
			public override int GetChildCount()
			{
				UltraMonthViewSingle calendar = this.weekUIElement.Control as UltraMonthViewSingle;
				if (calendar == null)
					return 0;

				return calendar.GetVisibleDayOfWeekCount();
			}

			/// <summary>
			/// Retrieves the object that has the keyboard focus.
			/// </summary>
			/// <returns>An AccessibleObject that represents the child object that has the keyboard focus, or null if the current object or none of the objects in the container has focus.</returns>
			public override AccessibleObject GetFocused()
			{
				UltraMonthViewSingle calendar = this.weekUIElement.Control as UltraMonthViewSingle;
				if (calendar == null)
					return null;

				Day activeDay = calendar.CalendarInfo.ActiveDay;
				DayUIElement dayElement = this.weekUIElement.GetDescendant(typeof(DayUIElement), activeDay) as DayUIElement;
				if (dayElement != null)
					return dayElement.AccessibilityInstance.GetFocused();
				
				return null;
            }

			/// <summary>
			/// Returns the child that is currently selected.
			/// </summary>
			/// <returns>An AccessibleObject that represents the child object that
			/// is selected, or null if the item is not selected.</returns>
			public override AccessibleObject GetSelected()
			{
				UltraMonthViewSingle calendar = this.weekUIElement.Control as UltraMonthViewSingle;
				if (calendar == null)
					return null;

				Day activeDay = calendar.CalendarInfo.ActiveDay;
				DayUIElement dayElement = this.weekUIElement.GetDescendant(typeof(DayUIElement), activeDay) as DayUIElement;
				if (dayElement != null)
					return dayElement.AccessibilityInstance.GetSelected();
				
				return null;
			}


			/// <summary>
			/// Overridden. Retrieves the child object at the specified screen coordinates.
			/// </summary>
			/// <param name="x">The screen x-coordinate of the requested object.</param>
			/// <param name="y">The screen y-coordinate of the requested object.</param>
			/// <returns>An AccessibleObject that represents the child object at the specified screen coordinates.</returns>
			public override AccessibleObject HitTest(int x, int y)
			{
				// get the accessible object for the day element
				AccessibleObject accessibleObject = this.weekUIElement.HitTest(x, y);

				// if we found an accessiblity object in the day element, return it
				if (accessibleObject != null)
					return accessibleObject;
				
				// get the accessibility object for the week number, which
				// doesn't exist if the week numbers are not displayed
				WeekNumberUIElement weekNumberUIElement = this.weekUIElement.GetWeekNumberUIElement();
				if (weekNumberUIElement != null)
					accessibleObject = weekNumberUIElement.HitTest(x, y);

				// if we found an accessiblity object in the week number element, return it
				if (accessibleObject != null)
					return accessibleObject;

				return base.HitTest( x, y );
			}

			/// <summary>
			/// Gets or sets the object name.
            /// </summary>
            public override string Name
			{
				get
				{
					string baseName = base.Name;
					if (baseName != null && baseName.Length > 0)
						return baseName;

					return "Week " + this.weekUIElement.Week.WeekNumber.ToString();
				}
				set
				{
					base.Name = value;
				}
			}

			/// <summary>
			/// Navigates twoard the given direction.
			/// </summary>
			/// <param name="navdir">Navigation direction.</param>
			/// <returns></returns>
			public override AccessibleObject Navigate( AccessibleNavigation navdir )
			{
				return this.weekUIElement.Navigate( navdir, new Type[] { typeof( WeekUIElement ) } );
			}

			/// <summary>
			/// Overriden. Gets the parent accessibility object.
			/// </summary>
			public override AccessibleObject Parent
			{
				get 
				{
					if (this.weekUIElement.parentElement == null)
						return null;

					return this.weekUIElement.parentElement.AccessibilityInstance;
				}
			}

			/// <summary>
			/// Modifies the selection or moves the keyboard focus of the accessible object.
			/// </summary>
			/// <param name="flags">An AccessibleSelection flag that specifies how to change the selection.</param>
			public override void Select(AccessibleSelection flags)
			{
				ISelectionManager selectionManager = this.weekUIElement.Control as ISelectionManager;
				if (selectionManager == null)
					return;

				bool unselect = (AccessibleSelection.RemoveSelection == (AccessibleSelection.RemoveSelection & flags));
				if (unselect)
					selectionManager.UnselectItem(this.weekUIElement.SelectableItem, false);

				bool select = (AccessibleSelection.TakeSelection == (AccessibleSelection.TakeSelection & flags));
				if (select)
					selectionManager.SelectItem(this.weekUIElement.SelectableItem, false);

				bool addSelection = AccessibleSelection.AddSelection == ( AccessibleSelection.AddSelection & flags );
				bool extendSelection = AccessibleSelection.ExtendSelection == ( AccessibleSelection.ExtendSelection & flags );
				if ( addSelection || extendSelection )
				{
					UltraMonthViewSingle calendar = this.weekUIElement.Control as UltraMonthViewSingle;
					if ( null == calendar )
						return;
					
					calendar.SelectItem( this.weekUIElement.SelectableItem, extendSelection, addSelection );
				}
			}

			/// <summary>
			/// Gets the state of this accessible object.
			/// </summary>
			public override AccessibleStates State
			{
				get 
				{
					AccessibleStates accessibleState = AccessibleStates.None;
					
					// will be nothing if the control has been disposed
					UltraMonthViewSingleBase control = this.weekUIElement.Control as UltraMonthViewSingleBase;
					if (control == null)
						return accessibleState;

					if ( ! control.Enabled )
						accessibleState |= AccessibleStates.Unavailable;
					else if ( ! control.Visible )
						accessibleState |= AccessibleStates.Invisible;
					else
					{
						// See if the item can be selected
						if (this.weekUIElement.SelectableItem.IsSelectable)
							accessibleState |= AccessibleStates.Selectable;

						// See if the item is selected
						if (this.weekUIElement.SelectableItem.IsSelected)
							accessibleState |= AccessibleStates.Selected;
					}

					// if the bounds are empty, the week must be off screen
					if (this.Bounds.IsEmpty)
						accessibleState |= AccessibleStates.Offscreen;

					return accessibleState;
				}
			}
		}
        #endregion WeekAccessibleObject Class

    }
	#endregion //WeekUIElement Class

}
