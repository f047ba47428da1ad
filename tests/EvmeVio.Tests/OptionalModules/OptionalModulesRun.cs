// Jobs of the optional modules (EvmeVio.Modules.OptionalModules) run in the program's domain, started as the desktop start starts it (behind the
// licence check): each module is loaded from its description file, its input entered in its controls, rated, saved,
// loaded back and shown again, and printed.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Tests.Anamnesis;
using EvmeVio.Tests.CheckModules;

namespace EvmeVio.Tests.OptionalModules
{
    [Serializable]
    public class RatingResult
    {
        public string[] SchemaErrors;
        /// <summary>The rating text and scale value right after the input.</summary>
        public string Rated;
        public int Stored;
        /// <summary>Rating text and scale value shown after the reload.</summary>
        public string Shown;
        public string Printed;
    }

    public class OptionalModulesRun : MarshalByRefObject
    {
        /// <summary>
        /// A module rated by one of its radio buttons (FBA, one-leg stand): the button checked, its rating read, saved,
        /// loaded back, shown and printed.
        /// </summary>
        public RatingResult RateByChoice(string dataFolder, string id, string button)
        {
            using (var run = AnamnesisRun.Start(dataFolder))
            {
                var module = run.Load(id)[0];
                module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                Control ui = module.Controller.GetControl();
                CheckSession.Find<RadioButton>(ui, button).Checked = true;
                string rated = Rating(ui);
                run.SaveAndReload(module);

                var stored = run.Stored(module, module.GetType().Assembly.GetType(module.GetType().Namespace + ".ModuleData"))[0];
                var node = module.PrintController.CreatePrintNode(new XmlDocument(), run.CustomerId, new Dictionary<string, Image>());
                var item = node.SelectSingleNode(".//dataitem") ?? node;
                return new RatingResult
                {
                    SchemaErrors = run.SchemaErrors.ToArray(),
                    Rated = rated,
                    Stored = (int)stored.GetType().GetField("Beurteilung").GetValue(stored),
                    Shown = Rating(module.Controller.GetControl()),
                    Printed = string.Join(";", item.Attributes.Cast<XmlAttribute>().Where(a => !a.Name.EndsWith("Id")).Select(a => a.Name + "=" + a.Value)),
                };
            }
        }

        /// <summary>
        /// A module rated from a value typed into it (visceral fat): the value entered, its scale value read, saved,
        /// loaded back and shown; the stored fields given as "name=value".
        /// </summary>
        public RatingResult RateByEntry(string dataFolder, string id, string box, string text, params string[] fields)
        {
            using (var run = AnamnesisRun.Start(dataFolder))
            {
                var module = run.Load(id)[0];
                module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                Control ui = module.Controller.GetControl();
                ui.Controls.Find(box, true)[0].Text = text;
                string rated = FindScale(ui).Value.ToString();
                run.SaveAndReload(module);

                var stored = run.Stored(module, module.GetType().Assembly.GetType(module.GetType().Namespace + ".ModuleData"))[0];
                ui = module.Controller.GetControl();
                return new RatingResult
                {
                    SchemaErrors = run.SchemaErrors.ToArray(),
                    Rated = rated,
                    Printed = string.Join(";", fields.Select(f => f + "=" + stored.GetType().GetField(f).GetValue(stored))),
                    Shown = ui.Controls.Find(box, true)[0].Text + ";" + FindScale(ui).Value,
                };
            }
        }

        /// <summary>
        /// <see cref="RateByEntry"/> on a studio machine in German (decimal comma).
        /// </summary>
        public RatingResult RateByEntryInGerman(string dataFolder, string id, string box, string text, params string[] fields)
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                return RateByEntry(dataFolder, id, box, text, fields);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Work ability index: the WAI questionnaire (EvmeVio.Modules.Anamnesis) answered, its points reach the evaluation through the risk
        /// factor watcher, the index rated; the evaluation saved, loaded back and shown.
        /// </summary>
        public RatingResult WorkAbility(string dataFolder, string[] answers)
        {
            using (var run = AnamnesisRun.Start(dataFolder))
            {
                var modules = run.Load("Risikofaktoren", "WAIAnamnese", "WAI");
                var module = modules[2];
                module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                AnamnesisRun.Show(run, modules[1]);
                var questions = AnamnesisRun.Questions(modules[1]);
                for (int i = 0; i < answers.Length; i++)
                    AnamnesisRun.Answer(questions[i], answers[i]);
                string rated = FindScale(module.Controller.GetControl()).Value.ToString();
                run.SaveAndReload(module);

                var stored = run.Stored(module, typeof(Modules.OptionalModules.WAI.ModuleData))[0];
                return new RatingResult
                {
                    SchemaErrors = run.SchemaErrors.ToArray(),
                    Rated = rated,
                    Printed = string.Join(";", new[] { "WAIPunkte", "WAIIndex" }.Select(f => f + "=" + stored.GetType().GetField(f).GetValue(stored))),
                    Shown = FindScale(module.Controller.GetControl()).Value.ToString(),
                };
            }
        }

