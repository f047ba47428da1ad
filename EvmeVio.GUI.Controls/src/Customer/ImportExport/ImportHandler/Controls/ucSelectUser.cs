/*
 * Dialog page that asks whether an imported customer matches one of the given database customers.
 * A rich-text header describes the imported customer, and a list shows each candidate with given
 * name, surname, birthday, address and email, keeping its Customer object in the row's Tag.
 * Selecting a row stores that customer in Customer, and GetButtons offers the hosting wizard three
 * outcomes: Ignore, Cancel or OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Customer.ImportExport.ImportHandler.Controls
{
    public partial class ucSelectUser : UserControl, IDialogContainer
    {
        /// <summary>
        /// The most recently selected candidate; it keeps its value when the selection is cleared.
        /// </summary>
        private EvmeVio.Application.DataObjects.Customer _selected;
        /// <summary>
        /// Customer to receive
        /// </summary>
        /// 
        public EvmeVio.Application.DataObjects.Customer Customer
        {
            get { return _selected; }
        }

        public ucSelectUser(IEnumerable<EvmeVio.Application.DataObjects.Customer> customersFromDatabase, EvmeVio.Application.DataObjects.Customer customerToImport)
        {
            this.InitializeComponent();
            this.BringToFront();
            // Builds a one-line RTF document in which \b and \b0 switch bold on and off around the
            // imported customer's name; Contact must be non-null, while a null email prints as
            // empty.
            this.richTextBox1.Rtf = @"{\rtf1\ansi " + EvmeVio.Localization.Application.CSVImport_SelectDialogCustomerFromFile + @" \b " +
                                    customerToImport.GivenName + " " + customerToImport.Name + @"\b0 , *" +
                                    customerToImport.Birthday.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern) +
                                    @", " + customerToImport.Address + @", " +
                                    (customerToImport.Contact.Email ?? string.Empty) + " }";
            foreach (EvmeVio.Application.DataObjects.Customer cust in customersFromDatabase)
            {
                ListViewItem lvi = new ListViewItem();
                // The Tag lets the selection handler recover the customer without matching on the
                // displayed text.
                lvi.Tag = cust;
                lvi.Text = cust.GivenName;
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, cust.Name));
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi,
                                                                  (cust.Birthday.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern))));
                // Address and Contact are dereferenced here, so every candidate needs both to be
                // non-null.
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, cust.Address.ToString()));
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, (cust.Contact.Email ?? string.Empty)));
                listView1.Items.Add(lvi);
            }
            
            // Preselects the first candidate row.
            listView1.SelectedIndices.Add(0);

        }


        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count > 0)
            {
                _selected =
                    (EvmeVio.Application.DataObjects.Customer)
                    this.listView1.SelectedItems[0].Tag;
            }
        }

        #region IDialogContainer Members

        public List<ButtonDeclaration> GetButtons()
        {
            List<ButtonDeclaration> buttons = new List<ButtonDeclaration>();
            // Ignore is labelled with the resource for not importing the customer, Cancel with
            // importing as a new customer, and OK, the default, with updating the selected
            // customer.
            buttons.Add(new ButtonDeclaration.Builder().DialogResult(DialogResult.Ignore).Icon(
                            ButtonDeclaration.IconType.Cancel).Index(0).IsDefault(false).Text(
                                EvmeVio.Localization.Application.CSVImport_DontImportCustomerButton).Build());
            buttons.Add(new ButtonDeclaration.Builder().DialogResult(DialogResult.Cancel).Icon(
                            ButtonDeclaration.IconType.Custom).CustomIcon("icon_customer").ButtonStyle(
                                EvmeVioButtonStyle.NextStep).Index(1).IsDefault(false).Text(
                                    EvmeVio.Localization.Application.CSVImport_ImportAsNewCustomerButton).Build());
            buttons.Add(new ButtonDeclaration.Builder().DialogResult(DialogResult.OK).Icon(
                            ButtonDeclaration.IconType.Ok).Index(2).IsDefault(true).Text(
                                EvmeVio.Localization.Application.CSVImport_UpdateCustomerButton).Build());
            return buttons;
        }

        /// <summary>
        /// Needs nothing from the wizard, because the constructor builds the whole page.
        /// </summary>
        public void Initialize(IWizzardDialog wizzard)
        {
        }

        #endregion
    }
}
