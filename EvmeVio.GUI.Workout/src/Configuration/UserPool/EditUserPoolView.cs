/*
 * Lets a user edit an exercise pool: its name, description and logo on the left, its exercises in
 * a list in the middle, and the selected exercise's fields and images in a panel on the right.
 * Initialize has to be called after construction. It stores the pool, builds the category lookup
 * and fills the controls while IsInitializing makes the change handlers ignore their events.
 * Choosing another list entry saves the exercise being left through the workout factory if
 * IsDataValid passes; otherwise the selection jumps back. Edits flow from the controls into
 * SelectedExerciseInfo through ExerciseChanged, and the Image, Thumb, Panorama and _orig fields
 * are shared by the load, optimize and save paths. Ok, pool export and API export each validate,
 * save the current exercise, write the pool row and logo in one database session, and refresh the
 * pools.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Localization;
using EvmeVio.Application;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Workout.Configuration.TreeNodes;
using EvmeVio.GUI.Controls.Common.TreeView;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.ActionBar;
using log4net;
using PrideVo.EvmeVio.Vorerkrankungen.Data;
using EvmeVio.GUI.Workout.Properties;
using EvmeVio.Application.Workout.Exercises.UserPools;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.GUI.Style.Controls.Toolbar;
using Indication = EvmeVio.Application.Workout.Exercises.Indication;
using Contraindication = PrideVo.EvmeVio.Vorerkrankungen.Data.Contraindication;

namespace EvmeVio.GUI.Workout.Configuration.UserPool
{
    /// <summary>
    /// View component for editing user pool configurations.
    /// Provides functionality to create, modify, and manage user pools including exercise management, categories, and content validation.
    /// Workflow:
    /// 1. Initialize view with exercise pool configuration
    /// 2. Validate user input and pool content
    /// 3. Process category selection and exercise management
    /// 4. Save configuration and notify completion
    /// </summary>
    public class EditUserPoolView : ActionForm
    {
        #region Constants
        /// <summary>
        /// Logger used by the static save helpers; several handlers fetch their own logger for the
        /// same type instead.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EditUserPoolView));
        #endregion

        #region Fields
        /// <summary>
        /// Maps group ids to the category tree nodes that hold them. It is built in Initialize and
        /// read by GetGroupNode when the category path of an exercise is shown.
        /// </summary>
        private Dictionary<int, CategoryGroupNode> _categoryHook;
        /// <summary>
        /// Full-size exercise image handed to SaveExercise and Copy; assign it through the Image
        /// property so the preview, info control and thumbnail follow.
        /// </summary>
        private Image _image;
        /// <summary>
        /// True while FillExerciseEditorGUI writes an exercise into the controls, so
        /// ExerciseChanged neither copies half-filled values back nor clears upload flags.
        /// </summary>
        private bool _isExerciseLoading;
        /// <summary>
        /// Source image for both optimize buttons. Null means no image was loaded from file or
        /// decoded when the exercise was opened, and both validators then report a missing picture.
        /// </summary>
        private Image _orig;
        private Image _thumb;
        /// <summary>
        /// Kept while an API upload runs; its Disposed handler clears it again.
        /// </summary>
        private UploadExerciseProgressView _uploadProgressView;
        /// <summary>
        /// Last list index the selection handler accepted, -1 before any selection; used to restore
        /// the selection when the user tries to leave an invalid exercise.
        /// </summary>
        private int _selectedExerciseIndex = -1;
        /// <summary>
        /// Set just before the handler resets SelectedIndex itself, so the re-entrant
        /// SelectedIndexChanged that follows is swallowed once instead of validating again.
        /// </summary>
        private bool _selectedExerciseIndexReseted;
        private Image _panoramaImage;
        /// <summary>
        /// Id of the exercise whose upload flags were last cleared, so FlagExerciseAsNotUploaded
        /// writes to the database only on the first edit until a different exercise is flagged.
        /// </summary>
        private string _alreadyFlaggedExerciseId;
        #endregion

        #region Properties
        /// <summary>
        /// Pool under edit; set only by Initialize, and the handlers assume it is not null.
        /// </summary>
        public ExercisePool ExercisePool { get; private set; }

        /// <summary>
        /// Thumbnail saved with the exercise and shown in the list. Assigning null stores the
        /// placeholder thumbnail, so after any set the getter returns a non-null image.
        /// </summary>
        public Image Thumb
        {
            get { return _thumb; }
            set
            {
                _thumb = value;
                if (null == value)
                    _thumb = Resources.NoImage_thumb;
            }
        }

        /// <summary>
        /// Besides storing the image, the setter keeps SelectedExerciseInfo.PanoramaAvailable and
        /// the load button caption in step, so it requires a selected exercise.
        /// </summary>
        public Image Panorama
        {
            get { return _panoramaImage; }
            set
            {
                if (null == value)
                {
                    _panoramaImage = null;
                    SelectedExerciseInfo.PanoramaAvailable = false;
                    _buttonLoadPanoramaImage.Text = Localization.Application.UserExercise_LoadPanoramaImage;
                }
                else
                {
                    _panoramaImage = value;
                    SelectedExerciseInfo.PanoramaAvailable = true;
                    _buttonLoadPanoramaImage.Text = Localization.Application.UserExercise_ReplacePanoramaImage;
                }
            }
        }

        /// <summary>
        /// A non-null image enables optimizing, goes to the info control and rebuilds the 150-pixel
        /// preview and the 100-pixel Thumb; null shows the placeholder and disables optimizing but
        /// leaves Thumb unchanged.
        /// </summary>
        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                if (null == value)
                {
                    _buttonOptimizeImage.Enabled = false;
                    _exerciseImage.Image = Resources.NoImage;
                }
                else
                {
                    _buttonOptimizeImage.Enabled = true;

                    // drop image for uploading optimized image
                    _imageInfo.Image = value;
                    _exerciseImage.Image = ImageTools.CreateThumbnail(_image, 150);
                    Thumb = ImageTools.CreateThumbnail(_image, 100);
                }

                _exerciseImage.Refresh();
            }
        }

        /// <summary>
        /// True only inside Initialize; the pool and exercise change handlers return at once while
        /// it is set.
        /// </summary>
        private bool IsInitializing { get; set; }

        /// <summary>
        /// Exercise shown in the edit panel; null before the first selection and after a delete.
        /// </summary>
        private ExerciseInfo SelectedExerciseInfo { get; set; }

        #endregion

        /// <summary>
        /// Initializes the component and sets up default values
        /// </summary>
        public EditUserPoolView()
        {
            InitializeComponent();
            // Init has to follow InitializeComponent because it overwrites the designer's fixed
            // captions with localized text.
            Init();

            // Levels are added in this order so the combo index equals ExerciseInfo.Level (0, 1,
            // 2) and matches the icon chosen by index in ComboLevelDrawItem.
            _comboLevel.Items.Add(SystemStrings.ExerciseLevelEnum_Beginner);
            _comboLevel.Items.Add(SystemStrings.ExerciseLevelEnum_Advanced);
            _comboLevel.Items.Add(SystemStrings.ExerciseLevelEnum_Pro);
            _comboLevel.ItemHeight = 30;
            // This raises TextChanged during construction; ExerciseChanged returns early because
            // no exercise is selected yet.
            _comboLevel.SelectedIndex = 0;
        }

        /// <summary>
        /// Initializes text resources and control labels
        /// </summary>
        private void Init()
        {
            _buttonDelete.Text = Common.Delete;
            _buttonOptimizeImageWithSquareCut.Text = Localization.Application.ExerciseEditor_ImageCutButton;
            _buttonOptimizeImage.Text = Localization.Application.ExerciseEditor_OptimizeImageButton;
            _labelNumber.Text = Localization.Application.ExerciseEditor_ExerciseNumber;
            _labelLevel.Text = Localization.Application.ExerciseEditor_ExerciseLevel;
            _buttonLoadImage.Text = Localization.Application.ExerciseEditor_GetImageButton;
            _buttonSelectCategory.Text = Localization.Application.ExerciseEditor_SelectCategoryButton;
            _labelCategory.Text = Common.Category;
            _labelDecription.Text = Localization.Application.ExerciseEditor_Description;
            labelDescription.Text = Localization.Application.ExerciseEditor_Description;
            _labelVideo.Text = Localization.Application.ExerciseEditor_Video;
            _labelName.Text = Common.Name;
            _labelImage.Text = Common.Image;
            _openImageDlg.Filter = Localization.Application.ExerciseEditor_ExerciseImageFileFilterString;
            _labelCategory.Text = Common.Category;
            _labelLevel.Text = Localization.Application.ExerciseEditor_ExerciseLevel;
            _labelNumber.Text = Localization.Application.ExerciseEditor_ExerciseNumber;
            _openImageDlg.Filter = Localization.Application.ExerciseEditor_ExerciseImageFileFilterString;
            _buttonLoadImage.Text = Localization.Application.ExerciseEditor_GetImageButton;
            labelCatalogName.Text = Localization.Application.ExerciseEditor_CatalogName;
            _buttonCopy.Text = Common.Copy;
            _buttonLoadExerciseImage.Text = Localization.Application.ExerciseEditor_LoadExerciseImage;
            _buttonCancel.Text = Common.Cancel;
            _buttonOk.Text = Common.Ok;
            _buttonVideoPreview.Text = Localization.Application.ExerciseEditor_VideoPreview;
            _labelTable.Text = Localization.Application.ExerciseEditor_TableStyle;
            buttonExportPool.Text = Localization.Application.ExerciseEditor_ExportButton;
            labelHintAppVideoFormat.Text = Localization.Application.ExerciseEditor_HintAppVideoFormat;
            labelHintAppVideoFormat.ForeColor = Style.EvmeVioStyle.Red;
        }

        /// <summary>
        /// Initializes the view with exercise pool data and sets up UI components
        /// </summary>
        public void Initialize(ExercisePool exercisePool)
        {
            // Handlers check this flag, so writing the pool name and description into the text
            // boxes does not write back into the pool.
            IsInitializing = true;
            ExercisePool = exercisePool;

            _categoryHook = EditorTools.CreateCategoryTreeHook();

            // Order matters: the table combo is filled before FillExerciseList selects an
            // exercise, because loading the editor looks up the recommended table among the combo
            // items.
            CreateAddButton();
            FillTableComboBox();
            FillPoolData();
            // Editor inputs start disabled and are enabled once a selected exercise is loaded.
            SetExerciseControlsEnabling(false);
            FillExerciseList();

            IsInitializing = false;
        }

        /// <summary>
        /// Populates the exercise table combo box with available template data
        /// </summary>
        private void FillTableComboBox()
        {
            // Items are the set definitions of the "default" attribute template; later lookups
            // cast the items back to TemplateSetDefinition and match on Id.
            TemplateSetDefinition[] setTemplateDefinitions = WorkoutManager.Instance.AttributeTemplates.GetTemplate("default").SetDefinitions;            
            foreach(var setDefinition in setTemplateDefinitions)
            {
                _comboTable.Items.Add(setDefinition);
            }
        }

        /// <summary>
        /// Creates the add button for new exercise functionality in the action bar
        /// </summary>
        private void CreateAddButton()
        {
            // Reset clears earlier actions, so calling Initialize again does not add a second New
            // button.
            _actionBar.Reset();
            _actionBar.AddAction(Localization.Common.New, Style.Properties.Resources.icon_add_20_white, () =>
            {
                // validate if old data is valid
                if (!ValidateCurrentExercise())
                    return;

                // The new exercise gets a fresh id, a placeholder name, empty groups and
                // contraindications, and is marked as having no image yet. It joins the pool at
                // once but is saved only when left or when the pool is saved.
                ExerciseInfo exerciseInfo = new ExerciseInfo
                {
                    Id = ApplicationHelperTools.CreateId(),
                    Name = Localization.Application.UserExercise_NewExercise,
                    PoolName = ExercisePool.Name,
                    Description = string.Empty,
                    Number = string.Empty,
                    UserDefined = true,
                    BothSided = true,
                    Groups = new Indication[0],
                    ExtendedGroups = new Indication[0],
                    Contraindications = new Contraindication[0],
                    ImageUnitialized = true
                };

                ExercisePool.AddExercise(exerciseInfo);
                // Rebuilding the list with the new exercise selected raises the selection handler,
                // which loads it into the editor.
                FillExerciseList(exerciseInfo);
                // Cleared after the list refresh, so validation reports the missing picture for
                // the new exercise until a file is loaded.
                _orig = null;
            });
        }

        /// <summary>
        /// Validates the currently selected exercise and returns true if validation passes
        /// </summary>
        private bool ValidateCurrentExercise()
        {
            // An empty pool or no selection counts as valid here, so New can always add the first
            // exercise.
            if (ExercisePool.Exercises.Length == 0)
                return true;

            if (null == SelectedExerciseInfo)
                return true;

            // Checks name, picture and category like IsDataValid, but only colours the failing
            // controls and shows no message box.
            bool error = false;

            GUITools.SetControlBackColorToError(_textboxExerciseName, _textboxExerciseName.Text == String.Empty);

            if (_textboxExerciseName.Text == String.Empty)
                error = true;

            if (_orig == null)
            {
                GUITools.SetControlForeColorToError(_buttonLoadExerciseImage, SelectedExerciseInfo.Groups.Length == 0, Control.DefaultForeColor);
                error = true;
            }

            if (SelectedExerciseInfo != null)
            {
                GUITools.SetControlBackColorToError(_textCategory, SelectedExerciseInfo.Groups.Length == 0, Control.DefaultBackColor);
                if (SelectedExerciseInfo.Groups.Length == 0)
                    error = true;
            }

            return !error;
        }

        /// <summary>
        /// Handles the Cancel button click event
        /// </summary>
        private void ButtonCancelClick(object sender, EventArgs e)
        {
            // Nothing is saved here; edits already written into ExercisePool by the change
            // handlers stay in that object.
            OnActionFinished(ActionFormResult.Cancel);
            // ParentForm is null when the view is not hosted in a form, hence the
            // null-conditional.
            ParentForm?.Close();
        }

        /// <summary>
        /// Handles the Ok button click event and validates data before saving
        /// </summary>
        private void ButtonOkClick(object sender, EventArgs e)
        {
            // IsDataValid shows its own warning, so returning simply leaves the form open for
            // correction.
            if (!IsDataValid())
                return;

            // save the exercise
            WorkoutManager.Instance.Factory.SaveExercise(ExercisePool, SelectedExerciseInfo, Image, Thumb, Panorama);
            // The exercise is saved first, then the pool row and logo. SavePool logs and swallows
            // its own errors, so the form still closes when that write fails.
            SavePool(ExercisePool);

            // to recompute categoryTree. Neccessary for SetContent.
            WorkoutManager.Instance.Factory.RefreshPools();

            // finish
            OnActionFinished(ActionFormResult.Ok);
            ParentForm?.Close();
        }

        /// <summary>
        /// Handles the Delete button click event and removes the selected exercise
        /// </summary>
        private void ButtonDeleteClick(object sender, EventArgs e)
        {
            // Without a selection there is nothing to delete or name in the question.
            if (null == SelectedExerciseInfo)
                return;

            if (EvmeVioUI.Instance.ShowQuestion(String.Format(EvmeVio.Localization.Application.Workout_UserExerciseDeleteQuestion, SelectedExerciseInfo.Name)) == DialogResult.Yes)
            {
                // The stored exercise is removed through the factory before the in-memory entry.
                // The selection is cleared next, so the list refresh does not try to save the
                // deleted exercise.
                WorkoutManager.Instance.Factory.DeleteUserExercise(ExercisePool, SelectedExerciseInfo);
                ExercisePool.DeleteExercise(SelectedExerciseInfo);

                _panelEdit.Visible = false;
                SelectedExerciseInfo = null;
                FillExerciseList();
            }
        }

        /// <summary>
        /// Handles the Copy button click event and creates a copy of the selected exercise
        /// </summary>
        private void ButtonCopyClick(object sender, EventArgs e)
        {
            // Copy needs a selected exercise, because the clone is built from it.
            if (null == SelectedExerciseInfo)
                return;

            if (EvmeVioUI.Instance.ShowQuestion(String.Format(EvmeVio.Localization.Application.UserExercise_CopyExerciseQuestion, SelectedExerciseInfo.Name)) == DialogResult.Yes)
            {
                // The clone gets a new id so it is stored as a separate exercise; the images
                // currently in Image, Thumb and Panorama are reused rather than reloaded.
                ExerciseInfo clonedExerciseInfo = SelectedExerciseInfo.Clone();
                clonedExerciseInfo.Id = ApplicationHelperTools.CreateId();
                WorkoutManager.Instance.Factory.SetChangedUserImage(clonedExerciseInfo, Image, Thumb, Panorama);
                WorkoutManager.Instance.Factory.SaveExercise(ExercisePool, clonedExerciseInfo, Image, Thumb, Panorama);
                ExercisePool.AddExercise(clonedExerciseInfo);
                // Selecting the clone saves the exercise being left, when valid, through the
                // selection handler.
                FillExerciseList(clonedExerciseInfo);
            }
        }

        /// <summary>
        /// Handles the video preview button click event
        /// </summary>
        private void _buttonVideoPreview_Click(object sender, EventArgs e)
        {
            string link = _textVideo.Text.Trim();

            if (!link.StartsWith("http://") && !link.StartsWith("https://"))
                link = "http://" + link;

            // Any failure to start the link, empty or malformed ones included, is reported as a
            // warning that names the link.
            try
            {
                System.Diagnostics.Process.Start(link);
            }
            catch (Exception)
            {
                EvmeVioUI.Instance.ShowWarning(this, Localization.Application.ExerciseEditor_InvalidLinkErrorMessage1, String.Format(Localization.Application.ExerciseEditor_InvalidLinkErrorMessage2, link), true);
            }
        }

        /// <summary>
        /// Runs the same validate and save sequence as Ok, then exports the pool while the form
        /// stays open.
        /// </summary>
        private void BottonExportPool_Click(object sender, EventArgs e)
        {
            if (!IsDataValid())
                return;

            // save the exercise
            WorkoutManager.Instance.Factory.SaveExercise(ExercisePool, SelectedExerciseInfo, Image, Thumb, Panorama);
            SavePool(ExercisePool);

            // to recompute categoryTree. Neccessary for SetContent.
            WorkoutManager.Instance.Factory.RefreshPools();

            // Exports the pool object as saved above.
            WorkoutTools.ExportUserPool(ExercisePool);
        }

        /// <summary>
        /// Handles the Api Export button click event and validates data before uploading
        /// </summary>
        private void ButtonExportApi_Click(object sender, EventArgs e)
        {
            // Validation failure stops the upload before anything is saved.
            if (!IsDataValid())
                return;

            // save the exercise
            WorkoutManager.Instance.Factory.SaveExercise(ExercisePool, SelectedExerciseInfo, Image, Thumb, Panorama);
            SavePool(ExercisePool);

            // to recompute categoryTree. Neccessary for SetContent.
            WorkoutManager.Instance.Factory.RefreshPools();

            // Saving happens before the disclaimer, so cancelling it still leaves the saved data
            // in place.
            var disclaimer = new UploadExerciseDisclaimer();
            if (DialogResult.Cancel == disclaimer.ShowDialog(this))
                return;

            _uploadProgressView = new UploadExerciseProgressView();
            // Clearing the field on Disposed keeps the view from holding a progress dialog that
            // has already gone.
            _uploadProgressView.Disposed += (o, args) => _uploadProgressView = null;

            WorkoutTools.ExportToApi(this, _uploadProgressView, ExercisePool);
        }

        /// <summary>
        /// Saves the exercise pool to the database
        /// </summary>
        /// <param name="pool"></param>
        private static void SavePool(ExercisePool pool)
        {
            // -1 means no session was opened, so the finally block closes only a session that
            // OpenSession returned.
            int session = -1;

            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();

                // Converts the in-memory pool to its database object, which is matched to an
                // existing row by ExercisePoolId.
                EvmeVio.Application.Workout.Exercises.UserPools.UserPool newPool = pool.ToUserPool();

                // The filter embeds the pool id as a quoted literal after EscapeSqlValue doubles
                // any quotes in it.
                AbstractDataObject[] poolsInDb =
                    EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                        session,
                        typeof(EvmeVio.Application.Workout.Exercises.UserPools.UserPool),
                        "ExerciseUserPoolId='" + EscapeSqlValue(newPool.ExercisePoolId) + "'",
                        null,
                        false);

                // A matching row lends its DBId so the update targets it; with no match a new row
                // is inserted. If several rows match, only the first one is updated.
                if (poolsInDb.Length > 0)
                {
                    newPool.DBId = poolsInDb[0].DBId;
                    EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, true, newPool);
                }
                else
                {
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, newPool);
                }

                // The logo is stored under the pool id plus "_pool", so pool id "abc" gives image
                // id "abc_pool".
                SavePoolImage(session, newPool.ExercisePoolId + "_pool", pool.LogoImage);
            }
            catch (Exception exc)
            {
                // Errors are only logged, so callers carry on as if the save had worked.
                Logger.Error(exc);
            }
            finally
            {
                if (session != -1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
            }
        }

        /// <summary>
        /// Saves the pool image to the database
        /// </summary>
        private static void SavePoolImage(int session, string id, Image thumb)
        {
            // Rows with this id are deleted before the new one is inserted, so repeated saves
            // replace the image instead of adding copies.
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(UserExerciseImage), "ImageId='" + EscapeSqlValue(id) + "'");
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, new UserExerciseImage(id, thumb));
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL string literal
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Null becomes an empty string and each single quote is doubled, so O'Brien becomes
            // O''Brien and the quote stays inside the SQL literal.
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Fills the pool data into the UI controls
        /// </summary>
        private void FillPoolData()
        {
            _tbPoolName.Text = ExercisePool.Name;
            _tbBeschreibung.Text = ExercisePool.PoolDescription;
            // A pool without a logo shows the placeholder, which is not written back to the pool.
            _pbPoolImage.Image = ExercisePool.LogoImage ?? Resources.NoImage;
        }

        /// <summary>
        /// Handles text changes in the pool name and description fields
        /// </summary>
        private void PoolTextChanged(object sender, EventArgs e)
        {
            // Filling the boxes in FillPoolData raises this handler; the flag keeps that from
            // writing the values straight back.
            if (IsInitializing)
                return;

            // Both fields are copied whenever either box changes, because the two boxes share this
            // handler.
            ExercisePool.Name = _tbPoolName.Text;
            ExercisePool.PoolDescription = _tbBeschreibung.Text;
        }

        /// <summary>
        /// Populates the exercise list with current pool exercises
        /// </summary>
        private void FillExerciseList(ExerciseInfo selectedExercise = null)
        {
            // count holds each item's index. selection stays 0 when nothing matches, so the first
            // exercise is selected by default.
            int count = 0;
            int selection = 0;

            _listBoxExercises.Items.Clear();
            foreach (ExerciseInfo exerciseInfo in ExercisePool.Exercises)
            {
                // Thumbnails come from the factory, or a placeholder when none exists; each item
                // carries its ExerciseInfo as DataObject for the selection handler.
                var item = new ImageTextListItem(WorkoutManager.Instance.Factory.GetThumbnail(exerciseInfo, -1) ?? EvmeVioImages.NoImageThumb, exerciseInfo.Name, exerciseInfo) { RoundImage = false };
                _listBoxExercises.Items.Add(item);

                // Matching is by reference, so the exact object passed in must be in the pool.
                if (null != selectedExercise && exerciseInfo == selectedExercise)
                    selection = count;

                ++count;
            }

            // Setting SelectedIndex raises the selection handler. An empty pool gives Count 0,
            // which is not greater than selection 0, so the index becomes -1.
            _listBoxExercises.SelectedIndex = (_listBoxExercises.Items.Count > selection) ? selection : -1;
        }

        /// <summary>
        /// Handles exercise selection changes in the exercise list
        /// </summary>
        private void ListBoxExercisesSelectedIndexChanged(object sender, EventArgs e)
        {
            // list will change index to 0 after exceptions
            if (_selectedExerciseIndexReseted)
            {
                // Swallows the one event raised by the reset below; without this, restoring the
                // old index would validate and warn a second time.
                _selectedExerciseIndexReseted = false;
                return;
            }

            // save current exercise on next press
            if (null != SelectedExerciseInfo)
            {
                // Leaving a valid exercise saves it. For an invalid one IsDataValid has already
                // warned, and the list jumps back to the previous index.
                if (IsDataValid())
                    WorkoutManager.Instance.Factory.SaveExercise(ExercisePool, SelectedExerciseInfo, Image, Thumb, Panorama);

                // corrupt data only when leaving an exercise, 
                // but not when exercises are newly clicked 
                else
                {
                    _selectedExerciseIndexReseted = true;
                    // Example: with index 2 open and its name empty, clicking index 4 restores
                    // index 2; that raises this handler again, and the flag makes the call return
                    // at once.
                    _listBoxExercises.SelectedIndex = _selectedExerciseIndex;
                    return;
                }
            }

            // memorize current exercise for resetting
            _selectedExerciseIndex = _listBoxExercises.SelectedIndex;

            // With nothing selected the editor keeps its current contents.
            var imageTextListItem = (ImageTextListItem)_listBoxExercises.SelectedItem;
            if (null == imageTextListItem)
                return;

            // The exercise object is taken from the list item, not copied, so editor changes go
            // straight into the pool's entry.
            SelectedExerciseInfo = (ExerciseInfo)imageTextListItem.DataObject;

            _panelEdit.Visible = true;
            FillExerciseEditorGUI(SelectedExerciseInfo);
        }

        /// <summary>
        /// Validates if all required data is entered and returns true if valid
        /// </summary>
        public bool IsDataValid()
        {
            // Collects every missing field into one warning, unlike ValidateCurrentExercise, and
            // the message text is shown only when an error was found.
            bool error = false;
            string errorMessage = String.Empty;

            // An empty pool is invalid here, so Ok and both exports refuse to save a pool without
            // exercises.
            if (ExercisePool.Exercises.Length == 0)
            {
                error = true;
                errorMessage += Localization.Application.ExerciseEditor_CreateAtLeastOneExerciseMessage;
            }
            else
            {
                // The header line is followed by one " -  field" line per problem; a missing name
                // and category gives two such lines.
                errorMessage = Localization.Application.ExerciseEditor_FillFieldsMessage + "\r\n";
                if (_textboxExerciseName.Text == String.Empty)
                {
                    error = true;
                    errorMessage += @" -  " + Common.Name + Environment.NewLine;
                    GUITools.SetControlBackColorToError(_textboxExerciseName, true);
                }

                // The picture check uses _orig, which is set only when an image is loaded from
                // file or decoded when the exercise is opened.
                if (_orig == null)
                {
                    error = true;
                    errorMessage += @" -  " + Common.Picture + Environment.NewLine;
                    GUITools.SetControlForeColorToError(_buttonLoadExerciseImage, SelectedExerciseInfo.Groups.Length == 0, Control.DefaultForeColor);
                }

                if (SelectedExerciseInfo != null && SelectedExerciseInfo.Groups.Length == 0)
                {
                    error = true;
                    errorMessage += @" -  " + Common.Category + Environment.NewLine;
                    GUITools.SetControlBackColorToError(_textCategory, SelectedExerciseInfo.Groups.Length == 0, Control.DefaultBackColor);
                }
            }

            if (error)
                EvmeVioUI.Instance.ShowWarning(Localization.Application.ExerciseEditor_FillAllFieldsMessage, errorMessage, false);

            return !error;
        }

        /// <summary>
        /// Fills the exercise editor GUI with data from the selected exercise
        /// </summary>
        private void FillExerciseEditorGUI(ExerciseInfo exerciseInfo)
        {
            // Set before any control is filled, so the change events raised along the way are
            // ignored.
            _isExerciseLoading = true;

            if (exerciseInfo == null)
            {
                SetExerciseControlsEnabling(false);
                return;
            }

            SetExerciseControlsEnabling(true);

            _textVideo.Text = exerciseInfo.UserVideo ?? string.Empty;

            _textboxExerciseName.Text = exerciseInfo.Name ?? String.Empty;

            // Level is used directly as the combo index, so it must lie between 0 and 2.
            _comboLevel.SelectedIndex = exerciseInfo.Level;

            _textBoxNumber.Text = exerciseInfo.Number ?? string.Empty;
            // Line breaks become CRLF for the multiline box: "a\nb" and "a\r\nb" both end up as
            // "a\r\nb". Collapsing CRLF to LF first keeps the second replace from doubling the CR.
            _textDescription.Text = exerciseInfo.Description.Replace("\r\n", "\n").Replace("\n", "\r\n");
            // Picks the table whose Id equals the exercise's recommended attribute type; with no
            // match the combo is left without a selection.
            _comboTable.SelectedItem = _comboTable.Items.Cast<TemplateSetDefinition>().FirstOrDefault(item => item.Id == exerciseInfo.RecommendedAttributeType);

            if (exerciseInfo.Groups != null && exerciseInfo.Groups.Length > 0)
            {
                // Only the first group is shown: the set name, then the parent category and group
                // names, joined by " / ".
                _textCategory.Text = WorkoutManager.Instance.GetSetConfiguration(exerciseInfo.Groups[0].Category).GetSetName() + " / " + CreateCategoryString(GetGroupNode(exerciseInfo.Groups[0].Group), " / ");
            }
            else
            {
                _textCategory.Text = String.Empty;
            }

            // Loading image of exercise with error handling for corrupted images
            var image = WorkoutManager.Instance.Factory.GetImage(exerciseInfo);
            // The outer catch covers failures outside the bitmap copy and falls back to the
            // placeholders.
            try
            {
                if (image != null)
                {
                    try
                    {
                        // Copying into a new Bitmap allows the resolution to be set to 300 dpi;
                        // the copy becomes Image, the source for optimizing, and the preview.
                        var bmp = new Bitmap(image);
                        bmp.SetResolution(300, 300);
                        Image = bmp;
                        _orig = bmp;
                        // Replaces the 150-pixel preview set by the Image property with the full
                        // bitmap, which the picture box zooms to fit.
                        _exerciseImage.Image = bmp;
                    }
                    catch
                    {
                        // If conversion fails, use image directly
                        _exerciseImage.Image = image;
                    }
                }
                else
                {
                    // With no stored image the placeholders fill the preview, Image and Thumb.
                    _exerciseImage.Image = Resources.NoImage;
                    Image = Resources.NoImage;
                    Thumb = Resources.NoImage_thumb;
                }
            }
            catch
            {
                _exerciseImage.Image = Resources.NoImage;
                Image = Resources.NoImage;
                Thumb = Resources.NoImage_thumb;
            }

            // display panorama
            Panorama = WorkoutManager.Instance.Factory.GetPanoramaImage(exerciseInfo, -1);

            _isExerciseLoading = false;
        }

        /// <summary>
        /// Enables or disables exercise editing controls based on the specified state
        /// </summary>
        private void SetExerciseControlsEnabling(bool isEnabled)
        {
            // Toggles only the editor inputs; the pool fields, the list and the toolbar buttons
            // stay as they are.
            _textboxExerciseName.Enabled = isEnabled;
            _comboLevel.Enabled = isEnabled;
            _textBoxNumber.Enabled = isEnabled;
            _textVideo.Enabled = isEnabled;

            _textDescription.Enabled = isEnabled;

            _textCategory.Enabled = isEnabled;
            _buttonSelectCategory.Enabled = isEnabled;

            _buttonLoadExerciseImage.Enabled = isEnabled;
            _buttonOptimizeImage.Enabled = isEnabled;
            _buttonOptimizeImageWithSquareCut.Enabled = isEnabled;
        }

        /// <summary>
        /// Gets the hierarchical group node for the specified group ID
        /// </summary>
        private GroupNode GetGroupNode(int id)
        {
            // Group ids missing from the hook yield null, which CreateCategoryString turns into an
            // empty string.
            if (_categoryHook.ContainsKey(id))
                return _categoryHook[id].GetGroupNode(id);

            return null;
        }

        /// <summary>
        /// Creates a formatted category string from the group node hierarchy
        /// </summary>
        private static string CreateCategoryString(GroupNode node, string delimiter)
        {
            string result = "";

            if (null != node)
            {
                GroupNode tmpGroup = node;
                // Only a CategoryNode parent adds its name; any other parent type is left out.
                var parent = tmpGroup.Parent as CategoryNode;

                result = tmpGroup.Name;
                // Example: group "Legs" under category "Strength" with " / " gives "Strength /
                // Legs"; an empty group name gives just "Strength".
                if (result != String.Empty)
                    result = delimiter + result;
                if (null != parent)
                    result = parent.Name + result;
            }
            return result;
        }

        /// <summary>
        /// Handles custom drawing of combo box items with icons and text
        /// </summary>
        private void ComboLevelDrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            // Green is the default, so any index outside 0 to 2 also draws the green icon.
            Image img = Resources.Hantel_grün;

            if (e.Index == 0)
                img = Resources.Hantel_grün;
            else if (e.Index == 1)
                img = Resources.Hantel_gelb;
            else if (e.Index == 2)
                img = Resources.Hantel_rot;

            // The icon is centred vertically at the left edge, and the text below starts 20 pixels
            // to its right.
            e.Graphics.DrawImage(img, e.Bounds.X, e.Bounds.Y + e.Bounds.Height / 2 - img.Height / 2);
            e.Graphics.DrawString(_comboLevel.Items[e.Index].ToString(), _comboLevel.Font, new SolidBrush(_comboLevel.ForeColor), e.Bounds.X + 20, e.Bounds.Y + e.Bounds.Height / 2 - _comboLevel.Font.Height / 2);
        }

		/// <summary>
		/// Handles loading of the pool logo image
		/// </summary>
		private void ButtonLoadPoolImageClick(object sender, EventArgs e)
        {
            // This dialog has no file filter, unlike the one used for exercise images.
            var openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Image img;

                using (var fs = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read))
                {
                    // An unreadable file becomes the placeholder instead of raising an error.
                    try
                    {
                        // resize logo to max 2000x2000 pixel
                        img = ImageTools.ResizeAndFlipImage(Image.FromStream(fs, true), false, false, 2000, 2000);
                    }
                    catch
                    {
                        img = Resources.NoImage;
                    }
                }

                // Every logo, the placeholder included, is fitted into 450×300 on white before it
                // is stored and shown.
                img = ImageTools.CreateThumbnail(img, 450, 300, Color.White);

                // The pool gets the logo only when one is loaded; SavePool writes it later.
                if (null != ExercisePool)
                {
                    ExercisePool.LogoImage = img;
                }

                _pbPoolImage.Image = img;
            }
        }

        /// <summary>
        /// Handles panorama image loading and processing
        /// </summary>
        private void ButtonLoadPanoramaImageClick(object sender, EventArgs e)
        {
            // Shares the exercise image dialog and its filter.
            if (_openImageDlg.ShowDialog() == DialogResult.OK)
            {
                using (var fs = new FileStream(_openImageDlg.FileName, FileMode.Open, FileAccess.Read))
                {
                    try
                    {
                        // resize image to max 2000x2000 pixel
                        var img = ImageTools.ResizeAndFlipImage(Image.FromStream(fs, true), false, true, 2000, 2000);
                        // The resized image is turned into a panorama on white; the Panorama
                        // setter also updates PanoramaAvailable and the button caption.
                        Panorama = ImageTools.CreatePanorama(img, Color.White);
                        SelectedExerciseInfo.PanoramaAvailable = true;
                    }
                    catch
                    {
                        // Any failure while reading or converting clears the panorama for the
                        // selected exercise.
                        Panorama = null;
                        SelectedExerciseInfo.PanoramaAvailable = false;
                    }
                }
            }
        }

        /// <summary>
        /// Handles exercise image loading and optional rotation
        /// </summary>
        private void ButtonLoadExerciseImageClick(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves every image unchanged.
            if (_openImageDlg.ShowDialog() == DialogResult.OK)
            {
                using (var fs = new FileStream(_openImageDlg.FileName, FileMode.Open, FileAccess.Read))
                {
                    // The file is decoded twice from one stream: once into Image, once into _orig.
                    try
                    {
                        // resize image to 2000x2000 pixel
                        // do not rotate
                        Image = ImageTools.ResizeAndFlipImage(Image.FromStream(fs, true), false, false, 2000, 2000);

                        // try to rotate intelligently
                        fs.Position = 0;
                        // The stream is rewound so the file can be decoded again, this time with
                        // the third argument true; the result becomes _orig for the optimize
                        // buttons while Image keeps the first version.
                        _orig = ImageTools.ResizeAndFlipImage(Image.FromStream(fs, true), false, true, 2000, 2000);
                        // A new image counts as an edit, so the exercise's upload flags are
                        // cleared.
                        FlagExerciseAsNotUploaded();
                    }
                    catch
                    {
                        // On failure an earlier source image is restored if there is one,
                        // otherwise the placeholder is used; the return skips the thumbnail and
                        // list update below.
                        if (_orig != null)
                        {
                            Image = _orig;
                        }
                        else
                        {
                            Image = Resources.NoImage;
                            FlagExerciseAsNotUploaded();
                        }

                        return;
                    }
                }

                // display the new image
                GUITools.SetControlForeColorToError(_buttonLoadExerciseImage, false);

                // Marks the exercise as having a real image.
                SelectedExerciseInfo.ImageUnitialized = false;

                // drop image for uploading optimized image
                _imageInfo.Image = Image;
                // The list entry gets the new 100-pixel thumbnail, so it matches without
                // rebuilding the whole list.
                Thumb = ImageTools.CreateThumbnail(Image, 100);

                var imageTextListItem = (ImageTextListItem)_listBoxExercises.SelectedItem;

                imageTextListItem.Image = Thumb;
            }
        }

        /// <summary>
        /// Handles image optimization without cropping
        /// </summary>
        private void ButtonOptimizemageClick(object sender, EventArgs e)
        {
            // Without a source image the button does nothing.
            if (_orig != null)
            {
                try
                {
                    // Image is fitted into 1000×300 on white from _orig rather than from the
                    // current Image, so repeated clicks start from the same source.
                    Image = ImageTools.CreateThumbnail(_orig, 1000, 300, Color.White);

                    Thumb = ImageTools.CreateThumbnail(_orig, 100);

                    // update lazy image
                    var imageTextListItem = (ImageTextListItem)_listBoxExercises.SelectedItem;
                    // Updates only the selected list entry, not the whole list.
                    imageTextListItem.Image = Thumb;
                }
                catch (Exception exc)
                {
                    ILog logger = LogManager.GetLogger(typeof(EditUserPoolView));
                    logger.Error(exc);
                    // A failure is logged and shown as an image format warning.
                    ApplicationHelperTools.ShowWarning(SystemStrings.ImageFormatError, SystemStrings.ImageFormatErrorInfo, false, false);
                }
            }
        }

        /// <summary>
        /// Handles image optimization with square cropping for iPad compatibility
        /// </summary>
        private void ButtonOptimizeImageWithSquareClick(object sender, EventArgs e)
        {
            // Works from _orig like the plain optimize button, passing true to both thumbnail
            // calls.
            if (_orig != null)
            {
                try
                {
                    // Cut it to a quadratic layout to zoom in (iPad!)
                    Image = ImageTools.CreateThumbnail(_orig, 1000, 300, Color.White, true);

                    // Cut it to a quadratic layout to zoom in (iPad!)
                    Thumb = ImageTools.CreateThumbnail(_orig, 100, true);

                    // update lazy image
                    var imageTextListItem = (ImageTextListItem)_listBoxExercises.SelectedItem;
                    // The selected list entry shows the new thumbnail at once.
                    imageTextListItem.Image = Thumb;

                    ApplicationHelperTools.ShowWarning(SystemStrings.ImageFormatError, SystemStrings.ImageFormatErrorInfo, false, false);
                }
                catch (Exception exc)
                {
                    // Failures here are logged only.
                    ILog logger = LogManager.GetLogger(typeof(EditUserPoolView));
                    logger.Error(exc);
                }
            }
        }

        /// <summary>
        /// Handles category selection dialog and updates exercise categories
        /// </summary>
        private void ButtonSelectCategoryClick(object sender, EventArgs e)
        {
            // The tree is built before the dialog opens.
            CategorySelection categorySelection = new CategorySelection();
            categorySelection.CreateTree();

            // The dialog's ValidateData callback decides whether OK is accepted; the dialog is
            // 400×600.
            if (EvmeVioUI.Instance.ShowDialog(categorySelection, categorySelection.ValidateData, Common.Category, 400, 600, false) == DialogResult.OK)
            {
                string category = "";
                // The text reads set name, then " / ", then the chosen category name.
                category += WorkoutManager.Instance.GetSetConfiguration(categorySelection.CategoryType).GetSetName();
                category = category + " / " + categorySelection.CategoryName;
                _textCategory.Text = category;

                // The text box is updated even without a selected exercise; only the groups need
                // one.
                if (null == SelectedExerciseInfo)
                    return;

                // Any earlier groups are replaced by a single Indication built from the dialog.
                SelectedExerciseInfo.Groups = new[]
                {
                    new Indication() {Category = categorySelection.CategoryType, Group = categorySelection.Category}
                };

                // Fills an empty table choice with the definition whose Id equals the category
                // type; an existing choice is kept.
                if (_comboTable.SelectedItem == null)
                {
                    _comboTable.SelectedItem = _comboTable.Items.Cast<TemplateSetDefinition>().FirstOrDefault(item => item.Id == categorySelection.CategoryType);
                }

                GUITools.SetControlBackColorToError(_textCategory, false);
            }
        }

        /// <summary>
        /// Handles changes in exercise properties and updates the exercise data accordingly
        /// </summary>
        private void ExerciseChanged(object sender, EventArgs e)
        {
            // Ignores events raised while controls are filled by code.
            if (IsInitializing || _isExerciseLoading)
                return;

            if (null == SelectedExerciseInfo)
                return;

            // Every field is copied on any change, because all editor inputs share this handler.
            SelectedExerciseInfo.Name = _textboxExerciseName.Text;
            GUITools.SetControlBackColorToError(_textboxExerciseName, _textboxExerciseName.Text == String.Empty);
            SelectedExerciseInfo.Number = _textBoxNumber.Text;
            SelectedExerciseInfo.Description = _textDescription.Text;
            SelectedExerciseInfo.Level = _comboLevel.SelectedIndex;
            SelectedExerciseInfo.UserVideo = _textVideo.Text.Trim();
            SelectedExerciseInfo.RecommendedSetId = (_comboTable.SelectedItem as TemplateSetDefinition)?.Id;
            _buttonVideoPreview.Enabled = !String.IsNullOrEmpty(SelectedExerciseInfo.Video);

            // Without a group, "strength" is the category id used to pick a table below.
            var category = (SelectedExerciseInfo.Groups != null && SelectedExerciseInfo.Groups.Length > 0) ? SelectedExerciseInfo.Groups[0].Category : "strength";


            // update lazy image
            var imageTextListItem = (ImageTextListItem)_listBoxExercises.SelectedItem;
            // The list entry's text and thumbnail follow edits straight away.
            imageTextListItem.Text = SelectedExerciseInfo.Name;
            imageTextListItem.Image = Thumb;

            // As in the category dialog, only an empty table choice is filled in.
            if (_comboTable.SelectedItem == null)
            {
                _comboTable.SelectedItem = _comboTable.Items.Cast<TemplateSetDefinition>().FirstOrDefault(item => item.Id == category);
            }

            // Every edit calls this, but only the first edit per exercise reaches the database.
            FlagExerciseAsNotUploaded();
        }

        /// <summary>
        /// If the exercise has once been flagged as uploaded to lanvario v2 or v3, remove this flag.
        /// </summary>
        private void FlagExerciseAsNotUploaded()
        {
            // At the beganning of editing the exercise, check whether it was 
            // previously flagged as being uploaded to lanvario v2 or lanvario v3
            // If yes, remove that flag, so that it will be uploaded as updated exercise to lanvario
            if (!String.IsNullOrEmpty(SelectedExerciseInfo?.Id) && this._alreadyFlaggedExerciseId != SelectedExerciseInfo.Id)
            {
                // Failures are logged with the exercise name; _alreadyFlaggedExerciseId is not
                // updated, so the next edit tries again.
                try
                {
                    using (DatabaseSession databaseSession = new DatabaseSession())
                    {
                        // Loads the flag record for the exercise, clears both upload flags and
                        // writes it back by upsert within one session, which the using block
                        // disposes.
                        UserExerciseFlagging exerciseFlags = UserExerciseFlagging.GetFlags(SelectedExerciseInfo.Id, databaseSession.SessionId);
                        exerciseFlags.ClearUploadedToLanvaRio3();
                        exerciseFlags.ClearUploadedToLanvaRio2();
                        exerciseFlags.UpsertToDb(databaseSession.SessionId);
                        // Recorded only after the write succeeded.
                        this._alreadyFlaggedExerciseId = SelectedExerciseInfo.Id;
                    }
                }
                catch (Exception exc)
                {
                    log4net.LogManager.GetLogger(typeof(EditUserPoolView)).Error("Error resetting UserExerciseFlagging for " + SelectedExerciseInfo.Name + " " + exc.ToString());
                }
            }
        }

        /// <summary>
        /// Clean up of all components
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer container; Dispose checks it for null because no component may have been added
        /// to it.
        /// </summary>
        private IContainer components = null;
        private Button _buttonLoadImage;
        private PictureBox _pbPoolImage;
        private OskTextBox _tbPoolName;
        private Label labelCatalogName;
        private OskTextBox _tbBeschreibung;
        private Style.Controls.VerticalControlSpace verticalControlSpace2;
        private EvmeVioListBox _listBoxExercises;
        private EvmeVioToolBar _evmeVioToolPanel;
        private Style.Controls.VerticalControlSpace verticalControlSpace1;
        private OpenFileDialog _openImageDlg;
        private EvmeVioToolbarButton _buttonDelete;
        private EvmeVioToolbarButton _buttonCopy;
        private Label labelDescription;
        private EvmeVioToolBar evmeVioToolBar1;
        private EvmeVioActionBar _actionBar;
        private Style.Controls.BottomPanel _bottomPanel;
        private EvmeVioToolbarButton _buttonCancel;
        private EvmeVioToolbarButton _buttonOk;
        private Panel _panelEdit;
        private Label _labelImage;
        private Button _buttonOptimizeImageWithSquareCut;
        private Button _buttonOptimizeImage;
        /// <summary>
        /// Receives the current image whenever Image is set or a file is loaded.
        /// </summary>
        private ImageInfo _imageInfo;
        private OskTextBox _textBoxNumber;
        private Label _labelNumber;
        private ComboBox _comboLevel;
        private Label _labelLevel;
        private Button _buttonLoadExerciseImage;
        private PictureBox _exerciseImage;
        private Button _buttonSelectCategory;
        private Label _labelCategory;
        /// <summary>
        /// Read-only; filled from the exercise's first group or from the category dialog.
        /// </summary>
        private OskTextBox _textCategory;
        private Label _labelDecription;
        private OskTextBox _textDescription;
        private Label _labelName;
        private OskTextBox _textboxExerciseName;
        private OskTextBox _textVideo;
        private Label _labelVideo;
        private Button _buttonVideoPreview;
        /// <summary>
        /// Holds TemplateSetDefinition items from FillTableComboBox; its selection is stored as
        /// RecommendedSetId.
        /// </summary>
        private ComboBox _comboTable;
        private Label _labelTable;
        private Button buttonExportPool;
        private Button _buttonLoadPanoramaImage;
        private Label labelHintAppVideoFormat;

        /// <summary>
        /// Builds the layout: pool fields on the left, the exercise list with its New action in the
        /// middle, and the edit panel on the right, hidden until an exercise is selected. It also
        /// wires every handler; the level combo raises ExerciseChanged through TextChanged and the
        /// table combo through SelectedIndexChanged. The captions set here are replaced by Init.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditUserPoolView));
            _buttonLoadImage = new Button();
            _pbPoolImage = new PictureBox();
            _tbPoolName = new OskTextBox();
            labelCatalogName = new Label();
            _tbBeschreibung = new OskTextBox();
            verticalControlSpace2 = new Style.Controls.VerticalControlSpace();
            _listBoxExercises = new EvmeVioListBox();
            _evmeVioToolPanel = new EvmeVioToolBar();
            evmeVioToolBar1 = new EvmeVioToolBar();
            _actionBar = new EvmeVioActionBar();
            _buttonDelete = new EvmeVioToolbarButton();
            _buttonCopy = new EvmeVioToolbarButton();
            verticalControlSpace1 = new Style.Controls.VerticalControlSpace();
            _openImageDlg = new OpenFileDialog();
            labelDescription = new Label();
            _bottomPanel = new Style.Controls.BottomPanel();
            _buttonCancel = new EvmeVioToolbarButton();
            _buttonOk = new EvmeVioToolbarButton();
            _panelEdit = new Panel();
            labelHintAppVideoFormat = new Label();
            _buttonLoadPanoramaImage = new Button();
            _comboTable = new ComboBox();
            _labelTable = new Label();
            _buttonVideoPreview = new Button();
            _textVideo = new OskTextBox();
            _labelVideo = new Label();
            _labelImage = new Label();
            _buttonOptimizeImageWithSquareCut = new Button();
            _buttonOptimizeImage = new Button();
            _imageInfo = new ImageInfo();
            _textBoxNumber = new OskTextBox();
            _labelNumber = new Label();
            _comboLevel = new ComboBox();
            _labelLevel = new Label();
            _buttonLoadExerciseImage = new Button();
            _exerciseImage = new PictureBox();
            _buttonSelectCategory = new Button();
            _labelCategory = new Label();
            _textCategory = new OskTextBox();
            _labelDecription = new Label();
            _textDescription = new OskTextBox();
            _labelName = new Label();
            _textboxExerciseName = new OskTextBox();
            buttonExportPool = new Button();
            ((ISupportInitialize)_pbPoolImage).BeginInit();
            _evmeVioToolPanel.SuspendLayout();
            evmeVioToolBar1.SuspendLayout();
            _bottomPanel.SuspendLayout();
            _panelEdit.SuspendLayout();
            ((ISupportInitialize)_exerciseImage).BeginInit();
            SuspendLayout();
            // 
            // _buttonLoadImage
            // 
            _buttonLoadImage.Location = new Point(10, 270);
            _buttonLoadImage.Name = "_buttonLoadImage";
            _buttonLoadImage.Size = new Size(200, 30);
            _buttonLoadImage.TabIndex = 2;
            _buttonLoadImage.Text = "Bild auswählen...";
            _buttonLoadImage.TextImageRelation = TextImageRelation.ImageBeforeText;
            _buttonLoadImage.UseVisualStyleBackColor = true;
            _buttonLoadImage.Click += new EventHandler(ButtonLoadPoolImageClick);
            // 
            // _pbPoolImage
            // 
            _pbPoolImage.Image = Resources.NoImage;
            _pbPoolImage.InitialImage = null;
            _pbPoolImage.Location = new Point(10, 60);
            _pbPoolImage.Name = "_pbPoolImage";
            _pbPoolImage.Size = new Size(200, 200);
            _pbPoolImage.SizeMode = PictureBoxSizeMode.StretchImage;
            _pbPoolImage.TabIndex = 24;
            _pbPoolImage.TabStop = false;
            // 
            // _tbPoolName
            // 
            _tbPoolName.Location = new Point(100, 30);
            _tbPoolName.Name = "_tbPoolName";
            _tbPoolName.Size = new Size(186, 21);
            _tbPoolName.TabIndex = 1;
            _tbPoolName.TextChanged += new EventHandler(PoolTextChanged);
            // 
            // labelCatalogName
            // 
            labelCatalogName.BackColor = Color.Transparent;
            labelCatalogName.Location = new Point(10, 30);
            labelCatalogName.Name = "labelCatalogName";
            labelCatalogName.Size = new Size(90, 20);
            labelCatalogName.TabIndex = 21;
            labelCatalogName.Text = "Katalogname";
            labelCatalogName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _tbBeschreibung
            // 
            _tbBeschreibung.Location = new Point(10, 350);
            _tbBeschreibung.MaxLength = 190;
            _tbBeschreibung.Multiline = true;
            _tbBeschreibung.Name = "_tbBeschreibung";
            _tbBeschreibung.Size = new Size(267, 100);
            _tbBeschreibung.TabIndex = 3;
            _tbBeschreibung.TextChanged += new EventHandler(PoolTextChanged);
            // 
            // verticalControlSpace2
            // 
            verticalControlSpace2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            verticalControlSpace2.Location = new Point(290, 0);
            verticalControlSpace2.Name = "verticalControlSpace2";
            verticalControlSpace2.Size = new Size(10, 664);
            verticalControlSpace2.SpacerMode = Style.Controls.SpacerMode.Both;
            verticalControlSpace2.TabIndex = 55;
            verticalControlSpace2.Text = "verticalControlSpace2";
            // 
            // _listBoxExercises
            // 
            _listBoxExercises.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            _listBoxExercises.BorderStyle = BorderStyle.None;
            _listBoxExercises.DrawMode = DrawMode.OwnerDrawVariable;
            _listBoxExercises.FocusOnMouseOver = false;
            _listBoxExercises.IntegralHeight = false;
            _listBoxExercises.Location = new Point(300, 60);
            _listBoxExercises.Name = "_listBoxExercises";
            _listBoxExercises.ShowHiddenItems = false;
            _listBoxExercises.Size = new Size(320, 604);
            _listBoxExercises.TabIndex = 5;
            _listBoxExercises.SelectedIndexChanged += new EventHandler(ListBoxExercisesSelectedIndexChanged);
            // 
            // _evmeVioToolPanel
            // 
            _evmeVioToolPanel.AutoScaleDimensions = new SizeF(96F, 96F);
            _evmeVioToolPanel.Controls.Add(evmeVioToolBar1);
            _evmeVioToolPanel.Controls.Add(_buttonDelete);
            _evmeVioToolPanel.Controls.Add(_buttonCopy);
            _evmeVioToolPanel.Controls.Add(labelCatalogName);
            _evmeVioToolPanel.Dock = DockStyle.Top;
            _evmeVioToolPanel.DrawBackground = true;
            _evmeVioToolPanel.DrawBottomLine = false;
            _evmeVioToolPanel.Location = new Point(0, 0);
            _evmeVioToolPanel.Name = "_evmeVioToolPanel";
            _evmeVioToolPanel.Size = new Size(1300, 70);
            _evmeVioToolPanel.TabIndex = 57;
            // 
            // evmeVioToolBar1
            // 
            evmeVioToolBar1.AutoScaleDimensions = new SizeF(96F, 96F);
            evmeVioToolBar1.Controls.Add(_actionBar);
            evmeVioToolBar1.DrawBackground = true;
            evmeVioToolBar1.DrawBottomLine = true;
            evmeVioToolBar1.Location = new Point(300, 0);
            evmeVioToolBar1.Name = "evmeVioToolBar1";
            evmeVioToolBar1.Size = new Size(320, 60);
            evmeVioToolBar1.TabIndex = 94;
            // 
            // _actionBar
            // 
            _actionBar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _actionBar.AutoScaleDimensions = new SizeF(96F, 96F);
            _actionBar.DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.Icons;
            _actionBar.Location = new Point(280, 0);
            _actionBar.Name = "_actionBar";
            _actionBar.Size = new Size(40, 40);
            _actionBar.TabIndex = 4;
            // 
            // _buttonDelete
            // 
            _buttonDelete.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonDelete.ButtonStyle = EvmeVioButtonStyle.Default;
            _buttonDelete.CenterText = false;
            _buttonDelete.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _buttonDelete.ForeColor = Color.White;
            _buttonDelete.GlobalShortCut = Keys.None;
            _buttonDelete.Image = ((Image)(resources.GetObject("_buttonDelete.Image")));
            _buttonDelete.ImageId = "icon_delete";
            _buttonDelete.IsSelected = false;
            _buttonDelete.Location = new Point(650, 0);
            _buttonDelete.Name = "_buttonDelete";
            _buttonDelete.ProcessGlobalKeyEvents = true;
            _buttonDelete.Size = new Size(100, 40);
            _buttonDelete.SuppressHotkeyDisplay = false;
            _buttonDelete.TabIndex = 14;
            _buttonDelete.Text = "Löschen";
            _buttonDelete.UseVisualStyleBackColor = true;
            _buttonDelete.Click += new EventHandler(ButtonDeleteClick);
            // 
            // _buttonCopy
            // 
            _buttonCopy.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonCopy.ButtonStyle = EvmeVioButtonStyle.Default;
            _buttonCopy.CenterText = false;
            _buttonCopy.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _buttonCopy.ForeColor = Color.White;
            _buttonCopy.GlobalShortCut = Keys.None;
            _buttonCopy.Image = ((Image)(resources.GetObject("_buttonCopy.Image")));
            _buttonCopy.ImageId = "icon_copy";
            _buttonCopy.IsSelected = false;
            _buttonCopy.Location = new Point(760, 0);
            _buttonCopy.Name = "_buttonCopy";
            _buttonCopy.ProcessGlobalKeyEvents = true;
            _buttonCopy.Size = new Size(110, 40);
            _buttonCopy.SuppressHotkeyDisplay = false;
            _buttonCopy.TabIndex = 15;
            _buttonCopy.Text = "Kopieren";
            _buttonCopy.UseVisualStyleBackColor = true;
            _buttonCopy.Click += new EventHandler(ButtonCopyClick);
            // 
            // verticalControlSpace1
            // 
            verticalControlSpace1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            verticalControlSpace1.Location = new Point(620, 0);
            verticalControlSpace1.Name = "verticalControlSpace1";
            verticalControlSpace1.Size = new Size(10, 664);
            verticalControlSpace1.SpacerMode = Style.Controls.SpacerMode.Both;
            verticalControlSpace1.TabIndex = 58;
            verticalControlSpace1.Text = "verticalControlSpace1";
            // 
            // _openImageDlg
            // 
            _openImageDlg.Filter = "Bild-Dateien (*.bmp, *.jpg, *.gif, *.tif, *.png)|*.bmp;*.jpg;*.gif;*.tif;*.png";
            // 
            // labelDescription
            // 
            labelDescription.Location = new Point(10, 320);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new Size(219, 23);
            labelDescription.TabIndex = 76;
            labelDescription.Text = "Beschreibung";
            labelDescription.TextAlign = ContentAlignment.BottomLeft;
            // 
            // _bottomPanel
            // 
            _bottomPanel.Controls.Add(_buttonCancel);
            _bottomPanel.Controls.Add(_buttonOk);
            _bottomPanel.Dock = DockStyle.Bottom;
            _bottomPanel.Location = new Point(0, 664);
            _bottomPanel.Name = "_bottomPanel";
            _bottomPanel.Size = new Size(1300, 60);
            _bottomPanel.TabIndex = 94;
            // 
            // _buttonCancel
            // 
            _buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _buttonCancel.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonCancel.ButtonStyle = EvmeVioButtonStyle.Cancel;
            _buttonCancel.CenterText = false;
            _buttonCancel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _buttonCancel.GlobalShortCut = Keys.None;
            _buttonCancel.Image = ((Image)(resources.GetObject("_buttonCancel.Image")));
            _buttonCancel.ImageId = "icon_cancel";
            _buttonCancel.IsSelected = false;
            _buttonCancel.Location = new Point(1054, 10);
            _buttonCancel.Name = "_buttonCancel";
            _buttonCancel.ProcessGlobalKeyEvents = true;
            _buttonCancel.Size = new Size(120, 40);
            _buttonCancel.SuppressHotkeyDisplay = false;
            _buttonCancel.TabIndex = 28;
            _buttonCancel.Text = "Abbrechen";
            _buttonCancel.UseVisualStyleBackColor = true;
            _buttonCancel.Click += new EventHandler(ButtonCancelClick);
            // 
            // _buttonOk
            // 
            _buttonOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _buttonOk.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonOk.ButtonStyle = EvmeVioButtonStyle.Ok;
            _buttonOk.CenterText = false;
            _buttonOk.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _buttonOk.GlobalShortCut = Keys.None;
            _buttonOk.Image = ((Image)(resources.GetObject("_buttonOk.Image")));
            _buttonOk.ImageId = "icon_okay";
            _buttonOk.IsSelected = false;
            _buttonOk.Location = new Point(1184, 9);
            _buttonOk.Name = "_buttonOk";
            _buttonOk.ProcessGlobalKeyEvents = true;
            _buttonOk.Size = new Size(90, 40);
            _buttonOk.SuppressHotkeyDisplay = false;
            _buttonOk.TabIndex = 27;
            _buttonOk.Text = "Ok";
            _buttonOk.UseVisualStyleBackColor = true;
            _buttonOk.Click += new EventHandler(ButtonOkClick);
            // 
            // _panelEdit
            // 
            _panelEdit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _panelEdit.AutoScroll = true;
            _panelEdit.BackColor = Color.White;
            _panelEdit.Controls.Add(labelHintAppVideoFormat);
            _panelEdit.Controls.Add(_buttonLoadPanoramaImage);
            _panelEdit.Controls.Add(_comboTable);
            _panelEdit.Controls.Add(_labelTable);
            _panelEdit.Controls.Add(_buttonVideoPreview);
            _panelEdit.Controls.Add(_textVideo);
            _panelEdit.Controls.Add(_labelVideo);
            _panelEdit.Controls.Add(_labelImage);
            _panelEdit.Controls.Add(_buttonOptimizeImageWithSquareCut);
            _panelEdit.Controls.Add(_buttonOptimizeImage);
            _panelEdit.Controls.Add(_imageInfo);
            _panelEdit.Controls.Add(_textBoxNumber);
            _panelEdit.Controls.Add(_labelNumber);
            _panelEdit.Controls.Add(_comboLevel);
            _panelEdit.Controls.Add(_labelLevel);
            _panelEdit.Controls.Add(_buttonLoadExerciseImage);
            _panelEdit.Controls.Add(_exerciseImage);
            _panelEdit.Controls.Add(_buttonSelectCategory);
            _panelEdit.Controls.Add(_labelCategory);
            _panelEdit.Controls.Add(_textCategory);
            _panelEdit.Controls.Add(_labelDecription);
            _panelEdit.Controls.Add(_textDescription);
            _panelEdit.Controls.Add(_labelName);
            _panelEdit.Controls.Add(_textboxExerciseName);
            _panelEdit.Location = new Point(630, 60);
            _panelEdit.Name = "_panelEdit";
            _panelEdit.Size = new Size(670, 604);
            _panelEdit.TabIndex = 95;
            _panelEdit.Visible = false;
            // 
            // labelHintAppVideoFormat
            // 
            labelHintAppVideoFormat.Location = new Point(160, 563);
            labelHintAppVideoFormat.Name = "labelHintAppVideoFormat";
            labelHintAppVideoFormat.Size = new Size(440, 32);
            labelHintAppVideoFormat.TabIndex = 117;
            labelHintAppVideoFormat.Text = "Für lanvario immer im folgenden Format angeben:\r\nhttps://youtu.be/AbCdEfGhIjK oder https://vimeo.com/123456789/abcdef1234";
            labelHintAppVideoFormat.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _buttonLoadPanoramaImage
            // 
            _buttonLoadPanoramaImage.Location = new Point(316, 297);
            _buttonLoadPanoramaImage.Name = "_buttonLoadPanoramaImage";
            _buttonLoadPanoramaImage.Size = new Size(124, 26);
            _buttonLoadPanoramaImage.TabIndex = 116;
            _buttonLoadPanoramaImage.Text = "Panorama laden...";
            _buttonLoadPanoramaImage.TextImageRelation = TextImageRelation.ImageBeforeText;
            _buttonLoadPanoramaImage.UseVisualStyleBackColor = true;
            _buttonLoadPanoramaImage.Click += new EventHandler(ButtonLoadPanoramaImageClick);
            // 
            // _comboTable
            // 
            _comboTable.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboTable.FormattingEnabled = true;
            _comboTable.ItemHeight = 13;
            _comboTable.Location = new Point(160, 230);
            _comboTable.Name = "_comboTable";
            _comboTable.Size = new Size(280, 21);
            _comboTable.TabIndex = 115;
            _comboTable.SelectedIndexChanged += new EventHandler(ExerciseChanged);
            // 
            // _labelTable
            // 
            _labelTable.Location = new Point(70, 230);
            _labelTable.Name = "_labelTable";
            _labelTable.Size = new Size(85, 20);
            _labelTable.TabIndex = 114;
            _labelTable.Text = "Tabelle";
            _labelTable.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _buttonVideoPreview
            // 
            _buttonVideoPreview.Location = new Point(450, 522);
            _buttonVideoPreview.Name = "_buttonVideoPreview";
            _buttonVideoPreview.Size = new Size(150, 40);
            _buttonVideoPreview.TabIndex = 113;
            _buttonVideoPreview.Text = "Video ansehen";
            _buttonVideoPreview.TextImageRelation = TextImageRelation.ImageBeforeText;
            _buttonVideoPreview.UseVisualStyleBackColor = true;
            _buttonVideoPreview.Click += new EventHandler(_buttonVideoPreview_Click);
            // 
            // _textVideo
            // 
            _textVideo.Location = new Point(160, 539);
            _textVideo.MaxLength = 148;
            _textVideo.Name = "_textVideo";
            _textVideo.Size = new Size(280, 21);
            _textVideo.TabIndex = 112;
            _textVideo.TextChanged += new EventHandler(ExerciseChanged);
            // 
            // _labelVideo
            // 
            _labelVideo.Location = new Point(70, 539);
            _labelVideo.Name = "_labelVideo";
            _labelVideo.Size = new Size(80, 20);
            _labelVideo.TabIndex = 111;
            _labelVideo.Text = "Videolink";
            _labelVideo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _labelImage
            // 
            _labelImage.Location = new Point(70, 297);
            _labelImage.Name = "_labelImage";
            _labelImage.Size = new Size(80, 20);
            _labelImage.TabIndex = 110;
            _labelImage.Text = "Bild";
            _labelImage.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _buttonOptimizeImageWithSquareCut
            // 
            _buttonOptimizeImageWithSquareCut.ImageAlign = ContentAlignment.MiddleLeft;
            _buttonOptimizeImageWithSquareCut.Location = new Point(160, 503);
            _buttonOptimizeImageWithSquareCut.Name = "_buttonOptimizeImageWithSquareCut";
            _buttonOptimizeImageWithSquareCut.Size = new Size(280, 26);
            _buttonOptimizeImageWithSquareCut.TabIndex = 101;
            _buttonOptimizeImageWithSquareCut.Text = "Bild quadratisch zuschneiden und optimieren";
            _buttonOptimizeImageWithSquareCut.TextAlign = ContentAlignment.MiddleLeft;
            _buttonOptimizeImageWithSquareCut.TextImageRelation = TextImageRelation.ImageBeforeText;
            _buttonOptimizeImageWithSquareCut.UseVisualStyleBackColor = true;
            _buttonOptimizeImageWithSquareCut.Click += new EventHandler(ButtonOptimizeImageWithSquareClick);
            // 
            // _buttonOptimizeImage
            // 
            _buttonOptimizeImage.ImageAlign = ContentAlignment.MiddleLeft;
            _buttonOptimizeImage.Location = new Point(160, 466);
            _buttonOptimizeImage.Name = "_buttonOptimizeImage";
            _buttonOptimizeImage.Size = new Size(280, 26);
            _buttonOptimizeImage.TabIndex = 100;
            _buttonOptimizeImage.Text = "Bildeigenschaften optimieren";
            _buttonOptimizeImage.TextAlign = ContentAlignment.MiddleLeft;
            _buttonOptimizeImage.TextImageRelation = TextImageRelation.ImageBeforeText;
            _buttonOptimizeImage.UseVisualStyleBackColor = true;
            _buttonOptimizeImage.Click += new EventHandler(ButtonOptimizemageClick);
            // 
            // _imageInfo
            // 
            _imageInfo.Image = null;
            _imageInfo.Location = new Point(160, 327);
            _imageInfo.Name = "_imageInfo";
            _imageInfo.Size = new Size(200, 150);
            _imageInfo.TabIndex = 109;
            // 
            // _textBoxNumber
            // 
            _textBoxNumber.Location = new Point(160, 37);
            _textBoxNumber.Name = "_textBoxNumber";
            _textBoxNumber.Size = new Size(90, 21);
            _textBoxNumber.TabIndex = 95;
            _textBoxNumber.TextChanged += new EventHandler(ExerciseChanged);
            // 
            // _labelNumber
            // 
            _labelNumber.Location = new Point(70, 37);
            _labelNumber.Name = "_labelNumber";
            _labelNumber.Size = new Size(86, 20);
            _labelNumber.TabIndex = 108;
            _labelNumber.Text = "Nummer";
            _labelNumber.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _comboLevel
            // 
            _comboLevel.DrawMode = DrawMode.OwnerDrawFixed;
            _comboLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboLevel.FormattingEnabled = true;
            _comboLevel.ItemHeight = 20;
            _comboLevel.Location = new Point(160, 260);
            _comboLevel.Name = "_comboLevel";
            _comboLevel.Size = new Size(280, 26);
            _comboLevel.TabIndex = 98;
            _comboLevel.DrawItem += new DrawItemEventHandler(ComboLevelDrawItem);
            _comboLevel.TextChanged += new EventHandler(ExerciseChanged);
            // 
            // _labelLevel
            // 
            _labelLevel.Location = new Point(70, 260);
            _labelLevel.Name = "_labelLevel";
            _labelLevel.Size = new Size(85, 30);
            _labelLevel.TabIndex = 107;
            _labelLevel.Text = "Level";
            _labelLevel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _buttonLoadExerciseImage
            // 
            _buttonLoadExerciseImage.Location = new Point(160, 297);
            _buttonLoadExerciseImage.Name = "_buttonLoadExerciseImage";
            _buttonLoadExerciseImage.Size = new Size(150, 26);
            _buttonLoadExerciseImage.TabIndex = 99;
            _buttonLoadExerciseImage.Text = "Bilddatei laden...";
            _buttonLoadExerciseImage.TextImageRelation = TextImageRelation.ImageBeforeText;
            _buttonLoadExerciseImage.UseVisualStyleBackColor = true;
            _buttonLoadExerciseImage.Click += new EventHandler(ButtonLoadExerciseImageClick);
            // 
            // _exerciseImage
            // 
            _exerciseImage.Image = Resources.NoImage;
            _exerciseImage.Location = new Point(450, 320);
            _exerciseImage.Name = "_exerciseImage";
            _exerciseImage.Size = new Size(150, 150);
            _exerciseImage.SizeMode = PictureBoxSizeMode.Zoom;
            _exerciseImage.TabIndex = 106;
            _exerciseImage.TabStop = false;
            // 
            // _buttonSelectCategory
            // 
            _buttonSelectCategory.Location = new Point(450, 190);
            _buttonSelectCategory.Name = "_buttonSelectCategory";
            _buttonSelectCategory.Size = new Size(140, 40);
            _buttonSelectCategory.TabIndex = 97;
            _buttonSelectCategory.Text = "Kategorie auswählen...";
            _buttonSelectCategory.TextImageRelation = TextImageRelation.ImageBeforeText;
            _buttonSelectCategory.UseVisualStyleBackColor = true;
            _buttonSelectCategory.Click += new EventHandler(ButtonSelectCategoryClick);
            // 
            // _labelCategory
            // 
            _labelCategory.Location = new Point(70, 200);
            _labelCategory.Name = "_labelCategory";
            _labelCategory.Size = new Size(85, 20);
            _labelCategory.TabIndex = 105;
            _labelCategory.Text = "Kategorie";
            _labelCategory.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _textCategory
            // 
            _textCategory.Location = new Point(160, 200);
            _textCategory.Margin = new Padding(3, 3, 0, 3);
            _textCategory.Name = "_textCategory";
            _textCategory.ReadOnly = true;
            _textCategory.Size = new Size(280, 21);
            _textCategory.TabIndex = 104;
            _textCategory.WordWrap = false;
            // 
            // _labelDecription
            // 
            _labelDecription.Location = new Point(70, 67);
            _labelDecription.Name = "_labelDecription";
            _labelDecription.Size = new Size(85, 20);
            _labelDecription.TabIndex = 103;
            _labelDecription.Text = "Beschreibung";
            _labelDecription.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _textDescription
            // 
            _textDescription.AcceptsReturn = true;
            _textDescription.AcceptsTab = true;
            _textDescription.Location = new Point(160, 67);
            _textDescription.Multiline = true;
            _textDescription.Name = "_textDescription";
            _textDescription.ScrollBars = ScrollBars.Vertical;
            _textDescription.Size = new Size(280, 123);
            _textDescription.TabIndex = 96;
            _textDescription.TextChanged += new EventHandler(ExerciseChanged);
            // 
            // _labelName
            // 
            _labelName.Location = new Point(70, 7);
            _labelName.Name = "_labelName";
            _labelName.Size = new Size(85, 20);
            _labelName.TabIndex = 102;
            _labelName.Text = "Name";
            _labelName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _textboxExerciseName
            // 
            _textboxExerciseName.Location = new Point(160, 7);
            _textboxExerciseName.Name = "_textboxExerciseName";
            _textboxExerciseName.Size = new Size(280, 21);
            _textboxExerciseName.TabIndex = 94;
            _textboxExerciseName.TextChanged += new EventHandler(ExerciseChanged);
            // 
            // buttonExportPool
            // 
            buttonExportPool.Location = new Point(10, 466);
            buttonExportPool.Name = "buttonExportPool";
            buttonExportPool.Size = new Size(200, 30);
            buttonExportPool.TabIndex = 96;
            buttonExportPool.Text = "Übungspool exportieren";
            buttonExportPool.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonExportPool.UseVisualStyleBackColor = true;
            buttonExportPool.Click += new EventHandler(BottonExportPool_Click);
            // 
            // EditUserPoolView
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            Controls.Add(buttonExportPool);
            Controls.Add(_panelEdit);
            Controls.Add(_bottomPanel);
            Controls.Add(labelDescription);
            Controls.Add(verticalControlSpace1);
            Controls.Add(_listBoxExercises);
            Controls.Add(verticalControlSpace2);
            Controls.Add(_buttonLoadImage);
            Controls.Add(_pbPoolImage);
            Controls.Add(_tbPoolName);
            Controls.Add(_tbBeschreibung);
            Controls.Add(_evmeVioToolPanel);
            Font = new Font("Tahoma", 8.25F);
            Name = "EditUserPoolView";
            Size = new Size(1300, 724);
            ((ISupportInitialize)_pbPoolImage).EndInit();
            _evmeVioToolPanel.ResumeLayout(false);
            evmeVioToolBar1.ResumeLayout(false);
            _bottomPanel.ResumeLayout(false);
            _panelEdit.ResumeLayout(false);
            _panelEdit.PerformLayout();
            ((ISupportInitialize)_exerciseImage).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
