/*
 * Anamnesis module that hosts configurable question templates. RegisterWatchers publishes a
 * question-type registry on the broker if none exists, creates the shared exercise filter provider
 * once, adds this instance to it and hooks up the risk-factor watcher. RegisterToWatchers then
 * fetches that registry and fills it with the built-in types plus any that subclasses add.
 * Configure reads the module settings and the user's stored templates, merges in the internal
 * templates and lays out the UI in the background. The registry, filter provider and watcher are
 * static, so all instances share them.
 */
#region

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;

using EvmeVio.Modules.Anamnesis.CommonAnamnesis.ExtendedQuestions;
using EvmeVio.Modules.RequiredModules.Risikofaktoren;

#endregion

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis
{
    public class Module : AbstractStatisticsModule, ICRMCategoryPropertiesQuery
    {
        #region Fields


        /// <summary>
        /// Broker service keys: the first publishes the question-type registry, the second the
        /// exercise filter.
        /// </summary>
        public const string QuestionTypeService = "anamnesis.questiontypes";
        public const string ExerciseFilterServer = "anamnesis.exercisefilter";

        /// <summary>
        /// Registered question types by category, then by id; static so every instance and the
        /// broker service share one registry.
        /// </summary>
        protected static Dictionary<string, Dictionary<string, System.Type>>
            _questionTypes;

        private static ExerciseFilterServiceProvider _exerciseFilterProvider;
        private static readonly RiscFactorWatcher _watcher = new RiscFactorWatcher();
        private readonly ModuleUI _ui;
        private ModuleConfiguration _config;
        /// <summary>
        /// Templates read from the user configuration; Configure and RefreshConfig pass this to
        /// MergeConfigs by ref together with the internal set.
        /// </summary>
        private TemplateConfiguration _templates;
        private TemplateConfiguration _internalConfiguration;

        #endregion

        #region Constructors

        public Module()
        {
            // Created by the first instance and reused by later ones.
            if (_questionTypes == null)
            {
                _questionTypes = new Dictionary<string, Dictionary<string, System.Type>>();
            }

            _ui = new ModuleUI(this);
        }

        #endregion

        #region Properties

        internal TemplateConfiguration Templates
        {
            get { return _templates; }
        }

        internal static RiscFactorWatcher Watcher
        {
            get { return _watcher; }
        }

        internal Dictionary<string, Dictionary<string, System.Type>>
            RegisteredQuestionTypes
        {
            get { return _questionTypes; }
        }

        public override long ActivationCode
        {
            get { return (CreateDataObject() as ModuleData).GetActivationCode(); }
        }

        #endregion

        public override bool Required
        {
            get { return false; }
        }

        public override IUserConfigurable CreateUserConfigElement()
        {
            // A configuration marked not editable hides the template editor; before Configure has
            // run, _config is null and the editor is offered.
            if (_config != null && !_config.Editable)
            {
                return null;
            }

            return new TemplateConfigurationManager(this);
        }

        #region Implementation of AbstractModule

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            // Only the first module to get here publishes the registry; later ones use it, so all
            // types land in the same static dictionary.
            if (!broker.ServiceAvailable(QuestionTypeService))
            {
                broker.AddModuleService(
                    QuestionTypeService,
                    new RegisterQuestionType(DoRegisterQuestionType)
                );
            }

            // One filter provider serves every instance; each call adds this module to its list.
            if (_exerciseFilterProvider == null)
                _exerciseFilterProvider = new ExerciseFilterServiceProvider(broker);
            // Add this module to the list of anamneses that are asked for their filtered exercises.
            _exerciseFilterProvider.AddAnamnesisModule(this);

            // Registers the shared watcher for this module's data under the riscfactor key.
            broker.AddModuleDataWatcher(ID, "riscfactor", Watcher);
        }


        /// <summary>
        /// Adds a type under a category and id, creating the category on first use. A repeated id
        /// in the same category returns false and keeps the first type. The same id under another
        /// category is accepted, so SimpleText in Allgemein and SimpleText in a second category are
        /// separate entries.
        /// </summary>
        private static bool DoRegisterQuestionType(string categegory, string id, System.Type type)
        {
            if (!_questionTypes.ContainsKey(categegory))
            {
                _questionTypes.Add(categegory, new Dictionary<string, System.Type>());
            }

            if (_questionTypes[categegory].ContainsKey(id))
            {
                return false;
            }

            _questionTypes[categegory].Add(id, type);

            return true;
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            // Null when no module has published the registry yet, in which case nothing is
            // registered, so some instance's RegisterWatchers must have run first.
            RegisterQuestionType registerQuestionType = broker.GetModuleService(QuestionTypeService) as RegisterQuestionType;

            if (registerQuestionType != null)
            {
                //Register Module-Types.
                registerQuestionType("Allgemein", "SimpleText", 
                    typeof (SimpleTextQuestion));
              
                registerQuestionType("Allgemein", "SimpleValue", 
                    typeof (SimpleValueQuestion));
                
                registerQuestionType("Allgemein", "SimpleYesNo", 
                    typeof (SimpleYesNoQuestion));
                
                registerQuestionType("Allgemein", "YesNo", 
                    typeof (YesNoQuestion));
               
                registerQuestionType("Allgemein", "YesNoSelectionList", 
                    typeof (YesNoListQuestion));
                
                registerQuestionType("Allgemein", "YesNoMaybeSelectionList", 
                    typeof (YesNoMaybeListQuestion));
              
                registerQuestionType("Allgemein", "SingleSelection", 
                    typeof (SingleSelectionQuestion));
              
                registerQuestionType("Allgemein", "SingleSelectionText", 
                    typeof (SingleSelectionTextQuestion));
                
                registerQuestionType("Allgemein", "MultiSelection", 
                    typeof (MultipleSelectionQuestion));
               
                registerQuestionType("Allgemein", "MultiSelectionText", 
                    typeof (MultipleSelectionTextQuestion));
                
                registerQuestionType("Allgemein", "Score", 
                    typeof (ScoreQuestion));
                
                registerQuestionType("Allgemein", "Score10", 
                    typeof (Score10Question));
                
                registerQuestionType("Allgemein", "Hint", 
                    typeof (HintQuestion));
                
                registerQuestionType("Allgemein", "PageBreak", 
                    typeof (PageBreak));

                registerQuestionType("CheckUp & Trainingsplan", "AilmentLinkedYesNo", 
                    typeof (AilmentLinkedYesNoQuestion));

                registerQuestionType("CheckUp & Trainingsplan", "AilmentMultipleSelection", 
                    typeof (AilmentMultipleSelectionQuestion));

                registerQuestionType("CheckUp & Trainingsplan", "WorkoutFilterYesNo", 
                    typeof (WorkoutFilterQuestion));

                // Subclasses add their own types after the built-in ones, through the same
                // callback and the same duplicate rule.
                RegisterAdditionalServices(registerQuestionType);
            }
        }

        /// <summary>
        /// Registers Questions known by the Diabetes Module. Diabetes Questions
        /// are excluded so that they are in a own DLL.
        /// </summary>
        /// <param name="registerQuestionType">The callback funktion to register the questions.</param>
        protected virtual void RegisterAdditionalServices(RegisterQuestionType registerQuestionType) { }

        protected override void Configure(XmlNode config)
        {
            // Reset so that an empty user configuration leaves no templates from an earlier call.
            _templates = null;

            _config = ModuleConfiguration.FromXml(config);
            //Lade das UserConfigurationDokument.
            string entry = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(ID);

            // Without a stored document, _templates stays null when it is handed to MergeConfigs.
            if (!string.IsNullOrEmpty(entry))
            {
                //Erzeuge daraus ein TemplateConfiguration-Objekt.
                _templates = TemplateConfiguration.FromXml(entry);
            }

            // Both calls take their arguments by ref, so they can replace _internalConfiguration,
            // _config and _templates.
            TemplateConfiguration.InternalConfiguration(ref _internalConfiguration, ref _config);
            TemplateConfiguration.MergeConfigs(ref _templates, ref _internalConfiguration);

            // Layout runs on a thread-pool thread, so Configure returns before it finishes;
            // _templates and _config are read when the work item runs.
            ThreadPool.QueueUserWorkItem((state) =>
            {
                _ui.DoLayout(_config, _templates.Default);
            });
        }

        internal void RefreshConfig(TemplateConfiguration config)
        {
            // config is passed to MergeConfigs by ref as the parameter, so a replacement object
            // would reach only the parameter, while _templates keeps the reference assigned here.
            // Unlike in Configure, layout runs on the calling thread.
            _templates = config;
            TemplateConfiguration.InternalConfiguration(ref _internalConfiguration, ref _config);
            TemplateConfiguration.MergeConfigs(ref config, ref _internalConfiguration);

            _ui.DoLayout(_config, _templates.Default);
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        /// <summary>
        /// Walks every data set stored for the customer. For each entry it looks at the questions
        /// that have the entry's question id in the template with the entry's template id. If the
        /// first such question's display control type is WorkoutFilterQuestion and the stored
        /// answer activates the filter, that question's exercises are added to the result.
        /// </summary>
        internal string[] GetFilteredExercisesForCustomer(Customer customer)
        {
            List<string> result = new List<string>();
            // Get all ModuleDatas for the customer.
            foreach (ModuleDataSet dataSet in Controller.GetModuleData(customer.Internal.InternalId))
            {
                // Skips null or empty sets and data types that are not strict subclasses of
                // ModuleData; IsSubclassOf is false for ModuleData itself.
                if (dataSet.DataSet != null && dataSet.DataSet.Count > 0 && dataSet.DataType.IsSubclassOf(typeof(ModuleData)))
                {
                    foreach (ModuleData data in dataSet.DataSet)
                    {
                        // Find the corresponding question for the ModuleData
                        foreach (Question quest in from templ in Templates.Templates where templ.Id == data.TemplateId from question in templ.Questions where question.Id == data.QuestionId select question)
                        {
                            // Check whether the question is a filter question.
                            if (System.Type.GetType(quest.DisplayControl) != typeof(WorkoutFilterQuestion)) break;

                            // Every path through the loop body ends in break, so at most one
                            // question per data entry is looked at.
                            WorkoutFilterQuestion filterQuestion = quest.CreateDisplayControl() as WorkoutFilterQuestion;
                            // The control is bound to its question before IsFilterActive and
                            // AddExercisesToFilter use it.
                            filterQuestion.Question = quest;
                            // Check whether the filter is activated.
                            if (!filterQuestion.IsFilterActive(data.Content)) break;
                            filterQuestion.AddExercisesToFilter(result);
                            break;
                        }
                    }
                }
            }
            return result.ToArray();
        }
        #endregion

       
        #region ICRMCategoryPropertiesQuery impl
        /// <summary>
        /// Lets the user pick a default catalog for a customer category, stored under this module's
        /// ID. The current value, if there is one, preselects the editor. On OK the first entry
        /// with that key is replaced, or a new one is added. For example, [(ID, "A"), (x, "1")]
        /// with "B" chosen gives [(x, "1"), (ID, "B")]. Any other dialog result returns an
        /// unchanged copy.
        /// </summary>
        public KeyValuePair<string, string>[] QueryCategoryProperties(KeyValuePair<string, string>[] currentProperties)
        {
            CustomerPropertyEditor editor = new CustomerPropertyEditor();
            editor.InitCatalogs(this);

            string oldValue = null;
            List<KeyValuePair<string, string>> props = new List<KeyValuePair<string, string>>(currentProperties);

            // With several entries for ID, the last one's value wins.
            foreach (KeyValuePair<string, string> currentProperty in props.Where(currentProperty => currentProperty.Key == ID))
            {
                oldValue = currentProperty.Value;
            }
            
            if (oldValue != null)
                editor.SelectedTemplate = oldValue;

            if (EvmeVioUI.Instance.ShowDialog(editor, "Standardkatalog auswählen", 400, 200, true, true) == DialogResult.OK)
            {
                if (oldValue == null)
                    props.Add(new KeyValuePair<string, string>(ID, editor.SelectedTemplate));
                else
                {
                    // Removes only the first matching entry, and the new pair goes to the end, so
                    // the order of the properties changes.
                    for (int i = 0; i < props.Count; i++)
                        if (props[i].Key == ID)
                        {
                            props.RemoveAt(i);
                            break;
                        }
                    props.Add(new KeyValuePair<string, string>(ID, editor.SelectedTemplate));
                }
            }

            return props.ToArray();
        }
        #endregion
    }
}
