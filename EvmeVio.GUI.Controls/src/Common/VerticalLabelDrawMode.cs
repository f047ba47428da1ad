/*
 * Direction in which a vertical label's text runs: from bottom to top or from top to bottom.
 */
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Renderer;
using EvmeVio.Localization;
using System.Net.Mail;

namespace EvmeVio.GUI.Controls.Common
{
    public enum VerticalLabelDrawMode
    {
        /// <summary>
        /// Values start at 1, so a default value of 0 matches neither member.
        /// </summary>
        BottomUp = 1,
        TopBottom = 2,
    }

}
