/*
 * Supplies tooltips for appointments shown in the day, week and single-month schedule views. For
 * the element under the pointer it finds the appointment at the element's top-left corner. It
 * shows a tooltip only when that appointment's Tag holds a ScheduleEvent, whose own text becomes
 * the body.
 */
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolTip;

namespace ValnoLia.Client.EmployeeScheduling
{
	/// <summary>
	/// All three constructors only hand the view and tooltip manager to the base class; the
	/// parameter is named dayview even for week and month views.
	/// </summary>
	public class UltraToolTipContextHelperForDayView : UltraToolTipContextHelperBase
	{
		public UltraToolTipContextHelperForDayView(UltraDayView dayview, UltraToolTipManager toolTipManager) : base(dayview, toolTipManager)
        {
		}

		public UltraToolTipContextHelperForDayView(UltraWeekView dayview, UltraToolTipManager toolTipManager) : base(dayview, toolTipManager)
		{
		}

		public UltraToolTipContextHelperForDayView(UltraMonthViewSingle dayview, UltraToolTipManager toolTipManager) : base(dayview, toolTipManager)
        {
		}

		string GetToolTipText(ValnoLia.Client.EmployeeScheduling.ScheduleEvent ev, Appointment ap)
		{
			return ev.GetToolTipText(ap);
		}

		/// <summary>
		/// A control is of at most one of the three view types, so at most one branch below can
		/// apply. Each branch looks up the appointment at the element's clip-rectangle origin
		/// rather than at the mouse position.
		/// </summary>
		protected override bool PrepareToolTip(Infragistics.Win.UIElement element, UltraToolTipInfo toolTipInfo)
		{
			var di = element.Control as UltraDayView;
			if (di != null)
			{
				var ap = di.GetAppointmentFromPoint(new Point(element.ClipRect.X, element.ClipRect.Y));
				if (ap != null)
				{
					var emplEv = ap.Tag as ValnoLia.Client.EmployeeScheduling.ScheduleEvent;
					if (emplEv != null)
					{
						// The title is the subject with a trailing space; the body text comes from
						// the event itself, given the appointment it is shown in.
						toolTipInfo.ToolTipTitle = ap.Subject + " ";
						toolTipInfo.ToolTipText = GetToolTipText(emplEv, ap);
						toolTipInfo.ToolTipImage = ToolTipImage.Info;
						return true;
					}
				}
			}

			var week = element.Control as UltraWeekView;
			if (week != null)
			{
				var ap = week.GetAppointmentFromPoint(new Point(element.ClipRect.X, element.ClipRect.Y));
				if (ap != null)
				{
					var emplEv = ap.Tag as ValnoLia.Client.EmployeeScheduling.ScheduleEvent;
					if (emplEv != null)
					{
						toolTipInfo.ToolTipTitle = ap.Subject + " ";
						toolTipInfo.ToolTipText = GetToolTipText(emplEv, ap);
						toolTipInfo.ToolTipImage = ToolTipImage.Info;
						return true;
					}
				}
			}

			var month = element.Control as UltraMonthViewSingle;
			if (month != null)
			{
				var ap = month.GetAppointmentFromPoint(new Point(element.ClipRect.X, element.ClipRect.Y));
				if (ap != null)
				{
					var emplEv = ap.Tag as ValnoLia.Client.EmployeeScheduling.ScheduleEvent;
					if (emplEv != null)
					{
						toolTipInfo.ToolTipTitle = ap.Subject + " ";
						toolTipInfo.ToolTipText = GetToolTipText(emplEv, ap);
						toolTipInfo.ToolTipImage = ToolTipImage.Info;
						return true;
					}
				}
			}

			// Reached when the control is none of the three views, no appointment lies at that
			// point, or its Tag is not a ScheduleEvent.
			return false;
		}
	}
}
