// TheraBalance (EvmeVio.Modules.TheraBalance) and ZaltaTec (EvmeVio.Modules.ZaltaTec) jobs run in the program's domain (CheckModules.CheckSession: the
// desktop start up to its licence check, the modules loaded from their description files).
// TheraBalance begins behind the licence check: the interface manager a licensed start makes holds the
// TheraBalance interface (EvmeVio.Application.Interfaces.TheraBalance) the InterfaceFactory makes of its description file; the program's GUI
// (EvmeVioUI, without its main window, which needs WPF) opens the interface's measurement dialog, worked
// here as the user works it; the driver is the HgaDisp stand-in.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces;
using EvmeVio.Modules.TheraBalance.Auswertung;
using EvmeVio.Modules.ZaltaTec;
using EvmeVio.Tests.CheckModules;

namespace EvmeVio.Tests.TheraBalanceZaltaTec
{
    /// <summary>
    /// Outcomes cross from the program's domain back to the test domain, and a serializable type is
    /// copied by value across that boundary.
    /// </summary>
    [Serializable]
    public class TheraBalanceOutcome
    {
        public string[] SchemaErrors;
        public string Shown;
        public bool ImagesShown;
        public bool ImagesStoredInTheirColumns;
        public string Stored;
        public string Printed;
        public bool PrintedImage;
        public bool OtherExercisePrinted;
    }

    [Serializable]
    public class ZaltaTecOutcome
    {
        public string[] SchemaErrors;
        public bool PieShown;
        public string Stored;
        public string ShownAfterReload;
        public string Served;
        public string Printed;
        public string PrintedImages;
        public string PieByTotal;
        public string Warnings;
    }

    /// <summary>
    /// The test domain holds only a proxy; every method here runs inside the program's domain
    /// created by DesktopStart.
    /// </summary>
    public class ModulesRun : MarshalByRefObject
    {
        /// <summary>
        /// Reaches the private and internal members of the program's types used below.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public TheraBalanceOutcome TheraBalanceMeasurement(string dataFolder, string interfaceDescription, string driverInput)
        {
            // The HgaDisp driver reads its input file from this variable, which stays set for the
            // whole process.
            Environment.SetEnvironmentVariable("HGADISP_STANDIN_INPUT", driverInput);
            using (var run = new CheckSession(dataFolder))
            {
                InterfaceOfALicensedStart(run.Application, interfaceDescription);
                // The order fixes the indexes used below: 0 is the interface page, 1 DieAcht, 2
                // Spirale.
                var modules = run.Load("TheraBalanceInterface", "TheraBalanceDieAcht", "TheraBalanceSpirale");
                foreach (var module in modules)
                    module.Controller.ShowCheckDataForCustomer(run.CustomerId);

                // Difficulty 3 and 5 minutes on the interface page, then the exercise's start button.
                Control settings = modules[0].Controller.GetControl();
                CheckSession.Find<RadioButton>(settings, "_rbLevel3").Checked = true;
                CheckSession.Find<RadioButton>(settings, "_rbDuration5").Checked = true;
                Control ui = modules[1].Controller.GetControl();
                // Must happen before the click, because the measurement dialog is opened through
                // the program's GUI.
                ProgramGui();
                // The driver's timer has to run before the click, because it is what works the
                // dialog the click opens.
                using (var dialog = new MeasurementDialogDriver())
                    CheckSession.Find<Button>(ui, "_buttonStartMeasurement").PerformClick();

                var outcome = new TheraBalanceOutcome { SchemaErrors = run.SchemaErrors.ToArray() };
                var scale = ui.Controls.Find("_pictureScale", true)[0];
                // Built as points/rating/description/scale position, the same order the test
                // expects.
                outcome.Shown = string.Join("/", new[] { "_tbPoints", "_tbBeurteilung", "_tbDescription" }.Select(n => ui.Controls.Find(n, true)[0].Text))
                    + "/" + scale.GetType().GetProperty("Value").GetValue(scale);
                outcome.ImagesShown = CheckSession.Find<PictureBox>(ui, "_picture1").Image != null && CheckSession.Find<PictureBox>(ui, "_picture2").Image != null;

                // The user swaps the two images by clicking the small one, then measures again.
                typeof(Control).GetMethod("OnClick", Members).Invoke(CheckSession.Find<PictureBox>(ui, "_picture2"), new object[] { EventArgs.Empty });
                using (var dialog = new MeasurementDialogDriver())
                    CheckSession.Find<Button>(ui, "_buttonStartMeasurement").PerformClick();
                // Taken before saving, so it can be compared with the bytes that come back from
                // storage.
                var resultImage = EvmeVio.Application.Tools.Imaging.ImageTools.ImageToByteArray(CheckSession.Find<PictureBox>(ui, "_picture1").Image);

                run.SaveAndReload(modules[1]);
                var stored = (BaseModuleData)run.Stored(modules[1], typeof(EvmeVio.Modules.TheraBalance.Auswertung.DieAcht.ModuleData))[0];
                outcome.ImagesStoredInTheirColumns = ((byte[])stored.ResultImageData).SequenceEqual(resultImage);
                // InvariantCulture keeps the rating as 1.7 with a dot whatever the thread culture
                // is.
                outcome.Stored = string.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}/{3}", stored.Points, stored.MeasureIndex, stored.Beurteilung, stored.Text);

                // Broker services are named "<module>.printDefinition" and resolve to a print-data
                // delegate.
                var print = (GetTheraBalancePrintData)ModuleBroker.Instance.GetModuleService("TheraBalanceDieAcht.printDefinition");
                var printed = print(run.CustomerId);
                outcome.Printed = printed.Point + "/" + printed.Index + "/" + printed.Description + "/" + printed.ModuleId;
                outcome.PrintedImage = printed.ResultImage != null && printed.AllocationImage != null;
                var other = (GetTheraBalancePrintData)ModuleBroker.Instance.GetModuleService("TheraBalanceSpirale.printDefinition");
                // Null means this exercise has nothing to print for the customer.
                outcome.OtherExercisePrinted = other(run.CustomerId) != null;
                return outcome;
            }
        }

