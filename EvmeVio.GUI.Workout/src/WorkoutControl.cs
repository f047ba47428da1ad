/*
 * Hosts a customer's workout inside a user control: a navigation list on the left starts actions,
 * and three tabs show the workout parameters, the current workout as a PDF, and the customer's
 * workout archive. Actions such as creating, editing or copying a workout call back into the
 * internal methods here, and when they finish successfully the control saves. Save collects the
 * parameters on the UI thread, hides the tabs behind a progress form and runs a BackgroundWorker
 * that writes the workout to the database and prints a PDF. The completion handler restores the UI
 * and then closes, reloads the shown PDF and archive, or only refreshes them, and can chain
 * straight into content editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Workout.Actions;
using EvmeVio.GUI.Workout.Params;
using EvmeVio.GUI.Workout.Templates;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls.Actions;

namespace EvmeVio.GUI.Workout
{
    public partial class WorkoutControl : UserControl
    {
        #region Member

        /// <summary>
        /// Progress overlay placed over the tab container while a save runs; Save adds it to
        /// Controls and the completion handler removes it again.
        /// </summary>
        private readonly ActionPreparingForm _actionForm = new ActionPreparingForm();

        /// <summary>
        /// Runs SaveWorkerDoWork off the UI thread; only one save can run at a time, because Save
        /// checks IsBusy.
        /// </summary>
        private readonly BackgroundWorker _saveWorker = new BackgroundWorker();

        /// <summary>
        /// These three flags are set by Save and read in SaveWorkerRunWorkerCompleted to pick what
        /// happens after the save.
        /// </summary>
        private bool _closeAfterSafe;
        /// <summary>
        /// The action that is waiting for a result from this control; the archive and template
        /// handlers cast it to their own action type.
        /// </summary>
        private IAction _currentAction = null;
        private Application.Workout.Workout _currentWorkoutSet = null;
        private Customer _customer;
        /// <summary>
        /// Becomes true once ShowCurrentWorkoutDoc finds any stored workout PDF for the customer
        /// and is never reset here; while it is false, edits save with reInit so the newly printed
        /// PDF gets loaded.
        /// </summary>
        private bool _pdfCreated;
        private bool _reInitAfterSafe;
        private bool _startEditContentAfterSave;
        #endregion

        #region Constructor

        public WorkoutControl()
        {
            InitializeComponent();
            // Init overrides the tab and button texts set in InitializeComponent with localized
            // strings.
            Init();


            // The designer makes the parameters editable; they are locked here and only unlocked
            // by _params.DoEdit in EditWorkoutParams.
            _params.Editable = false;

            _archiveControl.SelectionFinished += ArchiveControlSelectionFinished;

            _saveWorker.WorkerSupportsCancellation = false;
            _saveWorker.DoWork += SaveWorkerDoWork;
            _saveWorker.RunWorkerCompleted += SaveWorkerRunWorkerCompleted;

            // On dispose the event handlers are detached and the WebBrowser is disposed
            // explicitly.
            Disposed += WorkoutControlDisposed;
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// True from the start of a save until it completes; set only through SetButtonState.
        /// </summary>
        public bool IsWorking { get; private set; }

        #endregion

        #region private Members

        private void Init()
        {
            _parameterTab.Text = Localization.Application.WorkoutControl_Trainingparameters;
            _workoutTab.Text = Localization.Application.WorkoutControl_ActiveTrainingPlan;

            _buttonEdit.Text = Localization.Common.Edit;
            _archiveTab.Text = Localization.Application.WorkoutControl_TrainigPlanArchive;
        }

        private void WorkoutControlDisposed(object sender, EventArgs e)
        {
            _archiveControl.SelectionFinished -= ArchiveControlSelectionFinished;
            _saveWorker.DoWork -= SaveWorkerDoWork;
            _saveWorker.RunWorkerCompleted -= SaveWorkerRunWorkerCompleted;
            _currentWorkout.Dispose();
        }
        #endregion

        #region Methoden

        internal event EventHandler OnClosingRequired;

        public void ShowPdf(string id)
        {
            // The PDF is served by the application's local HTTP service, so the URL uses the
            // loopback address and that service's port.
            string port = @"http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;
            // The fragment after the id asks the PDF viewer to fit the page and show its toolbar;
            // the id "NoId" is sent when no stored PDF exists.
            port += "/getPDF:" + id + "#view=Fit&toolbar=1&pagemode=None";
            _currentWorkout.Navigate(port);
        }

        private void NaviOnCurrentActionChanged(object sender, EventArgs eventArgs)
        {
            if (_navi.CurrentAction != null)
            {
                IAction action = EvmeVioApplication.Instance.Actions.GetAction(_navi.CurrentAction);
                if (action != null)
                {
                    // Content editing shows its result on the current workout tab, so that tab is
                    // brought forward before the action runs.
                    if (action.Id == "EditWorkoutContent")
                    {
                        _tabContainer.SelectTab(_workoutTab.Name);
                    }
                    // The finish handler is attached each time an action starts here, so
                    // ActionNaviActionFinished sees the action's result.
                    action.ActionFinished += ActionNaviActionFinished;
                    action.Execute(_currentWorkoutSet, this);
                }
            }
        }

        private void ActionNaviActionFinished(IAction sender, ActionEventArgs args)
        {
            // Clearing the navigation selection lets the same entry be chosen again;
            // NaviOnCurrentActionChanged does nothing for a null action.
            _navi.CurrentAction = null;

            if (sender.Id == "EditWorkoutContent")
            {
                if (args.Success)
                {
                    // After a content edit the workout is saved without closing; the PDF and
                    // archive are fully reloaded only if no PDF existed yet, otherwise the browser
                    // is refreshed.
                    Save(false, !_pdfCreated, false);
                }
            }
            else if (sender.Id == "CreateEmptyWorkout")
            {
                if (args.Success)
                {
                    // A newly created workout is saved, reloaded and then opened in the content
                    // editor, because startEditor sets the navigation to EditWorkoutContent after
                    // the save.
                    Save(false, true, true);
                }
            }
            else if (sender.Id == "CreateArchiveWorkout")
            {
                if (args.Success)
                {
                    Save(false, true, true);
                }
            }
            else if (sender.Id == "CreateTemplateWorkout")
            {
                if (args.Success)
                {
                    Save(false, true, true);
                }
            }
        }

        /// <summary>
        /// customer must not be null, as its internal id is read here. A null workout is replaced
        /// by a new one, dated from today at midnight to the CRM's next workout end, or undated
        /// when the customer has no CRM category.
        /// </summary>
        public void InitWorkout(Application.Workout.Workout workout, Customer customer)
        {
            if (workout == null)
            {
                bool isOffice =
                EvmeVioApplication.Instance.CRM.GetCustomerCategory(customer.Internal.InternalId) == null;

                if (!isOffice)
                {
                    DateTime start = DateTime.Now;
                    start = start.Date;
                    DateTime end = customer.CRMInformation.NextWorkoutEnd(DateTime.Now);

                    workout = new Application.Workout.Workout(start, end);
                }
                else
                {
                    workout = new Application.Workout.Workout();
                }
            }

            _customer = customer;
            // The customer is also stored in WorkoutManager, a shared singleton, besides this
            // control's own field.
            WorkoutManager.Instance.CurrentCustomer = customer;
            _customerInfo.Customer = customer;
            _currentWorkoutSet = workout;
            _params.Initialize(workout);
            _archiveControl.Init(customer);

            ShowCurrentWorkoutDoc(workout, customer);
        }

        private void ShowCurrentWorkoutDoc(Application.Workout.Workout workout, Customer customer)
        {
            // Looks for the newest PDF printed for this exact workout first, ordered by LastChange
            // descending.
            AbstractDataObject[] objekts = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                    typeof (PDFDatabaseObject),
                    "CustomerId='" + EscapeSqlValue(customer.Internal.InternalId) + "' AND PrintType='Workout' AND CustomId='" + EscapeSqlValue(workout.Id) + "'",
                    "LastChange DESC");

            // If this workout has no PDF yet, the newest workout PDF of the customer is shown
            // instead.
            if (objekts.Length == 0)
            {
                objekts = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof (PDFDatabaseObject),
                    "CustomerId='" + EscapeSqlValue(customer.Internal.InternalId) + "' AND PrintType='Workout'", "LastChange DESC");
            }

            if (objekts.Length != 0)
            {
                PDFDatabaseObject pdfObject = objekts[0] as PDFDatabaseObject;
                _pdfCreated = true;
                ShowPdf(pdfObject.InternalId);
            }
            else
            {
                ShowPdf("NoId");
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // In the designer the application singleton is not used, so colors, user and tab
            // selection are set only at run time.
            if (!DesignMode)
            {
                BackColor = GUITools.GetColor(EvmeVioColors.Background);

                _navi.SetUser(EvmeVioApplication.Instance.UserManager.GetCurrentUser());
                _tabContainer.SelectedIndex = 0;
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Called from SaveWorkerDoWork, so it runs on the worker thread; errors are therefore
        /// shown through Invoke on the UI thread.
        /// </summary>
        private string DoPrint()
        {
            var images = new Dictionary<string, Image>();

            int session = -1;
            List<IXmlConvertable> exList = new List<IXmlConvertable>();

            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();

                AbstractDataObject[] objects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof (WorkoutContentDBObject),
                    "BlockId='" + EscapeSqlValue(_currentWorkoutSet.Block.Id) + "'", "BlockNumber");

                foreach (WorkoutContentDBObject entry in objects)
                {
                    // Each stored row names the type that holds its content; rows whose type
                    // cannot be created are skipped, and the rest are filled from their XML in
                    // BlockNumber order.
                    var exercises = typeof (IXmlConvertable).Assembly.TryCreateInstance(entry.RepresentingType) as IXmlConvertable;

                    if (exercises != null)
                    {
                        exercises.FromXml(entry.Content);
                        exList.Add(exercises);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while loading does not stop printing: whatever exercises were read
                // before the error are still printed.
                Invoke((MethodInvoker)(() => EvmeVioUI.Instance.ShowError(Localization.Common.ErrorCommon, ex.Message, ex, true)));
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
                session = -1;
            }

            // Without a logged-in user no PDF is printed and an empty id is returned.
            if (EvmeVioApplication.Instance != null && EvmeVioApplication.Instance.UserManager.GetCurrentUser() == null)
            {
                return "";
            }

            return PrintController.Print(exList.ToArray(), images, _currentWorkoutSet.Block.Name, PrintType.Workout, _currentWorkoutSet);
        }

        private void _buttonFinish_Click(object sender, EventArgs e)
        {
            CloseEditor();
        }

        public void SaveAsTemplate(SaveWorkoutTemplateAction action)
        {
            _currentAction = action;

            var templateProperties = new TemplateStoreProperties();

            // The dialog height follows the properties panel height plus 100 pixels, with a fixed
            // width of 640.
            if (EvmeVioUI.Instance.ShowDialog(templateProperties, Localization.Application.WorkoutControl_SaveWorkoutTemplate, 640,
                                            templateProperties.Height + 100, true, true) == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                _currentWorkoutSet.SaveAsTemplate(templateProperties.TemplateName, templateProperties.Level,
                                                  templateProperties.TrainingszielId, null);
                Cursor = Cursors.Default;
                ((SaveWorkoutTemplateAction) _currentAction).Finish(true);
            }
            else
            {
                ((SaveWorkoutTemplateAction) _currentAction).Finish(false);
            }
        }

        private Application.Workout.Workout CollectWorkout()
        {
            // CollectWorkoutParams takes the workout by ref, so the params control may replace
            // _currentWorkoutSet; the dates are then copied onto whatever instance it holds.
            _params.CollectWorkoutParams(ref _currentWorkoutSet);
            _currentWorkoutSet.StartDate = _params.Start;
            _currentWorkoutSet.EndDate = _params.End;
            return _currentWorkoutSet;
        }

        private void SaveWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The UI is restored before the error check, so the tabs and navigation come back even
            // when the save failed.
            Cursor = Cursors.Default;
            Controls.Remove(_actionForm);
            SetButtonState(true);

            _tabContainer.Visible = true;

            if (e.Error != null)
            {
                // On error the close, reload and edit flags are not acted on.
                EvmeVioUI.Instance.ShowError(Localization.Common.ErrorCommon, e.Error.Message, e.Error, true);
                return;
            }

            if (_closeAfterSafe)
            {
                // A close first marks the control's result as OK, then raises OnClosingRequired if
                // anyone listens.
                DialogResult = DialogResult.OK;
                if (OnClosingRequired != null)
                {
                    OnClosingRequired(this, new EventArgs());
                }
            }
            else
            {
                if (_reInitAfterSafe)
                {
                    // A reload queries the database again for the PDF to show and rebuilds the
                    // archive list for the customer.
                    ShowCurrentWorkoutDoc(_currentWorkoutSet, _customer);
                    _archiveControl.Init(_customer);
                }
                else
                {
                    _currentWorkout.Refresh(WebBrowserRefreshOption.Completely);
                    _archiveControl.RefreshCurrentDoc();
                }
                if (_startEditContentAfterSave)
                {
                    // Setting this id makes the navigation start the content editor, the same path
                    // a user click takes through NaviOnCurrentActionChanged.
                    _navi.CurrentAction = "EditWorkoutContent";
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread. It saves the workout collected by Save and then prints, and
        /// the PDF id becomes the result. Any exception here reaches RunWorkerCompleted as
        /// e.Error, which is shown to the user there.
        /// </summary>
        private void SaveWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            Application.Workout.Workout workout = _currentWorkoutSet;
            string checkId = "";
            // Without a current check the workout is saved with an empty check id.
            if (ModuleBroker.Instance.CurrentCheck != null)
            {
                checkId = ModuleBroker.Instance.CurrentCheck.Internal.CheckID;
            }
            // The customer id comes from ModuleBroker's current customer, not from the _customer
            // field set in InitWorkout.
            workout.SaveToDb(checkId, ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);

            string actionName = GlobalizationManager.Instance.GetString("workout",
                                                                        DictionaryType.UI,
                                                                        "printExerciseAction.description");

            string pdfId = DoPrint();
            e.Result = pdfId;
        }

        internal void Save(bool close, bool reInit, bool startEditor)
        {
            // The flags are stored before the busy check, so a call made while a save runs changes
            // what that save's completion does but starts no second save.
            _closeAfterSafe = close;
            _reInitAfterSafe = reInit;
            _startEditContentAfterSave = startEditor;

            if (!_saveWorker.IsBusy)
            {
                SetButtonState(false);

                // The overlay copies the tab container's bounds and anchors so it covers exactly
                // the area of the hidden tabs.
                _actionForm.Top = _tabContainer.Top;
                _actionForm.Width = _tabContainer.Width;
                _actionForm.Height = _tabContainer.Height;
                _actionForm.Left = _tabContainer.Left;
                _actionForm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                _tabContainer.Visible = false;

                Controls.Add(_actionForm);
                _actionForm.BringToFront();

                _actionForm.Headline = GlobalizationManager.Instance.GetString("workout",
                                                                               DictionaryType.UI,
                                                                               "saveExercisesAction.headline");
                string actionDescription = GlobalizationManager.Instance.GetString("workout",
                                                                                   DictionaryType.UI,
                                                                                   "saveExercisesAction.description");

                Cursor = Cursors.WaitCursor;

                // The parameters are read into the workout here on the UI thread, before the
                // worker reads _currentWorkoutSet.
                CollectWorkout();

                _saveWorker.RunWorkerAsync(close);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            RelocateButtons();

            base.OnResize(e);
        }

        private void RelocateButtons()
        {
            SuspendLayout();

            int buttonCount = 5;

            int currentWidth = ClientRectangle.Width - 2;
            int y = 1;
            float widthFac = 1.0f/buttonCount;

            ResumeLayout(true);
        }

        private void CloseEditor()
        {
            // Only a Yes answer closes; the save then runs with close set and reInit and
            // startEditor cleared.
            if (EvmeVioUI.Instance.ShowQuestion(this, Localization.Application.WorkoutControl_ReallyCloseQuestion) == DialogResult.Yes)
            {
                DialogResult = DialogResult.OK;
                Save(true, false, false);
            }
        }

        /// <summary>
        /// Stays Abort until a closing save completes or CloseEditor is confirmed.
        /// </summary>
        public System.Windows.Forms.DialogResult DialogResult { get; private set; } = DialogResult.Abort;

        internal void SelectTemplateWorkout(CreateTemplateWorkoutAction action)
        {
            if (EvmeVioApplication.Instance != null)
            {
                // If a linked template id is given and its XML parses, the method returns without
                // showing the selection dialog and without finishing the action.
                String id = GetCRMLinkingIDFromModule();

                if (!String.IsNullOrEmpty(id))
                {
                    WorkoutTemplateDB template = GetTemplateByID(id);

                    if (template != null)
                    {
                        // load template with id
                        if (WorkoutTemplate.FromXml(template.XML) != null)
                        {
                            return;
                        }
                    }
                }
            }

            var selection = new TemplateSelection();
            // When the dialog returns OK the action is not finished here; only a cancelled dialog
            // finishes it with false.
            if (EvmeVioUI.Instance.ShowDialog(selection, selection.CheckSelectedTemplate, Localization.Application.WorkoutControl_SelectTemplate, 640, 480, true) != DialogResult.OK)
            {
                action.Finish(false, null);
            }
        }

        private String GetCRMLinkingIDFromModule()
        {
            // An empty string tells the caller that no linked template is available. _customer
            // must already be set by InitWorkout, since its id is passed to the service.
            if (!ModuleBroker.Instance.ServiceAvailable("Betreuungsschema.selectedWorkoutTemplateId"))
            {
                return String.Empty;
            }

            return
                ((GetBetreuungsschemaDelegate)
                 ModuleBroker.Instance.GetModuleService("Betreuungsschema.selectedWorkoutTemplateId")).Invoke(_customer.Internal.InternalId);

        }

        private static WorkoutTemplateDB GetTemplateByID(String id)
        {
            AbstractDataObject[] templates = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(WorkoutTemplateDB),
                                                                                      String.Format("TemplateId='{0}'", EscapeSqlValue(id)), null);

            // Returns the first matching template, or null when the query finds none; the query
            // sets no order.
            if ((templates != null) && (templates.Length > 0))
            {
                return (WorkoutTemplateDB)templates[0];
            }

            return null;
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted SQL literal, for example a'b
        /// becomes a''b; null becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return value == null ? String.Empty : value.ToString().Replace("'", "''");
        }

        internal void SelectArchiveWorkout(CreateArchiveWorkoutAction action)
        {
            _currentAction = action;
            _tabContainer.SelectTab(_archiveTab.Name);
            // Removing before adding leaves exactly one subscription, whether or not the handler
            // was still attached from the constructor or an earlier selection.
            _archiveControl.SelectionFinished -= ArchiveControlSelectionFinished;
            _archiveControl.SelectionFinished += ArchiveControlSelectionFinished;
            _archiveControl.DoSelectWorkout();
        }

        private void ArchiveControlSelectionFinished(object sender, EventArgs e)
        {
            // The handler detaches itself, so later archive selections are ignored until
            // SelectArchiveWorkout attaches it again.
            _archiveControl.SelectionFinished -= ArchiveControlSelectionFinished;
            
            // _currentAction must be the CreateArchiveWorkoutAction stored by
            // SelectArchiveWorkout, as both branches cast it to that type.
            if (_archiveControl.Result == DialogResult.OK)
            {
                ((CreateArchiveWorkoutAction) _currentAction).ArchiveWorkoutSelected(_archiveControl.SelectedWorkout);
            }
            else
            {
                ((CreateArchiveWorkoutAction) _currentAction).Finish(false);
            }
        }

        internal void EditWorkoutParams(EditWorkoutParamsAction action)
        {
            _currentAction = action;
            _tabContainer.SelectTab(_parameterTab.Name);
            // The edit finishes through _params_EditFinished, which the designer attaches to the
            // params control's EditFinished event.
            _params.DoEdit();
        }

        internal void CreateEmptyWorkout(CreateEmptyWorkoutAction action, DateTime start, DateTime end, string title, bool printTitle)
        {
            // The new empty workout receives title, print flag and dates through the params
            // control, and CollectWorkout copies them into it.
            _currentWorkoutSet = new Application.Workout.Workout();
            _params.Title = title;
            _params.PrintTitle = printTitle;
            _params.Start = start;
            _params.End = end;
            CollectWorkout();

            action.Finish(true, null);
        }

        internal void CreateArchiveWorkout(CreateArchiveWorkoutAction action, Application.Workout.Workout archiveWorkout, DateTime start, DateTime end, DateTime sourceWorkoutStart, String title, bool printTitle)
        {
            // The archive workout is copied so the archived original stays unchanged; both the
            // original and the copy are passed to ImportData.
            _currentWorkoutSet = archiveWorkout.CreateCopy();
            _params.Initialize(_currentWorkoutSet);
            _params.Title = title;
            _params.Start = start;
            _params.End = end;
            _params.PrintTitle = printTitle;
            CollectWorkout();

            action.ImportData(archiveWorkout, _currentWorkoutSet);
        }

        internal void CreateTemplateWorkout(CreateTemplateWorkoutAction action, WorkoutTemplate template, DateTime start, DateTime end, DateTime sourceWorkoutStart, String title, bool printTitle)
        {
            _currentWorkoutSet = new Application.Workout.Workout();
            // Only the first template block's attribute template is taken over, and only when the
            // template has blocks.
            if (template.Blocks != null && template.Blocks.Length > 0)
            {
                _currentWorkoutSet.Block.AttributeTemplate = template.Blocks[0].AttributeTemplate;
            }
            _params.Title = title;
            _params.Start = start;
            _params.End = end;
            _params.SetTrainingslevel(template.Trainingslevel);
            _params.PrintTitle = printTitle;
            // Unlike the empty and archive paths, the action is not notified here.
            CollectWorkout();
        }

        private void SetButtonState(bool enabled)
        {
            // IsWorking is the inverse of the enabled state, so disabling the navigation marks the
            // control as busy.
            IsWorking = !enabled;

            _navi.Enabled = enabled;
        }
        #endregion

        private void _buttonEdit_Click(object sender, EventArgs e)
        {
            // Starts the same content editing action as the navigation does, but without switching
            // tabs, as this button already sits on the workout tab.
            IAction action = EvmeVioApplication.Instance.Actions.GetAction("EditWorkoutContent");
            if (action != null)
            {
                action.ActionFinished += ActionNaviActionFinished;
                action.Execute(_currentWorkoutSet, this);
            }
        }

        private void _params_EditFinished(object sender, EventArgs e)
        {
            // Only a confirmed edit is stored; the save reloads the PDF and archive only while no
            // PDF has been found yet.
            if (_params.Result == DialogResult.OK)
            {
                _params.CollectWorkoutParams(ref _currentWorkoutSet);
                Save(false, !_pdfCreated, false);
            }
        }
    }
}
