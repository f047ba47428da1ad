using System.Linq;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.GUI.Controls.Configuration;
using Xunit;
using HistoryPage = EvmeVio.GUI.Controls.Configuration.CustomerHistory.CustomerHistoryConfiguration;

namespace EvmeVio.Tests.GuiControls
{
    public class CustomerHistoryConfigurationTests
    {
        /// <summary>
        /// The customer history page of the configuration shows the stored settings; the user picks
        /// the table style and the page saves it with the other stored values.
        /// </summary>
        [Fact]
        public void PageShowsStoredSettingsAndSavesTheChosenStyle()
        {
            // Each stored value differs from its neighbours, so each one must come back as it was
            // set.
            var stored = new CustomerHistoryConfigurationSet
            {
                AllowShortHistoryEntries = true,
                ShowTherapyHistory = false,
                RenderStyle = CustomerHistoryRenderStyle.Calendar
            };

            using (var page = new HistoryPage())
            {
                page.SetConfiguration(stored.ToXml());
                // Searches all child controls; Single fails when the name is missing or occurs
                // twice.
                var style = (ComboBoxConfigurationControl)page.Controls.Find("_configRenderStyle", true).Single();
                var shortEntries = (YesNoConfigurationControl)page.Controls.Find("_allowShortHistoryEntries", true).Single();
                // The combo box index is the enum value, so its items must stay in enum order.
                Assert.Equal((int)CustomerHistoryRenderStyle.Calendar, style.SelectedIndex);
                Assert.True(shortEntries.Value);

                // Only the style changes, so the other two values must come back as stored.
                style.SelectedIndex = (int)CustomerHistoryRenderStyle.Table;
                var saved = CustomerHistoryConfigurationSet.FromXml(page.GetConfiguration());

                Assert.Equal(CustomerHistoryRenderStyle.Table, saved.RenderStyle);
                Assert.True(saved.AllowShortHistoryEntries);
                Assert.False(saved.ShowTherapyHistory);
            }
        }
    }
}
