/*
 * Lets the user filter stored workout templates by training goal and difficulty level and pick one
 * from the list. OnLoad fills the goal combo with a show-all entry at index 0 followed by the goal
 * configs from the module broker, preselects the current customer's primary goal, and then fills
 * the level combo the same way. Every selection change in either combo rebuilds the list through
 * RefreshTemplates, which turns both choices into a condition string for the data layer query.
 * Index 0 in both combos means no filter, so their indices are offset by one against the stored
 * values. Both list selection changes and every refresh raise SelectedTemplateChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Workout;
using EvmeVio.Modules.RequiredModules.Trainingsziele;
using EvmeVio.GUI.Style.Controls.ListBox;
using log4net;

namespace EvmeVio.GUI.Workout.Templates
{
    /// <summary>
    /// Dieses UserControl zeigt die vorhandenen Trainingsvorlagen an.
    /// </summary>
    public partial class TemplateSelection : UserControl
    {
        /// <summary>
        /// Dieses Ereignis wird geworfen, wenn eine neue Vorlage ausgewählt wird.
        /// </summary>
        public event EventHandler SelectedTemplateChanged;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public TemplateSelection()
        {
            // InitializeComponent must run first because Init writes the localized texts onto the
            // labels it creates.
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Das Training, für das die Vorlage geladen wird.
        /// Abhängig vom Trainingsziel werden entsprechende Vorlagen geladen.
        /// </summary>
        public EvmeVio.Application.Workout.Workout Workout { get; set; }

        /// <summary>
        /// Der index des ausgewählten Trainingsziels.
        /// </summary>
        public int TrainingszielIndex 
        { 
            // -1 means nothing is selected and 0 means the show-all entry.
            get { return _comboZiele.SelectedIndex; } 
            set { _comboZiele.SelectedIndex = value; } 
        }

        /// <summary>
        /// Die Id des Ausgewählten Trainingsziels.
        /// </summary>
        public string TrainingszielId
        {
            get
            {
                // Index 0 holds the show-all text rather than a TrainingszielConfig, so it must
                // not be cast; both "none" and "show all" return an empty id.
                if (_comboZiele.SelectedIndex == -1 || _comboZiele.SelectedIndex == 0)
                {
                    return "";
                }
                return ((TrainingszielConfig)_comboZiele.Items[_comboZiele.SelectedIndex]).Id;
            }
            set
            {
                // A null or empty id clears the selection to -1 instead of selecting the show-all
                // entry.
                if (value == null || value == string.Empty)
                {
                    _comboZiele.SelectedIndex = -1;
                    return;
                }

                // Starts at 1 to skip the show-all entry; if no goal has the id, the current
                // selection is left unchanged.
                for (int c = 1; c < _comboZiele.Items.Count; ++c)
                {
                    if (((TrainingszielConfig)_comboZiele.Items[c]).Id == value)
                    {
                        _comboZiele.SelectedIndex = c;
                        return;
                    }
                }

            }
        }

        /// <summary>
        /// Die ausgewählte Vorlage
        /// </summary>
        public WorkoutTemplate SelectedTemplate
        {
            get
            {
                if (_listBox.SelectedIndex == -1)
                {
                    return null;
                }

                // The template is parsed from the stored XML on every read; when the XML carries
                // no name, the database record's name is used.
                WorkoutTemplateDB wo = ((TemplateListItem)_listBox.SelectedItem).Template;
                WorkoutTemplate wt = WorkoutTemplate.FromXml(wo.XML);
                if (String.IsNullOrEmpty(wt.Name))
                    wt.Name = wo.Name;

                return wt;
            }
        }
        /// <summary>
        /// Die Informationen der ausgewählten Vorlage
        /// </summary>
        public WorkoutTemplateDB SelectedTemplateInfo
        {
            get
            {
                if (_listBox.SelectedIndex == -1)
                {
                    return null;
                }

                // Returns the database record itself, without parsing its XML.
                return ((TemplateListItem)_listBox.SelectedItem).Template;
            }
        }
        /// <summary>
        /// Der index des ausgewählen Schierigkeitsgrads
        /// </summary>
        public int LevelIndex
        {
            get
            {
                return _comboLevel.SelectedIndex;
            }
            set
            {
                _comboLevel.SelectedIndex = value;
            }
        }
        /// <summary>
        /// Der ausgewählte Schwierigkeitsgrad
        /// </summary>
        public int Level
        {
            get
            {
                // Show-all at index 0 gives -1, and Beginner at index 1 gives 0, the same value
                // RefreshTemplates filters on.
                return _comboLevel.SelectedIndex - 1;
            }
        }

        // Lokalisiert Komponenten im UserControl
        private void Init()
        {
            // These localized texts replace the designer's default label texts.
            _labelZiele.Text = EvmeVio.Localization.Application.Workout_Objectives;
            _labelLevel.Text = EvmeVio.Localization.Application.Workout_Level;
            _labelVorlagen.Text = EvmeVio.Localization.Application.Workout_TemplateList;
        }

        // Setzt die Farben und befüllt die Auswahllisten des UserControl
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // Without an application instance, colors and goals are skipped and only the level
                // combo below is filled.
                if (EvmeVioApplication.Instance != null)
                {
                    BackColor = GUITools.GetColor(EvmeVioColors.Background);
                    _listBox.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                    _listBox.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                    _listBox.ItemHeight = 60;

                    FillTrainingGoals();
                    if (ModuleBroker.Instance.CurrentCustomer != null)
                    {
                        // Fetches the goal data of the current customer by internal id; its
                        // primary goal id decides which goal entry is preselected.
                        TrainingszielDaten tzd = ((TrainingszielService)ModuleBroker.Instance.GetModuleService("Trainingsziele.trainingsziele")).Invoke(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
                        if (tzd != null)
                        {
                            bool isSet = false;
                            for (int i = 1; i < _comboZiele.Items.Count; ++i)
                            {
                                if (((TrainingszielConfig)_comboZiele.Items[i]).Id == tzd.PrimaryId)
                                {
                                    // Setting SelectedIndex raises ComboZieleSelectedIndexChanged
                                    // and therefore RefreshTemplates. At this point the level
                                    // combo is not filled yet, so no level filter applies.
                                    this._comboZiele.SelectedIndex = i;
                                    isSet = true;
                                    break;
                                }
                            }
                            // If the primary goal is not among the loaded configs, the selection
                            // falls back to show-all.
                            if (!isSet)
                                _comboZiele.SelectedIndex = 0;
                        }
                        else
                        {
                            _comboZiele.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        _comboZiele.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ce)
            {
                // Errors while loading goals are only logged, and the level combo is still filled
                // below.
                LogManager.GetLogger(GetType()).Error(ce.Message, ce);
            }

            // After Clear the level index is -1, so setting it to 0 below raises
            // SelectedIndexChanged and refreshes the list again, this time with both combos set.
            _comboLevel.Items.Clear();
            // The order of these entries defines the stored level as index minus one: Beginner 0,
            // AdvancedBeginner 1, Advanced 2, Professional 3.
            _comboLevel.Items.Add(Common.ShowAll);
            _comboLevel.Items.Add(EvmeVio.Localization.Application.TrainLevels_Beginner);
            _comboLevel.Items.Add(EvmeVio.Localization.Application.TrainLevels_AdvancedBeginner);
            _comboLevel.Items.Add(EvmeVio.Localization.Application.TrainLevels_Advanced);
            _comboLevel.Items.Add(EvmeVio.Localization.Application.TrainLevels_Professional);
            _comboLevel.SelectedIndex = 0;

            base.OnLoad(e);
        }

        // Ruft Trainingsziele über den Module-Broker ab
        private void FillTrainingGoals()
        {
            // If the service is missing or of another type, tzcs is null and the combo holds only
            // the show-all entry.
            TrainingszielConfigService tzcs = ModuleBroker.Instance.GetModuleService("Trainingsziele.config") as TrainingszielConfigService;
            _comboZiele.Items.Clear();
            _comboZiele.Items.Add(Common.ShowAll);
            if (tzcs != null)
            {
                foreach (TrainingszielConfig tzc in tzcs.Invoke())
                {
                    _comboZiele.Items.Add(tzc);
                }
            }
        }

        /// <summary>
        /// Lädt die Vorlagen neu.
        /// </summary>
        public void RefreshTemplates()
        {
            // The list is cleared before the query, so it stays empty if the query throws.
            _listBox.Items.Clear();

            string condition = "";
            string cond1 = "";
            string cond2 = "";

            if (_comboZiele.SelectedIndex > 0)
            {
                // A null id becomes empty, and single quotes are doubled so the id stays inside
                // the quoted literal of the condition.
                string zielId = ((TrainingszielConfig)_comboZiele.SelectedItem).Id ?? "";
                cond1 = "Trainingsziel='" + zielId.Replace("'", "''") + "'";
            }

            if (_comboLevel.SelectedIndex > 0)
            {
                // For example, Advanced at index 3 gives Level='2'.
                cond2 = "Level='" + (_comboLevel.SelectedIndex-1).ToString() + "'";
            }

            // Joins the two parts with AND only when both are set. For example, goal "x" with
            // Beginner gives Trainingsziel='x' AND Level='0'. With neither set the condition stays
            // empty and is passed as null below, so all templates are queried.
            if (cond2 != string.Empty || cond1 != string.Empty)
            {
                condition = "";
                if (cond1 != string.Empty)
                {
                    condition += cond1;
                }
                if (cond1 != string.Empty && cond2 != string.Empty)
                {
                    condition += " AND ";
                }
                if (cond2 != string.Empty)
                {
                    condition += cond2;
                }
            }
            try
            {
                if (EvmeVioApplication.Instance != null)
                {
                    // The query orders by Name, and the list is then sorted again with the ordinal
                    // comparison of CompareTemplates.
                    List<WorkoutTemplateDB> templates = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(WorkoutTemplateDB), condition == string.Empty ? null : condition, "Name").Cast<WorkoutTemplateDB>().ToList();
                    templates.Sort(CompareTemplates);
                    foreach (WorkoutTemplateDB workout in templates)
                    {
                        _listBox.Items.Add(new TemplateListItem(workout));
                    }
                }
            }
            catch (Exception ce)
            {
                LogManager.GetLogger(GetType()).Error(ce.Message, ce);
            }
            // Raised after every refresh, even when the list is empty or the query failed, because
            // the previous selection has been cleared.
            if (SelectedTemplateChanged != null)
            {
                SelectedTemplateChanged(this, EventArgs.Empty);
            }
        }

        // Vergleichs-Methode für Templates
        private static int CompareTemplates(WorkoutTemplateDB t1, WorkoutTemplateDB t2)
        {
            // Ordinal comparison orders by character code, so it is case-sensitive and uppercase
            // letters sort before lowercase ones.
            return String.Compare(t1.Name, t2.Name, StringComparison.Ordinal);
        }

        // Aktion die ausgeführt wird, wenn sich die Auswahl der Trainingsziele ändert.
        private void ComboZieleSelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshTemplates();
        }

        // Aktion die ausgeführt wird, wenn sich die Auswahl des Schwierigkeitsgrads ändert.
        private void ComboLevelSelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshTemplates();
        }

        // Diese Aktion wird beim Beenden des Wizards aufgerufen,
        // und prüft ob eine Trainingsvorlage ausgewählt wurde.
        internal void CheckSelectedTemplate(EvmeVioDialog dlg, SubmitEventArgs args)
        {
            // Marks the submit as cancelled while no template is selected in the list.
            if (_listBox.SelectedIndex == -1)
            {
                args.Cancel = true;
            }
        }

        private void _listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwards list selection changes so listeners can read SelectedTemplate or
            // SelectedTemplateInfo.
            if (SelectedTemplateChanged != null)
            {
                SelectedTemplateChanged(this, EventArgs.Empty);
            }
        }
    }
}
