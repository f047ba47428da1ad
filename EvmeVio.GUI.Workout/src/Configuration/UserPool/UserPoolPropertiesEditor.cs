/*
 * A user control for editing one user-defined exercise pool: its name, its description, its logo
 * image and its list of exercises. Adding, editing, deleting and pasting exercises go through
 * named application actions that receive the pool. Each action's ActionFinished event is handled
 * by redrawing the list from _currentPool. Reading ExercisePool first copies the on-screen values
 * into the pool, and setting it fills the controls. Copied exercise data is held in static fields,
 * so an exercise copied in one editor instance can be pasted in another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common.ToolBar;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Workout.Configuration.TreeNodes;
using System.Windows.Forms;

namespace EvmeVio.GUI.Workout.Configuration.UserPool
{
    public partial class UserPoolPropertiesEditor : ActionForm
    {
        /// <summary>
        /// Static clipboard shared by every instance of this editor. Only the copy handler sets it,
        /// and Init shows the paste button only while the info field is non-null.
        /// </summary>
        private static ExerciseInfo _exerciseClipBoardExerciseInfo;
        private static Image _exerciseClipBoardImage;
        private static Image _ecerciseClipBoardThumb;

        /// <summary>
        /// Maps group ids to category nodes. Init rebuilds it from UserPoolHelper.CreateTree, and
        /// GetGroupNode reads it to build each exercise's path text.
        /// </summary>
        private Dictionary<int, CategoryGroupNode> _categoryHook;

        private ExercisePool _currentPool;
        public UserPoolPropertiesEditor()
        {
            // Init runs here and again in OnLoad, so it must be safe to repeat; it reassigns
            // texts, colors and the map each time.
            InitializeComponent();
            Init();
        }

        public ExercisePool ExercisePool
        {
            get
            {
                // When no pool was set, a new user-defined pool is created on first read. It gets
                // a fresh id, and its owner comes from the current license ID and the current
                // user's name.
                if (_currentPool == null)
                {
                    _currentPool = new ExercisePool
                    {
                        Id = ApplicationHelperTools.CreateId(),
                        PoolType = ExercisePool.PoolTypes.UserDefined,
                        PoolOwner = EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ID,
                        PoolOwnerName = EvmeVioApplication.Instance.UserManager.GetCurrentUser().Name
                    };
                }
                // These three assignments run on every read, so the pool always takes on the
                // current name, description and picture. The action handlers read this property,
                // which puts unsaved edits into the pool before each action runs.
                _currentPool.LogoImage = _pbPoolImage.Image;
                _currentPool.Name = _tbPoolName.Text;
                _currentPool.PoolDescription = _tbBeschreibung.Text;

                return _currentPool;
            }
            set
            {
                _currentPool = value;

                // Setting null clears the exercise list but leaves the text boxes and the picture
                // as they were.
                DisplayPool();
            }
        }
        
        public event EventHandler BackButtonClicked;

        public void InvokeBackButtonClicked(EventArgs e)
        {
            EventHandler handler = BackButtonClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            Init();
            this._tbPoolName.Focus();
            base.OnLoad(e);
        }

        private void Init()
        {
            // Without an application instance, the controls keep their designer texts and colors,
            // and _categoryHook stays null.
            if (EvmeVioApplication.Instance != null)
            {
                _backgroundPanel.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
                verticalLine1.ForeColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);

                _buttonAdd.Text = GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Configuration.UserPool.UserPoolPropertiesEditor.buttonAddUserExercise");
                _buttonBack.Text = GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Configuration.UserPool.UserPoolPropertiesEditor.buttonBackAndSavePool");
                this._buttonLoadImage.Text = GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Configuration.UserPool.UserPoolPropertiesEditor.buttonLoadImage");
                this.toolBarButtonDelete.Text = GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Configuration.UserPool.UserPoolPropertiesEditor.buttonDeleteUserExercise");
                this.toolBarButtonEdit.Text = GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Configuration.UserPool.UserPoolPropertiesEditor.buttonEditUserExercise");
                this.toolBarButtonCopyExercise.Text = GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Configuration.UserPool.UserPoolPropertiesEditor.buttonCopyUserExercise");
                this.toolBarButtonPasteExercise.Text = GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Configuration.UserPool.UserPoolPropertiesEditor.buttonPasteUserExercise");

                _labelHeadline.Text = GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Configuration.UserPool.UserPoolPropertiesEditor.headline");
                labelCatalogName.Text = GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Configuration.UserPool.UserPoolPropertiesEditor.labelCatalogName");
                labelDescription.Text = GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Configuration.UserPool.UserPoolPropertiesEditor.labelCatalogDescription");

                this.toolBarButtonPasteExercise.Visible = _exerciseClipBoardExerciseInfo != null;
                // The selection-dependent buttons start disabled;
                // ListExercisesSelectedIndexChanged enables them once an item is selected.
                this.toolBarButtonDelete.Enabled = this.toolBarButtonCopyExercise.Enabled = this.toolBarButtonEdit.Enabled = false;

                _listExercises.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _listExercises.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

                this.BackColor = GUITools.GetColor(EvmeVioColors.Background);

                _categoryHook = UserPoolHelper.CreateTree();
            }
        }

        private void DisplayPool()
        {
            // The list is cleared before the null check, so a null pool leaves an empty list.
            _listExercises.Items.Clear();

            if (_currentPool == null)
            {
                return;
            }

            this._tbPoolName.Text = _currentPool.Name;
            this._tbBeschreibung.Text = _currentPool.PoolDescription;
            _pbPoolImage.Image = _currentPool.LogoImage;

            
            if (_currentPool.Exercises == null)
            {
                return;
            }

            // -1 marks that no session was opened, so the finally block closes a session only if
            // OpenSession succeeded. It closes it even if a thumbnail or path lookup throws.
            int session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();

                foreach (var ei in _currentPool.Exercises)
                {
                    // Only the first group is used: the path is the set name of its category, then
                    // " / ", then the category string of its group. An exercise with a null or
                    // empty Groups array gets an empty path.
                    var path = ei.Groups != null && ei.Groups.Length > 0 ? WorkoutManager.Instance.GetSetConfiguration(ei.Groups[0].Category).GetSetName() + " / " + UserPoolHelper.CreateCategoryString(GetGroupNode(ei.Groups[0].Group), " / ") : string.Empty; 
                    var item = new UserpoolListItem(ei, WorkoutManager.Instance.Factory.GetThumbnail(ei, session), path);
                    _listExercises.Items.Add(item);
                }
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
        }

        private GroupNode GetGroupNode(int id)
        {
            // Unknown ids return null, which is passed on to CreateCategoryString.
            if (!_categoryHook.ContainsKey(id))
            {
                return null;
            }
            return _categoryHook[id].GetGroupNode(id);
        }

        private void ButtonAddClick(object sender, EventArgs e)
        {
            IAction action;
            // The pool goes through the ExercisePool getter, so the on-screen name, description
            // and image are applied before the action runs. The list is redrawn when the action
            // finishes.
            action = EvmeVioApplication.Instance.Actions.GetAction("CreateNewUserExercise");
            action.ActionFinished += ActionActionFinished;
            action.Execute(new object[]
            {
                this.ExercisePool
            });
        }

        private void ActionActionFinished(IAction sender, Application.Actions.ActionEventArgs args)
        {
            this.DisplayPool();
        }

        private void ButtonBackClick(object sender, EventArgs e)
        {
            this.InvokeBackButtonClicked(e);
        }

        private void ListExercisesDoubleClick(object sender, EventArgs e)
        {
            // Double-clicking runs the same edit action as the toolbar edit button, with the pool
            // and the selected item. Nothing happens when no UserpoolListItem is selected.
            if (sender == _listExercises)
            {
                if (_listExercises != null)
                {
                    var item = _listExercises.SelectedItem as UserpoolListItem;
                    if (item != null)
                    {
                        var action = EvmeVioApplication.Instance.Actions.GetAction("EditUserExercise");
                        action.ActionFinished += ActionActionFinished;
                        action.Execute(new object[]{ExercisePool, item});
                    }
                }
            }
        }

        /// <summary>
        /// The picture box's Click event is also wired to this handler. A cancelled dialog leaves
        /// the image unchanged.
        /// </summary>
        private void ButtonLoadImageClick(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Image image;

                using (var fs = new FileStream(dialog.FileName, FileMode.Open, FileAccess.Read))
                {
                    // Image.FromStream needs its stream to stay open for the life of the image.
                    // Copying the image into a new Bitmap lets the stream be closed when the using
                    // block ends.
                    image = new Bitmap(System.Drawing.Image.FromStream(fs, true));
                }

                image = ImageTools.CreateThumbnail(image, 450, 300f, Color.White);

                // When no pool exists yet, the image is kept only in the picture box, and the
                // ExercisePool getter picks it up from there.
                if (_currentPool != null)
                {
                    _currentPool.LogoImage = image;
                }
                _pbPoolImage.Image = image;
            }
        }

        private void ToolBarButtonEditClick(object sender, EventArgs e)
        {
            var item = _listExercises?.SelectedItem as UserpoolListItem;

            if (item == null)
            {
                return;
            }

            var action = EvmeVioApplication.Instance.Actions.GetAction("EditUserExercise");
            action.ActionFinished += ActionActionFinished;
            action.Execute(new object[]{ExercisePool, item});
        }

        private void ToolBarButtonDeleteClick(object sender, EventArgs e)
        {
            var item = _listExercises?.SelectedItem as UserpoolListItem;

            if (item == null)
            {
                return;
            }

            var action = EvmeVioApplication.Instance.Actions.GetAction("DeleteUserExercise");
            action.ActionFinished += ActionActionFinished;
            // The delete action takes the exercise info first and the pool second, which is the
            // reverse of the edit action's argument order.
            action.Execute(new object[]{item.Info, ExercisePool});
        }

        private void ToolBarButtonCopyExerciseClick(object sender, EventArgs e)
        {
            // Save item to clipboard
            var item = _listExercises?.SelectedItem as UserpoolListItem;

            if (item == null)
            {
                return;
            }

            // Stores the selected exercise's info, image and thumbnail in the static clipboard.
            // Only this instance shows its paste button at once; other editor instances show
            // theirs the next time Init runs.
            _exerciseClipBoardExerciseInfo = item.Info;
            _exerciseClipBoardImage = WorkoutManager.Instance.Factory.GetImage(item.Info);
            _ecerciseClipBoardThumb = WorkoutManager.Instance.Factory.GetThumbnail(item.Info, -1);

            this.toolBarButtonPasteExercise.Visible = true;
        }

        private void ToolBarButtonPasteExerciseClick(object sender, EventArgs e)
        {
            // Guards against a paste when nothing has been copied, because the paste button can be
            // clicked only while it is visible.
            if (_exerciseClipBoardExerciseInfo == null)
            {
                return;
            }

            var action = EvmeVioApplication.Instance.Actions.GetAction("PasteUserExercise");
            action.ActionFinished += ActionActionFinished;
            action.Execute(new object[]{ExercisePool, _exerciseClipBoardExerciseInfo, _exerciseClipBoardImage, _ecerciseClipBoardThumb});
        }

        private void ListExercisesSelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so all three buttons are disabled
            // then.
            toolBarButtonDelete.Enabled = toolBarButtonCopyExercise.Enabled = toolBarButtonEdit.Enabled = _listExercises.SelectedIndex >= 0;
        }
    }
}
