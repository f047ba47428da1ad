// Jobs of the required modules (EvmeVio.Modules.RequiredModules) run in the program's domain, started as the desktop start starts it
// (behind the licence check): each module is loaded from its description file, its input entered in its
// controls, saved, loaded back and shown again, and read from the summary, the warnings and the print node.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Tests.CheckModules;
using EvmeVio.Tests.DesktopCore;

namespace EvmeVio.Tests.RequiredModules
{
    [Serializable]
    public class ModuleResult
    {
        public string[] SchemaErrors;
        /// <summary>Stored field values, "name=value" in the order asked for.</summary>
        public string Stored;
        /// <summary>Control texts after the reload, in the order asked for.</summary>
        public string Shown;
        public string Summary;
        public string Printed;
    }

    public class RequiredModulesRun : MarshalByRefObject
    {
        private static SummaryControl Summary;

        /// <summary>
        /// Loads the modules as the program start does, before its main window exists; the main window
        /// then comes up (under Mono its type does not load, no WPF, so EvmeVioUI is an empty instance
        /// that hands out the summary).
        /// </summary>
        private static IModule[] Load(CheckSession run, params string[] ids)
        {
            var modules = run.Load(ids);
            typeof(EvmeVioUI).GetProperty("Instance").SetValue(null, FormatterServices.GetUninitializedObject(typeof(EvmeVioUI)));
            return modules;
        }

        private static string Shown(params string[] names)
        {
            return string.Join(";", names.Select(n => EvmeVioUI.Instance.SummaryController.GetValue(n)));
        }

