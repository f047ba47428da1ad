using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace EvmeVio.Tests.Leaves
{
    /// <summary>
    /// Runs PWCi.exe as the interface starts it: "-s" with file switches, in its own process.
    /// PWCi reads its tables beside the exe, so each test copies the exe into a folder of its own
    /// with the table rows a studio fills for the man they rate.
    /// </summary>
    public class PWCiTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "pwci-" + Guid.NewGuid().ToString("N"));

        public PWCiTests()
        {
            Directory.CreateDirectory(_dir);
            File.Copy(typeof(PWCi.MainUI).Assembly.Location, Path.Combine(_dir, "PWCi.exe"));
            Write("TargetPulse.xml", @"<TargetPulseSelection><TargetPulseRows gender=""0"" minAge=""30"" maxAge=""49"" NeutralHeartRateMin=""60"" NeutralHeartRateMax=""79"" TargetPulseModerateTraining=""136"" /></TargetPulseSelection>");
            Write("LoadScheme.xml", @"<LoadSchemeTable><LoadSchemeDefinitions MaxAge=""59"" MaxWeightModeratelyTrained=""110""><LoadScheme>HollmannVenrath</LoadScheme><Gender>Male</Gender></LoadSchemeDefinitions></LoadSchemeTable>");
            Write("PWCEvaluation.xml", @"<TrainPulseTable><trainPulseRows minAge=""40"" maxAge=""49"" minPWC=""1.78"" maxPWC=""2.29"" evaluation=""1"" faktor=""0.55""><Gender>Male</Gender></trainPulseRows></TrainPulseTable>");
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private void Write(string name, string xml)
        {
            File.WriteAllText(Path.Combine(_dir, name), xml);
        }

        private int RunPWCi(string arguments)
        {
            var start = new ProcessStartInfo("mono", "PWCi.exe " + arguments)
            {
                WorkingDirectory = _dir,
                UseShellExecute = false,
            };
            using (var process = Process.Start(start))
            {
                if (!process.WaitForExit(60000))
                {
                    process.Kill();
                    throw new TimeoutException("PWCi did not finish: " + arguments);
                }
                return process.ExitCode;
            }
        }

        [Fact]
        public void ConfigureWritesTheStepTestConfigurationForThePerson()
        {
            Write("prep.xml", @"<PWCiConfiguratorParameterSet>
  <gender>Male</gender><weight>80</weight><age>40</age><trainlevel>MediumTraining</trainlevel><neutralHeartRate>60</neutralHeartRate>
</PWCiConfiguratorParameterSet>");

            Assert.Equal(0, RunPWCi("-s -p:prep.xml -c:config.xml"));

            var config = XDocument.Load(Path.Combine(_dir, "config.xml")).Root;
            Assert.Equal("stufentestConfigData", config.Name.LocalName);
            // rows: men 30-49 with a resting pulse of 60-79, moderately trained; Hollmann-Venrath up to 110 kg
            Assert.Equal("136", config.Element("pWCTargetPulse").Value);
            Assert.Equal("HollmannVenrath", config.Element("loadScheme").Value);
            Assert.Equal("BicycleErgometer", config.Element("equipment").Value);
            Assert.Equal("50", config.Element("loadAtStartup").Value);
        }

        [Fact]
        public void EvaluateWritesRatingAndTrainingPulses()
        {
            Write("data.xml", @"<PWCData>
  <gender>Male</gender><powerPerKG>2</powerPerKG><trainlevel>MediumTraining</trainlevel><neutralHeartRate>60</neutralHeartRate><weight>80</weight><age>40</age>
</PWCData>");

            Assert.Equal(0, RunPWCi("-s -d:data.xml -e:evaluation.xml"));

            var result = XDocument.Load(Path.Combine(_dir, "evaluation.xml")).Root;
            Assert.Equal("PWCEvaluation", result.Name.LocalName);
            // row: men 40-49 from 1.78 to 2.29 W/kg, bad (1), factor 0.55: bicycle 60 + 0.55 * (220 - 40 - 60),
            // fat burner 10 lower
            Assert.Equal("1", result.Element("evaluation").Value);
            Assert.Equal("126", result.Element("trainPulseBicycle").Value);
            Assert.Equal("116", result.Element("trainPulseFatBurnerBicycle").Value);
            Assert.Equal("131", result.Element("trainPulseFullBodyMovement").Value);
            Assert.Equal("120", result.Element("trainPulseRecom").Value);
            Assert.Equal("117", result.Element("trainPulseUpperbody").Value);
        }

        /// <summary>
        /// A preparation file without a configuration file name: PWCi says so in a message box and
        /// ends with -1, writing nothing. The switches are set as the command line sets them; the
        /// message box is closed by a timer on the same thread.
        /// </summary>
        [Fact]
        public void MissingFileNameShowsMessageAndReturnsMinusOne()
        {
            var main = typeof(PWCi.MainUI).Assembly.GetType("PWCi.MainProject");
            var prep = main.GetField("_preparationDataFile", BindingFlags.NonPublic | BindingFlags.Static);
            var run = main.GetMethod("RunCommandlineStyle", BindingFlags.NonPublic | BindingFlags.Static);

            int result = 0;
            string shown = null;
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                    {
                        shown = form.GetType().Name;
                        form.Close();
                    }
                };
                timer.Start();
                prep.SetValue(null, Path.Combine(_dir, "prep.xml"));
                try
                {
                    result = (int)run.Invoke(null, null);
                }
                finally
                {
                    prep.SetValue(null, "");
                    timer.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the message box was not closed");

            Assert.Equal(-1, result);
            Assert.Contains("MessageBox", shown);
            Assert.Equal(3, Directory.GetFiles(_dir, "*.xml").Length); // the three tables only
        }
    }
}
