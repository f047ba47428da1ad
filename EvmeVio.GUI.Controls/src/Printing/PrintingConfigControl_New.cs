/*
 * Declares a configuration control that derives from UserConfigurationControl and adds no members
 * or behavior of its own.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.Printing;


namespace EvmeVio.GUI.Controls.Printing
{
	public class PrintingConfigControl_New : UserConfigurationControl
	{
 
	}

}
