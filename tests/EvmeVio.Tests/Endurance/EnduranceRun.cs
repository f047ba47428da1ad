// Endurance jobs (EvmeVio.Modules.Endurance) run in the program's domain, the modules loaded from their description files
// as the host loads them: a step test is entered with pulse, power and lactate per step, saved and
// shown again; the evaluation takes it from the step test, calculates the PWC per kilogram of the
// weight the body data service gives, rates it and is saved; its chart sends the training zones to
// the pulse limits; the Cooper and Harvard step tests and the spirometry (with the height the body
// data module tells) are entered, rated and saved; a ClueMedical measurement is saved.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using EvmeVio.Application;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Tests.DesktopCore;
using EvmeVio.Application.Interfaces;
using EvmeVio.GUI.Controls;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Modules.RequiredModules.Koerperdaten;
using EvmeVio.Tests.CheckModules;
using Auswertung = EvmeVio.Modules.Endurance.Auswertung;
using Pulsgrenzen = EvmeVio.Modules.Endurance.Pulsgrenzen;
using Stufentest = EvmeVio.Modules.Endurance.Stufentest;

namespace EvmeVio.Tests.Endurance
{
    [Serializable]
    public class EnduranceResult
    {
        public string[] SchemaErrors;
        public int StoredSteps;
        public int StoredPWCType;
        public double StoredPWCPerKilogramm;
        public int StoredPWCScale;
        public string StoredRecommendation;
        public bool ZonesSent;
        public int PrintedChartWidth;
        public double PrintedGA1Load;
        public int GA1Lower;
        public int GA1Upper;
        public int IANSPuls;
        public double StoredStrecke;
        public int StoredCooperIndex;
        public double StoredO2;
        public double StoredHarvardIndex;
        public int StoredHarvardScale;
        public double StoredVolume;
        public double StoredNorm;
        public int StoredLungScale;
        public int FitHarvardScale;
        public int NoStepsChartWidth;
        public double StoredBalance;
    }