        /// <summary>
        /// The statistics of a TheraBalance exercise over the customer's check: "unmeasured left out/
        /// no check left out/average of 4 and 7 points".
        /// </summary>
        public string TheraBalanceStatistics(string dataFolder)
        {
            using (var run = new CheckSession(dataFolder))
            {
                var check = run.Checks[run.Customer];
                var measured = new EvmeVio.Modules.TheraBalance.Auswertung.DieAcht.ModuleData { Points = 4, MeasureIndex = 2 };
                // No MeasureIndex is set here, yet these points still count in the average.
                var other = new EvmeVio.Modules.TheraBalance.Auswertung.DieAcht.ModuleData { Points = 7 };
                var parameters = new[] { measured.ToReportParameter("p", run.Customer, check), other.ToReportParameter("p", run.Customer, check) };
                // Three parts: a result that was never measured and a result without a check both
                // give null, then (4 + 7) / 2 = 5.5.
                return (new EvmeVio.Modules.TheraBalance.Auswertung.DieAcht.ModuleData().ToReportParameter("p", run.Customer, check) == null) + "/"
                    + (measured.ToReportParameter("p", run.Customer, null) == null) + "/"
                    + Convert.ToString(measured.CreateAverage(parameters), CultureInfo.InvariantCulture);
            }
        }

