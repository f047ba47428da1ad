// The started program's user configuration (as its configuration dialog lists it) in an application
// domain of its own, started as ScreenStart starts it.
using System;
using System.Linq;
using EvmeVio.Application;
using System.Windows.Forms;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Printing;
using EvmeVio.GUI.Controls.Configuration;

namespace EvmeVio.Tests.GuiControls
{
    public class ConfigurationPagesRun : MarshalByRefObject
    {
        /// <summary>Each page of the categories "common" and "organisation": "id=type of the screen it creates".</summary>
        public string[] Pages(string dataFolder)
        {
            var application = ScreenStart.Start(dataFolder);
            try
            {
                return new[] { "common", "organisation" }
                    .SelectMany(c => application.Configuration.GetUserConfigurableElements(c) ?? new IUserConfigurable[0])
                    .Select(e =>
                    {
                        string screen;
                        try { screen = e.CreateControl()?.GetType().FullName ?? "none"; }
                        catch (Exception ex) { screen = ex.GetType().Name; }
                        return e.Id + "=" + screen;
                    })
                    .ToArray();
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// Opens the configuration dialog of <paramref name="category"/> as the configuration actions do, shows
        /// the page <paramref name="id"/>, sets <paramref name="property"/> of its control <paramref name="control"/> to <paramref name="value"/>
        /// as the user would and saves as the dialog does when it is closed; returns the stored configuration
        /// and, after it, <paramref name="afterSave"/>'s answer.
        /// </summary>
        private static string[] ChangeAndSave(EvmeVioApplication application, string category, string id, string control, string property, object value, Func<string> afterSave)
        {
            using (var dialog = new ConfigurationActionControl())
            {
                dialog.Initialize(application.Configuration.GetUserConfigurableElements(category));
                dialog.ShowConfiguration(id);
                Control field = null;
                ScreenStart.Pump(() => (field = dialog.Controls.Find(control, true).SingleOrDefault()) != null, 10);
                field.GetType().GetProperty(property).SetValue(field, value);
                dialog.SaveDataAsync();
                return new[] { application.Configuration.LoadUserConfiguration(id), afterSave() };
            }
        }

        /// <summary>Switches the birthday reminders off on the reminder page ("organisation").</summary>
        public string[] SwitchOffBirthdayReminders(string dataFolder)
        {
            var application = ScreenStart.Start(dataFolder);
            try
            {
                return ChangeAndSave(application, "organisation", "ReminderList", "ynBirthdayReminder", "Value", false,
                    () => EvmeVio.Application.Reminder.Configuration.GetConfiguration().ShowBirthdays.ToString());
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>Picks the table style on the customer history page ("common").</summary>
        public string[] PickHistoryTable(string dataFolder)
        {
            var application = ScreenStart.Start(dataFolder);
            try
            {
                return ChangeAndSave(application, "common", "CustomerHistory", "_configRenderStyle", "SelectedIndex", (int)EvmeVio.Application.CustomerRelationManagement.CustomerHistoryRenderStyle.Table,
                    () => EvmeVio.Application.CustomerRelationManagement.CustomerHistoryConfiguration.Configuration.RenderStyle.ToString());
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// Opens the "common" settings in the dialog, shows the printing page, then initializes the
        /// same dialog again with the printing page alone; returns how many title page switches it shows.
        /// </summary>
        public int ReopenWithPrintingPageOnly(string dataFolder)
        {
            var application = ScreenStart.Start(dataFolder);
            try
            {
                using (var dialog = new ConfigurationActionControl())
                {
                    var common = application.Configuration.GetUserConfigurableElements("common");
                    dialog.Initialize(common);
                    dialog.ShowConfiguration("Printing");
                    ScreenStart.Pump(() => dialog.Controls.Find("_cbPrintTitlePage", true).Any(), 10);
                    dialog.Initialize(common.Where(e => e.Id == "Printing").ToArray());
                    return dialog.Controls.Find("_cbPrintTitlePage", true).Length;
                }
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// Opens the printing page with the stored printing settings, switches the title page
        /// over and saves; returns the title page setting before and as saved.
        /// </summary>
        public bool[] SwitchTitlePage(string dataFolder)
        {
            var application = ScreenStart.Start(dataFolder);
            try
            {
                var element = application.Configuration.GetUserConfigurableElements("common").Single(e => e.Id == "Printing");
                var page = element.CreateControl();
                page.SetConfiguration(application.Configuration.LoadUserConfiguration("Printing"));
                var titlePage = (CheckBox)page.Controls.Find("_cbPrintTitlePage", true).Single();
                bool before = titlePage.Checked;
                titlePage.Checked = !before;
                return new[] { before, PrintingUserConfiguration.FromXml(page.GetConfiguration()).PrintTitlePage };
            }
            finally
            {
                application.Dispose();
            }
        }
    }
}
