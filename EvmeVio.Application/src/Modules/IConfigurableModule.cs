/*
 * A module that offers its configuration either as a dialog form or as an embedded control, and
 * supplies its own menu text.
 */
using System;
using System.Windows.Forms;


namespace EvmeVio.Application.Modules
{
	public delegate void GuiInputReadyEventHandler(object sender, EventArgs args);

	/// <summary>
	/// Summary description for IConfigurableModule.
	/// </summary>
	public interface IConfigurableModule
	{
		Form GetConfigDialog();
		Control GetConfigControl();

		bool RefreshConfiguration();

		string GetMenuText();
	}
}