        /// <summary>
        /// A check session behind the licence check: the user manager holds the studio's licence as read
        /// from its licence file (which carries no valid checksum, so the licence stays invalid), and the
        /// interface manager the start makes after the check (the modules ask both for their version and
        /// device buttons).
        /// </summary>
        private static CheckSession Start(string dataFolder)
        {
            // A studio machine in German: the language code picks the module's ailment database.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            // The summary the modules write to with its warnings and body view, as the check screen makes
            // them (made before the program, so the summary loads no layout).
            Summary = new SummaryControl();
            var run = new CheckSession(dataFolder);
            // The customer is 46 on every day the tests run.
            run.Customer.Birthday = DateTime.Today.AddYears(-46);
            new WarningsController();
            new BodyViewController();
            BehindLicenceCheck.Enter(run.Application);
            BehindLicenceCheck.ReadLicenceFile(run.Application, dataFolder);

            // The manager as the start makes it, holding no device interface (none is set up here).
            var managerType = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceManager");
            object manager = FormatterServices.GetUninitializedObject(managerType);
            managerType.GetField("_interfaces", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, new Dictionary<string, IEvmeVioInterface>());
            managerType.GetField("_application", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, run.Application);
            typeof(EvmeVioApplication).GetField("_interfaceManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(run.Application, manager);
            return run;
        }

        private static string Fields(object data, params string[] names)
        {
            return string.Join(";", names.Select(n => n + "=" + data.GetType().GetField(n).GetValue(data)));
        }

        private static string Texts(Control ui, params string[] names)
        {
            return string.Join(";", names.Select(n => ui.Controls.Find(n, true)[0].Text));
        }

        private static void Enter(Control ui, string name, string text)
        {
            ui.Controls.Find(name, true)[0].Text = text;
        }

        private static string Print(IModule module, string customerId)
        {
            var node = module.PrintController.CreatePrintNode(new XmlDocument(), customerId, new Dictionary<string, Image>());
            var item = node.SelectSingleNode(".//dataitem");
            return item == null ? node.OuterXml : string.Join(";", item.Attributes.Cast<XmlAttribute>().Where(a => !a.Name.EndsWith("Id")).Select(a => a.Name + "=" + a.Value));
        }

        /// <summary>
        /// Risk factors: the body data and blood pressure entered send their points, the evaluation sums
        /// them with the base points and rates the sum; saved and shown again.
        /// </summary>
        public ModuleResult RiskFactors(string dataFolder)
        {
            using (var run = Start(dataFolder))
            {
                var modules = Load(run, "Koerperdaten", "Blutdruck", "RisikofaktorenAuswertung");
                foreach (var m in modules)
                    m.Controller.ShowCheckDataForCustomer(run.CustomerId);
                Enter(modules[0].Controller.GetControl(), "_textSize", "180");
                Enter(modules[0].Controller.GetControl(), "_textWeight", "81");
                Enter(modules[1].Controller.GetControl(), "_textSystole", "125");
                Enter(modules[1].Controller.GetControl(), "_textDiastole", "80");
                var module = modules[2];
                run.SaveAndReload(module);

                var stored = run.Stored(module, typeof(Modules.RequiredModules.Risikofaktoren.ModuleData))[0];
                return new ModuleResult
                {
                    SchemaErrors = run.SchemaErrors.ToArray(),
                    Stored = Fields(stored, "BMI", "Blutdruck", "Cholesterin", "Basis", "Punkte", "RisikoIndex"),
                    Shown = module.Controller.GetControl().Controls.OfType<ScaleControl>().First().Value.ToString(),
                    Summary = Shown("risikofaktoren"),
                    Printed = Print(module, run.CustomerId),
                };
            }
        }

        /// <summary>
        /// Resting pulse: a 15-second count typed into the resting pulse and, within the two seconds the module
        /// waits, into the day pulse, saved and loaded back; then a stored 15-second reading shown again.
        /// </summary>
        public ModuleResult RestingPulse(string dataFolder)
        {
            using (var run = Start(dataFolder))
            {
                var module = Load(run, "Ruhepuls")[0];
                module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                Enter(module.Controller.GetControl(), "_textRuhepuls", "30");
                Enter(module.Controller.GetControl(), "_textTagespuls", "30");
                run.SaveAndReload(module);

                var stored = (Modules.RequiredModules.Ruhepuls.ModuleData)run.Stored(module, typeof(Modules.RequiredModules.Ruhepuls.ModuleData))[0];
                string fields = Fields(stored, "Ruhepuls", "Tagespuls");
                stored.EingabePuls = 30;
                stored.Ruhepuls = 120;
                stored.SekundenMessung = true;
                module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                return new ModuleResult
                {
                    SchemaErrors = run.SchemaErrors.ToArray(),
                    Stored = fields,
                    Shown = Texts(module.Controller.GetControl(), "_textRuhepuls"),
                    Summary = Shown("ruhepuls"),
                };
            }
        }

        /// <summary>
        /// Training goals: a primary goal with its value and a secondary goal chosen, saved, shown again and
        /// given to the other modules by the goal service.
        /// </summary>
        public ModuleResult TrainingGoals(string dataFolder)
        {
            using (var run = Start(dataFolder))
            {
                var module = Load(run, "Trainingsziele")[0];
                module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                var goals = Goals(module.Controller.GetControl());
                CheckSession.Find<RadioButton>(goals["gewicht"], "_rbPrimaer").Checked = true;
                Enter(goals["gewicht"], "_textBox", "75");
                CheckSession.Find<CheckBox>(goals["ausdauer"], "_cbSedundaer").Checked = true;
                run.SaveAndReload(module);

                var stored = run.Stored(module, typeof(Modules.RequiredModules.Trainingsziele.ModuleData))
                    .Cast<Modules.RequiredModules.Trainingsziele.ModuleData>().Where(d => d.Primary || d.Secundary);
                goals = Goals(module.Controller.GetControl());
                var service = (Modules.RequiredModules.Trainingsziele.TrainingszielService)ModuleBroker.Instance.GetModuleService("Trainingsziele.trainingsziele");
                return new ModuleResult
                {
                    SchemaErrors = run.SchemaErrors.ToArray(),
                    Stored = string.Join("|", stored.Select(d => Fields(d, "Id", "Primary", "Secundary", "AdditionalText"))),
                    Shown = CheckSession.Find<RadioButton>(goals["gewicht"], "_rbPrimaer").Checked + ";" + Texts(goals["gewicht"], "_textBox")
                            + ";" + CheckSession.Find<CheckBox>(goals["ausdauer"], "_cbSedundaer").Checked,
                    Summary = service(run.CustomerId).PrimaryId + ";" + Shown("trainingsziel.primaer", "trainingsziel.sonstige"),
                };
            }
        }

        private static Dictionary<string, Modules.RequiredModules.Trainingsziele.Controls.Trainingsziel> Goals(Control ui)
        {
            var all = new List<Modules.RequiredModules.Trainingsziele.Controls.Trainingsziel>();
            var open = new Stack<Control>(new[] { ui });
            while (open.Count > 0)
            {
                foreach (Control c in open.Pop().Controls)
                {
                    if (c is Modules.RequiredModules.Trainingsziele.Controls.Trainingsziel)
                        all.Add((Modules.RequiredModules.Trainingsziele.Controls.Trainingsziel)c);
                    open.Push(c);
                }
            }
            return all.ToDictionary(g => g.Id);
        }

        /// <summary>
        /// Pre-existing conditions: the ailment database of the module offers an ailment for the typed start
        /// of its name and its ICD-10 code; an ailment entered (as its dialog hands it back), saved, loaded
        /// back and given to the other modules by the ailment service.
        /// </summary>
        public ModuleResult PreExistingConditions(string dataFolder)
        {
            using (var run = Start(dataFolder))
            {
                var module = Load(run, "Vorerkrankungen")[0];
                module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                var structure = ((Modules.RequiredModules.Vorerkrankungen.Module)module)._ailmentStructure;
                string offered = string.Join(",", structure.GetPossibleAilments("Herz")) + ";"
                                 + string.Join(",", structure.GetPossibleAilmentsByICDC10("I2"));

                var sets = module.Controller.GetModuleData(run.CustomerId);
                sets.Single(s => s.DataType == typeof(Modules.RequiredModules.Vorerkrankungen.Dataobjects.AilmentDO)).DataSet.Add(
                    new Modules.RequiredModules.Vorerkrankungen.Dataobjects.AilmentDO { AilmentName = "Herzinfarkt", EnteredSynonym = "", AlternativeAdviceText = "", AilmentDescription = "2019", AilmentType = "Herzerkrankung", Parameter7 = 4 });
                module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                run.SaveAndReload(module);

                var ailments = ((Modules.RequiredModules.Vorerkrankungen.GetAilmentsForCustomerHandler)ModuleBroker.Instance.GetModuleService("Vorerkrankungen.Ailments"))(run.Customer);
                Control ui = module.Controller.GetControl();
                return new ModuleResult
                {
                    SchemaErrors = run.SchemaErrors.ToArray(),
                    Stored = string.Join("|", ailments.Select(a => a.AilmentName)),
                    Shown = ((ListBox)ui.Controls.Find("_lvAilments", true)[0]).Items.Count.ToString(),
                    Summary = offered,
                };
            }
        }

        /// <summary>
        /// Pre-existing conditions prepared for the check screen (as the check screen does for the customer
        /// chosen) from a data set that holds an ailment and an empty entry.
        /// </summary>
        public bool PreExistingConditionsPreparedWithAnEmptyEntry(string dataFolder)
        {
            using (var run = Start(dataFolder))
            {
                var module = Load(run, "Vorerkrankungen")[0];
                var set = module.Controller.GetModuleData(run.CustomerId).Single(s => s.DataType == typeof(Modules.RequiredModules.Vorerkrankungen.Dataobjects.AilmentDO)).DataSet;
                set.Add(new Modules.RequiredModules.Vorerkrankungen.Dataobjects.AilmentDO { AilmentName = "Herzinfarkt", EnteredSynonym = "", AlternativeAdviceText = "", AilmentDescription = "2019", AilmentType = "Herzerkrankung", Parameter7 = 4, Akut = true });
                set.Add(null);
                return module.Controller.PrepareDataForCustomer(run.CustomerId);
            }
        }

        /// <summary>
        /// Body fat: only the fat share entered for an athlete, saved, loaded back and printed; the
        /// constitution fed back for this check and for the id of another check.
        /// </summary>
        public ModuleResult BodyFat(string dataFolder, string fat)
        {
            using (var run = Start(dataFolder))
            {
                var modules = Load(run, "Konstitution", "Koerperfett");
                var module = (Modules.RequiredModules.Koerperfett.Module)modules[1];
                foreach (var m in modules)
                    m.Controller.ShowCheckDataForCustomer(run.CustomerId);
                CheckSession.Find<RadioButton>(modules[0].Controller.GetControl(), "_rbAthletic").Checked = true;
                Enter(module.Controller.GetControl(), "_textFm", fat);
                run.SaveAndReload(module);
                return new ModuleResult
                {
                    SchemaErrors = run.SchemaErrors.ToArray(), Printed = Print(module, run.CustomerId),
                    Summary = module.GetTallaNexFeedback(run.CustomerId, run.Checks[run.Customer].Internal.CheckID) + ";"
                              + module.GetTallaNexFeedback(run.CustomerId, ApplicationHelperTools.CreateId()),
                };
            }
        }

        /// <summary>
        /// The ratings the modules give stored values with their configuration (the report's scale index):
        /// blood pressure pairs, BMI values and body fat values of the session's man and, second, of a woman.
        /// </summary>
        public string[] Ratings(string dataFolder, double[][] pressures, double[] bmis, double[] fats)
        {
            using (var run = Start(dataFolder))
            {
                Load(run, "Blutdruck", "Koerperdaten", "Koerperfett");
                var check = run.Checks[run.Customer];
                string pressure = string.Join(",", pressures.Select(p => new Modules.RequiredModules.Blutdruck.ModuleData { Systole = p[0], Diastole = p[1] }
                    .ToReportParameter("Blutdruck", run.Customer, check).ScaleIndex));
                string bmi = string.Join(",", bmis.Select(b => new Modules.RequiredModules.Koerperdaten.ModuleData { BMI = b }
                    .ToReportParameter("Koerperdaten", run.Customer, check).ScaleIndex));
                Func<string> fat = () => string.Join(",", fats.Select(f => new Modules.RequiredModules.Koerperfett.ModuleData { BF = f }
                    .ToReportParameter("Koerperfett", run.Customer, check).ScaleIndex));
                string man = fat();
                run.Customer.Gender = (int)Application.DataObjects.Customer.GenderType.Female;
                return new[] { pressure, bmi, man, fat() };
            }
        }
    }
}
