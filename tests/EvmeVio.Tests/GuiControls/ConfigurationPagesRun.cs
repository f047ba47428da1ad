// The started program's user configuration (as its configuration dialog lists it) in an application
// domain of its own, started as ScreenStart starts it.
using System;
using System.Linq;
using EvmeVio.Application;
using System.Windows.Forms;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Printing;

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
