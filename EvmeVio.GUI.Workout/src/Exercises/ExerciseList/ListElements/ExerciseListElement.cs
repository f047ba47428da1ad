/*
 * Draws one exercise as a list row, in a compact or a full view, and turns mouse, keyboard and
 * editor input into changes on the exercise. The attribute grid comes from an IExerciseLayout that
 * CreateLayout builds by reflection from the chosen template set. SetTemplate and
 * SetLanvaRioTemplate rebuild that layout and its data whenever the category or template changes.
 * RenderFullElement stores the grid offsets that MouseMove later uses for hit-testing. MouseMove
 * records the hovered area and MouseClick reads it, so tab focusing replays a move before each
 * click. CalcHeight recomputes the row heights that RequiredSize reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Workout.Exercises.ExerciseList.Layouts;
using EvmeVio.GUI.Workout.Properties;
using EvmeVio.Localization;
using Resources = EvmeVio.GUI.Workout.Properties.Resources;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements
{
    public class ExerciseListElement : CountListElement, IDragable
    {
        #region Nested type: AdditionalDataLayout

        /// <summary>
        /// Geometry of the info and alert block shown under the description. For the lanvario
        /// layout it is filled by MeasureAdditionalDataHeight. Other layouts get all-zero values.
        /// </summary>
        private struct AdditionalDataLayout
        {
            /// <summary>
            /// Height of the alert text row, never less than two NormalFont lines in the lanvario
            /// layout.
            /// </summary>
            public int AlertTextHeight;
            /// <summary>
            /// Hit and draw area of the info text. It starts 60 pixels right of the block's x,
            /// after the label column.
            /// </summary>
            public Rectangle InfoTextRectangle;
            public Rectangle InfoLabelRectangle;
            public int InfoTextHeight;
            public Rectangle AlertRectangle;
            public Rectangle AlertLabelRectangle;
            /// <summary>
            /// Bounding box of both rows. CalcHeight copies it into _layoutAreas[1], so MouseMove
            /// can tell whether the pointer is inside the block.
            /// </summary>
            public Rectangle AdditionalDataRectangle;
        }

        #endregion

        /// <summary>
        /// X of the text column and of the type button. DrawIndicatorPosition also adds it to y to
        /// place the feedback bar.
        /// </summary>
        private const int PICTURE_MARGIN = 200;
        private const int TEXT_HEIGHT = 50;
        /// <summary>
        /// Top of the description area. It is also used as the thumbnail's x inset, the feedback
        /// bar's x inset and the warning icon's width and height.
        /// </summary>
        private const int ExerciseDataAreaTop = 40;
        private static readonly Font NormalFont = new Font("Tahoma", 9.75f, FontStyle.Regular);
        private static readonly Font HeadlineFont = new Font("Tahoma", 12.0f, FontStyle.Regular);
        private static readonly Font HeadlineFont2 = new Font("Tahoma", 9.75f, FontStyle.Regular);
        private static readonly Color TextColor = Color.FromArgb(0, 0, 0);
        /// <summary>
        /// One-pixel bitmap shared by all rows. CalcHeight uses it only to get a Graphics for
        /// measuring text outside of painting.
        /// </summary>
        private static readonly Image TmpImage = new Bitmap(1, 1);
        /// <summary>
        /// Index 0 is the description area and index 1 the info/alert block. Rectangle is a struct,
        /// so the array holds copies, and later edits never reach ExerciseDataArea or
        /// AdditionalDataArea.
        /// </summary>
        private readonly Rectangle[] _layoutAreas;
        /// <summary>
        /// True after a click on the description area. It tells UpdateEditorText to skip lanvario
        /// validation and tells HandleTabBackward to leave the row.
        /// </summary>
        private bool _exerciseDescriptionSelected;
        private Image _exerciseImage;
        /// <summary>
        /// Null when the template set has no usable layout type. Every null-aware call then draws
        /// and measures no grid.
        /// </summary>
        private IExerciseLayout _layout;
        /// <summary>
        /// Chooses where UpdateEditorText writes the text: true sends it to a layout cell, false to
        /// the exercise description.
        /// </summary>
        private bool _layoutEditor;
        /// <summary>
        /// Grid origin relative to the element, stored by RenderFullElement and passed to
        /// GetEditableAreas for hit-testing.
        /// </summary>
        private int _layoutXOffset;
        private int _layoutYOffset;
        private bool _smallImageOver;
        private bool _toggleTypeButtonOver;
        private bool _zoomOver;
        private static Bitmap _warningImage;

        private Rectangle AdditionalDataArea = new Rectangle(200, 50, 500, NormalFont.Height*3);

        /// <summary>
        /// Index 0 is the info text area and index 1 the alert text area, both relative to the
        /// element.
        /// </summary>
        private Rectangle[] _additionalAreas = new[] {Rectangle.Empty, Rectangle.Empty};
        /// <summary>
        /// Which of _additionalAreas is hovered. It is only reset while the pointer is inside
        /// _layoutAreas[1].
        /// </summary>
        private int _additionalAreaIndex;
        /// <summary>
        /// Index into _layoutAreas under the pointer from the last MouseMove, or -1. MouseClick
        /// relies on it.
        /// </summary>
        private int _areaIndex = -1;
        private Rectangle ExerciseDataArea = new Rectangle(200, ExerciseDataAreaTop, 500, 48);

        /// <summary>
        /// Target of the open editor: a _layoutAreas index, or a layout cell index when
        /// _layoutEditor is true.
        /// </summary>
        private int _editorIndex = -1;
        private int _fullheight = 89;

        /// <summary>
        /// Layout cell that tab navigation counts from. It is -1 after a description or info/alert
        /// click, which HandleTabForward treats as "before the first cell".
        /// </summary>
        private int _indexOfLastSelectedArea = -1;
        protected bool Over;
        /// <summary>
        /// Hovered rectangle relative to the element. Rendering fills it as a highlight, and a
        /// non-empty value selects the I-beam cursor.
        /// </summary>
        private Rectangle _overArea = Rectangle.Empty;
        private int _smallheight = 50;

        /// <summary>
        /// Only X and Y are changed after construction. The constructor sets X and CalcHeight sets
        /// Y, so the copy and paste buttons line up beside it.
        /// </summary>
        private Rectangle _toggleTypeButton = new Rectangle(0, 60, 60, 40);

        public ExerciseListElement(Control parent, ExerciseData exercise)
            : base(parent)
        {
            ViewMode = ExerciseViewMode.Full;

            // AdditionalData is made non-null here because measuring and drawing read its InfoText
            // and AlertText without checks.
            Exercise = exercise;
            if (Exercise.AdditionalData == null)
            {
                Exercise.AdditionalData = new ExerciseAdditionalData(string.Empty, string.Empty);
            }
            if (Exercise.Info == null)
            {
                return;
            }
            // Areas must exist before SetCategoryId, because SetCategoryId builds the layout and
            // CalcHeight writes into these slots.
            _layoutAreas = new[] { ExerciseDataArea, AdditionalDataArea};
            SetCategoryId(Exercise.CategoryId);
            CalcHeight();

            // content of exercise infos
            IEnumerable<TrainingFeedbackItem> trainingFeedbackItems =
                WorkoutManager.Instance.TrainingFeedback.GetFeedbacksByExercise(exercise.Info.Id);

            // Exercise Type
            _toggleTypeButton.X = PICTURE_MARGIN;

            //// Copy
            CopyButton.X = _toggleTypeButton.X + _toggleTypeButton.Width + 5;

            // Paste
            PasteButton.X = CopyButton.X + CopyButton.Width + 5;
            // Stores the feedback indicator value once, at construction. Later feedback is not
            // picked up by this row.
            CalculateFeedbackValue(trainingFeedbackItems);
        }

        protected override bool PasteButtonVisible
        {
            get { return ViewMode == ExerciseViewMode.Full; }
        }

        protected override bool CopyButtonVisible
        {
            get { return ViewMode == ExerciseViewMode.Full; }
        }

        /// <summary>
        /// Loads the warning icon resource on first use and reuses it for all rows.
        /// </summary>
        private static Bitmap WarningImage
        {
            get
            {
                if (_warningImage == null)
                {
                    _warningImage = Resources.icon_dreieck;
                }
                return _warningImage;
            }
        }

        #region Properties (2)

        public ExerciseData Exercise { get; }

        /// <summary>
        /// Checks run in a fixed order: compact view, hovered zoom or type button, small image,
        /// hovered editable area, then the base cursor.
        /// </summary>
        public override Cursor Cursor
        {
            get
            {
                // Hand when exercise is in SMALL mode
                if (ViewMode == ExerciseViewMode.Small)
                {
                    return Cursors.Hand;
                }
                // Hand when zooming in or table types are clickable
                if (_zoomOver || _toggleTypeButtonOver)
                {
                    return Cursors.Hand;
                }
                // Regular HSplit cursor when over "small" picture
                if (_smallImageOver)
                {
                    return Cursors.SizeAll;
                }

                // I-Beam cursor when over description
                if (_overArea != Rectangle.Empty)
                {
                    return Cursors.IBeam;
                }
                return base.Cursor;
            }
        }

        #endregion

        /// <summary>
        /// int.MinValue means there is no feedback, and DrawFeedbackIndicator then draws nothing.
        /// </summary>
        private int _feedbackValue = int.MinValue;

        #region Methods (46)

        /// <summary>
        /// Calculates the indicator for exercise content
        /// </summary>
        /// <param name="feedbacks">Collection of feedbacks</param>
        private void CalculateFeedbackValue(IEnumerable<TrainingFeedbackItem> feedbacks)
        {
            // The sequence is materialized once, so it is not enumerated again by Any, First or
            // the mean.
            TrainingFeedbackItem[] trainingFeedbackItems = feedbacks?.ToArray();

            if (trainingFeedbackItems == null || !trainingFeedbackItems.Any())
            {
                _feedbackValue = int.MinValue;
                return;
            }

            // With ShowOwnlyLastFeedback the first item, in the order the sequence returns, is
            // used as-is, which can be negative. Otherwise the mean of the positive values is
            // used.
            _feedbackValue = ExerciseEditorControl.ShowOwnlyLastFeedback
                ? trainingFeedbackItems.First().Feedback
                : CalculateMeanValue(trainingFeedbackItems);
        }

        /// <summary>
        /// Averages only positive feedback values and rounds with Math.Round's default to-even
        /// rule. For example, 2, -1 and 1 give sum 3 over count 2, so 1.5 rounds to 2. When no
        /// value is positive the sum is 0 and the result is 0, which avoids dividing by zero.
        /// </summary>
        private static int CalculateMeanValue(TrainingFeedbackItem[] trainingFeedbackItems)
        {
            if (trainingFeedbackItems == null || trainingFeedbackItems.Length < 1)
            {
                return 0;
            }
            double sum = 0;
            int valueCount = 0;
            // Take only the in relation to last time
            foreach (TrainingFeedbackItem feedback in trainingFeedbackItems)
            {
                if (feedback != null && feedback.Feedback > 0)
                {
                    sum += feedback.Feedback;
                    valueCount++;
                }
            }
            return sum == 0 ? 0 : (int)Math.Round(sum / valueCount);
        }

        /// <summary>
        /// Recomputes _smallheight, _fullheight, the widths and heights of both areas, and the Y of
        /// the type, copy and paste buttons. With no layout, y goes 40, then 90 after the button
        /// and 10-pixel gap, then 105, so the full height is Math.Max(210, 125) = 210.
        /// </summary>
        private void CalcHeight()
        {
            _smallheight = TEXT_HEIGHT;

            int y = ExerciseDataAreaTop;

            // Both areas stretch from their X to the right edge of BoundingRect, so a resize
            // changes their width on the next call.
            _layoutAreas[0].Width = BoundingRect.Width - _layoutAreas[0].X;
            _layoutAreas[1].Width = BoundingRect.Width - _layoutAreas[1].X;
            int descriptionHeight = 0;
            int additionalDataHeight = 0;

            if (_layout != null)
            {
                using (Graphics graphics = Graphics.FromImage(TmpImage))
                {
                    if (_layout.DescriptionTextVisible)
                    {
                        // Description height is the measured wrapped height plus 30 pixels of
                        // padding. It stays 0 when the layout hides the description.
                        descriptionHeight =
                            graphics.MeasureString(Exercise.Description, NormalFont,
                                    BoundingRect.Width - _layoutAreas[0].X)
                                .ToSize()
                                .Height + 30;
                        y += descriptionHeight;
                    }
                    // Uses _layoutAreas[0].Height as left by the previous call, since that height
                    // is only reassigned below.
                    AdditionalDataLayout parameters =
                        MeasureAdditionalDataHeight(graphics, _layoutAreas[1].X, _layoutAreas[0].Y + _layoutAreas[0].Height);
                    // One extra NormalFont height is added on top of the two row heights. For
                    // non-lanvario layouts both rows are 0, so only that one line remains.
                    additionalDataHeight = parameters.AlertTextHeight + parameters.InfoTextHeight + NormalFont.Height;
                    _additionalAreas[0] = parameters.InfoTextRectangle;
                    _additionalAreas[1] = parameters.AlertRectangle;
                    y += additionalDataHeight;
                    _layoutAreas[1] = parameters.AdditionalDataRectangle;
                }
            }
            // Hit height is 5 pixels less than the measured block. When the description is hidden
            // this gives -5, and a Rectangle with negative height contains no point.
            _layoutAreas[0].Height = descriptionHeight - 5;
            _toggleTypeButton.Y = y;
            CopyButton.Y = y;
            PasteButton.Y = y;
            y += _toggleTypeButton.Height + 10;

            y += 15 + (_layout?.GetHeight() ?? 0);
            // Never less than 210, which leaves room for the 150-pixel thumbnail drawn from y + 50
            // and the feedback bar at y + 200.
            _fullheight = Math.Max(210, y + 20);
        }

        /// <summary>
        /// Keeps the current template and passes it as the old id, so only a category change can
        /// reset the data. No refresh is requested.
        /// </summary>
        public void SetCategoryId(string categoryId)
        {
            SetTemplate(categoryId, Exercise.AttributeTemplateId, false);
        }

        public void SetTemplate(string id)
        {
            // The new id is stored before the call and the previous one is passed as old, so
            // SetTemplate sees a template change and resets and pastes the data.
            var oldAttributeTemplateId = Exercise.AttributeTemplateId;
            Exercise.AttributeTemplateId = id;
            SetTemplate(Exercise.CategoryId, oldAttributeTemplateId, false);
        }

        public void SetTemplate(string categoryId, string oldTemplateId, bool refresh = true)
        {
            // The data array and category are captured before anything changes, so the old values
            // can be pasted into the new empty data set at the end.
            ExerciseDataSet[] exerciseDataSets = Exercise.Data;
            string currentCategoryId = Exercise.CategoryId;
            // The lanvario template uses its own category mapping and returns early. Its pasting
            // rule is the same as the one at the end of this method.
            if (Exercise.AttributeTemplateId == "lanvario")
            {
                SetLanvaRioTemplate(categoryId, oldTemplateId, refresh);
                if (oldTemplateId != Exercise.AttributeTemplateId
                || (Exercise.CategoryId != currentCategoryId && exerciseDataSets != null && exerciseDataSets.Length > 0))
                {
                    ExerciseListView.PasteDataToExercise(ref Exercise.Data, exerciseDataSets);
                }
                return;
            }
            // An empty category falls back to the exercise's recommended attribute type.
            if (string.IsNullOrEmpty(categoryId))
            {
                categoryId = Exercise.Info.RecommendedAttributeType;
            }

            // Ids starting with "mc_" are lanvario forms. They are mapped back before the layout
            // and set are looked up in this non-lanvario path.
            if (categoryId.IndexOf("mc_") == 0)
            {
                categoryId = ApplicationHelperTools.LanvaRioAttributeTypeReverseMapper(categoryId);
            }
            AttributeTemplate template = WorkoutManager.Instance.AttributeTemplates.GetTemplate(Exercise.AttributeTemplateId);
            _layout = CreateLayout(template, categoryId);
            if (_layout != null)
            {
                _layout.Initialize(template, Exercise, categoryId);
                // Data is replaced with the layout's empty set when the category or template
                // differs, or when there is no data yet. Otherwise existing values stay.
                if (Exercise.CategoryId != categoryId || Exercise.AttributeTemplateId != oldTemplateId
                || Exercise.Data == null || Exercise.Data?.Length == 0)
                {
                    Exercise.Data = _layout.CreateEmptyDataSet();
                }
            }
            else
            {
                Exercise.Data = new ExerciseDataSet[0];
            }
            TemplateSetDefinition set = template.GetSet(categoryId);
            // A category the template does not define is stored as "default".
            Exercise.CategoryId = set == null ? "default" : set.Id;
            if (Exercise.CategoryId.IndexOf("mc_") == 0)
            {
                Exercise.CategoryId = ApplicationHelperTools.LanvaRioAttributeTypeReverseMapper(Exercise.CategoryId);
            }
            // Old values are carried over when the template changed, or when the category changed
            // and there was data before. A category change with no previous data keeps the fresh
            // empty set.
            if (oldTemplateId != Exercise.AttributeTemplateId
                || (Exercise.CategoryId != currentCategoryId && exerciseDataSets != null && exerciseDataSets.Length > 0))
            {
                ExerciseListView.PasteDataToExercise(ref Exercise.Data, exerciseDataSets);
            }
            // The old hover rectangle may not exist in the new layout, so the highlight is
            // cleared.
            _overArea = Rectangle.Empty;
            if (!refresh)
            {
                return;
            }
            CalcHeight();
            OnRefreshRequired(true);
        }

        /// <summary>
        /// Lanvario variant of SetTemplate. Categories are mapped into lanvario form and stored
        /// unmapped-back, and the data resets only when it is null or the category or template
        /// differs, not when it is empty.
        /// </summary>
        public void SetLanvaRioTemplate(string categoryId, string oldAttributeTemplateId, bool refresh)
        {
            if (string.IsNullOrEmpty(categoryId))
            {
                // With no category given, interval workouts default to the tabata set. Others map
                // the exercise's recommended type into its lanvario form.
                if (ExerciseEditorControl.CurrentWorkout.WorkoutType == TrainingplanType.tabata)
                {
                    // With no category given, tabata workouts use the "mc_tabata" set.
                    categoryId = "mc_tabata";
                }
                else
                {
                    categoryId = ApplicationHelperTools.LanvaRioAttributeTypeMapper(Exercise.Info.RecommendedAttributeType);
                }
            }
            else
            {
                categoryId = ApplicationHelperTools.LanvaRioAttributeTypeMapper(categoryId);
            }

            AttributeTemplate template = WorkoutManager.Instance.AttributeTemplates.GetTemplate(Exercise.AttributeTemplateId);
            // Same resolution as SetTemplate, but with the mapped lanvario category.
            _layout = CreateLayout(template, categoryId);
            if (_layout != null)
            {
                _layout.Initialize(template, Exercise, categoryId);
                ExerciseDataSet[] emptyExerciseSets = _layout.CreateEmptyDataSet();
                if (Exercise.Data == null || Exercise.CategoryId != categoryId || Exercise.AttributeTemplateId != oldAttributeTemplateId)
                {
                    Exercise.Data = emptyExerciseSets;
                }
            }
            else
            {
                Exercise.Data = new ExerciseDataSet[0];
            }
            var set = template.GetSet(categoryId);
            Exercise.CategoryId = set == null ? "default" : set.Id;
            _overArea = Rectangle.Empty;
            if (!refresh)
            {
                return;
            }
            CalcHeight();
            OnRefreshRequired(true);
        }

        /// <summary>
        /// Reads the set's Layout string as a type name, resolves it with Type.GetType and creates
        /// an instance. A missing template, set or type, a type that is not an IExerciseLayout, or
        /// any exception gives null.
        /// </summary>
        private static IExerciseLayout CreateLayout(AttributeTemplate attrTemplate, string setId)
        {
            try
            {
                string attr = attrTemplate?.GetSet(setId)?.Layout;
                var type = attr != null ? Type.GetType(attr) : null;
                if (type == null)
                {
                    return null;
                }
                return type.TryCreateInstance() as IExerciseLayout;
            }

            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Updates hover state for the type button, the description, the info and alert areas, and
        /// the layout cells. A refresh is requested only when that state changes. Positions are
        /// relative to the element, matching the stored rectangles.
        /// </summary>
        public override void MouseMove(Point position)
        {
            base.MouseMove(position);
            bool refreshNeeded = false;

            // mouse over Exercise Type button
            if (_toggleTypeButton.Contains(position))
            {
                // The tooltip is requested only on entry, not on every move inside the button. It
                // appears 20 pixels below the pointer, shifted by CurrentYOffSet.
                if (!_toggleTypeButtonOver)
                {
                    OnToolTipRequested(Localization.Application.ExerciseEditor_TooltipTableTypeButton,
                        new Point(position.X, position.Y + 20 + CurrentYOffSet));
                    _toggleTypeButtonOver = true;
                    Cursor.Current = Cursors.Hand;
                    refreshNeeded = true;
                }
            }
            else if (_toggleTypeButtonOver)
            {
                _toggleTypeButtonOver = false;
                Cursor.Current = Cursors.Default;
                refreshNeeded = true;
            }

            if (ViewMode == ExerciseViewMode.Full)
            {
                Rectangle area = Rectangle.Empty;
                _areaIndex = -1;

                // The first area containing the point wins. Index 0 is the description and index 1
                // the info/alert block.
                for (int i = 0; i < _layoutAreas.Length; i++)
                {
                    if (_layoutAreas[i].Contains(position))
                    {
                        area = _layoutAreas[i];
                        _areaIndex = i;
                        break;
                    }
                }
                // Inside the block only the info or alert rectangle counts as hovered. The gap
                // between them leaves the area empty and _additionalAreaIndex at -1.
                if (_layout != null && _areaIndex == 1)
                {
                    area = Rectangle.Empty;
                    _additionalAreaIndex = -1;
                    for (int i = 0; i < _additionalAreas.Length; i++)
                    {
                        if (_additionalAreas[i].Contains(position))
                        {
                            _additionalAreaIndex = i;
                            area = _additionalAreas[i];
                            break;
                        }
                    }
                }


                // Layout cells are checked last, so a hit there overrides any area found above.
                // EditorOverIndex is reset to -1 first, so a stale cell cannot be clicked.
                if (_layout != null)
                {
                    Rectangle[] overAreas = _layout.GetEditableAreas(_layoutXOffset, _layoutYOffset);
                    _layout.EditorOverIndex = -1;

                    for (int i = 0; i < overAreas.Length; i++)
                    {
                        if (overAreas[i].Contains(position))
                        {
                            area = overAreas[i];
                            _layout.EditorOverIndex = i;
                            break;
                        }
                    }
                }

                refreshNeeded |= _overArea != area;
                _overArea = area;
            }

            if (refreshNeeded)
            {
                OnRefreshRequired();
            }
        }

        /// <summary>
        /// Acts on the hover state from the last MouseMove: the type button opens the category
        /// menu, an area opens its editor, otherwise a hovered layout cell opens a cell editor.
        /// </summary>
        public override void MouseClick(Point position)
        {
            base.MouseClick(position);

            if (ViewMode == ExerciseViewMode.Small)
            {
                return;
            }
            if (_toggleTypeButton.Contains(position))
            {
                ToggleTypeMode();
                return;
            }
            // Set even when no area is hit, so clicking a layout cell clears the description flag
            // used by tabbing and validation.
            _exerciseDescriptionSelected = _areaIndex == 0;
            // Select an area for editing
            if (_areaIndex != -1)
            {
                // Clicking the description or the info/alert block resets the tab position to
                // "before the first cell".
                _indexOfLastSelectedArea = -1;
                _editorIndex = _areaIndex;
                _layoutEditor = false;
                switch (_areaIndex)
                {
                    case 0:
                        // Description editor is multi-line with data type Custom. The last
                        // argument flags the lanvario layout.
                        OnShowEditor(_layoutAreas[0], true, Exercise.Description, ExerciseDataType.Custom, _layout.GetType() == typeof(Layouts.LanvarioLayout));
                        break;
                    case 1:
                        if (_additionalAreaIndex != -1)
                        {
                            OnShowAdditionalEditor(
                                _additionalAreas[_additionalAreaIndex], Exercise.AdditionalData,
                                _additionalAreaIndex);

                        }
                        break;
                }
            }
            // Select an area for editing
            else if (_layout != null && _layout.EditorOverIndex != -1)
            {
                // New Editor position
                _editorIndex = _layout.EditorOverIndex;
                // Remembering the cell lets HandleTabForward and HandleTabBackward step from it.
                _indexOfLastSelectedArea = _editorIndex;
                _layoutEditor = true;
                OnShowEditor(
                    _layout.GetOverRectangle(_layoutXOffset, _layoutYOffset),
                    _layout.IsEditorMultiLine(), _layout.GetEditorData(),
                    _layout.GetEditableAreaType(_layout.EditorOverIndex), _layout.GetType() == typeof(Layouts.LanvarioLayout));
            }
        }

        /// <summary>
        /// Shows a context menu with one radio item per set of the current template, labeled from
        /// the "sets.&lt;id&gt;" system string and checked for the current category. Choosing an
        /// item calls SwitchCategory.
        /// </summary>
        public void ToggleTypeMode()
        {
            if (ViewMode == ExerciseViewMode.Small)
            {
                return;
            }

            var contextMenu = new ContextMenu(
                WorkoutManager.Instance.AttributeTemplates.GetTemplate(Exercise.AttributeTemplateId).SetDefinitions
                    .Select(element => new { trainingSet = element, attributeSetId = element })
                    .Select(
                        c =>
                            new MenuItem(
                                GlobalizationManager.Instance.GetString("workout", DictionaryType.System,
                                    "sets." + c.trainingSet.Id),
                                (obj, args) => SwitchCategory(((MenuItem)obj).Parent, c.trainingSet.Id)) { RadioCheck = true, Checked = Exercise.CategoryId == c.trainingSet.Id })
                    .ToArray());
            // Disposing the menu clears the type button hover. SwitchCategory disposes it after a
            // choice.
            contextMenu.Disposed += delegate
            {
                _toggleTypeButtonOver = false;
                OnRefreshRequired(false);
            };
            // The position comes from the last DrawButtons call, so the menu appears where the
            // button was last drawn.
            contextMenu.Show(Parent, _contextMenuPosition);
        }

        /// <summary>
        /// The menu item's Parent is the context menu, so disposing it here runs the Disposed
        /// handler set in ToggleTypeMode.
        /// </summary>
        private void SwitchCategory(IDisposable menu, string id)
        {

            SetCategoryId(id);
            menu?.Dispose();

            OnRefreshRequired(true);
        }

        /// <summary>
        /// Clears hover flags and the highlight. _toggleTypeButtonOver is only cleared by MouseMove
        /// or the menu's Disposed handler.
        /// </summary>
        public override void MouseLeave()
        {
            _zoomOver = false;
            _smallImageOver = false;
            _overArea = Rectangle.Empty;
            base.MouseLeave();
        }

        /// <summary>
        /// Writes text from the open editor to the layout cell or the description, then remeasures,
        /// because the description's height affects the row height and grid position.
        /// </summary>
        public override void UpdateEditorText(string text, bool validateForLanvaRio)
        {
            // The lanvario value check applies only to parameter cells. Description text passes
            // through unchanged.
            if (validateForLanvaRio && !_exerciseDescriptionSelected)
            {
                // Lanvario parameter text goes through
                // WorkoutTools.LanvaRioExerciseParameterValidator before it is stored.
                text = WorkoutTools.LanvaRioExerciseParameterValidator(text);

            }

            // mustRedraw == true if user entered a value that's exceeding the limit (e.g. time larger than 100 minutes)
            // that caused a correction.
            bool mustRedraw;
            // exercise description?
            if (_layoutEditor)
            {
                // SetEditorData's return value decides whether the refresh forces a full redraw.
                mustRedraw = _layout.SetEditorData(text, _editorIndex);
            }
            else
            {
                Exercise.Description = text;
                mustRedraw = true;
                OnRefreshRequired(false);
            }
            CalcHeight();
            OnRefreshRequired(mustRedraw);
            base.UpdateEditorText(text, validateForLanvaRio);
        }


        /// <summary>
        /// Index 0 sets the info text and 1 the alert text. Other indexes change nothing but are
        /// still forwarded to base. The new height is picked up on the next RequiredSize, which
        /// calls CalcHeight.
        /// </summary>
        public override void UpdateAdditionalData(string text, int additionalDataIndex)
        {
            switch (additionalDataIndex)
            {
                case 0:
                    Exercise.AdditionalData.InfoText = text;
                    break;
                case 1:
                    Exercise.AdditionalData.AlertText = text;
                    break;
            }
            

            base.UpdateAdditionalData(text, additionalDataIndex);
        }

        /// <summary>
        /// Both conversions pass the exercise itself, so they carry its current state at the time
        /// of the call.
        /// </summary>
        public override WorkoutContentDBObject ToDbObject()
        {
            return new WorkoutContentDBObject(Exercise);
        }

        public override IXmlConvertable ToXmlConvertable()
        {
            return Exercise;
        }

        /// <summary>
        /// Tabs inside the row: from "no cell" to the first tabbing cell, then cell by cell.
        /// focusToNextItem is true when the row is done. With 4 cells and first index 1, the steps
        /// are 1, 2, 3, then the next item, since 3 + 1 is not below 4. In compact view the row
        /// keeps focus.
        /// </summary>
        public override void HandleTabForward(out bool focusToNextItem)
        {
            if (ViewMode != ExerciseViewMode.Full)
            {
                focusToNextItem = false;
                return;
            }
            int numberOfEditableAreas = _layout.NumberOfEditableAreas();
            if (_indexOfLastSelectedArea == -1)
            {
                // When the first tabbing index is not below the count, the row has no cells to
                // visit and focus moves on.
                if (_layout.GetFirstTabbingIndex() < numberOfEditableAreas)
                {
                    FocusEditableArea(_layout.GetFirstTabbingIndex());
                    focusToNextItem = false;
                }
                else
                {
                    focusToNextItem = true;
                }
            }
            else if (_indexOfLastSelectedArea + 1 < numberOfEditableAreas)
            {
                FocusEditableArea(_indexOfLastSelectedArea + 1);
                focusToNextItem = false;
            }
            else
            {
                focusToNextItem = true;
            }
        }

        /// <summary>
        /// Reverse of HandleTabForward. The description leaves the row, a cell above the first
        /// tabbing index steps back one cell, and the first tabbing cell or cell 0 goes to the
        /// description. With first index 1, cell 2 goes to 1 and cell 1 goes to the description.
        /// </summary>
        public override void HandleTabBackward(out bool focusToPreviousItem)
        {
            if (ViewMode != ExerciseViewMode.Full)
            {
                focusToPreviousItem = false;
                return;
            }
            if (_exerciseDescriptionSelected)
            {
                focusToPreviousItem = true;
            }
            else if (_indexOfLastSelectedArea > 0 && _indexOfLastSelectedArea > _layout.GetFirstTabbingIndex())
            {
                FocusEditableArea(_indexOfLastSelectedArea - 1);
                focusToPreviousItem = false;
            }
            else if (_indexOfLastSelectedArea == 0 && _layoutAreas.Length > 0 || _indexOfLastSelectedArea > 0 && _indexOfLastSelectedArea == _layout.GetFirstTabbingIndex())
            {
                FocusExerciseDescription();
                focusToPreviousItem = false;
            }
            else
            {
                focusToPreviousItem = true;
            }
        }

        /// <summary>
        /// Replays a move and then a click at the cell's top-left corner. Rectangle.Contains
        /// includes that corner, so MouseMove sets EditorOverIndex before MouseClick reads it.
        /// </summary>
        private void FocusEditableArea(int areaIndex)
        {
            Rectangle[] editableAreas = _layout.GetEditableAreas(_layoutXOffset, _layoutYOffset);
            MouseMove(editableAreas[areaIndex].Location);
            MouseClick(editableAreas[areaIndex].Location);
        }

        /// <summary>
        /// The same move-then-click replay on the description area, which sets _areaIndex to 0 so
        /// MouseClick opens the description editor.
        /// </summary>
        private void FocusExerciseDescription()
        {
            MouseMove(_layoutAreas[0].Location);
            MouseClick(_layoutAreas[0].Location);
        }

        /// <summary>
        /// Forward focus starts at the description. Backward focus starts at the last cell, or at
        /// the description when the count equals the first tabbing index and no cell can be tabbed
        /// to.
        /// </summary>
        public override void Focus(bool forward)
        {
            if (_layoutAreas.Length > 0)
            {
                if (forward)
                {
                    FocusExerciseDescription();
                }
                else
                {
                    if (_layout.NumberOfEditableAreas() == _layout.GetFirstTabbingIndex())
                    {
                        FocusExerciseDescription();
                    }
                    else
                    {
                        FocusEditableArea(_layout.NumberOfEditableAreas() - 1);
                    }
                }
            }
            else
            {
                MouseClick(new Point(0, 0));
            }
        }

        #endregion

        /// <summary>
        /// For drag and drop the whole element is the payload, and only moving is offered.
        /// </summary>
        public object DragObject
        {
            get { return this; }
        }

        public DragDropEffects DragDropEffects
        {
            get { return DragDropEffects.Move; }
        }

        /// <summary>
        /// Width is a fixed 540. Heights are recomputed on each query, so text or resize changes
        /// are picked up without an explicit refresh.
        /// </summary>
        public override Size RequiredSize
        {
            get
            {
                CalcHeight();
                switch (ViewMode)
                {
                    case ExerciseViewMode.Small:
                        return new Size(540, _smallheight);
                    default:
                        return new Size(540, _fullheight);
                }
            }
        }

        private Point _contextMenuPosition = Point.Empty;
        /// <summary>
        /// The type button rectangle is element-relative and is offset by clip to draw. It is
        /// skipped in compact view, which has no button.
        /// </summary>
        private void DrawButtons(Graphics g, Rectangle clip)
        {
            if (ViewMode == ExerciseViewMode.Small)
            {
                return;
            }
            // draw Button
            Rectangle b = new Rectangle(_toggleTypeButton.Location, _toggleTypeButton.Size);
            b.Offset(clip.X, clip.Y);
            EvmeVioRenderer.ButtonRenderer.RenderActionButton(g, b, ColorGraduations.ColorFull,
                EvmeVioStyle.Icons.ActionToggleGrod);
            // Stores the point where ToggleTypeMode later shows its context menu.
            _contextMenuPosition = new Point(clip.X + b.Left, clip.Y + b.Height);
        }

        /// <summary>
        /// Compact row: a 48x48 thumbnail at x 200 and the exercise name at x 260, 18 pixels down.
        /// </summary>
        private void RenderSmallElement(Graphics g, Rectangle clip, bool over)
        {
            DrawFrameBorder(g, new Rectangle(clip.X, clip.Y, clip.Width, clip.Height), over);
            int top = clip.Y;
            Image image = WorkoutManager.Instance.Factory.GetThumbnail(Exercise.Info);
            Rectangle imageBounds = new Rectangle(clip.X + PICTURE_MARGIN, top + 1, 48, 48);

            g.DrawImage(image, imageBounds, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);

            using (SolidBrush textBrush = new SolidBrush(TextColor))
            {
                g.DrawString(Exercise.Name, HeadlineFont2, textBrush, clip.X + 260, top + 18);
            }
        }

        /// <summary>
        /// Full row, drawn in order: the hover highlight (so text lands on top), thumbnail,
        /// feedback bar, name, description, lanvario info/alert block, then the attribute grid
        /// through the layout. It also stores the grid offsets MouseMove uses.
        /// </summary>
        private void RenderFullElement(Graphics g, Rectangle clip, bool over)
        {
            var isLanvario = _layout?.GetType() == typeof(LanvarioLayout);
            Over = over;
            DrawFrameBorder(g, new Rectangle(clip.X, clip.Y, clip.Width, clip.Height - 3), over);

            int x = clip.X + PICTURE_MARGIN;
            int y = clip.Y;
            Brush textBrush = new SolidBrush(TextColor);
            Pen pen = new Pen(textBrush, 1.0f);

            if (_overArea != Rectangle.Empty)
            {
                g.FillRectangle(Brushes.LemonChiffon, clip.X + _overArea.X, clip.Y + _overArea.Y, _overArea.Width,
                                _overArea.Height);
            }

            // The thumbnail is fetched once and cached. A null result is fetched again on the next
            // paint.
            if (_exerciseImage == null)
            {
                _exerciseImage = WorkoutManager.Instance.Factory.GetThumbnail(Exercise.Info);
            }

            if (_exerciseImage != null)
            {
                // Thumbnail is 150x150 at x + 40 and y + 50. Its bottom edge at y + 200 is where
                // the feedback bar is drawn.
                Rectangle imageBounds = new Rectangle(clip.X + ExerciseDataAreaTop, y + TEXT_HEIGHT, 150, 150);
                g.DrawImage(_exerciseImage, imageBounds, new Rectangle(0, 0, _exerciseImage.Width, _exerciseImage.Height),
                            GraphicsUnit.Pixel);
            }

            DrawFeedbackIndicator(g, clip, y);

            g.DrawString(Exercise.Name, HeadlineFont, textBrush, new RectangleF(x, y + 10, _layoutAreas[0].Width, 30));
            float offset = 0;

            if (_layout != null && _layout.DescriptionTextVisible)
            {
                // Measured with the same font and width as in CalcHeight, so the drawn block
                // matches the hit area.
                offset = g.MeasureString(Exercise.Description, NormalFont, _layoutAreas[0].Width).Height;
                RectangleF r = new RectangleF(x, y + ExerciseDataAreaTop, _layoutAreas[0].Width, offset);
                using (SolidBrush textBrush2 = new SolidBrush(EvmeVioStyle.Gray_50))
                {
                    g.DrawString(Exercise.Description, NormalFont, textBrush2, r);
                }
                offset += 30;
            }

            int attributesOffset = (int)offset + 30;
            AdditionalDataLayout parameters =
                MeasureAdditionalDataHeight(g, _layoutAreas[1].X, _layoutAreas[0].Y + _layoutAreas[0].Height + clip.Y);
            // Only the lanvario layout draws the info and alert block. Empty texts get a light
            // gray box with a hint string, and the alert row gets the 40x40 warning icon.
            if (isLanvario)
            {
                using (SolidBrush textBrush3 = new SolidBrush(EvmeVioStyle.DefaultTextColor))
                {
                    using (SolidBrush textBrush2 = new SolidBrush(EvmeVioStyle.Gray_50))
                    {
                        g.DrawString(Localization.Application.ExerciseAttributes_InfoLabel, NormalFont, textBrush3, parameters.InfoLabelRectangle);
                        if (string.IsNullOrEmpty(Exercise.AdditionalData.InfoText))
                        {
                            using (SolidBrush textBrush4 = new SolidBrush(EvmeVioStyle.Gray_10))
                            {
                                g.FillRectangle(textBrush4, parameters.InfoTextRectangle);
                            }
                            g.DrawString(Localization.Application.ExerciseAttributes_InfoTextHint, NormalFont, textBrush2,
                                parameters.InfoTextRectangle.X, parameters.InfoTextRectangle.Y + 6);
                        }
                        else
                        {
                            g.DrawString(Exercise.AdditionalData.InfoText, NormalFont, textBrush3, parameters.InfoTextRectangle);
                        }

                        g.DrawImage(WarningImage, parameters.AlertLabelRectangle.Location.X,
                            parameters.AlertLabelRectangle.Location.Y-5, ExerciseDataAreaTop, ExerciseDataAreaTop);

                        if (string.IsNullOrEmpty(Exercise.AdditionalData.AlertText))
                        {
                            using (SolidBrush textBrush5 = new SolidBrush(EvmeVioStyle.Gray_10))
                            {
                                g.FillRectangle(textBrush5, parameters.AlertRectangle);
                            }
                            g.DrawString(Localization.Application.ExerciseAttributes_AlertTextHint, NormalFont, textBrush2,
                                parameters.AlertRectangle.X, parameters.AlertRectangle.Y + 6);
                        }
                        else
                        {
                            g.DrawString(Exercise.AdditionalData.AlertText, NormalFont, textBrush3, parameters.AlertRectangle);
                        }
                    }
                }
            }

            // Grid top from the element's top is description height + 30 + 30 + both row heights +
            // two font lines + 60. With no description and no lanvario block this is 120 + 2 ×
            // NormalFont.Height.
            attributesOffset += parameters.AlertTextHeight + parameters.InfoTextHeight + (int)(2.0 * NormalFont.Height);
            y = attributesOffset + 60;
            // Stored without clip.Y, so GetEditableAreas returns element-relative rectangles for
            // MouseMove.
            _layoutYOffset = y;
            _layoutXOffset = PICTURE_MARGIN;
            DrawAttributes(g, clip, over, x, y + clip.Y, textBrush, pen);
            pen.Dispose();
            textBrush.Dispose();
        }

        /// <summary>
        /// Layouts other than lanvario get zero-sized info and alert areas, so nothing there is
        /// drawn or hit. The block keeps only its position.
        /// </summary>
        private AdditionalDataLayout MeasureAdditionalDataHeight(Graphics g, int x, int attributesOffset)
        {

            if (_layout?.GetType() != typeof(Layouts.LanvarioLayout))
            {
                return new AdditionalDataLayout
                {
                    AlertTextHeight = 0,
                    InfoTextRectangle = new Rectangle(0, 0, 0, 0),
                    InfoLabelRectangle = new Rectangle(0, 0, 0, 0),
                    InfoTextHeight = 0,
                    AlertRectangle = new Rectangle(0, 0, 0, 0),
                    AlertLabelRectangle = new Rectangle(0, 0, 0, 0),
                    AdditionalDataRectangle = new Rectangle(x, attributesOffset, 0, 0)
                };
            }

            
                AdditionalDataLayout layout = new AdditionalDataLayout();
                int width = 60;
                layout.AlertTextHeight =
                    (int)
                    Math.Max(
                        g.MeasureString(Exercise.AdditionalData.AlertText, NormalFont, _layoutAreas[1].Width - width).Height,
                        2 * NormalFont.Height);
                layout.InfoTextHeight =
                    (int)
                    Math.Max(
                        g.MeasureString(Exercise.AdditionalData.InfoText, NormalFont, _layoutAreas[1].Width - width).Height,
                        2 * NormalFont.Height);

                layout.InfoTextRectangle = new Rectangle(x + width, attributesOffset, _layoutAreas[1].Width - width,
                    layout.InfoTextHeight);
                layout.InfoLabelRectangle = new Rectangle(x, attributesOffset, width, layout.InfoTextHeight);

                int space = (int)(0.5*NormalFont.Height);

                layout.AlertRectangle = new Rectangle(x + width, attributesOffset + layout.InfoTextHeight + space, _layoutAreas[1].Width - width,
                    layout.AlertTextHeight);
                layout.AlertLabelRectangle = new Rectangle(x, attributesOffset + layout.InfoTextHeight + space, width, layout.AlertTextHeight);

                layout.AdditionalDataRectangle =
                    new Rectangle(x, attributesOffset, _layoutAreas[1].Width - width, layout.AlertTextHeight + space + layout.InfoTextHeight);
                return layout;
        }

        /// <summary>
        /// Draws five faint segments for -2 to 2, with the matching one at full alpha, then draws
        /// the value's segment at full alpha once more. A value outside -2 to 2 matches no case, so
        /// only the faint segments appear.
        /// </summary>
        private void DrawFeedbackIndicator(Graphics g, Rectangle clip, int y)
        {
            if (_feedbackValue == int.MinValue)
            {
                return;
            }

            DrawIndicatorPosition(g, clip, y, -2, _feedbackValue == -2);
            DrawIndicatorPosition(g, clip, y, -1, _feedbackValue == -1);
            DrawIndicatorPosition(g, clip, y, 0, _feedbackValue == 0);
            DrawIndicatorPosition(g, clip, y, 1, _feedbackValue == 1);
            DrawIndicatorPosition(g, clip, y, 2, _feedbackValue == 2);
            DrawIndicatorPosition(g, clip, y, _feedbackValue, true);
        }

        /// <summary>
        /// Segment index is value + 2, 30 pixels wide, starting 40 pixels into the row. So -2 spans
        /// x 40–70 and 2 spans 160–190, the same width as the thumbnail above. Alpha 10 makes the
        /// unselected segments faint.
        /// </summary>
        private static void DrawIndicatorPosition(Graphics g, Rectangle clip, int y, int indicatorValue,
            bool fullAlpha)
        {
            int offset = y + PICTURE_MARGIN;
            int pictureOffset = clip.X + ExerciseDataAreaTop;
            const int width = 30;
            switch (indicatorValue)
            {
                case -2:
                    DrawIndicatorValue(g, pictureOffset, width, offset, 0,
                        Color.FromArgb(fullAlpha ? 255 : 10, EvmeVioStyle.DarkBlue));
                    break;
                case -1:
                    DrawIndicatorValue(g, pictureOffset, width, offset, 1,
                        Color.FromArgb(fullAlpha ? 255 : 10, EvmeVioStyle.LightBlue));
                    break;
                case 0:
                    DrawIndicatorValue(g, pictureOffset, width, offset, 2,
                        Color.FromArgb(fullAlpha ? 255 : 10, EvmeVioStyle.Green));
                    break;
                case 1:
                    DrawIndicatorValue(g, pictureOffset, width, offset, 3,
                        Color.FromArgb(fullAlpha ? 255 : 10, EvmeVioStyle.Yellow));
                    break;
                case 2:
                    DrawIndicatorValue(g, pictureOffset, width, offset, 4,
                        Color.FromArgb(fullAlpha ? 255 : 10, EvmeVioStyle.Red));
                    break;
            }
        }

        /// <summary>
        /// Each segment is a 15-pixel-thick horizontal line, centered on yPos.
        /// </summary>
        private static void DrawIndicatorValue(Graphics g, int xPos, int width, int yPos, int index, Color color)
        {
            using (Pen pen = new Pen(color, 15f))
            {
                g.DrawLine(pen, xPos + index * width, yPos, xPos + (index + 1) * width, yPos);
            }
        }

        private void DrawAttributes(Graphics g, Rectangle clip, bool over, int x, int y, Brush textBrush, Pen pen)
        {
            _layout?.DrawAttributes(g, clip, over, x, y, textBrush, pen);
        }

        /// <summary>
        /// The counter is drawn first and the type button last, so the button stays on top of the
        /// row content.
        /// </summary>
        public override void DrawElement(Graphics g, Rectangle clip, bool over)
        {
            DrawCounter(g, clip, over);

            switch (ViewMode)
            {
                case ExerciseViewMode.Small:
                    RenderSmallElement(g, clip, over);
                    break;
                case ExerciseViewMode.Full:
                    RenderFullElement(g, clip, over);
                    break;
                default:
                    break;
            }
            DrawControlButtons(clip, g, false);
            DrawButtons(g, clip);
        }
    }
}
