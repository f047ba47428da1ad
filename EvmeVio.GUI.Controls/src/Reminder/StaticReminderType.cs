/*
 * Kinds of fixed reminders: check-in count and appointment follow-up.
 */
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Renderer;
using EvmeVio.Localization;
using EvmeVio.Application.DataObjects;
using System.IO.Compression;
using EvmeVio.GUI.Controls.Common.BallonTips;
using EvmeVio.GUI.Controls.Email;

namespace EvmeVio.GUI.Controls.Reminder
{
    public enum StaticReminderType
    {
        /// <summary>
        /// Empty is -1, so it differs from the zero default, which is CheckInCount.
        /// </summary>
        Empty = -1,
        CheckInCount = 0,
        AppointmentFollowup = 1
    }
}
