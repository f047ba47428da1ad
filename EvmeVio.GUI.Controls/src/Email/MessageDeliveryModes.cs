using EvmeVio.Application;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Net.Mail;
using System.Net.Mime;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.Dialogs;
using EvmeVio.GUI.Controls.Email;
using EvmeVio.GUI.Style;
using EvmeVio.Application.DataObjects;
using System.Windows.Threading;
using EvmeVio.GUI.Controls.Common.BallonTips;
using EvmeVio.Application.CustomerRelationManagement;
using DDay.iCal;
using DDay.iCal.Serialization.iCalendar;
using EvmeVio.GUI.Controls.CalendarControls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Application.BackOffice;

namespace EvmeVio.GUI.Controls.Email
{
    /// <summary>
    /// Indicates how an email is send
    /// </summary>
    public enum MessageDeliveryModes
    {
        /// <summary>
        /// Send via email only
        /// </summary>
        EmailOnly = 0,
        /// <summary>
        /// Send via email and chat
        /// </summary>
        EmailANDChat = 1,
        /// <summary>
        /// Send via email or chat
        /// </summary>
        EmailORChat = 2,
        /// <summary>
        /// Send via chat or email
        /// </summary>
        ChatOREmail = 3,
        /// <summary>
        /// Send via app only
        /// </summary>
        AppOnly = 4
    }
}