        public ZaltaTecOutcome ZaltaTecEntry(string dataFolder)
        {
            using (var run = new CheckSession(dataFolder))
            {
                var module = run.Load("ZaltaTec")[0];
                module.Controller.ShowCheckDataForCustomer(run.CustomerId);

                // Type beta, endurance of medium intensity at 3:1, 50 % carbohydrates, 30 % protein, 20 % fat.
                Control ui = module.Controller.GetControl();
                CheckSession.Find<RadioButton>(ui, "_rbBeta").Checked = true;
                CheckSession.Find<RadioButton>(ui, "_radioButtonRecommendedEndurance").Checked = true;
                CheckSession.Find<RadioButton>(ui, "_evmeVioRadioButtonSportsIntensityMedium").Checked = true;
                CheckSession.Find<RadioButton>(ui, "_evmeVioRadioButtonRatio3To1").Checked = true;
                CheckSession.Find<NumericUpDown>(ui, "_numericUpDownCarboHydratePercentage").Value = 50;
                CheckSession.Find<NumericUpDown>(ui, "_numericUpDownProteinePercentage").Value = 30;
                CheckSession.Find<NumericUpDown>(ui, "_numericUpDownFatPercentage").Value = 20;

                var outcome = new ZaltaTecOutcome { SchemaErrors = run.SchemaErrors.ToArray() };
                outcome.PieShown = CheckSession.Find<PictureBox>(ui, "_pictureCakeDiagram").Image != null;

                // After the reload, the stored values come from storage rather than from the open
                // control.
                run.SaveAndReload(module);
                var stored = (EvmeVio.Modules.ZaltaTec.ModuleData)run.Stored(module, typeof(EvmeVio.Modules.ZaltaTec.ModuleData))[0];
                outcome.Stored = string.Join("/", stored.MetaType, stored.RecommendedSportsType, stored.SportsIntensity, stored.Ratio,
                    stored.CarboHydratePercentage, stored.ProteinePercentage, stored.FatPercentage);
                // The control is fetched again so the shown values are the ones loaded after the
                // reload.
                ui = module.Controller.GetControl();
                outcome.ShownAfterReload = string.Join("/", new[] { "_rbBeta", "_radioButtonRecommendedEndurance", "_evmeVioRadioButtonSportsIntensityMedium", "_evmeVioRadioButtonRatio3To1" }
                    .Select(n => CheckSession.Find<RadioButton>(ui, n).Checked))
                    + "/" + CheckSession.Find<NumericUpDown>(ui, "_numericUpDownCarboHydratePercentage").Value
                    + "/" + (CheckSession.Find<PictureBox>(ui, "_pictureCakeDiagram").Image != null);

                var served = ((ZaltaTecDataService)ModuleBroker.Instance.GetModuleService("ZaltaTecDataService"))(run.CustomerId);
                outcome.Served = string.Join("/", served.MetaType, served.RecommendedSportsType, served.SportsIntensity, served.RatioType);

                // CreatePrintNode fills this with images keyed by name; ordinal sorting gives a
                // stable order to compare.
                var images = new Dictionary<string, Image>();
                var print = module.PrintController.CreatePrintNode(new XmlDocument(), run.CustomerId, images);
                var item = (XmlElement)print.SelectSingleNode("//dataitem");
                outcome.Printed = string.Join("/", new[] { "MetaType", "CarbsPercentage", "ProtsPercentage", "FatPercentage", "RecommendedSportsType", "Manifestation", "Ratio", "MetaTypeImage", "cakeDiagram" }
                    .Select(a => item.GetAttribute(a)));
                outcome.PrintedImages = string.Join(",", images.Keys.OrderBy(k => k, StringComparer.Ordinal));

                // The pie needs the three shares to add up to more than 98 and less than 102 %.
                var carbs = CheckSession.Find<NumericUpDown>(ui, "_numericUpDownCarboHydratePercentage");
                // Protein 30 plus fat 20 is 50, so carbohydrates c give a total of c + 50, from 97
                // to 103. Only 99 and 101 lie strictly between 98 and 102.
                outcome.PieByTotal = string.Join(",", new[] { 47, 48, 49, 51, 52, 53 }.Select(c =>
                {
                    carbs.Value = c;
                    return (c + 50) + ":" + (CheckSession.Find<PictureBox>(ui, "_pictureCakeDiagram").Image != null);
                }));
                // A share outside its healthy range shows its warning: carbohydrates 5-60, protein 5-50, fat 5-40.
                carbs.Value = 4;
                // Fat 30 stays inside 5-40, so only the carbohydrate warning is expected.
                CheckSession.Find<NumericUpDown>(ui, "_numericUpDownFatPercentage").Value = 30;
                outcome.Warnings = string.Join("/", new[] { "_pbErrorCarbohydratePercentage", "_pbErrorProteinePercentage", "_pbErrorFatPercentage" }
                    .Select(n => CheckSession.Find<PictureBox>(ui, n).Visible));
                return outcome;
            }
        }

