/*
 * Contract for a module's UI side. It supplies the control, handles focus and reset, checks input
 * and required fields, and prepares, shows or writes check data for a customer. It can also import
 * a customer's check from XML within a session.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Modules
{
	public interface IModuleController
	{
		int Sort { get; set; }
		bool OnScreen { get; set; }
		/// <summary>
		/// Typed as the concrete ModuleDataController, unlike IModule.DataController, which uses
		/// the interface.
		/// </summary>
		ModuleDataController DataController { get; }

		bool Reset();
		bool FocusFirstElement();
		bool FocusCurrentElement();
		bool ShowCheckDataForCustomer(string customerId);
		WriteCheckDataResponse WriteCheckDataForCurrentCustomer();
		bool PrepareDataForCustomer(string customerId);
		bool CheckCurrentInput();
		bool CheckRequiredFields();
		Control GetControl();
		IUserConfigurable GetUserConfigurationElement();

		event ModuleSelectedEventHandler ModuleSelected;
		event EventHandler ModuleResized;

		List<ModuleDataSet> GetModuleData(string customerId);
		bool ImportFromXml(int session, string interfaceId, Customer customer, Check check, XmlNode data);
	}
}
