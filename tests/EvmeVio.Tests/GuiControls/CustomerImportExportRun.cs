// Customer export and import as the customer screen runs them (CustomerView's export and import entries call
// CustomerExport.SaveCustomerExport and CustomerImport.Import), in a started program (ScreenStart) of an
// application domain of its own; the file dialogs, the column mapping and any message are answered as
// the user would. (The import reads dates in the machine's format, the export writes them in the program's
// language, de-DE by default: ScreenStart's machine has German regional settings, on which the two agree.)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Database;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Customer.ImportExport;
using EvmeVio.GUI.Controls.Customer.ImportExport.ImportHandler.Controls;
using Customer = EvmeVio.Application.DataObjects.Customer;

namespace EvmeVio.Tests.GuiControls
{
    [Serializable]
    public class ImportExportResult
    {
        public List<string> Imported = new List<string>();
        public List<string> Dialogs = new List<string>();
        public List<string> Reminders = new List<string>();
    }

    public class CustomerImportExportRun : MarshalByRefObject
    {
        /// <summary>
        /// The user's answers: a file dialog gets <paramref name="file"/> and is confirmed; in the column mapping
        /// the import id and the e-mail address are ticked besides the required columns where the file has them, and
        /// it is confirmed; a question (rows without an import id) is answered yes; other dialogs (messages) are
        /// closed by ScreenStart.
        /// </summary>
        private static bool Answer(Form dialog, string file)
        {
            if (dialog.GetType().Name == "DialogForm")
            {
                var fileDialog = ScreenStart.Field<FileDialog>(dialog, "owner");
                ScreenStart.Field<ComboBox>(fileDialog, "fileNameComboBox").Text = file;
                ScreenStart.Field<Button>(fileDialog, "openSaveButton").PerformClick();
                return true;
            }
            if (dialog is EvmeVioDialog && All(dialog).OfType<ucImportMapping>().Any())
            {
                foreach (var entry in All(dialog).OfType<ucMappingEntry>())
                    if ((entry.Key == "Internal.ImportId" || entry.Key == "Contact.Email") && entry.Selected != "") entry.IsActive = true;
                ScreenStart.Call(dialog, "_buttonOk_Click", dialog, EventArgs.Empty);
                return true;
            }
            if (dialog.GetType().Name == "DialogQuestion")
            {
                ScreenStart.Call(dialog, "ButtonYesClick", dialog, EventArgs.Empty);
                return true;
            }
            return false;
        }

        private static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Stores two customers and exports them through the export to <paramref name="file"/>; returns the file's lines.
        /// </summary>
        public string[] Export(string dataFolder, string file)
        {
            var application = ScreenStart.Start(dataFolder);
            var dialogs = ScreenStart.AnswerDialogs(new List<string>(), d => Answer(d, file));
            try
            {
                var customers = new[] { New("Muster", "Erika", new DateTime(1970, 5, 17), "erika@example.org"), New("Beispiel", "Max", new DateTime(1985, 11, 2), "") };
                using (var session = new DatabaseSession())
                    foreach (var customer in customers) customer.CreateDbEntry(session.SessionId);

                CustomerExport.SaveCustomerExport(customers);
                return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
            }
            finally
            {
                dialogs.Dispose();
                application.Dispose();
            }
        }

        /// <summary>
        /// Imports <paramref name="file"/> through the import, with the reminder providers the main window registers;
        /// returns the customers then found by the names given ("given name|birthday|email"), the messages shown and
        /// the items of the reminder cache then built as the main window builds it at start ("item type|given name").
        /// </summary>
        public ImportExportResult Import(string dataFolder, string file, params string[] givenAndFamilyNames)
        {
            var result = new ImportExportResult();
            var application = ScreenStart.Start(dataFolder);
            var dialogs = ScreenStart.AnswerDialogs(result.Dialogs, d => Answer(d, file));
            try
            {
                // As on a new installation: no column mapping or reminder settings saved by an earlier test of the test host.
                application.Configuration.SaveUserConfiguration("CSVImport", "");
                application.Configuration.SaveUserConfiguration("ReminderList", EvmeVio.Application.Reminder.ReminderConfig.GenerateNew<EvmeVio.Application.Reminder.ReminderConfig>().ToXml().ToString());
                application.Reminder.RegisterReminderProvider(new EvmeVio.GUI.Controls.Reminder.CheckReminderProvider());
                application.Reminder.RegisterReminderProvider(new EvmeVio.GUI.Controls.Reminder.CustomerReminderProvider());
                CustomerImport.Import();

                using (var session = new DatabaseSession())
                    for (int i = 0; i + 1 < givenAndFamilyNames.Length; i += 2)
                        result.Imported.AddRange(Customer.GetCustomerByName(givenAndFamilyNames[i], givenAndFamilyNames[i + 1], session.SessionId)
                            .Select(c => c.GivenName + "|" + c.Birthday.ToString("yyyy-MM-dd") + "|" + c.Contact.Email));
                application.Reminder.CreateReminderCache(true);
                ScreenStart.Pump(() => !application.Reminder.CacheBuildingInProgress);
                result.Reminders.AddRange(application.Reminder.GetCachedReminderItems().Select(r => r.ItemTypeName + "|" + r.Customer.GivenName));
                return result;
            }
            finally
            {
                dialogs.Dispose();
                application.Dispose();
            }
        }

        private static Customer New(string name, string givenName, DateTime birthday, string email)
        {
            var customer = new Customer { Name = name, GivenName = givenName, Birthday = birthday };
            customer.Internal.InternalId = EvmeVio.Application.ApplicationHelperTools.CreateId();
            customer.Contact.Email = email;
            return customer;
        }
    }
}
