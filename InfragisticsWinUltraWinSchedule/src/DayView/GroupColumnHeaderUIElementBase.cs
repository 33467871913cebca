using System;
using System.Collections;
using Infragistics.Win;
using System.Windows.Forms;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
    public abstract class GroupColumnHeaderUIElementBase : HotTrackableUIElementBase
    {
		private bool isFirstVisibleHeader;
		private bool isLastVisibleHeader;
		private bool isGroupHeader;

        public GroupColumnHeaderUIElementBase(UIElement parent, 
			bool isGroupHeader,
            bool isFirstVisibleHeader, bool isLastVisibleHeader) 
            : base(parent)
        {
            this.isFirstVisibleHeader = isFirstVisibleHeader;
            this.isLastVisibleHeader = isLastVisibleHeader;
			this.isGroupHeader = isGroupHeader;
        }

		public override Border3DSide BorderSides
		{
			get	
			{ 
				Border3DSide borders = 0;

				UltraDayView dayView = this.DayView;
				if ( ViewStyle.Office2007 == dayView.ViewStyleResolved )
					borders = Border3DSide.All;
				else
				{
					if ( this.isGroupHeader ) 
					{
						// if this header is for a group then insert the top border
						if ( !dayView.UseFlatModeResolved )
							borders |= Border3DSide.Top;

						// if we are showing the owner header ( i.e. this must be an owner)
						// then insert the bottom border
						if ( dayView.ShowOwnerHeaderResolved )
							borders |= Border3DSide.Bottom;
					}

					// unless we are using a flat border insert the left and right borders
					// except for the leftmost and righmost headers resp
					//
					if ( this.DayView.UseFlatModeResolved )
					{
						if (!this.isFirstVisibleHeader)
							borders |= Border3DSide.Left;
					}
					else
					{
						borders |= Border3DSide.Left;

						if (!this.isLastVisibleHeader)
							borders |= Border3DSide.Right;
					}
				}

				return borders; 

			}
		}

		public override UIElementBorderStyle BorderStyle 
		{
			get 
			{ 
				UltraDayView dayView = this.DayView;
				bool office2007 = ViewStyle.Office2007 == dayView.ViewStyleResolved;

				return dayView.UseFlatModeResolved || office2007
					? UIElementBorderStyle.Solid
					: UIElementBorderStyle.RaisedSoft;
			}
		}

        protected override void DrawBorders(ref UIElementDrawParams drawParams)
		{
			UltraDayView dayView = this.DayView;


			// for the 3D mode, we need to paint a lighter left border and darker
			// right border
			//
			if ( this.isGroupHeader || dayView.UseFlatModeResolved ||
				ViewStyle.Office2007 == dayView.ViewStyleResolved )
			{
				base.DrawBorders( ref drawParams );
				return;
			}


			Rectangle rect = this.Rect;

			Border3DSide adjustedBorderSides = this.BorderSides;

			// Draw the left border
			//
			if ( ( adjustedBorderSides & Border3DSide.Left ) == Border3DSide.Left )
			{
                Pen drawPen = drawParams.GetPen( DrawCache.PenType.DayHeaderUIElement_BorderLeft, 
					SystemColors.ControlLightLight );
                drawParams.Graphics.DrawLine( drawPen, 
					new Point( rect.Left, rect.Top + 2 ), new Point( rect.Left, rect.Bottom - 2 ) );
			}

			// Draw the right border
			//
			if ( ( adjustedBorderSides & Border3DSide.Right ) == Border3DSide.Right )
			{
                Pen drawPen = drawParams.GetPen( DrawCache.PenType.DayHeaderUIElement_BorderRight, 
					SystemColors.ControlDark );

				drawParams.Graphics.DrawLine( drawPen,
					new Point( rect.Right - 1, rect.Top + 2 ), new Point( rect.Right - 1, rect.Bottom - 2 ) );
			}
		}

		protected internal void Initialize( bool isGroupHeader, bool isFirstVisibleHeader, bool isLastVisibleHeader )
		{
			this.isFirstVisibleHeader = isFirstVisibleHeader;
			this.isLastVisibleHeader = isLastVisibleHeader;
			this.isGroupHeader = isGroupHeader;
		}

		public bool IsFirstVisibleHeader
		{
			get { return this.isFirstVisibleHeader; }
		}

        public bool IsGroupHeader
		{
			get { return this.isGroupHeader; }
		}

		public bool IsLastVisibleHeader
		{
			get { return this.isLastVisibleHeader; }
		}

        internal UltraDayView DayView
		{
            get { return (UltraDayView)this.Control; }
		}

        protected override bool CanHotTrack
		{
			get
			{
				return false;
			}
		}

        public override bool IsAccessibleElement 
		{ 
			get { return true; } 
		}

		#region Nested type GroupColumnHeaderUIElementAccessibleObjectBase
		internal abstract class GroupColumnHeaderUIElementAccessibleObjectBase : Infragistics.Win.UIElementAccessibleObject        
		{
			protected abstract UIElement Element { get; }
			public GroupColumnHeaderUIElementAccessibleObjectBase( UIElement element, System.Windows.Forms.AccessibleRole role, string name, string description )
				: base( element, role, name, description )
			{}

			internal UltraDayView DayView
			{
				get
				{
					return this.Element.Control as UltraDayView;
				}
			}
			
			public override System.Windows.Forms.AccessibleObject GetChild( int index )
			{
				return null;
			}

			public override int GetChildCount()
			{
				return 0;
			}

			public override System.Windows.Forms.AccessibleObject GetFocused()
			{
				return null;
			}

			public override System.Windows.Forms.AccessibleObject GetSelected()
			{
				return null;
			}

			public override System.Windows.Forms.AccessibleObject Parent 
			{
				get 
				{
					UltraDayView dayView = this.Element.Control as UltraDayView;

					if ( null != dayView )
					{
						bool isGroupingByAppointments = dayView.IsAppointmentGroupingInEffect;
						UIElement groupUI = null;

						if ( isGroupingByAppointments )
						{
							// parent
							groupUI = this.Element.GetAncestor( typeof( GroupUIElement ) );
						}

						if ( null != groupUI )
						{
							return groupUI.AccessibilityInstance;
						}

						// grand parent
						return dayView.AccessibilityObject;
					}

					return null;
				}
			}		

			public override void Select( System.Windows.Forms.AccessibleSelection flags )
			{

			}
			
			public override System.Windows.Forms.AccessibleStates State 
			{
				get 
				{
					System.Windows.Forms.AccessibleStates stateFlags = System.Windows.Forms.AccessibleStates.None;

					UltraDayView dayView = this.Element.Control as UltraDayView;
					if ( null == dayView ) return stateFlags;

					// Check if the control is visible
					if ( !dayView.Visible ) 
						stateFlags |= System.Windows.Forms.AccessibleStates.Invisible;            
            
					// Check to see if this is visible
					if ( this.Bounds.IsEmpty )
						stateFlags |= System.Windows.Forms.AccessibleStates.Offscreen;
            
					// Check to see if this is ReadOnly
					if ( this.IsReadOnly )
						stateFlags |= System.Windows.Forms.AccessibleStates.ReadOnly;
            
					return stateFlags;
				}
			}

            protected internal virtual bool IsReadOnly
            {
                get
                {
                    return false;
                }
            }
		
			public override System.Windows.Forms.AccessibleObject Navigate( System.Windows.Forms.AccessibleNavigation navdir )
			{
				UltraDayView dayView = this.DayView;
				if ( null == dayView || null == dayView.UIElement )
					return null;

				switch ( navdir )
				{
						// if navigating right or left; find descendant elements of type AllDayEventAreaDayUIElement as
						// the siblings have the same parent.
					case System.Windows.Forms.AccessibleNavigation.Left:
					case System.Windows.Forms.AccessibleNavigation.Right:
					{
						UIElement dayAreaElement = dayView.UIElement;							// gets days area ui element
						if ( null != dayAreaElement )
						{
							ArrayList wrapperElements = new ArrayList();					// create collection to store hits
							UltraDayView.DayViewAccessibleObject.GetDescendantUIElements( dayAreaElement, typeof( AllDayEventAreaDayUIElement ), ref wrapperElements, true );			// get hits

							// get index of hit in the hits collection
							int currWrapperIndex = wrapperElements.IndexOf( this.Element );

							// get the adjacent elements (wrappers) and retrieve the relevent window accessible object
							int navNewIndex = ( navdir == System.Windows.Forms.AccessibleNavigation.Left ) ? currWrapperIndex - 1 : currWrapperIndex + 1;

							// return the accessible object for the specified wrapper uielement
							if ( currWrapperIndex >= 0 && navNewIndex >= 0 && navNewIndex < wrapperElements.Count )
							{
								AllDayEventAreaDayUIElement wrapperUIElement = wrapperElements[ navNewIndex ] as AllDayEventAreaDayUIElement;
								if ( null == wrapperUIElement ) return null;

								// WRAPPER ACCESSIBLE OBJECT
								return wrapperUIElement.AccessibilityInstance;
							}
						}
						break;
					}
				}
				
				return base.Navigate( navdir );
			}
		}
		#endregion Nested type GroupColumnHeaderUIElementAccessibleObjectBase
	}
}
