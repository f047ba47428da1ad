/*
 * Holds ten boolean flags named for scheduling conflicts, each false until set, plus one text
 * field; the class only stores these values and sets or reads none of them itself.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Itenso.TimePeriod;
using EvmeVio.Application;
using EvmeVio.Application.DPIAwarenessTools;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;
using Microsoft.Win32;
using log4net;

namespace EvmeVio.GUI.Controls.CalendarControls
{
	class CollisionMarkers
	{
		internal bool AppointmentRequiresResource;

		internal bool ResourceBlocked;

		internal bool AppointmentOverlap;

		internal bool AppointmentOverlapForCustomer;

		internal bool TrainerAwayOnAssignedDate;

		internal bool AppointmentExtendsOutOfOpeningHours;

		internal bool AppointmentExtendsOutOfWorkshift;

		internal bool AppointmentTypeDeniedInWorkshift;

		internal bool EndBeforeBegin;

		internal bool NoTeamMemberANDNoResource;

		/// <summary>
		/// Starts empty rather than null, so it can be appended to or shown without a null check.
		/// </summary>
		internal string AdditionalDisplayData = "";
	}
}
