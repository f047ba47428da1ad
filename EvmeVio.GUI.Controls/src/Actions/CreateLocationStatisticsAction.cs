/*
 * Lets the user export statistics for one CRM location to a CSV or PDF file. OnExecute takes the
 * location and a parent control and shows a filter popup. When the popup closes, the date range,
 * gender filter and file type are copied into fields. CreateOutputFile then shows a wait form,
 * disables the menus and asks for a target path, and a BackgroundWorker runs the export from those
 * fields. The completion handler restores the menus and the action form stack, and it finishes the
 * action as successful only when the worker raised no error.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Statistics;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Actions
{
#region Class CreateLocationStatisticsAction

    public class CreateLocationStatisticsAction : BaseAction
    {

        private static readonly ILog Logger = LogManager.GetLogger(typeof(CreateLocationStatisticsAction));

        #region Constants

        public const string ACTION_ID = "CreateLocationStatistics";

        #endregion

        #region Fields

        /// <summary>
        /// Location being exported. It is set in OnExecute before the popup opens and is read later
        /// on the worker thread by WorkerDoWork.
        /// </summary>
        private CRMLocation _location;

        /// <summary>
        /// The date range and gender filter are copied from the filter control when the popup
        /// closes. The range is put in order so that _dateFrom is never later than _dateTo by the
        /// time the file name and the export use it.
        /// </summary>
        private DateTime _dateFrom;

        private DateTime _dateTo;

        private GenderFilterType _genderFilter;

        /// <summary>
        /// Path chosen in the save dialog. It is passed to the export and repeated in the
        /// saved-file status message.
        /// </summary>
        private string _filename;

        private BackgroundWorker _worker;

        private ActionPreparingForm _waitForm;

        /// <summary>
        /// Owner that the filter popup is shown against.
        /// </summary>
        private Control _parent;

        #endregion

        #region Properties

        public override string Id
        {
            get { return ACTION_ID; }
        }

        #endregion

        #region Methods

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs(false));
        }

        public override IAction CreateInstance()
        {
            return new CreateLocationStatisticsAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Starting action CreateLocationStatistics");
            }

            // Fewer than two parameters ends the action as failed at once. The first parameter
            // must be a CRMLocation and the second a Control, because the direct casts below throw
            // InvalidCastException for other types.
            if ((parameter == null) || (parameter.Length < 2))
            {
                OnActionFinished(new ActionEventArgs(false));
                return null;
            }

            _location = (CRMLocation)parameter[0];

            if (_location == null)
            {
                OnActionFinished(new ActionEventArgs(false));
                return null;
            }

            _parent = (Control)parameter[1];

            StatisticsFilterControl filterControl = new StatisticsFilterControl();

            Popup popup = new Popup(filterControl);
            // Closing the popup when the filter control finishes sends both confirm and cancel
            // through the Closed handler below.
            filterControl.ActionFinished += (form, args) => popup.Close();

            // The rest of the action runs from here, after OnExecute has already returned null.
            // RunStatistics decides whether the export starts or the action finishes as failed.
            popup.Closed += (sender, args) =>
                                {
                                    if (filterControl.RunStatistics)
                                    {
                                        _dateFrom = filterControl.FromValue;
                                        _dateTo = filterControl.ToValue;
                                        _genderFilter = filterControl.GenderFilter;

                                        // A range entered backwards has its two ends exchanged, so
                                        // a From later than To gives the same range as entering it
                                        // the other way round.
                                        if (_dateTo < _dateFrom)
                                        {
                                            DateTime _day = _dateTo;
                                            _dateTo = _dateFrom;
                                            _dateFrom = _day;
                                        }

                                        StatisticsFileType _statisticType = filterControl.SelectedType;

                                        CreateOutputFile(_statisticType);
                                    }
                                    else
                                    {
                                        OnActionFinished(new ActionEventArgs(false));
                                    }
                                };

            popup.Show(_parent);

            return null;
        }

        private void CreateOutputFile(StatisticsFileType fileType)
        {
            _waitForm =
                     new ActionPreparingForm(Localization.Application.Statistics_ProcessingMessage,
                                                     string.Format(Localization.Application.Statistics_ComputingResultsForLocation,
                                                     _location.DisplayName));

            // The wait form is pushed onto the action form stack and the menus are disabled before
            // the dialog opens. Every later exit therefore has to re-enable the menus and pop the
            // form, as the cancel branch and the completion handler both do.
            EvmeVioUI.Instance.PushActionForm();
            EvmeVioUI.Instance.SetActionControl(_waitForm);
            EvmeVioUI.Instance.SetMenusEnabled(false);

            string _filter;
            string _fileName;

            // Any type other than CSV falls through to the PDF branch. The suggested name is the
            // localized prefix, the location name, a space, both dates in short format joined by a
            // hyphen, and the extension. The filter uses the dialog's "label|pattern" form.
            if (fileType == StatisticsFileType.CSV)
            {
                _filter = Localization.Common.CSVFile + " (*.csv)|*.csv";
                _fileName = GlobalizationManager.Instance.GetString("actions", DictionaryType.UI, "createLocationStatistics.statisticsFilenameFirstPart")
                    + _location.DisplayName + " " + _dateFrom.ToShortDateString() + "-" + _dateTo.ToShortDateString()+ ".csv";
            }
            else
            {
                _filter = GlobalizationManager.Instance.GetString("actions", DictionaryType.UI, "createLocationStatistics.PDFfiles") + " (*.pdf)|*.pdf";
                _fileName = GlobalizationManager.Instance.GetString("actions", DictionaryType.UI, "createLocationStatistics.statisticsFilenameFirstPart")
                    + _location.DisplayName + " " + _dateFrom.ToShortDateString() + "-" + _dateTo.ToShortDateString() + ".pdf";
            }

            SaveFileDialog _saveDialog = new SaveFileDialog
            {
                Filter = _filter,
                FileName = _fileName
            };

            // Cancelling the dialog undoes the UI changes made above and finishes the action as
            // failed without starting a worker.
            if (_saveDialog.ShowDialog() != DialogResult.OK)
            {
                EvmeVioUI.Instance.SetMenusEnabled(true);
                EvmeVioUI.Instance.PopActionForm();
                OnActionFinished(new ActionEventArgs(false));
                return;
            }

            _filename = _saveDialog.FileName;

            // ReportProgress on a BackgroundWorker throws InvalidOperationException unless
            // WorkerReportsProgress is true. All handlers are attached before RunWorkerAsync.
            _worker = new BackgroundWorker();
            _worker.RunWorkerCompleted += WorkerRunWorkerCompleted;
            _worker.DoWork += WorkerDoWork;
            _worker.WorkerReportsProgress = true;
            _worker.ProgressChanged += WorkerProgressChanged;

            // The file type travels as the worker argument and is cast back in WorkerDoWork.
            _worker.RunWorkerAsync(fileType);
        }

        private void WorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Forwards each progress report's text and percentage to the status bar. When the
            // worker is started from the WinForms UI thread, BackgroundWorker raises this event on
            // that thread.
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.TextAndProgressValue, e.UserState.ToString(), e.ProgressPercentage));
        }

        private void WorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread. The converter receives the worker and the range 0 to
            // 100, which are the bounds of the worker's progress percentage, and is passed to the
            // export as its progress callback.
            CallbackToBackgroundWorkerConverter _converter = new CallbackToBackgroundWorkerConverter(_worker, 0, 100);

                // An exception thrown here is not rethrown. BackgroundWorker hands it to
                // WorkerRunWorkerCompleted as e.Error.
                EvmeVioApplication.Instance
                    .Statistics.CreateLocationStatistics(_converter, _location, _dateFrom,
                                                       _dateTo, _genderFilter, _filename, (StatisticsFileType)e.Argument);
        }

        /// <summary>
        /// Runs whether the work succeeded or threw; the action finishes as successful and
        /// the saved-file message is shown only when e.Error is null.
        /// </summary>
        private void WorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cleanup happens before the error check, so the menus and the form stack are restored
            // on both the success and the failure path.
            _worker.Dispose();
            EvmeVioUI.Instance.SetMenusEnabled(true);
            EvmeVioUI.Instance.PopActionForm();
            if (e.Error != null)
            {
                Logger.Error("Creating location statistics failed", e.Error);
                OnActionFinished(new ActionEventArgs(false));
                EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset));
                return;
            }
            OnActionFinished(new ActionEventArgs(true));
            // The localized message receives the chosen path as its format argument.
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(
                StatusInfoType.Text, 
                GlobalizationManager.Instance.GetString("actions", DictionaryType.UI, "createLocationStatistics.fileSavedMessage", _filename)));
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset));
        }

        #endregion

    }

#endregion

}
