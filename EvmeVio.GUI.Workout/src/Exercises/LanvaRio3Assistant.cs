/*
 * Lets the user pick a table type from the lanvario attribute template and shows one parameter row
 * per attribute of that type. The constructor fills the combo box with only the definitions
 * flagged as LanvaRio 3 tables, then hides every row. Choosing an entry sets CurrentTableType,
 * whose setter rebuilds the row map. GetExerciseTemplate reads back the rows in use, in row order,
 * into an ExerciseTemplate. Only five rows exist, so a definition with more attributes throws.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Workout.Exercises
{
    /// <summary>
    /// Control to build a new exercise template without XML file knowledge.
    /// </summary>
    public partial class LanvaRio3Assistant : UserControl
    {
        /// <summary>
        /// Static, so one value is shared by all instances; FillComboBoxTableType preselects the
        /// entry whose Id equals it.
        /// </summary>
        private static string _lastSelectedTemplateId = null;
        private TemplateSetDefinition _currentTableType = null;

        public TemplateSetDefinition CurrentTableType
        {
            get { return _currentTableType; }
            // The setter always rebuilds the rows, even for an unchanged value; assigning null
            // hides every row.
            set 
            {
                _currentTableType = value;
                SetParameterMap();
            }
        }

        /// <summary>
        /// Control to build a new exercise template without XML file knowledge.
        /// </summary>
        public LanvaRio3Assistant()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            FillComboBoxTableType();
            SetParametersToInvisible();
        }

        private void SetParametersToInvisible()
        {
            parameterRow1.InUse = parameterRow2.InUse = parameterRow3.InUse =
            parameterRow4.InUse = parameterRow5.InUse = false;
        }

        private void FillComboBoxTableType()
        {
            //All LanvaRio 3 templates have a specific id
            AttributeTemplate M3Template = WorkoutManager.Instance.AttributeTemplates.GetTemplate("lanvario");
            // Without the template the combo box stays empty and CurrentTableType stays null, so
            // GetExerciseTemplate returns a null TableType and an empty Parameters list.
            if (M3Template == null)
            {
                ApplicationHelperTools.ShowWarning("Das lanvario Template konnte nicht abgerufen werden.", "", false, false);
                return;
            }

            TemplateSetDefinition[] M3TableTypes = M3Template.SetDefinitions;
            if (M3TableTypes == null)
                return;

            foreach (TemplateSetDefinition tableType in M3TableTypes)
            {
                // Only definitions flagged as LanvaRio 3 tables are offered.
                if (!tableType.IsLanvaRio3Template)
                    continue;

                // Each entry wraps its definition, which the selection handler unwraps again.
                comboBoxTableType.Items.Add(new SimpleTextListItem(tableType.DisplayName, tableType));
                
                // Setting SelectedIndex here raises SelectedIndexChanged, because the handler is
                // already wired in InitializeComponent.
                if (_lastSelectedTemplateId == tableType.Id)
                    comboBoxTableType.SelectedIndex = comboBoxTableType.Items.Count - 1;
            }
        }

        private void comboBoxTableType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The type test also skips a null selection, for example when SelectedIndex is -1.
            if (comboBoxTableType.SelectedItem is SimpleTextListItem)
                CurrentTableType = ((SimpleTextListItem)comboBoxTableType.SelectedItem).GetObject<TemplateSetDefinition>();
        }

        private void SetParameterMap()
        {
            // All rows are hidden first, so switching from a four-attribute type to a
            // two-attribute type leaves rows 3 and 4 hidden rather than showing stale attributes.
            SetParametersToInvisible();

            if (CurrentTableType == null)
                return;

            // The counter is 1-based to match the case labels in ShowRow, so the third attribute
            // goes to parameterRow3.
            int AttributeCount = 1;
            foreach (SetAttributeConfiguration attribute in CurrentTableType.Attributes)
            {
                ShowRow(AttributeCount, attribute);
                AttributeCount++;
            }
        }

        private void ShowRow(int rowCount, SetAttributeConfiguration attributeDefinition)
        {
            switch (rowCount)
            {
                case 1:
                    parameterRow1.SetAttribute = attributeDefinition;
                    parameterRow1.InUse = true;
                    break;
                case 2:
                    parameterRow2.SetAttribute = attributeDefinition;
                    parameterRow2.InUse = true;
                    break;
                case 3:
                    parameterRow3.SetAttribute = attributeDefinition;
                    parameterRow3.InUse = true;
                    break;
                case 4:
                    parameterRow4.SetAttribute = attributeDefinition;
                    parameterRow4.InUse = true;
                    break;
                case 5:
                    parameterRow5.SetAttribute = attributeDefinition;
                    parameterRow5.InUse = true;
                    break;
                // A sixth attribute lands here; rows 1 to 5 have already been shown, and the
                // exception propagates out through SetParameterMap and the CurrentTableType
                // setter.
                default: throw new System.Exception("Table definition extends the number of available rows. Please expand LanvaRio3Assistant!");
            }
        }

        /// <summary>
        /// SetParameterMap fills rows contiguously from row 1, so Parameters[i] belongs to the
        /// (i+1)-th attribute of TableType; with no table type, the list is empty.
        /// </summary>
        internal ExerciseTemplate GetExerciseTemplate()
        {
            ExerciseTemplate template = new ExerciseTemplate();
            template.TableType = CurrentTableType;
            template.Parameters = new List<ExerciseParameter>();

            if (parameterRow1.InUse)
                template.Parameters.Add(parameterRow1.GetParameter());
            if (parameterRow2.InUse)
                template.Parameters.Add(parameterRow2.GetParameter());
            if (parameterRow3.InUse)
                template.Parameters.Add(parameterRow3.GetParameter());
            if (parameterRow4.InUse)
                template.Parameters.Add(parameterRow4.GetParameter());
            if (parameterRow5.InUse)
                template.Parameters.Add(parameterRow5.GetParameter());

            return template;
        }
    }
}
