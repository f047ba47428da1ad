// Jobs of the optional modules (054) run in the program's domain, started as the desktop start starts it (behind the
// licence check): each module is loaded from its description file, its input entered in its controls, rated, saved,
// loaded back and shown again, and printed.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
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
        /// Work ability index: the WAI questionnaire (018) answered, its points reach the evaluation through the risk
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
