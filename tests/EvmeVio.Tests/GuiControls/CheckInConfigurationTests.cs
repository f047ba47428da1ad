using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.GUI.Controls.Configuration;
using Xunit;

namespace EvmeVio.Tests.GuiControls
{
    public class CheckInConfigurationTests
    {
        private static T Find<T>(Control page, string name) where T : Control
        {
            return (T)page.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The check-in page, as the user configuration makes it, shows the stored settings and
        /// saves what the user changes; a text that is no number saves the default.
        /// </summary>
        [Fact]
        public void PageShowsStoredSettingsAndSavesChanges()
        {
            var stored = new CheckInConfigurationSet
            {
                UseCheckIn = true,
                UseCheckOut = false,
                AutoCheckOutMinutes = 45,
                CheckInServiceHost = "checkin.local"
            };

            using (var page = new CheckInUserConfiguration().CreateControl())
            {
                page.SetConfiguration(stored.ToXml());
                Assert.True(Find<YesNoConfigurationControl>(page, "_useCheckIn").Value);
                Assert.Equal("45", Find<TextConfigurationControl>(page, "_autoCheckoutMinutes").Value);

                Find<YesNoConfigurationControl>(page, "_useCheckOut").Value = true;
                Find<TextConfigurationControl>(page, "_afterDays").Value = "three weeks";
                var saved = CheckInConfigurationSet.FromXml(page.GetConfiguration());

                Assert.True(saved.UseCheckIn);
                Assert.True(saved.UseCheckOut);
                Assert.Equal(45, saved.AutoCheckOutMinutes);
                Assert.Equal(21, saved.CreateTasksAfterNonCheckedInDays);
                Assert.Equal("checkin.local", saved.CheckInServiceHost);
            }
        }

        /// <summary>
        /// Minutes of early admittance: more than a day is cut to 1440 in the field; a text that is
        /// no number is saved as -1, which the page shows again as an empty field.
        /// </summary>
        [Fact]
        public void EarlyAdmittanceIsCappedAtADayAndAnInvalidValueIsSavedAsUnset()
        {
            using (var page = new CheckInUserConfiguration().CreateControl())
            {
                page.SetConfiguration(new CheckInConfigurationSet { CheckInWithAppointment = true }.ToXml());
                var minutes = Find<TextConfigurationControl>(page, "textConfigurationControlAdmittanceBeforeAppointment");

                minutes.Value = "2000";
                Assert.Equal("1440", minutes.Value);

                minutes.Value = "soon";
                var saved = CheckInConfigurationSet.FromXml(page.GetConfiguration());
                Assert.Equal(-1, saved.EarlyAdmittanceMinutes);

                page.SetConfiguration(saved.ToXml());
                Assert.Equal("", minutes.Value);
            }
        }
    }
}