    public class EnduranceRun : MarshalByRefObject
    {
        public EnduranceResult EnterSaveShow(string dataFolder)
        {
            using (var run = new CheckSession(dataFolder))
            {
                Desktop(run.Application);
                // The body data module's service holds 80 kg for the customer.
                ModuleBroker.Instance.AddModuleService("Koerperdaten.persistent",
                    new KoerperdatenPersistentService(id => new KoerperdatenResult { Weight = 80, Height = 180 }));
                // The pulse limits module: its screen's reset reads the licence data, which the unpassed
                // check leaves out, so it is only initialized from its description file (its zone
                // definitions) and the zones it is sent are taken here.
                InitializeOnly(run, "Pulsgrenzen");
                // The body data module's watcher, which tells the spirometry the height.
                var bodyData = new BodyDataWatcher();
                ModuleBroker.Instance.AddModuleDataWatcher("Koerperdaten", "default", bodyData);
                var modules = run.Load("Stufentest", "LeistungsdiagnostikAuswertung", "Cooper", "HarvardStep", "Lungenspirometrie");
                IModule step = modules[0], evaluation = modules[1], cooper = modules[2], harvard = modules[3], spirometry = modules[4];
                Pulsgrenzen.PulsgrenzenSet zones = null;
                ModuleBroker.Instance.RegisterToDataWatcher("Endurance", "Pulsgrenzen",
                    (sender, e) => zones = ((Pulsgrenzen.PulsgrenzenChangedEventArgs)e).Pulsgrenzen);
                foreach (var module in modules)
                    module.Controller.ShowCheckDataForCustomer(run.CustomerId);

                // Step test on the ergometer in Watt, PWC 130, lactate with the fixed 4 mmol/l threshold.
                var dataset = new Stufentest.StufentestDataset
                {
                    PowerUnit = 0, ShowPWC = true, PWCType = 130, ShowLaktat = true, AnalysisType = 3,
                    PowerAtStartup = 50, PowerIncrement = 50, Stufendauer = 2,
                    Entries = new[]
                    {
                        Entry(1, 2, 50, 100, 1.0), Entry(2, 4, 100, 120, 1.5),
                        Entry(3, 6, 150, 140, 2.5), Entry(4, 8, 200, 160, 5.0)
                    }
                };
                Control ui = step.Controller.GetControl();
                CheckSession.Find<Stufentest.Controls.Properties>(ui, "_ergoProperties").FillData(dataset);
                CheckSession.Find<Stufentest.Controls.DataCollector>(ui, "_ErgoDataCollector").FillData(dataset);
                // Saved and shown again: showing it hands it to the evaluation, whose chart sends the zones.
                run.SaveAndReload(step);
                run.SaveAndReload(evaluation);

                CheckSession.Find<Control>(cooper.Controller.GetControl(), "_textStrecke").Text = "2500";
                run.SaveAndReload(cooper);

                Control harvardUi = harvard.Controller.GetControl();
                // A fit subject first: 50 + 85 + 60 lies below 200, which the scale rates best.
                CheckSession.Find<Control>(harvardUi, "_textRuhepuls").Text = "50";
                CheckSession.Find<Control>(harvardUi, "_textBelastungspuls").Text = "85";
                CheckSession.Find<Control>(harvardUi, "_textErholungspuls").Text = "60";
                int fitHarvardScale = CheckSession.Find<EvmeVio.GUI.Controls.Common.ScaleControl>(harvardUi, "_pictureScale").Value;
                CheckSession.Find<Control>(harvardUi, "_textRuhepuls").Text = "70";
                CheckSession.Find<Control>(harvardUi, "_textBelastungspuls").Text = "120";
                CheckSession.Find<Control>(harvardUi, "_textErholungspuls").Text = "90";
                run.SaveAndReload(harvard);

                bodyData.Send(new KoerperdatenChangedEventArgs(180, 80, 24.7, true));
                CheckSession.Find<Control>(spirometry.Controller.GetControl(), "_textVolumen").Text = "4.5";
                run.SaveAndReload(spirometry);

                // A ClueMedical measurement whose balance value has a fraction.
                IModule clue = run.Load("ClueMedical")[0];
                clue.Controller.ShowCheckDataForCustomer(run.CustomerId);
                CheckSession.Find<Control>(clue.Controller.GetControl(), "_textBalanceData").Text = "2.5";
                run.SaveAndReload(clue);

                var result = new EnduranceResult { SchemaErrors = run.SchemaErrors.ToArray() };
                // The print of the evaluation: its chart of the saved step test with the zones.
                var saved = ((Stufentest.GetStufentestDataset)ModuleBroker.Instance.GetModuleService("Stufentest.stufentestData")).Invoke(run.CustomerId);
                var chart = ((Auswertung.GetDiagrammImage)ModuleBroker.Instance.GetModuleService("LeistungsdiagnostikAuswertung.diagrammImage")).Invoke(saved, 2100, 900, 3);
                result.PrintedChartWidth = chart.Image.Width;
                result.PrintedGA1Load = chart.PZones.Visible && chart.PZones.GA1 != null ? chart.PZones.GA1.Load : -1;
                // A step test whose settings are saved but no step yet, with Dickhut's thresholds.
                var noSteps = new Stufentest.StufentestDataset { ShowLaktat = true, AnalysisType = 7 };
                try { result.NoStepsChartWidth = ((Auswertung.GetDiagrammImage)ModuleBroker.Instance.GetModuleService("LeistungsdiagnostikAuswertung.diagrammImage")).Invoke(noSteps, 700, 300, 1).Image.Width; }
                catch (IndexOutOfRangeException) { result.NoStepsChartWidth = -1; }
                result.StoredSteps = run.Stored(step, typeof(Stufentest.ModuleDataEntries)).Count;
                var pwc = (Auswertung.ModuleData)run.Stored(evaluation, typeof(Auswertung.ModuleData)).Single();
                result.StoredPWCType = pwc.PWCType;
                result.StoredPWCPerKilogramm = pwc.PWCPerKilogramm;
                result.StoredPWCScale = pwc.ScaleValue;
                result.StoredRecommendation = pwc.Empfehlung;
                result.ZonesSent = zones != null;
                if (zones != null)
                {
                    result.GA1Lower = zones.GA1LowerPuls1;
                    result.GA1Upper = zones.GA1UpperPuls1;
                    result.IANSPuls = zones.IANSPuls;
                }
                var cooperData = (EvmeVio.Modules.Endurance.Cooper.ModuleData)run.Stored(cooper, typeof(EvmeVio.Modules.Endurance.Cooper.ModuleData)).Single();
                result.StoredStrecke = cooperData.Strecke;
                result.StoredCooperIndex = cooperData.Leistungsindex;
                result.StoredO2 = cooperData.Sauerstoffaufnahme;
                var harvardData = (EvmeVio.Modules.Endurance.HarvardStep.ModuleData)run.Stored(harvard, typeof(EvmeVio.Modules.Endurance.HarvardStep.ModuleData)).Single();
                result.StoredHarvardIndex = harvardData.Leistungsindex;
                result.StoredHarvardScale = harvardData.ScaleValue;
                result.FitHarvardScale = fitHarvardScale;
                var lungData = (EvmeVio.Modules.Endurance.Lungenspirometrie.ModuleData)run.Stored(spirometry, typeof(EvmeVio.Modules.Endurance.Lungenspirometrie.ModuleData)).Single();
                result.StoredVolume = lungData.Vitalkapazitaet;
                result.StoredNorm = lungData.Normwert;
                result.StoredLungScale = lungData.ScaleValue;
                result.StoredBalance = ((EvmeVio.Modules.Endurance.ClueMedical.ModuleData)run.Stored(clue, typeof(EvmeVio.Modules.Endurance.ClueMedical.ModuleData)).Single()).BalanceData;
                return result;
            }
        }

