/*
 * Builds a tabbed editor from the current workout template and later collects the actions the user
 * turned on. Each set definition gets one tab, which holds a header panel and a panel of
 * AttributeActionSelectorControl rows, one row per shown attribute. The constructor that takes the
 * hosting ExerciseEditorControl runs InitializeCategories. For every set definition, that method
 * makes a pseudo category from the definition and a shared base layout category, then fills the
 * tab through GetHeaderPanel and SetGroupBox. The host supplies the template being edited and the
 * old and current workout dates. The field _yPos is shared layout state: it is reset for each tab,
 * advanced by the header height, and read by the column headings and the first selector, so the
 * header must be built before the group panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.ToolBar;
using EvmeVio.GUI.Style.Controls.Tabbing;
using EvmeVio.Localization;
using ToolBarButton = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton;

namespace EvmeVio.GUI.Workout.Exercises.ScheduleProgress
{
    public partial class ScheduleProgressControl : UserControl
    {
        /// <summary>
        /// Source of the edited template and of both dates used by the date adjustment. It is set
        /// only by the constructor that takes a host, and every lookup through it depends on that
        /// constructor having run.
        /// </summary>
        private readonly ExerciseEditorControl _hostingExerciseEditorControl;
        /// <summary>
        /// Vertical layout cursor shared by the header, the three column headings and the selector
        /// placement. It starts at 20 and is set back to 20 at the start of every tab.
        /// </summary>
        private int _yPos = 20;

        /// <summary>
        /// Designer constructor: it builds only the empty tab control and adds no tabs, so
        /// GetScheduleProgressCommands on such an instance returns an empty array.
        /// </summary>
        public ScheduleProgressControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The host is stored before InitializeCategories runs because SetGroupBox asks the host
        /// for the current template while the tabs are being built.
        /// </summary>
        public ScheduleProgressControl(ExerciseEditorControl hostingExerciseEditorControl)
        {
            // Dieser Aufruf ist für den Designer erforderlich.
            InitializeComponent();

            _hostingExerciseEditorControl = hostingExerciseEditorControl;

            // Alle Kategorien initialisieren
            InitializeCategories();
        }


        /// <summary>
        /// Creates one tab per set definition of the manager's current template, in template order.
        /// Tab content is laid out top down: _yPos 20 plus the 39-pixel header gives 59, where the
        /// column headings of that tab go.
        /// </summary>
        private void InitializeCategories()
        {
            // Both the control and each tab page scroll, so long attribute lists stay reachable
            // inside the fixed size.
            AutoScroll = true;

            // Fixed 30 by 45 tab header size; the tabs show an image instead of text.
            ciButtonTabCategoryTabView.ItemSize = new Size(30, 45);

            // Read once and shared by every tab, so all tabs take the same orientation and the
            // same row or column count from it.
            WorkoutSetCategory baseCategory = GetBaseCategory();

            foreach (TemplateSetDefinition tableTemplate in WorkoutAttributeTemplateManager.Instance.CurrentTemplate.SetDefinitions)
            {
                _yPos = 20;

                EvmeVioTabPage newTab = GetNewTab();

                // The image key is built from the set definition id; the existing example id
                // schedule gives icon_schedule.
                newTab.ImageId = "icon_" + tableTemplate.Id;

                // Header-Tabelle erstellen und zur Formularpage hinzufügen
                Panel headerPanel = GetHeaderPanel(tableTemplate, Width - 55);
                // During construction the control still has the designer width of 655, so the
                // header gets 600, its panel is 598 wide, the title label is 381 wide and the
                // hidden adjust button sits at x 393.
                newTab.Controls.Add(headerPanel);
                _yPos += headerPanel.Height;

                // The group panel reads _yPos for its headings and its first selector, so it has
                // to be built after the header has advanced the cursor.
                newTab.Controls.Add(SetGroupBox(tableTemplate, baseCategory));

                // Erstellter Tab wird zum CIButtonTabControl hinzugefügt
                ciButtonTabCategoryTabView.TabPages.Add(newTab);
            }

            // Man startet mit der ersten Kategorie (nur aus optischen Gründen, funktionell irrelevant)
            if (ciButtonTabCategoryTabView.TabPages.Count > 0)
            {
                ciButtonTabCategoryTabView.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns the template manager's first layout category. When there is no manager instance,
        /// no category list or an empty list, it returns a blank category with empty strings and
        /// AttributesInColumns orientation instead, so the caller never gets null from here.
        /// </summary>
        private static WorkoutSetCategory GetBaseCategory()
        {
            WorkoutSetCategory baseCategory = new WorkoutSetCategory("", "", "", WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation.AttributesInColumns);

            if (WorkoutAttributeTemplateManager.Instance != null &&
                WorkoutAttributeTemplateManager.Instance.CurrentWorkoutTemplateLayoutCategories != null &&
                WorkoutAttributeTemplateManager.Instance.CurrentWorkoutTemplateLayoutCategories.Count > 0)
            {
                baseCategory = WorkoutAttributeTemplateManager.Instance.CurrentWorkoutTemplateLayoutCategories[0];
            }

            return baseCategory;
        }

        // Button zum Anpassen der Termine erstellen
        private static ToolBarButton GetButtonAdjustDates(int parentWidth)
        {
            // Created hidden, with no Action set; its only behaviour is the Click handler that
            // GetHeaderPanel attaches.
            ToolBarButton buttonAdjustDates = new ToolBarButton
            {
                Action = null,
                Anchor = ((( AnchorStyles.Top | AnchorStyles.Left))),
                ButtonFunction = ToolBarButton.ToolBarButtonFunction.Ok,
                ButtonStyle = ToolBarButton.ToolBarButtonStyle.Bump,
            };
            buttonAdjustDates.InvertBackground = false;
            buttonAdjustDates.MouseOverImage = null;
            buttonAdjustDates.Name = "_buttonAdjustDates";
            buttonAdjustDates.RenderBorder = true;
            buttonAdjustDates.Rounded = true;
            buttonAdjustDates.Size = new Size(135, 30);
            // Position depends on the parent width. For a 598-wide header the button starts at x
            // 393 and, being 135 wide, ends at 528, inside the 205-pixel strip that GetLabelText
            // keeps clear on the right.
            buttonAdjustDates.Location = new Point(parentWidth - 205, 4);
            buttonAdjustDates.TabIndex = 3;
            // The caption is looked up in the workout UI dictionary through GlobalizationManager.
            buttonAdjustDates.Text = GlobalizationManager.Instance.GetString("workout", DictionaryType.UI, "scheduleActions.buttonAdjustExerciseDates");
            buttonAdjustDates.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonAdjustDates.UseVisualStyleBackColor = true;
            buttonAdjustDates.Visible = false;

            return buttonAdjustDates;
        }


        /// <summary>
        /// Builds the bold header title; null text becomes an empty string. The width is
        /// parentWidth minus 12 for the left offset and minus 205 for the button strip, so 598
        /// gives 381.
        /// </summary>
        private static Label GetLabelText(string text, int parentWidth)
        {
            if (text == null)
            {
                text = "";
            }

            return new Label
            {
                Anchor = ((( AnchorStyles.Top | AnchorStyles.Left))),
                BackColor = Color.Transparent,
                Font = new System.Drawing.Font("Tahoma", 12.0F, FontStyle.Bold, GraphicsUnit.Point, 0),
                ForeColor = Color.FromArgb(66, 66, 66),
                Location = new Point(12, 2),
                Name = "_labelText",
                Size = new Size(parentWidth - 12 - 205, 36),
                TabIndex = 1,
                Text = text,
                TextAlign = ContentAlignment.MiddleLeft
            };
        }

        // Neuen Tab erstellen
        private static EvmeVioTabPage GetNewTab()
        {
            // Each tab fills the tab control and scrolls on its own. Its colours come from the
            // shared style palette, and its text stays empty because the tab is shown by its
            // image.
            return new EvmeVioTabPage
            {
                Padding = new System.Windows.Forms.Padding(0),
                Text = "",
                AutoScroll = true,
                BackColor = GUITools.GetColor(EvmeVioColors.Background),
                ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText),
                Dock = DockStyle.Fill
            };
        }

        // Headerpanel erstellen
        private Panel GetHeaderPanel(WorkoutSetCategory category, int width)
        {
            // Category-keyed variant with the same layout as the TemplateSetDefinition overload
            // below; here the title comes from SetName and the panel name from CategoryID.
            Panel headerPanel = new Panel
            {
                Text = category.SetName,
                Anchor = ((( AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right))),
                Location = new Point(1, 1),
                Name = "_headerPanel" + category.CategoryID,
                Size = new Size(width - 2, 39),
                TabIndex = 30
            };

            // Both children are sized from the panel's real width, which is the width argument
            // minus 2.
            Label labelText = GetLabelText(category.SetName, headerPanel.Width);
            ToolBarButton buttonAdjustDates = GetButtonAdjustDates(headerPanel.Width);

            // Every header button gets the same handler, and that handler works across all tabs
            // rather than only the tab that owns the button.
            buttonAdjustDates.Click += ButtonAdjustDatesClicked;

            // Controls ketten und Panel zurückgeben
            headerPanel.Controls.Add(labelText);
            headerPanel.Controls.Add(buttonAdjustDates);

            return headerPanel;
        }

        // Überschriftenpanel erstellen
        // Settemplate statt set!!
        private Panel GetHeaderPanel(TemplateSetDefinition tableTemplate, int width)
        {
            // The title is the localized system string for the definition id with the
            // WorkoutCategories_ prefix, and the panel name is built from the id.
            Panel headerPanel = new Panel
            {
                Text = Tools.GetLocalizedSystemString(tableTemplate.Id, "WorkoutCategories_"),
                Anchor = ((( AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right))),
                Location = new Point(1, 1),
                Name = "_headerPanel" + tableTemplate.Id,
                Size = new Size(width - 2, 39),
                TabIndex = 30
            };

            // The same lookup runs a second time for the label, so the panel Text and the visible
            // title match.
            Label labelText = GetLabelText(Tools.GetLocalizedSystemString(tableTemplate.Id, "WorkoutCategories_"), headerPanel.Width);
            ToolBarButton buttonAdjustDates = GetButtonAdjustDates(headerPanel.Width);

            buttonAdjustDates.Click += ButtonAdjustDatesClicked;

            // Controls ketten und Panel zurückgeben
            headerPanel.Controls.Add(labelText);
            headerPanel.Controls.Add(buttonAdjustDates);

            return headerPanel;
        }

        /// <summary>
        /// Subtracts the host's old workout date from its current workout date and passes the
        /// whole-day count to date selectors. TimeSpan.Days truncates toward zero, so a target
        /// seven days and five hours later gives 7, and a target earlier than the old date gives a
        /// negative count.
        /// </summary>
        private void ButtonAdjustDatesClicked(object sender, EventArgs e)
        {
            DateTime targetDate = GetTargetDate();
            DateTime oldWorkoutDate = GetOldWorkoutDate();

            int numberOfDaysToAdjust;
            TimeSpan dateDiff = targetDate - oldWorkoutDate;
            numberOfDaysToAdjust = dateDiff.Days;

            // Checks each tab's direct children whose runtime type is exactly GroupBox, then those
            // children's children whose type is exactly AttributeActionSelectorControl and whose
            // AttributeType is Datum. Because the type checks compare types exactly, subclasses
            // are not matched.
            foreach (TabPage categoryTabPage in ciButtonTabCategoryTabView.TabPages)
            {
                if (categoryTabPage == null) continue;

                foreach (object pageControl in categoryTabPage.Controls)
                {
                    if (pageControl == null || pageControl.GetType() != typeof(GroupBox)) continue;

                    foreach (object groupChild in ((GroupBox)pageControl).Controls)
                        if (groupChild != null && groupChild.GetType() == typeof(AttributeActionSelectorControl) && ((AttributeActionSelectorControl)groupChild).AttributeType == ExerciseDataType.Datum)
                        {
                            ((AttributeActionSelectorControl)groupChild).SetDateAdjustmentAction(numberOfDaysToAdjust);
                        }
                }
            }
        }

        /// <summary>
        /// Both date lookups go straight to the host and need the constructor that sets it.
        /// </summary>
        private DateTime GetOldWorkoutDate()
        {
            return _hostingExerciseEditorControl.GetOldWorkoutDate();
        }

        private DateTime GetTargetDate()
        {
            return _hostingExerciseEditorControl.GetCurrentWorkoutDate();
        }

        /// <summary>
        /// Category-keyed variant: it takes the row and column counts from the category as given,
        /// and it counts attributes with the manager's NumberOfAttributes instead of
        /// NumberOfUsedAttributes.
        /// </summary>
        private Panel SetGroupBox(WorkoutSetCategory category)
        {
            // Starts 50 pixels narrower than the control and three font heights tall; the height
            // is replaced once a matching set definition is found.
            Panel groupBox = new Panel
            {
                Text = "",
                Size = new Size(Width - 50, Font.Height * 3)
            };

            // Überschriften für die Spalten
            groupBox.Controls.Add(GetLabelForRowsOrColumns());
            groupBox.Controls.Add(GetLabelForAttribute());
            groupBox.Controls.Add(GetLabelForValue());

            groupBox.Dock = DockStyle.Top;

            // The host's template is searched for the definition whose id equals the category id.
            // If none matches, the panel keeps its first height and holds only the three headings.
            AttributeTemplate callerTemplate = GetCurrentTemplate();

            foreach (TemplateSetDefinition setDefinition in callerTemplate.SetDefinitions)
            {
                // Selectors begin one font height below the heading row, which sits at _yPos.
                int yPosition = _yPos + Font.Height;

                // Bei der Kategorie angekommen?
                if (setDefinition.Id == category.CategoryID)
                {
                    // Counts every attribute, including Empty ones that are skipped, so
                    // RowOrColumnOfAttribute keeps the attribute's position in the template rather
                    // than its position on screen.
                    int rowColumnOffsetCounter = 0;

                    // Die Attribute in der Kategorie bzw. deren Settemplate
                    foreach (SetAttributeConfiguration currentSetAttribute in setDefinition.Attributes)
                    {
                        // Wird auch der Typ "NoDataType" angezeigt (abhängig vom Typ und von der Ausrichtung)
                        if (currentSetAttribute.Type != ExerciseDataType.Empty ||
                            category.AttributeOrientation == WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation.AttributesInColumns)
                        {
                            // Erstellen einen Attribut-Action
                            AttributeAction attributeAction = new AttributeAction
                            {
                                Category = category.CategoryID,
                                AttributeType = currentSetAttribute.Type,
                                Attribute = currentSetAttribute.GlobalizedName,
                                Activated = false,
                                SelectedAction = AttributeAction.AttributeActions.NoChange,
                                Value = "",
                                NumberOfFieldsForAttribute =
                                    category.AttributeOrientation == WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation.AttributesInRows
                                        ? category.Columns
                                        : category.Rows,
                                SelectedColumnsOrRows =
                                    new bool[
                                        category.AttributeOrientation == WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation.AttributesInRows
                                            ? category.Columns
                                            : category.Rows],
                                AttributeOrientation = category.AttributeOrientation,
                                RowOrColumnOfAttribute = rowColumnOffsetCounter,
                                AttributesInCategory = WorkoutAttributeTemplateManager.Instance.NumberOfAttributes(setDefinition),
                                FieldIndexOffsetForOldExerciseLayouts = WorkoutAttributeTemplateManager.Instance.GetFieldIndexOffsetForOldExerciseLayouts(),
                            };

                            // Every row or column starts out selected, so a new action covers all
                            // fields of its attribute until the user narrows it.
                            for (int i = 0; i < attributeAction.SelectedColumnsOrRows.Length; i++)
                            {
                                attributeAction.SelectedColumnsOrRows[i] = true;
                            }

                            // Der Actionselektor wird erstellt ...
                            AttributeActionSelectorControl attributeActionSelector = new AttributeActionSelectorControl
                            {
                                Location = new Point(20, yPosition),
                                AttributeAction = attributeAction,
                            };

                            groupBox.Controls.Add(attributeActionSelector);

                            // Selectors are stacked with a 10-pixel gap. With two selectors of
                            // height h starting at y, the cursor ends at y + 2h + 20.
                            yPosition += attributeActionSelector.Height + 10;
                        }

                        rowColumnOffsetCounter++;
                    }
                    // The panel ends 10 pixels below the last selector's gap.
                    groupBox.Height = yPosition + 10;
                }
            }
            groupBox.Location = new Point(10, _yPos);

            return groupBox;
        }

        // Wird für alle Settemplates der aktuellen Vorlage aufgerufen;
        // Setdefinition statt TableTemplate
        private Panel SetGroupBox(TemplateSetDefinition tableTemplate, WorkoutSetCategory baseCategory)
        {
            // The pseudo category decides orientation and field count. For example, a base
            // category laid out in columns with 5 rows and a definition with 4 attributes gives
            // Rows 5 and Columns 4, so each shown attribute gets 5 fields, all selected.
            WorkoutSetCategory category = CreatePseudoCategory(tableTemplate, baseCategory);

            Panel groupBox = new Panel
            {
                Text = "",
                Size = new Size(Width - 50, Font.Height * 3)
            };

            // Überschriften für die Spalten
            groupBox.Controls.Add(GetLabelForRowsOrColumns());
            groupBox.Controls.Add(GetLabelForAttribute());
            groupBox.Controls.Add(GetLabelForValue());

            groupBox.Dock = DockStyle.Top;

            // The tab list comes from the manager's CurrentTemplate, but the attributes are read
            // from the host's template, matched by id. A tab whose id is missing from the host's
            // template shows only its headings.
            AttributeTemplate callerTemplate = GetCurrentTemplate();

            foreach (TemplateSetDefinition currentSetDefinition in callerTemplate.SetDefinitions)
            {
                int yPosition = _yPos + Font.Height;

                // Bei der Kategorie angekommen?
                if (currentSetDefinition.Id == tableTemplate.Id)
                {
                    // Under AttributesInRows, Empty attributes get no selector, yet the counter
                    // still advances for them. With attributes A, Empty and B, the selectors for A
                    // and B get positions 0 and 2, and AttributesInCategory is 2.
                    int rowColumnOffsetCounter = 0;

                    // Die Attribute in der Kategorie bzw. deren Settemplate
                    foreach (SetAttributeConfiguration currentSetAttribute in currentSetDefinition.Attributes)
                    {
                        // Wird auch der Typ "NoDataType" angezeigt (abhängig vom Typ und von der Ausrichtung)
                        if (currentSetAttribute.Type != ExerciseDataType.Empty ||
                            category.AttributeOrientation == WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation.AttributesInColumns)
                        {
                            // Erstellen einen Attribut-Action
                            AttributeAction attributeAction = new AttributeAction
                            {
                                Category = category.CategoryID,
                                AttributeType = currentSetAttribute.Type,
                                Attribute = currentSetAttribute.GlobalizedName,
                                Activated = false,
                                SelectedAction = AttributeAction.AttributeActions.NoChange,
                                Value = "",
                                NumberOfFieldsForAttribute =
                                    category.AttributeOrientation == WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation.AttributesInRows
                                        ? category.Columns
                                        : category.Rows,
                                SelectedColumnsOrRows =
                                    new bool[
                                        category.AttributeOrientation == WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation.AttributesInRows
                                            ? category.Columns
                                            : category.Rows],
                                AttributeOrientation = category.AttributeOrientation,
                                RowOrColumnOfAttribute = rowColumnOffsetCounter,
                                AttributesInCategory = NumberOfUsedAttributes(tableTemplate.Attributes),
                                FieldIndexOffsetForOldExerciseLayouts = WorkoutAttributeTemplateManager.Instance.GetFieldIndexOffsetForOldExerciseLayouts(),
                            };
                            for (int i = 0; i < attributeAction.SelectedColumnsOrRows.Length; i++)
                            {
                                attributeAction.SelectedColumnsOrRows[i] = true;
                            }

                            // Der Actionselektor wird erstellt ...
                            AttributeActionSelectorControl attributeActionSelector = new AttributeActionSelectorControl
                            {
                                Location = new Point(20, yPosition),
                                AttributeAction = attributeAction,
                            };

                            groupBox.Controls.Add(attributeActionSelector);

                            yPosition += attributeActionSelector.Height + 10;
                        }

                        rowColumnOffsetCounter++;
                    }
                    // The panel height closes 10 pixels below the last selector's gap.
                    groupBox.Height = yPosition + 10;
                }
            }
            groupBox.Location = new Point(10, _yPos);

            return groupBox;
        }

        // Etwaige completely-null Typen herausrechnen...
        private int NumberOfUsedAttributes(SetAttributeConfiguration[] attributes)
        {
            // Counts the attributes whose Type is not Empty; an empty array gives 0.
            int usedAttributes = 0;
            foreach (SetAttributeConfiguration currentSetAttribute in attributes)
            {
                if (currentSetAttribute.Type != ExerciseDataType.Empty)
                    usedAttributes++;
            }
            return usedAttributes;
        }

        // "Kategorie" in dem Sinne, dass ein Settemplate, z. B. "schedule" auf die gewünschte Form angepaßt wird
        private WorkoutSetCategory CreatePseudoCategory(TemplateSetDefinition tableTemplate, WorkoutSetCategory baseCategory)
        {
            // Orientation always comes from the base category, never from the definition. The
            // definition id serves as both the category id and the name, and its Layout is passed
            // as the third argument.
            WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation orientation = baseCategory.AttributeOrientation;

            WorkoutSetCategory category = new WorkoutSetCategory(tableTemplate.Id,
                                                                 tableTemplate.Id,
                                                                 tableTemplate.Layout,
                                                                 orientation);

            // ToList copies the definition's array into a new list, so changes to the category's
            // list leave the definition untouched.
            category.Attributes = tableTemplate.Attributes.ToList();

            // The attribute count fills the dimension the attributes run along, and the other
            // dimension comes from the base category.
            if (orientation == WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation.AttributesInColumns)
            {
                category.Rows = baseCategory.Rows;
                category.Columns = tableTemplate.Attributes.Length;
            }
            else
            {
                category.Columns = baseCategory.Columns;
                category.Rows = tableTemplate.Attributes.Length;
            }

            return category;
        }

        // Die Überschrift für die Spalten, damit man auch hier errät, welches Attribut man bearbeitet
        private Label GetLabelForRowsOrColumns()
        {
            // Heading over the row or column selection at x 240. Its key follows the manager's
            // current orientation, not the tab's category: AttributesInColumns selects
            // table.zeilen, and any other orientation selects table.spalten.
            return new Label
            {
                Location = new Point(240, _yPos),
                TextAlign = ContentAlignment.TopCenter,
                AutoSize = false,
                Size = new Size(150, Font.Height + 5),
                Text =
                    GlobalizationManager.Instance.GetString("workout", DictionaryType.UI,
                                                            WorkoutAttributeTemplateManager.Instance.GetCurrentWorkoutTemplateOrientation() == WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation.AttributesInColumns
                                                                ? "table.zeilen"
                                                                : "table.spalten")
            };
        }

        private Label GetLabelForAttribute()
        {
            // Attribute heading at x 10, on the same _yPos row as the other two headings, so it
            // must be created while _yPos still holds the heading row.
            return new Label
            {
                Location = new Point(10, _yPos),
                TextAlign = ContentAlignment.TopCenter,
                AutoSize = false,
                Size = new Size(150, Font.Height + 5),
                Text = GlobalizationManager.Instance.GetString("workout", DictionaryType.UI, "table.labelAttribute")
            };
        }

        // Die Überschrift für die Werte, damit man auch hier errät, WAS man bearbeitet ;-)
        private Label GetLabelForValue()
        {
            // Value heading at x 120; all three headings are 150 wide and one font height plus 5
            // tall.
            return new Label
            {
                Location = new Point(120, _yPos),
                TextAlign = ContentAlignment.TopCenter,
                AutoSize = false,
                Size = new Size(150, Font.Height + 5),
                Text = GlobalizationManager.Instance.GetString("workout", DictionaryType.UI, "table.labelValue")
            };
        }

        // Bisherige Tabellenvorlage abholen
        private AttributeTemplate GetCurrentTemplate()
        {
            // The template being edited comes from the host, not from the template manager.
            return _hostingExerciseEditorControl.GetCurrentTemplate();
        }


        // Gibt die Kommandos zurück, die in der ScheduleProgress-View gemacht wurden ...
        // TemplateDefinitions statt Sets
        public AttributeAction[] GetScheduleProgressCommands()
        {
            // Looks two levels deep: each tab page's direct children, then their children. It
            // keeps only AttributeActionSelectorControl instances whose action is Activated and
            // whose SelectedAction is not NoChange. Results follow tab order and then control
            // order, and the array is empty when nothing qualifies.
            return
                (from categoryTabPage in ciButtonTabCategoryTabView.TabPages.Cast<TabPage>().Where(categoryTabPage => categoryTabPage != null)
                 from categoryGroupBox in categoryTabPage.Controls.Cast<Control>()
                 from actionSelectorControl in categoryGroupBox.Controls.Cast<Control>()
                 where
                     actionSelectorControl != null &&
                     actionSelectorControl is AttributeActionSelectorControl &&
                     ((AttributeActionSelectorControl)actionSelectorControl).AttributeAction.Activated &&
                     ((AttributeActionSelectorControl)actionSelectorControl).AttributeAction.SelectedAction != AttributeAction.AttributeActions.NoChange
                 select((AttributeActionSelectorControl)actionSelectorControl).AttributeAction).ToArray();
        }
    }
}
