/*
 * Tests the check-in settings page built by CheckInUserConfiguration: a settings set is loaded
 * into the page, fields are changed as a user would, and what the page hands back is read again as
 * a settings set. Two helpers write length-prefixed names and records into a byte answer that a
 * local UDP responder sends back, so the page's automatic service search has something to list
 * while the test pumps window messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.GUI.Controls.Configuration;
using Xunit;

namespace EvmeVio.Tests.GuiControls
{
    public class CheckInConfigurationTests
    {
        /// <summary>
        /// Searches the page's whole control tree by name; Single throws when no control or more
        /// than one control has that name, and the cast throws when the control has another type.
        /// </summary>
        private static T Find<T>(Control page, string name) where T : Control
        {
            return (T)page.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Writes each dot-separated label as its length byte followed by its ASCII bytes, then a
        /// closing zero; for example "a.bc" becomes 1, 'a', 2, 'b', 'c', 0.
        /// </summary>
        private static byte[] Name(string name)
        {
            return name.Split('.').SelectMany(l => new[] { (byte)l.Length }.Concat(Encoding.ASCII.GetBytes(l))).Concat(new byte[] { 0 }).ToArray();
        }

        /// <summary>
        /// The encoded name, ten fixed bytes carrying the record type and, last, the data length,
        /// then the data; the length is a single byte, so data must stay under 256 bytes.
        /// </summary>
        private static IEnumerable<byte> Record(string name, byte type, IEnumerable<byte> data)
        {
            return Name(name).Concat(new byte[] { 0, type, 0, 1, 0, 0, 0, 120, 0, (byte)data.Count() }).Concat(data);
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
                // Text that is no number; the 21 asserted below is what the page saves in its
                // place.
                Find<TextConfigurationControl>(page, "_afterDays").Value = "three weeks";
                var saved = CheckInConfigurationSet.FromXml(page.GetConfiguration());

                Assert.True(saved.UseCheckIn);
                Assert.True(saved.UseCheckOut);
                Assert.Equal(45, saved.AutoCheckOutMinutes);
                Assert.Equal(21, saved.CreateTasksAfterNonCheckedInDays);
                // A setting the page has no field for still comes back as it was loaded.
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

                // 2000 is over a day's 24 × 60 = 1440 minutes, so the field holds 1440.
                minutes.Value = "2000";
                Assert.Equal("1440", minutes.Value);

                minutes.Value = "soon";
                var saved = CheckInConfigurationSet.FromXml(page.GetConfiguration());
                Assert.Equal(-1, saved.EarlyAdmittanceMinutes);

                // Loading the saved -1 again leaves the field empty.
                page.SetConfiguration(saved.ToXml());
                Assert.Equal("", minutes.Value);
            }
        }

        /// <summary>
        /// The automatic check-in search lists every check-in service that answers, not only the
        /// first one.
        /// </summary>
        [Fact]
        public void TheSearchListsEveryCheckInServiceThatAnswers()
        {
            var answer = new List<byte> { 0, 0, 0x84, 0, 0, 0, 0, 6, 0, 0, 0, 0 };
            // Two hosts put into one answer, so the count shows whether the search lists more than
            // the first one.
            foreach (var host in new[] { "front", "back" })
            {
                answer.AddRange(Record("_mc-checkin._tcp.local", 12, Name(host + "._mc-checkin._tcp.local")));
                answer.AddRange(Record(host + "._mc-checkin._tcp.local", 33, new byte[] { 0, 0, 0, 0, 0x1F, 0x90 }.Concat(Name(host + ".local"))));
                answer.AddRange(Record(host + ".local", 1, new byte[] { 127, 0, 0, 1 }));
            }
            using (var responder = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (var page = new CheckInUserConfiguration().CreateControl())
            {
                // The responder was bound to port 0 on loopback, so this holds the port the system
                // gave it.
                Environment.SetEnvironmentVariable("MDNS_QUERY_ENDPOINT", responder.Client.LocalEndPoint.ToString());
                // Runs until the process ends, sending the whole prepared answer back to the
                // sender of every datagram it receives.
                Task.Run(() => { for (var from = new IPEndPoint(IPAddress.Any, 0); ; ) { responder.Receive(ref from); responder.Send(answer.ToArray(), answer.Count, from); } });
                // Reading Handle creates the page's window handle before the search is switched
                // on.
                var handle = page.Handle;
                var search = Find<YesNoConfigurationControl>(page, "_yesNoAutomaticCheckIn");
                var services = Find<ComboBox>(page, "_comboAutoCheckInServices");

                search.Value = true;
                // Pumps window messages until two services are listed or ten seconds have passed.
                for (var end = DateTime.Now.AddSeconds(10); services.Items.Count < 2 && DateTime.Now < end; )
                    System.Windows.Forms.Application.DoEvents();
                // The count is taken before the search is switched off, so the assertion sees what
                // the search listed.
                var found = services.Items.Count;
                search.Value = false;
                Assert.Equal(2, found);
            }
        }
    }
}