        /// <summary>Stands in for the body data module's watcher (that module waits for a licence here).</summary>
        private class BodyDataWatcher : IModuleDataWatcher
        {
            public event DataChangedEventHandler DataChanged;

            public void Send(DataChangeEventArgs args)
            {
                DataChanged?.Invoke(this, args);
            }
        }

        /// <summary>
        /// What the desktop has behind the licence check (which stays unpassed, so there is no
        /// licence data): the user manager, the main screen's UI object (its summary), the
        /// interface manager (no aerolution device here) and the lactate content.
        /// </summary>
        internal static void Desktop(EvmeVioApplication application)
        {
            const BindingFlags members = BindingFlags.Instance | BindingFlags.NonPublic;
            BehindLicenceCheck.Enter(application);
            typeof(EvmeVioUI).GetProperty("Instance").GetSetMethod(true).Invoke(null, new[] { FormatterServices.GetUninitializedObject(typeof(EvmeVioUI)) });
            var managerType = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceManager");
            var manager = FormatterServices.GetUninitializedObject(managerType);
            managerType.GetField("_interfaces", members).SetValue(manager, new Dictionary<string, IEvmeVioInterface>());
            managerType.GetField("_application", members).SetValue(manager, application);
            typeof(EvmeVioApplication).GetField("_interfaceManager", members).SetValue(application, manager);
            typeof(ContentConfiguration).GetProperty("LaktateAvailable").GetSetMethod(true).Invoke(null, new object[] { true });
        }

        private static Stufentest.EntryData Entry(int number, double time, double power, int pulse, double lactate)
        {
            return new Stufentest.EntryData { Number = number, Time = time, Power = power, Puls = pulse, Laktat = lactate, Blutdruck = "" };
        }

        /// <summary>The module made and initialized from its description file as the module factory does it.</summary>
        private static void InitializeOnly(CheckSession run, string id)
        {
            ModuleDescriptionFile file;
            using (var reader = XmlReader.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules", id + ".module.xml")))
                file = (ModuleDescriptionFile)new XmlSerializer(typeof(ModuleDescriptionFile)).Deserialize(reader);
            var module = (IModule)Activator.CreateInstance(Type.GetType(file.Factory.Type, true));
            if (!module.Initialize(file.Id, file.Info, file.Configuration, file.Factory.DataObjectTypes.Select(n => Type.GetType(n, true)).ToArray()))
                throw new InvalidOperationException("module " + id + " did not initialize");
        }
    }
}
