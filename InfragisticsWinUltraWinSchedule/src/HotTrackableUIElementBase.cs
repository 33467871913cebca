/*
 * Marks the mouse-over element on the owning schedule control when the mouse enters and clears
 * that mark when it leaves, repainting each time. IsHotTracking is true only when the subclass
 * allows hot tracking and the control's recorded element is this same instance.
 */
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    public class HotTrackableUIElementBase : UIElement
    {
        public HotTrackableUIElementBase ( UIElement parent ) : base( parent ) { }

		private UltraScheduleControlBase ultraScheduleControlBase;
		internal UltraScheduleControlBase UltraScheduleControlBase
		{
			get
			{
				if ( null == this.ultraScheduleControlBase )
					this.ultraScheduleControlBase = this.Control as UltraScheduleControlBase;

				return this.ultraScheduleControlBase;
			}
		}

        protected virtual bool CanHotTrack
		{
			get
			{
				return true;
			}
		}

		// to determine if the mouse is over this element specified
		//
		public bool IsHotTracking
		{
			get
			{
				return this.CanHotTrack && object.ReferenceEquals( this.UltraScheduleControlBase.HotTrackingElement, this );
			}
        }

        protected override void OnMouseEnter()
		{
			base.OnMouseEnter();

			this.UltraScheduleControlBase.HotTrackingElement = this;

			this.Invalidate( true );
		}

        protected override void OnMouseLeave()
		{
			this.UltraScheduleControlBase.HotTrackingElement = null;

			base.OnMouseLeave();

			this.Invalidate( true );
		}
    }
}
