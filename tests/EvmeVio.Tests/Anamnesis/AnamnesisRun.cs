// Jobs of the anamnesis questionnaires (EvmeVio.Modules.Anamnesis) run in the program's domain, started as the desktop start starts it
// (behind the licence check): each questionnaire is loaded from its description file with its built-in catalogue,
// its questions answered in their controls, scored, saved, loaded back and shown again.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Interfaces;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;
using EvmeVio.Tests.CheckModules;
using EvmeVio.Tests.DesktopCore;
using EvmeVio.Tests.GuiControls;

namespace EvmeVio.Tests.Anamnesis
{
    [Serializable]
    public class QuestionnaireResult
    {
        public string[] SchemaErrors;
        /// <summary>Stored rows, "questionId=content:points" in question order.</summary>
        public string Stored;
        /// <summary>The answers shown after the reload, in the same form.</summary>
        public string Shown;
        public string Service;
    }

    public class AnamnesisRun : MarshalByRefObject
    {
        internal static CheckSession Start(string dataFolder)
        {
            typeof(EvmeVioUI).GetProperty("Instance").SetValue(null, FormatterServices.GetUninitializedObject(typeof(EvmeVioUI)));
            var run = new CheckSession(dataFolder);
            BehindLicenceCheck.Enter(run.Application);
            // The interface manager the start makes after the check, holding no device interface.
            const BindingFlags members = BindingFlags.Instance | BindingFlags.NonPublic;
            var managerType = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceManager");
            object manager = FormatterServices.GetUninitializedObject(managerType);
            managerType.GetField("_interfaces", members).SetValue(manager, new Dictionary<string, IEvmeVioInterface>());
            managerType.GetField("_application", members).SetValue(manager, run.Application);
            typeof(EvmeVioApplication).GetField("_interfaceManager", members).SetValue(run.Application, manager);
            // The customer relation manager the start makes after the check (the questionnaire asks it for the
            // customer's category and its default catalogue).
            typeof(EvmeVioApplication).GetField("_crmManager", members).SetValue(run.Application, new Application.CustomerRelationManagement.CRMManager());
            return run;
        }

        /// <summary>
        /// Shows the questionnaire for the customer as the check screen does, once its catalogue list is filled (in the
        /// background after the module is configured).
        /// </summary>
        internal static void Show(CheckSession run, IModule module)
        {
            var catalog = (ComboBox)module.Controller.GetControl().Controls.Find("_comboCatalog", true)[0];
            for (int i = 0; i < 500 && catalog.SelectedIndex < 0; i++)
            {
                Thread.Sleep(20);
                System.Windows.Forms.Application.DoEvents();
            }
            module.Controller.PrepareDataForCustomer(run.CustomerId);
            module.Controller.ShowCheckDataForCustomer(run.CustomerId);
        }

        /// <summary>The question controls of the questionnaire once its catalogue is laid out.</summary>
        internal static List<BaseDisplayControl> Questions(IModule module)
        {
            Control ui = module.Controller.GetControl();
            var panel = ui.Controls.Find("_panelQuestions", true)[0];
            for (int i = 0; i < 500 && panel.Controls.Count == 0; i++)
            {
                Thread.Sleep(20);
                System.Windows.Forms.Application.DoEvents();
            }
            return panel.Controls.OfType<BaseDisplayControl>().ToList();
        }

        private static string Rows(IEnumerable<BaseDisplayControl> questions)
        {
            return string.Join("|", questions.Select(q => q.Question.Id + "=" + q.CreateContent() + ":" + q.GetPoints()));
        }

