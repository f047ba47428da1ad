/*
 * Holds the shared members of the customer data form: a logger, the Create/Edit mode enum, the
 * delegate used to pass on an identified customer together with its identification event
 * arguments, and a helper that turns plain strings into combo-box items.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;
using static EvmeVio.Localization.Tools;
using log4net;

namespace EvmeVio.GUI.Controls.Customer
{
	// ReSharper disable LocalizableElement
	public partial class CustomerDataForm : EvmeVio.GUI.Controls.Actions.ActionForm , ICustomerIdentificationHandler
	{

		private static readonly ILog Logger = LogManager.GetLogger(typeof(CustomerDataForm));

        public enum CustomerDataFormType
        {
            Create,
            Edit
        }

        public delegate void CustomerIdentificatedDelegate(CustomerIdentificationEventArgs args, EvmeVio.Application.DataObjects.Customer customer);
	
        /// <summary>
        /// Builds each ComboBoxItem only when the sequence is enumerated, so enumerating twice
        /// creates new items; calling it with no entries gives an empty sequence.
        /// </summary>
        IEnumerable<ComboBoxItem> GetComboBoxItems(params string[] entries)
        {
            foreach(string s in entries)
                yield return new ComboBoxItem(s);
        }
	}
}