        /// <summary>
        /// Related modules loaded together as the check screen shows them for the customer: each entry
        /// "moduleId:box=text" typed into that box ("outer/box" for a box inside a named control; a blood value's box
        /// found by its element id; a radio button is checked), the scale values of every module read
        /// ("moduleId:v,v"), each module saved, loaded back and shown; the stored fields "moduleId.field" given with
        /// the values of all rows ("a/b").
        /// </summary>
        public RatingResult EnterGroup(string dataFolder, string[] ids, string[] entries, string[] fields)
        {
            using (var run = AnamnesisRun.Start(dataFolder))
            {
                var modules = run.Load(ids);
                foreach (var module in modules)
                    module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                foreach (var entry in entries)
                {
                    Control box = Box(modules, entry);
                    if (box is RadioButton choice) choice.Checked = true;
                    else box.Text = entry.Substring(entry.IndexOf('=') + 1);
                }
                string rated = Scales(modules);
                foreach (var module in modules)
                    run.SaveAndReload(module);

                return new RatingResult
                {
                    SchemaErrors = run.SchemaErrors.ToArray(),
                    Rated = rated,
                    Printed = string.Join(";", fields.Select(f => f + "=" + Field(run, modules, f))),
                    Shown = string.Join(";", entries.Select(e => Box(modules, e) is RadioButton r ? r.Checked.ToString() : Box(modules, e).Text)) + "|" + Scales(modules),
                };
            }
        }

        /// <summary>
        /// Body measures entered as in <see cref="EnterGroup"/> for a customer whose stored height (the body data
        /// module's service) is given.
        /// </summary>
        public RatingResult EnterBodyMeasures(string dataFolder, double storedHeight, string[] ids, string[] entries, string[] fields)
        {
            ModuleBroker.Instance.AddModuleService("Koerperdaten.persistent",
                new Modules.RequiredModules.Koerperdaten.KoerperdatenPersistentService(id => new Modules.RequiredModules.Koerperdaten.KoerperdatenResult { Height = storedHeight }));
            return EnterGroup(dataFolder, ids, entries, fields);
        }

        /// <summary>
        /// Care scheme: the scheme's button chosen (the buttons are laid out when the screen loads), saved, loaded
        /// back; the stored choice and the workout template the workout asks the module's service for.
        /// </summary>
        public RatingResult ChooseScheme(string dataFolder, string title)
        {
            using (var run = AnamnesisRun.Start(dataFolder))
            {
                var module = run.Load("Betreuungsschema")[0];
                module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                Control ui = module.Controller.GetControl();
                ui.CreateControl();
                var buttons = All(ui).OfType<RadioButton>().ToList();
                buttons.First(b => b.Text == title).Checked = true;
                run.SaveAndReload(module);

                var stored = (Modules.OptionalModules.Betreuungsschema.ModuleData)run.Stored(module, typeof(Modules.OptionalModules.Betreuungsschema.ModuleData))[0];
                var service = (global::EvmeVio.GUI.Workout.GetBetreuungsschemaDelegate)ModuleBroker.Instance.GetModuleService("Betreuungsschema.selectedWorkoutTemplateId");
                return new RatingResult
                {
                    SchemaErrors = run.SchemaErrors.ToArray(),
                    Rated = string.Join(",", buttons.Select(b => b.Text)),
                    Printed = stored.SelectedId,
                    Shown = service(run.CustomerId),
                };
            }
        }

        private static Control Box(IModule[] modules, string entry)
        {
            string id = entry.Substring(0, entry.IndexOf(':'));
            string box = entry.Substring(id.Length + 1, entry.IndexOf('=') - id.Length - 1);
            Control ui = modules.First(m => m.ID == id).Controller.GetControl();
            var element = All(ui).OfType<Modules.OptionalModules.KleinesBlutbild.ElementUI>().FirstOrDefault(e => e.Id == box);
            if (element != null) return element.Controls.Find("_enteredValue", true)[0];
            foreach (var name in box.Split('/'))
                ui = ui.Controls.Find(name, true)[0];
            return ui;
        }

        private static string Scales(IModule[] modules)
        {
            return string.Join(";", modules.Select(m => m.ID + ":" + string.Join(",", All(m.Controller.GetControl())
                .Select(c => c is ScaleControl s ? s.Value : c is ScaleControl2 s2 ? s2.Value1st : (int?)null).Where(v => v != null))));
        }

        private static string Field(CheckSession run, IModule[] modules, string field)
        {
            string id = field.Substring(0, field.IndexOf('.'));
            string name = field.Substring(id.Length + 1);
            var set = modules.First(m => m.ID == id).Controller.GetModuleData(run.CustomerId).First(s => s.DataType.GetField(name) != null);
            return string.Join("/", set.DataSet.Select(d => Convert.ToString(d.GetType().GetField(name).GetValue(d), System.Globalization.CultureInfo.InvariantCulture)));
        }

        private static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var inner in All(c))
                    yield return inner;
            }
        }

        private static string Rating(Control ui)
        {
            return CheckSession.Find<TextBox>(ui, "_textBeurteilung").Text + ";" + FindScale(ui).Value;
        }

        private static ScaleControl FindScale(Control root)
        {
            var open = new Stack<Control>(new[] { root });
            while (open.Count > 0)
                foreach (Control c in open.Pop().Controls)
                {
                    if (c is ScaleControl scale) return scale;
                    open.Push(c);
                }
            return null;
        }
    }
}
