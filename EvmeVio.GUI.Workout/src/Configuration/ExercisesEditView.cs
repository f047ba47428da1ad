/*
 * Lets the user browse the non-archived exercises of one pool and edit the selected exercise's
 * name, number, level, description, category and recommended table, writing every edit straight
 * back into that exercise object. Initialize fills the table list and the exercise list, and
 * selecting a list entry loads its data into the controls through FillGUIWithExerciseData. Control
 * change events flow through DataChanged into UpdateExercise, which copies all control values
 * back, recomputes OverrideApplied and refreshes the panel comparing the exercise with the
 * factory's version. The _isLoading flag keeps programmatic control updates from being written
 * back while an exercise is being loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style.Controls.TagCloud.TextAnalaysis.Processing;
using EvmeVio.GUI.Workout.Configuration.TreeNodes;
using EvmeVio.GUI.Workout.Properties;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Configuration
{
    using Application = EvmeVio.Localization.Application;

    /// <summary>
    /// The edit view used when editing an exercise
    /// </summary>
    public partial class ExercisesEditView : UserControl
    {
        #region Private fields

        /// <summary>
        /// Maps group ids to category tree nodes; GetGroupNode needs it, so it must exist before
        /// any exercise is loaded.
        /// </summary>
        private Dictionary<int, CategoryGroupNode> _categoryHook;

        /// <summary>
        /// Large source image, kept so the edit buttons can rebuild the image from it; the Image
        /// setter clears it, so code that sets Image and wants to keep a source assigns _orig
        /// afterwards.
        /// </summary>
        private Image _image;
        private ExerciseInfo _info;
        private bool _isInternalExercise;
        private bool _isLoading;

        private Image _orig;
        private Image _thumb;
        /// <summary>
        /// Category type of the first group of the shown exercise, or "strength" when it has none;
        /// UpdateExercise rebuilds Groups from this and _category.
        /// </summary>
        private string _type;

        private int _category = -1;
        /// <summary>
        /// User category id, where -1 means none; FillGUIWithExerciseData treats any value of zero
        /// or less as none.
        /// </summary>
        private int _userCategory = -1;
        private readonly ToolTip _toolTip;
        /// <summary>
        /// Factory copy of the shown exercise that edits are compared against; it is fetched anew
        /// each time the original-data panel is refreshed.
        /// </summary>
        private ExerciseInfo _originalExercise;

        #endregion Private fields

        /// <summary>
        /// Create a new ExerciseEditView.
        /// </summary>
        public ExercisesEditView()
        {
            InitializeComponent();
            // Label texts are localized here; the level items are added in the order 0 beginner, 1
            // advanced, 2 pro, matching exercise Level values and the icons in ComboLevelDrawItem.
            _toolTip = new ToolTip();

            _labelNumber.Text = Application.ExerciseEditor_ExerciseNumber;
            _labelLevel.Text = Application.ExerciseEditor_ExerciseLevel;
            labelOriginalLevel.Text = Application.ExerciseEditor_ExerciseLevel;
            _buttonSelectCategory.Text = Application.ExerciseEditor_SelectCategoryButton;
            _labelCategory.Text = Common.Category;
            labelOriginalCategory.Text = Common.Category;
            _labelDecription.Text = Application.ExerciseEditor_Description;
            labelOriginalDescription.Text = Application.ExerciseEditor_Description;
            _labelName.Text = Common.Name;
            labelOriginalName.Text = Common.Name;
            groupBoxOriginalExerciseData.Text = Application.ExerciseEditor_GBOriginalExerciseData;
            _toolTip.SetToolTip(buttonRevertExerciseOverrideForThis, Application.ExerciseEditor_ButtonRevertOverridesForThis);
            _openImageDlg.Filter = Application.ExerciseEditor_ExerciseImageFileFilterString;
            _labelPoolname.Text = Application.ExerciseEditor_Pool;
            _labelTable.Text = Application.ExerciseEditor_Table;
            _comboLevel.Items.Add(SystemStrings.ExerciseLevelEnum_Beginner);
            _comboLevel.Items.Add(SystemStrings.ExerciseLevelEnum_Advanced);
            _comboLevel.Items.Add(SystemStrings.ExerciseLevelEnum_Pro);
            _comboLevel.ItemHeight = 30;
            // This raises DataChanged, but no exercise is loaded yet, so UpdateExercise returns at
            // once.
            _comboLevel.SelectedIndex = 0;
        }

        public ExercisePool ExercisePool { get; private set; }

        public bool IsInternalExercise
        {
            get { return _isInternalExercise; }
            set { _isInternalExercise = value; }
        }

        /// <summary>
        /// After any assignment this never holds null, because null is replaced with the
        /// placeholder thumbnail.
        /// </summary>
        public Image Thumb
        {
            get { return _thumb; }
            set
            {
                _thumb = value;
                if (value == null)
                {
                    _thumb = Properties.Resources.NoImage_thumb;
                }
            }
        }

        public Image Image
        {
            get { return _image; }
            // Setting a non-null image shows a 150 px preview and also sets Thumb to a 100 px
            // version; setting null shows the placeholder and leaves Thumb as it was.
            set
            {
                _image = value;
                _orig = null;

                if (value == null)
                {
                    _exerciseImage.Image = Properties.Resources.NoImage;
                }
                else
                {
                    _exerciseImage.Image = ImageTools.CreateThumbnail(_image, 150);
                    Thumb = ImageTools.CreateThumbnail(_image, 100);
                }
                _exerciseImage.Refresh();
            }
        }

        /// <summary>
        /// Initialize the view with the given pool
        /// </summary>
        /// <param name="pool">Pool with exercise to edit.</param>
        public void Initialize(ExercisePool pool)
        {
            _labelPoolname.Text = pool.Name;
            ExercisePool = pool;
            IsInternalExercise = pool.PoolType == ExercisePool.PoolTypes.Internal;
            // The order matters: selecting the first list entry in FillExerciseList loads that
            // exercise at once, which needs both the category hook and the filled table combo box.
            _categoryHook = EditorTools.CreateCategoryTreeHook();
            FillTableComboBox();
            FillExerciseList();
        }

        private void FillTableComboBox()
        {
            // Items come from the set definitions of the "default" template, and later code casts
            // them back to TemplateSetDefinition.
            var template = WorkoutManager.Instance.AttributeTemplates.GetTemplate("default");
            foreach (var set in template.SetDefinitions)
            {
                _comboTable.Items.Add(set);
            }
        }

        private void FillExerciseList()
        {
            var exercises = new List<ExerciseInfo>(ExercisePool.Exercises.Where(e => e.Archive == false));
            // Ordinal comparison is case-sensitive, so "Zumba" sorts before "abs".
            exercises.Sort((e1, e2) => string.Compare(e1.Name, e2.Name, StringComparison.Ordinal));

            foreach (var exercise in exercises)
            {
                var item = new ExerciseInfoListItem(WorkoutManager.Instance.Factory.GetThumbnail(exercise, -1), exercise.Name, exercise)
                {
                    IsActive = exercise.IsActive,
                    RoundImage = false
                };
                _listBoxExercises.Items.Add(item);
            }
            if (_listBoxExercises.Items.Count > 0)
            {
                // Selecting index 0 raises SelectedIndexChanged, which loads the first exercise
                // into the controls; an empty pool leaves everything unloaded.
                _listBoxExercises.SelectedIndex = 0;
            }
        }

        private void FillGUIWithExerciseData(ExerciseInfo exerciseInfo)
        {
            // While set, DataChanged ignores the change events that the assignments below raise,
            // so loading never writes back into the exercise or recomputes its override state.
            _isLoading = true;
            _info = exerciseInfo;

            CheckAndDisplayOriginalExerciseInfo(exerciseInfo);

            if (_info != null)
            {
                _textName.Text = _info.Name;
                _comboLevel.SelectedIndex = _info.Level;
                _textBoxNumber.Text = _info.Number;
                // Normalizes line breaks for the multiline box: "a\r\nb" first becomes "a\nb" and
                // then "a\r\nb", so existing CRLF pairs do not become "\r\r\n".
                _textDescription.Text = _info.Description.Replace("\r\n", "\n").Replace("\n", "\r\n"); ;
                // An internal number of 0 is shown as an empty box.
                _textId.Text = _info.InternalNumber == 0 ? string.Empty : _info.InternalNumber.ToString();
                _tbTags.Text = GetTagsForExercise(exerciseInfo);
                if (_info.Groups != null && _info.Groups.Length > 0)
                {
                    _type = _info.Groups[0].Category;
                    _category = _info.Groups[0].Group;
                }
                else
                {
                    _type = "strength";
                    _category = -1;
                }
                // When no template set matches, FirstOrDefault yields null and the combo box shows
                // no selection.
                _comboTable.SelectedItem = _comboTable.Items.Cast<TemplateSetDefinition>()
                    .FirstOrDefault(item => item.Id == _info.RecommendedAttributeType);
                _userCategory = _info.UserCategoryId;

                // Either way the text starts with set name, " / ", and the category path; for a
                // user category that prefix is handed to GetUserCategoryName to build the final
                // text.
                if (_info.UserCategoryId <= 0)
                {
                    _textCategory.Text =
                        WorkoutManager.Instance.GetSetConfiguration(_type).GetSetName() + " / " +
                        CreateCategoryString(GetGroupNode(_category), " / ");
                }
                else
                {
                    var nodePrefix = WorkoutManager.Instance.GetSetConfiguration(_type).GetSetName() + " / " +
                                     CreateCategoryString(GetGroupNode(_category), " / ");

                    _textCategory.Text = GetUserCategoryName(_info.UserCategoryId, nodePrefix);
                }

                var image = WorkoutManager.Instance.Factory.GetImage(_info);
                if (image != null)
                {
                    // Set image resolution to 300dpi
                    var bitmap = new Bitmap(image);
                    bitmap.SetResolution(300f, 300f);
                    // The Image setter clears _orig, so the source bitmap is stored after it.
                    Image = bitmap;
                    _orig = bitmap;
                }
                else
                {
                    _exerciseImage.Image = Image = Properties.Resources.NoImage;
                    Thumb = Properties.Resources.NoImage_thumb;
                }
            }
            _isLoading = false;
        }

        private void CheckAndDisplayOriginalExerciseInfo(ExerciseInfo exerciseInfo)
        {
            if (exerciseInfo == null)
            {
                SetOriginalExerciseInfosVisible(false);
                return;
            }

            // The original is looked up even when no override is applied, because UpdateExercise
            // compares against it on every edit.
            _originalExercise = WorkoutManager.Instance.Factory.GetExerciseInfoById(exerciseInfo.Id, true);

            if (exerciseInfo.OverrideApplied)
            {
                SetOriginalExerciseInfosVisible(true);

                oskTextBoxOriginalDescription.Text = _originalExercise.Description;
                // Level values outside 0 to 2 are shown as beginner.
                switch (_originalExercise.Level)
                {
                    case 0:
                        oskTextBoxOriginalLevel.Text = SystemStrings.ExerciseLevelEnum_Beginner;
                        break;
                    case 1:
                        oskTextBoxOriginalLevel.Text = SystemStrings.ExerciseLevelEnum_Advanced;
                        break;
                    case 2:
                        oskTextBoxOriginalLevel.Text = SystemStrings.ExerciseLevelEnum_Pro;
                        break;
                    default:
                        oskTextBoxOriginalLevel.Text = SystemStrings.ExerciseLevelEnum_Beginner;
                        break;
                }
                oskTextBoxOriginalName.Text = _originalExercise.Name;
                var tableName = Tools.GetLocalizedSystemString(_originalExercise.RecommendedSetId, "WorkoutCategories_");
                oskTextBoxOriginalTable.Text = tableName;

                string type;
                int category;

                if (_originalExercise.Groups != null && _originalExercise.Groups.Length > 0)
                {
                    type = _originalExercise.Groups[0].Category;
                    category = _originalExercise.Groups[0].Group;
                }
                else
                {
                    type = "strength";
                    category = -1;
                }

                // Built the same way as the editable category text, from the first group or from
                // "strength" with group -1.
                oskTextBoxOriginalCategory.Text =
                    WorkoutManager.Instance.GetSetConfiguration(type).GetSetName() +
                    " / " +
                    CreateCategoryString(GetGroupNode(category), " / ");
            }
            else
            {
                SetOriginalExerciseInfosVisible(false);
            }
        }

        private void SetOriginalExerciseInfosVisible(bool visible)
        {
            groupBoxOriginalExerciseData.Visible = visible;
            buttonRevertExerciseOverrideForThis.Visible = visible;
        }

        private string GetUserCategoryName(int userCategory, string nodePrefix)
        {
            return WorkoutSetUserConfiguration.GetUserCategoryName(userCategory, nodePrefix);
        }

        private string GetTagsForExercise(ExerciseInfo exerciseInfo)
        {
            // The factory takes a selection, so the single exercise is wrapped in a one-element
            // array.
            ExerciseInfo[] exerciseInfos = { exerciseInfo };
            var tags = WorkoutManager.Instance.Factory.GetTagsForSelection(exerciseInfos);

            var tagText = string.Empty;

            foreach (var tag in tags)
            {
                // Tags "legs" and "core" give "legs core " with a trailing space; no tags give an
                // empty string.
                tagText += tag.Text + " ";
            }

            return tagText;
        }

        private GroupNode GetGroupNode(int id)
        {
            // Ids not present in the hook yield null, which CreateCategoryString turns into an
            // empty string.
            if (!_categoryHook.ContainsKey(id))
            {
                return null;
            }
            return _categoryHook[id].GetGroupNode(id);
        }

        private static string CreateCategoryString(GroupNode node, string delimiter)
        {
            var name = "";
            if (node == null)
            {
                return name;
            }

            // Only the direct parent is used: a group "Biceps" under category "Arms" gives "Arms /
            // Biceps", an empty group name gives "Arms", and a parent that is not a CategoryNode
            // gives " / Biceps".
            var g = node;
            var c = g.Parent as CategoryNode;
            name = g.Name;
            if (name != string.Empty)
            {
                name = delimiter + name;
            }
            if (c != null)
            {
                name = c.Name + name;
            }
            return name;
        }

        private void ListBoxExercisesSelectedIndexChanged(object sender, EventArgs e)
        {
            var exerciseInfo = ((ExerciseInfoListItem)_listBoxExercises.SelectedItem).DataItem;
            FillGUIWithExerciseData(exerciseInfo);
        }

        private void DataChanged(object sender, EventArgs e)
        {
            // Skips the write-back while FillGUIWithExerciseData is filling the controls.
            if (_isLoading)
            {
                return;
            }
            UpdateExercise();
        }

        private void UpdateExercise()
        {
            if (_info == null)
            {
                return;
            }

            // Every field is copied from the controls on any single change, so one edited box also
            // writes the current state of all the others.
            _info.Name = _textName.Text;
            _info.Level = _comboLevel.SelectedIndex;
            _info.Number = _textBoxNumber.Text;
            _info.Description = _textDescription.Text;
            // Groups always becomes a single entry built from _type and _category, dropping any
            // further groups the exercise had.
            _info.Groups = new[] { new Indication {Category = _type, Group = _category } };
            // Stays null when no table is selected.
            _info.RecommendedSetId = ((TemplateSetDefinition)_comboTable.SelectedItem)?.Id; ;
            _info.UserCategoryId = _userCategory;

            // OverrideApplied is computed from the values just copied in from the controls, so it
            // reflects the state after this edit.
            _info.OverrideApplied = _info.Name != _originalExercise.Name ||
                                   _info.Description != _originalExercise.Description ||
                                   _info.RecommendedSetId != _originalExercise.RecommendedSetId ||
                                   _info.Level != _originalExercise.Level;
            // Shows or hides the original-data panel to match the override state just computed.
            CheckAndDisplayOriginalExerciseInfo(_info);   
        }

        private void ComboLevelDrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Any index other than 0, 1 or 2 falls back to the green icon.
            var image = Resources.Hantel_grün;
            if (e.Index == 0)
            {
                image = Resources.Hantel_grün;
            }
            else if (e.Index == 1)
            {
                image = Resources.Hantel_gelb;
            }
            else if (e.Index == 2)
            {
                image = Resources.Hantel_rot;
            }
            // Centers the icon vertically: with bounds height 30 and an icon 16 high it is drawn 7
            // px below the item top; the text starts 20 px to the right to leave room for it.
            e.Graphics.DrawImage(image, e.Bounds.X, e.Bounds.Y + e.Bounds.Height / 2 - image.Height / 2);
            e.Graphics.DrawString(_comboLevel.Items[e.Index].ToString(), _comboLevel.Font,
                                  new SolidBrush(_comboLevel.ForeColor), e.Bounds.X + 20,
                                  e.Bounds.Y + (e.Bounds.Height / 2) - _comboLevel.Font.Height / 2);
        }

        private void _labelTable_Click(object sender, EventArgs e)
        {
        }

        private void _comboTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Routed through DataChanged so the loading guard applies to the table selection too.
            DataChanged(sender, e);
        }

        private void ButtonSelectCategoryClick(object sender, EventArgs e)
        {
            var cs = new CategorySelection {Dock = DockStyle.Fill};
            cs.CreateTree();
            // Cancelling the 400 x 600 dialog leaves the category unchanged.
            if (EvmeVioUI.Instance.ShowDialog(cs, cs.ValidateData, Common.Category, 400, 600, false) != DialogResult.OK)
            {
                return;
            }
            var txt = "";

            txt += WorkoutManager.Instance.GetSetConfiguration(cs.CategoryType).GetSetName();
            txt = txt + " / " + cs.CategoryName;
            _textCategory.Text = txt;
            _category = cs.Category;
            // Ids above 1000 are kept as a user category, so 1005 sets _userCategory to 1005 while
            // 12 sets it to -1.
            _userCategory = cs.Category > 1000 ? cs.Category : -1;
            _type = cs.CategoryType;
            if (_info != null)
            {
                _info.Groups = new[] { new Indication { Category = cs.CategoryType, Group = cs.Category } };
            }
            // UpdateExercise rebuilds Groups from _type and _category, which hold the same values
            // just assigned above.
            UpdateExercise();
        }

        private void ButtonLoadImageClick(object sender, EventArgs e)
        {
            if (_openImageDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Image original;
            // If the file cannot be read as an image, the method returns and the shown image and
            // _orig stay unchanged.
            using (var fileStream = new FileStream(_openImageDlg.FileName, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    var newImage = Image.FromStream(fileStream, true);

                    // The loaded image is limited to 2000 by 2000 before it is used.
                    original = ImageTools.ResizeAndFlipImage(newImage, false, true, 2000, 2000);
                }
                catch
                {
                    if (_orig != null)
                    {
                        original = _orig;
                    }
                    else
                    {
                        original = Properties.Resources.NoImage;
                    }
                    return;
                }
            }
            // _orig is assigned after Image because the setter clears it.
            Image = original;
            _orig = original;
            Thumb = ImageTools.CreateThumbnail(original, 100);
        }

        private void ButtonEditImageClick(object sender, EventArgs e)
        {
            if (_orig == null)
            {
                return;
            }
            // The source is held locally because the Image setter clears _orig, and restoring it
            // lets repeated clicks always start from the untouched source.
            var orig = _orig;
            Image = ImageTools.CreateThumbnail(orig, 450, 300f, Color.White);
            _orig = orig;
            // The thumbnail is made from the source rather than from the 450 px edited image.
            Thumb = ImageTools.CreateThumbnail(_orig, 100);
        }

        private void ButtonEditImageCutClick(object sender, EventArgs e)
        {
            if (_orig == null)
            {
                return;
            }
            var orig = _orig;
            Image = ImageTools.CreateThumbnail(orig, 450, 300f, Color.White, true);
            _orig = orig;
            // Same as ButtonEditImageClick, with the extra flag passed to both thumbnail calls.
            Thumb = ImageTools.CreateThumbnail(_orig, 100, true);
        }

        private void buttonRevertExerciseOverrideForThis_Click(object sender, EventArgs e)
        {
            if (_info != null && EvmeVioUI.Instance.ShowQuestion(Application.ExerciseEditor_RevertOverridesThisDescription) == DialogResult.Yes)
            {
                // Only description, name, level, table and groups are reverted; number and user
                // category keep their edited values, and Groups now refers to the original's
                // array.
                _info.Description = _originalExercise.Description;
                _info.Name = _originalExercise.Name;
                _info.Level = _originalExercise.Level;
                _info.RecommendedSetId = _originalExercise.RecommendedSetId;
                _info.Groups = _originalExercise.Groups;
                // Reloading refreshes the controls, and UpdateExercise then recomputes
                // OverrideApplied from them, replacing Groups with a fresh single-entry array from
                // the original's first group and hiding the original-data panel when nothing
                // differs.
                FillGUIWithExerciseData(_info);
                UpdateExercise();
            }
        }
    }
}