        /// <summary>
        /// The interface manager a licensed start makes (its constructor loads nothing without the
        /// licence), holding the interface the desktop's InterfaceFactory makes of the description file.
        /// </summary>
        private static void InterfaceOfALicensedStart(EvmeVioApplication application, string description)
        {
            // InterfaceFactory is not public, so it is found by name and called by reflection.
            var factory = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceFactory");
            var iface = (IEvmeVioInterface)factory.GetMethod("CreateInterface", Members, null, new[] { typeof(string) }, null).Invoke(null, new object[] { description });
            var managerType = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceManager");
            // No constructor runs, so the licence check that would leave the manager empty is
            // skipped. Every field not set below keeps its default.
            var manager = FormatterServices.GetUninitializedObject(managerType);
            // The dictionary is keyed by the interface's own Id.
            managerType.GetField("_interfaces", Members).SetValue(manager, new Dictionary<string, IEvmeVioInterface> { { iface.Id, iface } });
            managerType.GetField("_application", Members).SetValue(manager, application);
            // From here on the application finds the interface as if a licensed start had made it.
            typeof(EvmeVioApplication).GetField("_interfaceManager", Members).SetValue(application, manager);
        }

        /// <summary>
        /// The program's GUI for dialogs, without the main window around it.
        /// </summary>
        private static void ProgramGui()
        {
            // No constructor runs, so no main window is made; only _appControl and the static
            // Instance are set.
            var gui = FormatterServices.GetUninitializedObject(typeof(EvmeVio.GUI.Controls.EvmeVioUI));
            typeof(EvmeVio.GUI.Controls.EvmeVioUI).GetField("_appControl", Members).SetValue(gui, FormatterServices.GetUninitializedObject(typeof(EvmeVio.GUI.Controls.EvmeVioApplicationControl)));
            // Instance is static, hence the null target; it stays set for the rest of the domain's
            // life.
            typeof(EvmeVio.GUI.Controls.EvmeVioUI).GetProperty("Instance", Members).SetValue(null, gui);
        }

        /// <summary>
        /// Works the measurement dialog as the user does: start, wait for the result, OK (after 60 s
        /// every open window is closed).
        /// </summary>
        private sealed class MeasurementDialogDriver : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread's message loop, so it keeps ticking
            /// while the dialog runs its own loop.
            /// </summary>
            private readonly Timer _timer = new Timer { Interval = 200 };
            /// <summary>
            /// The deadline is fixed once, when the driver is created.
            /// </summary>
            private readonly DateTime _end = DateTime.Now.AddSeconds(60);
            /// <summary>
            /// Ensures the start button is clicked only once per dialog.
            /// </summary>
            private bool _started;

            public MeasurementDialogDriver()
            {
                _timer.Tick += (s, e) => Step();
                _timer.Start();
            }

            private void Step()
            {
                // Copied with ToArray, because closing a form changes OpenForms during the loop.
                foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
                {
                    var control = All(form).FirstOrDefault(c => c.GetType().Name == "MeasurementControl");
                    // Past the deadline every open form is closed, not only the dialog, so a
                    // measurement that never finishes cannot block the test.
                    if (DateTime.Now > _end)
                        form.Close();
                    else if (control != null && !_started)
                    {
                        _started = true;
                        Click(control.Controls.Find("_buttonStart", true)[0]);
                    }
                    else if (control != null && control.GetType().GetField("_result", Members).GetValue(control) != null)
                        Click(form.Controls.Find("_buttonOk", true)[0]);
                }
            }

            private static IEnumerable<Control> All(Control root)
            {
                // Depth-first over all nested controls, since the measurement control can sit at
                // any depth.
                return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
            }

            private static void Click(Control button)
            {
                // OnClick works for any Control, including those without PerformClick.
                typeof(Control).GetMethod("OnClick", Members).Invoke(button, new object[] { EventArgs.Empty });
            }

            public void Dispose()
            {
                _timer.Dispose();
            }
        }
    }
}
