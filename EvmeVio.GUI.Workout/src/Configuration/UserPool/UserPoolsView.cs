/*
 * Shows the user-defined exercise pools in a list and renders the selected one in an embedded
 * browser that loads a page from the application's local HTTP service. The list also offers
 * creating, editing, deleting and importing pools, plus a background import of an old-style
 * userpool.xml. SelectedPool is the shared state: list selection sets it, FillUserPools uses its
 * Id to restore the selection after each reload, and ShowUserPool builds the browser URL from it.
 * The background import disables the list and actions before starting the worker, and
 * ImportCompleted re-enables them, refreshes the factory and refills the list on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;
using Image = System.Drawing.Image;
using System.Configuration;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Workout.Exercises;
using Action = System.Action;
using ExercisePool = EvmeVio.Application.Workout.Exercises.ExercisePool;
using ConfigurationManager = System.Configuration.ConfigurationManager;

namespace EvmeVio.GUI.Workout.Configuration.UserPool
{
    public partial class UserPoolsView : UserConfigurationControl
    {
        public UserPoolsView()
        {
            // InitializeComponent must run before Init and CreateAddButton, because both touch
            // controls it creates.
            this.InitializeComponent();
            this.Init();
            this.CreateAddButton();
        }

        #region Properties
        /// <summary>
        /// Null means nothing is selected, which ShowUserPool turns into an empty pool id; it is
        /// set by list selection and by confirming a new pool, and cleared after a delete.
        /// </summary>
        private Application.Workout.Exercises.ExercisePool SelectedPool { get; set; }

        #endregion

        #region Initialization

        /// <summary>
        /// Replaces the designer's fixed texts with localized strings from Common.
        /// </summary>
        private void Init()
        {
            this._buttonImport.Text = Common.Import;
            this._buttonImport.Image = Properties.Resources.IconPaste23;

            this._buttonEdit.Text = Common.Edit;
            this._buttonDelete.Text = Common.Delete;

            this._waitAnimationContent.Text = Common.WaitAnimation;
            this._waitAnimationList.Text = Common.WaitAnimation;
        }

        private void CreateAddButton()
        {
            this._actionBar.Reset();
            // The bar gets a single New action whose callback is AddNewUserPool.
            this._actionBar.AddAction(Common.New, GUI.Style.Properties.Resources.icon_add_20_white, this.AddNewUserPool);
        }

        /// <summary>
        /// Builds an unsaved pool with a fresh Id, a placeholder name, the current user as owner,
        /// the default logo and no exercises, then edits it in a modal 1366x768 pane.
        /// </summary>
        private void AddNewUserPool()
        {
            var user = EvmeVioApplication.Instance.UserManager.GetCurrentUser();

            var pool = new Application.Workout.Exercises.ExercisePool
            {
                Id = ApplicationHelperTools.CreateId(),
                Name = Localization.Application.UserExercise_NewPool,
                PoolDescription = string.Empty,
                PoolType = Application.Workout.Exercises.ExercisePool.PoolTypes.UserDefined,
                PoolOwner = user.Id,
                PoolOwnerName = user.Name,
                LogoImage = Properties.Resources.NoImage,
                Exercises = new ExerciseInfo[] { }
            };
            var pane = new EditUserPoolView();
            pane.Initialize(pool);
            pane.ActionFinished += (f, args) =>
            {
                // Storing the pool before refilling makes FillUserPools select the new entry by
                // its Id.
                if (args.Result == ActionFormResult.Ok)
                {
                    this.SelectedPool = pool;
                    this.FillUserPools();
                }
            };
            pane.Dock = DockStyle.Fill;
            if (EvmeVioUI.Instance.ShowDialogWithoutToolBar(pane, Localization.Application.UserExercise_CreateUserPool, 1366, 768, null) == DialogResult.OK)
            {
                FillUserPools();
            }
        }

        /// <summary>
        /// Reloads the list and shows the current selection; the xml text is not read here.
        /// </summary>
        public override void SetConfiguration(string xml)
        {
            FillUserPools();
            this.ShowUserPool();
        }

        public void FillUserPools()
        {
            // selectedIndex counts list positions; newIndex keeps the position whose Id matches
            // SelectedPool and stays 0 when none matches, so the first pool is chosen.
            int selectedIndex = 0;
            int newIndex = 0;

            this._listBoxUserPools.Items.Clear();
            foreach (var pool in WorkoutManager.Instance.Factory.GetExercisePools(Application.Workout.Exercises.ExercisePool.PoolTypes.UserDefined))
            {
                Contract.Assume(pool != null);
                Contract.Assume(pool.LogoImage != null);
                var item = new ImageTextListItem(pool.LogoImage, pool.Name, pool) { RoundImage = false };
                this._listBoxUserPools.Items.Add(item);
                if (this.SelectedPool != null &&
                    this.SelectedPool.Id == pool.Id)
                {
                    newIndex = selectedIndex;
                }
                selectedIndex++;
            }
            // Example: pools A, B, C with B selected gives newIndex 1; an empty list gives 0 > 0
            // false, so -1. Setting the index raises SelectedIndexChanged, which updates
            // SelectedPool and the browser.
            this._listBoxUserPools.SelectedIndex = this._listBoxUserPools.Items.Count > newIndex ? newIndex : -1;
        }

        #endregion

        #region EventHandling

        private void ListBoxUserPoolsSelectedIndexChanged(object sender, EventArgs e)
        {
            // DataObject holds the pool stored as the item's data in FillUserPools, so the cast
            // recovers it.
            var item = (ImageTextListItem)this._listBoxUserPools.SelectedItem;
            this.SelectedPool = (Application.Workout.Exercises.ExercisePool)item.DataObject;
            // Edit and Delete start hidden in the designer and appear once a pool has been
            // selected.
            this._buttonEdit.Visible = true;
            this._buttonDelete.Visible = true;
            this.ShowUserPool();
        }

        private void ShowUserPool()
        {
            // The wait animation covers the browser until BrowserDocumentCompleted swaps them
            // back.
            this._waitAnimationContent.Visible = true;
            this._browser.Visible = false;
            string giantBombSearch = this.SelectedPool == null ? string.Empty : this.SelectedPool.Id;
            string url = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;

            url += "/getSingleUserPool:" + giantBombSearch;
            this._browser.Navigate(url);
            // The browser starts at x 390 with no pool and at 450 otherwise, and its width fills
            // the rest of the control: at width 1100 that is 710 or 650.
            this._browser.Left = string.IsNullOrEmpty(giantBombSearch) ? 390 : 450;
            this._browser.Width = this.Width - this._browser.Left;
        }

        private void BrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this._waitAnimationContent.Visible = false;
            this._browser.Visible = true;
        }

        private void BrowserNavigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url.OriginalString.StartsWith("action://") &&
                e.Url.OriginalString.EndsWith("importPool/"))
            {
                this.AddNewUserPool();
                e.Cancel = true;
            }
        }

        private void ButtonEditClick(object sender, EventArgs e)
        {
            // Without a selection there is nothing to edit.
            if (this.SelectedPool == null)
            {
                return;
            }

            var pane = new EditUserPoolView();
            pane.Initialize(this.SelectedPool);
            // The list is refilled whatever the pane's result; SelectedPool is unchanged, so the
            // same pool is reselected.
            pane.ActionFinished += (f, args) =>
            {
                this.FillUserPools();
            };
            pane.Dock = DockStyle.Fill;
            EvmeVioUI.Instance.ShowDialogWithoutToolBar(pane, Localization.Application.UserExercise_EditUserPool, 1366, 768, null);
        }

        private RestoreOrImportExercisePoolDialog.RestoreOrImport ShowRestoreDialog()
        {
            var dialog = new RestoreOrImportExercisePoolDialog { Dock = DockStyle.Fill };
            // The dialog is modal with this view as owner, so Result is read only after it closes.
            EvmeVioUI.Instance.ShowDialogWithoutToolBar(dialog, Localization.Application.RestoreOrImportExercisePoolDialog_DialogHeadline, 500, 300, this);
            return dialog.Result;
        }

        private void ButtonImportClick(object sender, EventArgs e)
        {
            RestoreOrImportExercisePoolDialog.RestoreOrImport result = this.ShowRestoreDialog();
            // Passes true when the user chose Restore; a null pool means nothing was imported.
            var pool = WorkoutTools.ImportUserPool(result == RestoreOrImportExercisePoolDialog.RestoreOrImport.Restore);
            if (pool == null)
            {
                return;
            }
            UserPoolFactory.SavePool(pool);
            Contract.Assume(pool.LogoImage != null);
            var item = new ImageTextListItem(pool.LogoImage, pool.Name, pool) { RoundImage = false };
            this._listBoxUserPools.Items.Add(item);
            WorkoutManager.Instance.Factory.RefreshPools();
            // FillUserPools clears and rebuilds the list from the refreshed factory, so the item
            // added directly above is replaced.
            this.FillUserPools();
        }

        private void ImportOldUserPoolsClick(object sender, EventArgs e)
        {
            // Without a workout configuration section nothing happens and no control is disabled.
            var configuration = ConfigurationManager.GetSection("workout") as WorkoutConfiguration;
            if (configuration != null)
            {
                var sourcePath = configuration.UserPoolImagePath;

                this._waitAnimationList.Visible = true;
                this._waitAnimationContent.Visible = true;
                this._browser.Visible = false;
                this._actionBar.Enabled = false;
                this._buttonImport.Enabled = false;
                this._listBoxUserPools.Enabled = false;

                // The image folder is passed as the worker argument and is read back in
                // BackgroundWorkerImportDoWork.
                this._backgroundWorkerImport.RunWorkerAsync(sourcePath);
            }
        }

        private void BackgroundWorkerImportDoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; a non-string or null argument skips the import.
            if (!(e.Argument is string))
            {
                return;
            }
            CreatePoolFromOldUserExercises((string)e.Argument);
        }

        private void CreatePoolFromOldUserExercises(string imagePath)
        {
            Application.Workout.Exercises.ExercisePool pool;
            // -1 marks that no data session was opened, so the finally block closes a session only
            // when one exists.
            int sessionId = -1;

            // pfad für neue thumbnails
            var newPath = ApplicationHelperTools.ProcessPath(WorkoutManager.Configuration.UserPoolPath);
            // catalogCopy is the localized suffix appended to the pool name when a user pool with
            // the same name already exists.
            var catalogCopy = GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Configuration.UserPool.UserPoolEditor.catalogCopy");
            if (!Directory.Exists(newPath))
            {
                Directory.CreateDirectory(newPath);
            }
            // Dateiname für neue Datei
            newPath = Path.Combine(newPath, "userpool.xml");

            try
            {
                // alte Datei lesen
                if (File.Exists(newPath))
                {
                    int nameCount;

                    using (var userStream = new FileStream(newPath, FileMode.Open, FileAccess.Read))
                    {
                        pool = ExercisePool.FromXml(userStream);
                        // Falls kein Logo vorhanden ist, wird das Standardbild verwendet
                        if (pool.LogoImage == null)
                        {
                            pool.LogoImage = Properties.Resources.NoImage;
                        }
                        // Namen des importierten Pools setzen
                        pool.Name = GlobalizationManager.Instance.GetString("workout",
                                                           DictionaryType.System,
                                                           "Configuration.UserPool.UserPoolEditor.importedOldStylePoolName");
                        // Example: one user pool already named like the imported one gives
                        // nameCount 1, so the name gets a space and catalogCopy appended, and
                        // every copied exercise gets a new Id.
                        nameCount =
                            WorkoutManager.Instance.Factory.GetExercisePools(
                                Application.Workout.Exercises.ExercisePool.PoolTypes.UserDefined).Count(p => p.Name == pool.Name);
                        if (nameCount > 0)
                        {
                            pool.Name += " " + catalogCopy;
                        }
                        pool.PoolDescription = GlobalizationManager.Instance.GetString("workout",
                                                           DictionaryType.System,
                                                           "Configuration.UserPool.UserPoolEditor.importedOldStylePoolDescription");

                        // neue (eindeutige) ID setzen
                        pool.Id = ApplicationHelperTools.CreateId();
                        pool.PoolType = Application.Workout.Exercises.ExercisePool.PoolTypes.UserDefined;
                        // The owner is set from the current license ID, while the owner name comes
                        // from the current user.
                        pool.PoolOwner = EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ID;
                        pool.PoolOwnerName = EvmeVioApplication.Instance.UserManager.GetCurrentUser().Name;
                    }

                    // The session opens only after the file has been read, so a read failure
                    // leaves sessionId at -1.
                    sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();

                    // alte Dateien kopieren
                    foreach (var exercise in pool.Exercises)
                    {
                        // aufgrund der kopierbarkeit dürfen verschiedene Stellen nicht die selben Objekte verwenden
                        var copy = exercise.Clone();
                        // The copy carries the final, possibly suffixed, pool name.
                        copy.PoolName = pool.Name;
                        if (nameCount > 0)
                        {
                            // sollten wir mehr als einen Pool mit selben Namen haben,
                            // die Ids ändern, damit sich die Pools nicht überschneiden
                            copy.Id = ApplicationHelperTools.CreateId();
                        }
                        // Bild laden
                        var image500 = this.LoadOldUserImage("img_" + exercise.Id + ".png", imagePath);
                        // neue Bilder verkleinern
                        image500 = ImageTools.CopyImage(ImageTools.CreateThumbnail(image500, 450, 300, System.Drawing.Color.White));
                        // Thumbnail laden und verkleinern
                        var image100 = this.LoadOldUserImage("thumb_" + exercise.Id + ".png", imagePath);
                        // The large image is scaled into 450x300 on white and the thumbnail to
                        // 100; CopyImage wraps each result.
                        image100 = ImageTools.CopyImage(ImageTools.CreateThumbnail(image100, 100));

                        // Übung und Bilder speichern
                        WorkoutManager.Instance.Factory.SaveExercise(pool, copy, image500, image100, null, sessionId);
                    }

                    // The pool itself is saved only after all of its exercises.
                    UserPoolFactory.SavePool(pool);
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or saving ends the import; ShowWarning passes it to
                // the UI thread.
                this.ShowWarning(GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Configuration.UserPool.UserPoolEditor.error"), ex);
            }
            finally
            {
                if (sessionId >= 0)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
                }
            }
        }

        /// <summary>
        /// Can be called from the worker thread; when InvokeRequired, it calls itself again through
        /// InvokeSafe and returns, so the warning is shown on the UI thread with the exception's
        /// message.
        /// </summary>
        private void ShowWarning(string message, Exception exception)
        {
            if (this.InvokeRequired)
            {
                this.InvokeSafe(() => this.ShowWarning(message, exception));
                return;
            }
            EvmeVioUI.Instance.ShowWarning(message, exception.Message, true);
        }

        /// <summary>
        /// Returns a bitmap loaded from imagePath when the file exists; a missing file, or a load
        /// error after a warning, gives the NoImage_thumb fallback.
        /// </summary>
        private Image LoadOldUserImage(string id, string imagePath)
        {
            var imgPath = ApplicationHelperTools.ProcessPath(Path.Combine(imagePath, id));
            try
            {
                if (File.Exists(imgPath))
                {
                    return new System.Drawing.Bitmap(imgPath);
                }
            }
            catch (Exception ex)
            {
                this.ShowWarning(GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Configuration.UserPool.UserPoolEditor.error"), ex);
            }
            {
                // Reached when the file is absent or loading threw.
                return Properties.Resources.NoImage_thumb;
            }
        }

        private void BackgroundWorkerImportCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completion is handled the same way whether or not DoWork ended in an error.
            ImportCompleted();
        }

        /// <summary>
        /// Import wurde durchgeführt.
        /// Setzt alles wieder zurück.
        /// </summary>
        private void ImportCompleted()
        {
            // Marshals itself to the UI thread before touching controls.
            if (this.InvokeRequired)
            {
                this.InvokeSafe(this.ImportCompleted);
                return;
            }

            this._waitAnimationList.Visible = false;
            this._waitAnimationContent.Visible = false;
            this._browser.Visible = true;
            this._actionBar.Enabled = true;
            this._buttonImport.Enabled = true;
            this._listBoxUserPools.Enabled = true;
            // The factory is refreshed first so the newly saved pool is included when the list is
            // refilled.
            WorkoutManager.Instance.Factory.RefreshPools();
            this.FillUserPools();
        }

        private void ButtonDeleteClick(object sender, EventArgs e)
        {
            if (this.SelectedPool == null)
            {
                return;
            }

            // Asks for confirmation with the pool name inserted into the question; any answer
            // other than Yes leaves everything unchanged.
            if (EvmeVioUI.Instance.ShowQuestion(string.Format(Localization.Application.Workout_UserExerciseCatalogDeleteQuestion, this.SelectedPool.Name)) == DialogResult.Yes)
            {
                WorkoutManager.Instance.Factory.DeleteUserPool(this.SelectedPool.Id);
                // With SelectedPool cleared, FillUserPools selects the first remaining pool, or -1
                // if none are left.
                this.SelectedPool = null;
                this.FillUserPools();
            }
        }
        #endregion
    }
}
