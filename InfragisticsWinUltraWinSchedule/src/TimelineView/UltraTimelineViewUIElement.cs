using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The <see cref="UIElement"/> for an <see cref="UltraTimelineView"/> control.
	/// </summary>
	/// <seealso cref="ControlUIElementBase"/>
	public class UltraTimelineViewUIElement : ControlUIElementBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="UltraTimelineViewUIElement"/> class.
		/// </summary>
		/// <param name="timeLineView">The associated <see cref="UltraTimelineView"/></param>
		public UltraTimelineViewUIElement( UltraTimelineView timeLineView )
			: base( timeLineView, timeLineView )
		{
		}
		#endregion Constructor

		#region Not Used

		/// <summary>
		/// Called when the element should draw a background image.
		/// </summary>
		/// <param name="drawParams">An <see cref="UIElementDrawParams"/> instance that is used to pass parameters that are needed to draw the background image of the element.</param>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
		} 
		#endregion //Not Used

		#region Properties

		/// <summary>
		/// Gets the border style.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get { return this.TimelineView.BorderStyle; }
		}

		/// <summary>
		/// Returns a collection of flags that define which sides are drawn with a 3D border effect. Used in conjunction with the value of the BorderStyle property.
		/// </summary>
		public override Border3DSide BorderSides
		{
			get { return Border3DSide.All; }
		}

		/// <summary>
		/// Returns the default number of child elements this element will typically have. Should typically be overridden in elements that will always have a fixed number of child elements.
		/// </summary>
		protected override int ChildElementArrayCapacity
		{
			get { return 6; }
		}
		#endregion Properties

		#region Methods

		#region InitAppearance

		/// <summary>
		/// Called when the element needs to determine what appearance properties it should resolve. Default implementation can be used on elements, such as the UltraGridUIElement, which do not require an Appearance object. 
		/// </summary>
		/// <param name="appearance">The <see cref="AppearanceData"/> that contains the <see cref="Infragistics.Win.Appearance"/> properties to resolve.</param>
		/// <param name="requestedProps">The <see cref="AppearancePropFlags"/> that indicate which appearance properties to resolve.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			AppearancePropFlags controlFlags = requestedProps & TimelineControlAppearanceManagerBase.ControlElementProperties;
			this.TimelineView.AppearanceManager.ResolveControlAppearanceHelper(ref appearance, ref controlFlags);
		} 
		#endregion //InitAppearance

		#region OnPreMouseDown
		/// <summary>
		/// Notifies the element before the mouse button has been pressed down on it.
		/// Returns false if the base implementation should be called. Otherwise no other processing is performed by the framework and the return value is returned to the caller.
		/// </summary>
		/// <param name="msgInfo">A MouseMessageInfo structure that contains information about the mouse down event.</param>
		/// <returns>Returns false if the base implementation should be called. Otherwise no other processing is performed by the framework and the return value is returned to the caller. </returns>
		protected override bool OnPreMouseDown(ref MouseMessageInfo msgInfo)
		{
			UltraTimelineView tlView = this.Control as UltraTimelineView;
			if (tlView.Enabled && !tlView.ContainsFocus)
			{
				ScheduleUtilities.FocusIGControl(tlView);
			}

			return false;
		} 
		#endregion // OnPreMouseDown

		#region CurrentState
		/// <summary>
		/// Gets the current state of the element.
		/// </summary>
		protected override long CurrentState
		{
			get
			{
				return (Int32)TimelineView.CurrentState;
			}
		}
		#endregion // CurrentState

		#region KeyActionMappings
		/// <summary>
		/// Returns the <see cref="KeyActionMappingsBase"/> instance used for key action mapping. This property is intended for internal use.
		/// </summary>
		protected override KeyActionMappingsBase KeyActionMappings
		{
			get
			{
				return TimelineView.KeyActionMappings;
			}
		}
		#endregion //KeyActionMappings

		#region PerformKeyAction
		/// <summary>
		/// Called to perform action using key mappings. Derived classes should override to provide specific action performance. This property is intended for internal use.
		/// </summary>
		/// <param name="actionCode">The enumeration code representing the action</param>
		/// <param name="shift">The state of the Shift key</param>
		/// <param name="control">The state of the Control key</param>
		/// <returns>Should return true if the action is performed, otherwise false.</returns>
		protected override bool PerformKeyAction(Enum actionCode, bool shift, bool control)
		{
			return TimelineView.PerformActionHelper((UltraTimelineViewAction)actionCode, shift, control, UIAction.UIM_MSG_UI_ACTION);
		} 
		#endregion PerformKeyAction

		#region IsPrint
		/// <summary>
		/// Returns whether the associated control is being used for printing.
		/// </summary>
		public override bool IsPrint
		{
			get
			{
				return ((UltraScheduleControlBase)this.Control).IsPrint;
			}
		}
		#endregion //IsPrint

		#region PrintColor
		/// <summary>
		/// Returns the color render mode used when printing.
		/// </summary>
		public override ColorRenderMode PrintColorMode
		{
			get
			{
				UltraScheduleControlBase scheduleControl = (UltraScheduleControlBase)this.Control;
				if ( null != scheduleControl.PrintDocument )
					return scheduleControl.PrintDocument.PrintColorStyle;

				return base.PrintColorMode;
			}
		}
		#endregion // PrintColor

		#region UIRole

		/// <summary>
		/// Returns the application styling role of the control area.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				var cr = this.TimelineView.ComponentRole as UltraTimelineViewRole;
				return null == cr ? null : cr.GetRole( TimelineViewApplicationStylingRole.TimelineViewControlArea );
			}
		}

		#endregion //UIRole

		#region PositionChildElements

		/// <summary>
		/// Called when child elements are to be positioned without regard to AutoSize behavior.
		/// </summary>
		protected override void PositionChildElements()
		{
			UltraTimelineView timelineView = this.TimelineView;
			UIElementsCollection childElements = this.ChildElements;

			// Null out the childElementsCollection from this UIElement to make sure that we don't
			// take into account elements that are about to get positioned. The most immediate case
			// where this is really needed is when the user drags the scroll elements inside before
			// the elements are positioned and then the element gets repositioned inside its position
			// method (rather than the UltraTimeline positioning it).
			//
			childElementsCollection = null;

			Rectangle insideBorders = this.RectInsideBorders;
			TimelineViewMetrics tlMetrics = timelineView.Metrics;
			TimelineViewScrollManager scrollManager = timelineView.ScrollManager;

			bool horizontalScrollbar = timelineView.ColumnScrollBarVisibility != TimelineViewColumnScrollBarVisibility.Hide;

			bool verticalScrollBarEnabled = false;
			bool verticalScrollbar = tlMetrics.HasVerticalScrollBar( out verticalScrollBarEnabled );

			// Client area first.
			//
			ClientAreaUIElement clientAreatElem = ExtractExistingElement( childElements,
				typeof( ClientAreaUIElement ), true ) as ClientAreaUIElement;

			if ( null == clientAreatElem )
				clientAreatElem = new ClientAreaUIElement( this );

			clientAreatElem.Rect = tlMetrics.ClientArea;

			this.ChildElements.Add( clientAreatElem );

			// Scroll bars next.
			//
			if ( horizontalScrollbar )
			{
				ScrollBarInfo scrollbarInfo = scrollManager.HScrollBarInfo;
				ScrollBarUIElement hscrollbar = ExtractExistingElement( childElements, 
					typeof( ScrollBarUIElement ), true ) as ScrollBarUIElement;

				if ( null == hscrollbar || hscrollbar.Orientation != Orientation.Horizontal )
					hscrollbar = new ScrollBarUIElement( this, scrollbarInfo );

				int scrollbarHeight = SystemInformation.HorizontalScrollBarHeight;
				Rectangle scrollbarRect = insideBorders;
				scrollbarRect.Height = scrollbarHeight;
				scrollbarRect.Y = insideBorders.Bottom - scrollbarHeight;

				// If vertical scroll bar is visible then contract the horizontal scroll bar.
				//
				if ( verticalScrollbar )
					scrollbarRect.Width -= SystemInformation.VerticalScrollBarWidth;

				hscrollbar.Rect = scrollbarRect;
				this.ChildElements.Add( hscrollbar );
			}

			if ( verticalScrollbar )
			{
				ScrollBarInfo scrollbarInfo = scrollManager.VScrollBarInfo;
				ScrollBarUIElement vscrollbar = ExtractExistingElement( childElements, 
					typeof( ScrollBarUIElement ), true ) as ScrollBarUIElement;

				if ( null == vscrollbar || vscrollbar.Orientation != Orientation.Vertical )
					vscrollbar = new ScrollBarUIElement( this, scrollbarInfo );

				int scrollbarWidth = SystemInformation.VerticalScrollBarWidth;
				Rectangle scrollbarRect = insideBorders;
				scrollbarRect.Width = SystemInformation.VerticalScrollBarWidth;
				scrollbarRect.X = insideBorders.Right - scrollbarWidth;

				// If horizontal scroll bar is visible then contract the vertical scroll bar.
				//
				if ( horizontalScrollbar )
					scrollbarRect.Height -= SystemInformation.HorizontalScrollBarHeight;

				vscrollbar.Rect = scrollbarRect;
				vscrollbar.Enabled = verticalScrollBarEnabled;

				this.ChildElements.Add( vscrollbar );
			}
		}
		#endregion // PositionChildElements

		#region OnBeforeDisplayToolTip

		/// <summary>
		/// Event is called before a tooltip is displayed to allow the user to specify
		/// new tooltip information or to cancel the tooltip from being displayed
		/// </summary>
		/// <param name="ultraControl">The control displaying the tooltip.</param>
		/// <param name="element">The element the tooltip is displayed for.</param>
		/// <param name="toolTipInfo">The tooltip information.</param>
		/// <param name="trigger">What triggered the tooltip.</param>
		protected override bool OnBeforeDisplayToolTip( IUltraControl ultraControl, UIElement element, ref ToolTipInfo toolTipInfo, ToolTipTrigger trigger )
		{
			return TimelineView.DisplayToolTipHelper( element, ref toolTipInfo );
		}

		#endregion //OnBeforeDisplayToolTip

		#endregion Methods

		#region TimelineView
		///<summary>
		///Returns a reference to the <see cref="UltraTimelineView"/> instance with which the control element is associated.
		///</summary>
		public UltraTimelineView TimelineView
		{
			get
			{
				return this.Control as UltraTimelineView;
			}
		}
		#endregion //TimelineView
	}
}