        /// <summary>
        /// Answers a question as the customer does: "2" checks the list answer of that index, "yes"/"no" the
        /// radio button, "t:text" types into its text box, "yn:0110" answers a yes/no list item by item (0 yes, 1 no),
        /// "rb:_rb8" clicks the radio button of that name, "cb:0" ticks the box of that item, "2:25" answers the list
        /// answer of that index and types into its text box; "" leaves it open.
        /// </summary>
        internal static void Answer(BaseDisplayControl question, string answer)
        {
            if (answer == "") return;
            if (answer == "yes" || answer == "no")
                CheckSession.Find<RadioButton>(question, answer == "yes" ? "_radioYes" : "_radioNo").Checked = true;
            else if (answer.StartsWith("yn:"))
            {
                var items = question.Controls.Find("rbYes", true).Select(b => b.Parent).ToList();
                for (int i = 0; i < answer.Length - 3; i++)
                    CheckSession.Find<RadioButton>(items[i], answer[i + 3] == '0' ? "rbYes" : "rbNo").Checked = true;
            }
            else if (answer.StartsWith("rb:"))
                CheckSession.Find<RadioButton>(question, answer.Substring(3)).Checked = true;
            else if (answer.StartsWith("cb:"))
                ((CheckBox)question.Controls.Find("_cb", true)[int.Parse(answer.Substring(3))]).Checked = true;
            else if (answer.StartsWith("t:"))
                question.Controls.Find("_textAnswer", true)[0].Text = answer.Substring(2);
            else
            {
                var items = (AnswerListBaseItem[])typeof(BaseListQuestion).GetProperty("Items", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(question);
                // The customer clicks the item's radio button where it has one (the free-text items hide Checked).
                var parts = answer.Split(':');
                var item = items[int.Parse(parts[0])];
                var radio = item.Controls.OfType<RadioButton>().FirstOrDefault();
                if (radio != null) radio.Checked = true;
                else item.Checked = true;
                if (parts.Length > 1)
                    item.Controls.Find("_tbText", true)[0].Text = parts[1];
            }
        }

        /// <summary>
        /// Loads the questionnaire as the check screen shows it for the customer, answers its questions in
        /// order, saves it and loads it back.
        /// </summary>
        public QuestionnaireResult Answer(string dataFolder, string id, string[] answers, string service = null)
        {
            using (var run = Start(dataFolder))
            {
                var module = run.Load(id)[0];
                Show(run, module);
                var questions = Questions(module);
                for (int i = 0; i < answers.Length && i < questions.Count; i++)
                    Answer(questions[i], answers[i]);
                run.SaveAndReload(module);

                var stored = module.Controller.GetModuleData(run.CustomerId)[0].DataSet
                    .Cast<Modules.Anamnesis.CommonAnamnesis.ModuleData>();
                return new QuestionnaireResult
                {
                    SchemaErrors = run.SchemaErrors.ToArray(),
                    Stored = string.Join("|", stored.Select(d => d.QuestionId + "=" + d.Content + ":" + d.Points)),
                    Shown = Rows(Questions(module)),
                    Service = service == null ? null : Convert.ToString(((Delegate)Application.Broker.ModuleBroker.Instance.GetModuleService(service)).DynamicInvoke()),
                };
            }
        }

        /// <summary>
        /// Exports the catalogues on the questionnaire's settings page to <paramref name="file"/>, which exists: the save
        /// dialog is given the file and replacing it is confirmed there and at the program's question. Returns the file's text.
        /// </summary>
        public string ExportOverExistingFile(string dataFolder, string id, string file)
        {
            using (var run = Start(dataFolder))
            {
                var settings = run.Load(id)[0].Controller.GetUserConfigurationElement().CreateControl();
                settings.SetConfiguration("");
                ApplicationHelperTools.ShowQuestionFunc = (headline, text) => DialogResult.Yes;
                bool named = false;
                using (ScreenStart.AnswerDialogs(new List<string>(), dialog =>
                {
                    if (dialog.GetType().Name != "DialogForm")
                        dialog.DialogResult = DialogResult.Yes;
                    else if (!named)
                    {
                        named = true;
                        var fileDialog = ScreenStart.Field<FileDialog>(dialog, "owner");
                        ScreenStart.Field<ComboBox>(fileDialog, "fileNameComboBox").Text = file;
                        // Clicked after this answer returns: the dialog's own overwrite question is answered next.
                        dialog.BeginInvoke(new Action(ScreenStart.Field<Button>(fileDialog, "openSaveButton").PerformClick));
                    }
                    return true;
                }))
                    ScreenStart.Call(settings, "evmeVioToolbarButtonExport_Click", settings, EventArgs.Empty);
                return File.ReadAllText(file);
            }
        }

        /// <summary>
        /// The statistics groups the questionnaire gives the statistics print (a custom element naming the anamnesis
        /// creator) once <paramref name="catalogue"/> is stored in its settings and the module is active.
        /// </summary>
        public string StatisticsGroups(string dataFolder, string id, string catalogue)
        {
            using (var run = Start(dataFolder))
            {
                const BindingFlags members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
                run.Application.Configuration.SaveUserConfiguration(id, catalogue);
                var moduleConfig = (ModuleManagerConfiguration)run.Application.Configuration.GetType().GetProperty("ModuleConfig", members).GetValue(run.Application.Configuration);
                moduleConfig.FactoryConfiguration.Filter = "none";
                typeof(EvmeVioApplication).GetField("_moduleManager", members).SetValue(run.Application, Activator.CreateInstance(
                    typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Modules.ModuleManager", true), members, null,
                    new object[] { run.Application, moduleConfig, new DesktopStart.SilentInitCallback() }, null));
                ScreenStart.Field<IDictionary>(ScreenStart.Field<object>(run.Application.Modules, "_factory"), "_activeModules")[id] = run.Load(id)[0];
                var config = new XmlDocument().CreateElement("config");
                config.InnerText = id;
                var element = new CustomElement { CustomType = typeof(Modules.Anamnesis.CommonAnamnesis.DynamicStatisticsProviderCreator).AssemblyQualifiedName, Config = config };
                var providers = (IDynamicReportProvider[])typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Statistics.DynamicProviderFactory", true)
                    .GetMethod("Create", members).Invoke(null, new object[] { element });
                return string.Join("|", providers.Select(p => p.Id));
            }
        }
    }
}
