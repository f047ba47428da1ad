/*
 * Lets the user pick a date range, gender filter and output type for one group's statistics in a
 * popup, asks for a file name, then writes the file on a BackgroundWorker while a wait form is
 * shown and the menus are disabled. OnExecute wires up the popup, and its Closed handler either
 * ends the action as failed or calls CreateStatisticsOutput. CreateStatisticsOutput and the worker
 * read the group, dates and gender filter from fields set before it is called. The completion
 * handler restores the menus and the action form stack and then reports the outcome through
 * OnActionFinished.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Statistics;
using EvmeVio.Localization;
using EvmeVio.Application.Calendar.Configuration;

namespace EvmeVio.GUI.Controls.Actions
{
    using Group = EvmeVio.Application.DataObjects.Group;
    /// <summary>
    /// Aktion zum Erstellen der Statistik iener Gruppe
    /// </summary>
    public class CreateGroupStatisticsAction : BaseAction
    {
        /// <summary>
        /// Id
        /// </summary>
        public const string ID = "CreateGroupStatistics";

        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILog Logger =  LogManager.GetLogger(typeof(CreateGroupStatisticsAction));

        /// <summary>
        /// Start-Datum
        /// </summary>
        private DateTime _dateFrom;

        /// <summary>
        /// End-Datum
        /// </summary>
        private DateTime _dateTo;

        /// <summary>
        /// Dateiname
        /// </summary>
        private string _filename;

        /// <summary>
        /// Geschlechtsfilter
        /// </summary>
        private GenderFilterType _genderFilter;

        /// <summary>
        /// ausgewählte Gruppe
        /// </summary>
        private Group _group;

        /// <summary>
        /// popup control
        /// </summary>
        private Control _parent;

        /// <summary>
        /// Fenster während der Zeit des erstellens
        /// </summary>
        private ActionPreparingForm _waitForm;

        /// <summary>
        /// Worker zum erstellen der daten
        /// </summary>
        private BackgroundWorker _worker;

        /// <summary>
        /// zugriff auf die action id
        /// </summary>
        public override string Id
        {
            // The same value is public as the ID constant, so the id can be referenced without an
            // instance.
            get { return ID; }
        }

        /// <summary>
        /// erstellt eine neue instanz der CreateGroupStatisticsAction Klasse
        /// </summary>
        /// <returns>aktion</returns>
        public override IAction CreateInstance()
        {
            // Each instance keeps the state of one run in its fields, so a fresh object starts
            // with none of them set.
            return new CreateGroupStatisticsAction();
        }

        /// <summary>
        /// startet die aktion
        /// </summary>
        protected override object OnExecute(params object[] parameter)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Starting action CreateGroupStatistics");
            }
            // Both the group and the parent control are required. A null or too short array ends
            // the action as failed without showing anything.
            if (parameter == null || parameter.Length < 2)
            {
                OnActionFinished(new ActionEventArgs(false));
                return null;
            }

            // The cast throws if the first element is not a Group. A null element passes the cast
            // and is caught by the check below.
            _group = (Group)parameter[0];
            if (_group == null)
            {
                OnActionFinished(new ActionEventArgs(false));
                return null;
            }
            _parent = (Control)parameter[1];
            StatisticsFilterControl filterControl = new StatisticsFilterControl();
            Popup popup = new Popup(filterControl);


            // Any result from the filter control just closes the popup. The decision is made in
            // Closed by reading RunStatistics, so every way of closing the popup goes through that
            // handler.
            filterControl.ActionFinished += delegate(ActionForm form,ActionFormResultEventArgs args)
            {
                popup.Close();
            };

            popup.Closed += delegate(object sender, ToolStripDropDownClosedEventArgs args)
            {
                if (filterControl.RunStatistics)
                {
                    _dateFrom = filterControl.FromValue;
                    _dateTo = filterControl.ToValue;
                    _genderFilter = filterControl.GenderFilter;
                    // The dates are swapped so that _dateFrom is never after _dateTo, and the
                    // ordered values also go into the default file name.
                    if (_dateTo < _dateFrom)
                    {
                        DateTime temp = _dateTo;
                        _dateTo = _dateFrom;
                        _dateFrom = temp;
                    }

                    StatisticsFileType type = filterControl.SelectedType;
                    CreateStatisticsOutput(type);
                }
                else
                {
                    // Closing without RunStatistics set ends the action as failed.
                    OnActionFinished(new ActionEventArgs(false));
                }

            };



            // OnExecute returns null, and the outcome is reported only through OnActionFinished
            // from the handlers.
            popup.Show(_parent);

            return null;
        }

        /// <summary>
        /// bricht die aktion ab
        /// </summary>
        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs(false));
        }

        /// <summary>
        /// zeigt einen dateispeicherdialog und startet den erstellvorgang des filterresults der tabelle
        /// </summary>
        private void CreateStatisticsOutput(StatisticsFileType fileType)
        {
            // The wait form is pushed before the save dialog appears, so every exit below must pop
            // it again and re-enable the menus.
            _waitForm = new ActionPreparingForm(EvmeVio.Localization.Application.Statistics_ProcessingMessage, string.Format(EvmeVio.Localization.Application.Statistics_ComputingResultsForGroup, _group.Name));
            EvmeVioUI.Instance.PushActionForm();
            EvmeVioUI.Instance.SetActionControl(_waitForm);
            EvmeVioUI.Instance.SetMenusEnabled(false);

            SaveFileDialog dialog;
            // Every type other than CSV gets the PDF filter and extension.
            if (fileType != StatisticsFileType.CSV)
            {
                dialog = new SaveFileDialog();
                dialog.Filter = GlobalizationManager.Instance.GetString("actions", DictionaryType.UI, "createLocationStatistics.PDFfiles") + " (*.pdf)|*.pdf";
                // The default name is the localized prefix, the group name, a space, then the from
                // and to dates in the current culture's short date format joined by a hyphen.
                dialog.FileName = GlobalizationManager.Instance.GetString("actions", DictionaryType.UI, "createLocationStatistics.statisticsFilenameFirstPart") + _group.Name + " " + _dateFrom.ToShortDateString() + "-" + _dateTo.ToShortDateString() + ".pdf";
            }
            else
            {
                dialog = new SaveFileDialog();
                dialog.Filter = EvmeVio.Localization.Common.CSVFile + " (*.csv)|*.csv";
                dialog.FileName = GlobalizationManager.Instance.GetString("actions", DictionaryType.UI, "createLocationStatistics.statisticsFilenameFirstPart") + _group.Name + " " + _dateFrom.ToShortDateString() + "-" + _dateTo.ToShortDateString() + ".csv";
            }
            // Cancelling the dialog re-enables the menus, pops the wait form and ends the action
            // as failed. No worker is created.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                EvmeVioUI.Instance.SetMenusEnabled(true);
                EvmeVioUI.Instance.PopActionForm();
                OnActionFinished(new ActionEventArgs(false));
                return;
            }
            _filename = dialog.FileName;
            _worker = new BackgroundWorker();
            _worker.RunWorkerCompleted += WorkerRunWorkerCompleted;
            _worker.DoWork += WorkerDoWork;
            // Progress reporting must be enabled before the worker runs, otherwise ReportProgress
            // throws InvalidOperationException.
            _worker.WorkerReportsProgress = true;
            _worker.ProgressChanged += _worker_ProgressChanged;
            // The file type travels as the worker argument and is cast back in WorkerDoWork. The
            // other inputs are read from fields, which must stay unchanged while the worker runs.
            _worker.RunWorkerAsync(fileType);

        }

        /// <summary>
        /// der worker aktualisiert die status info
        /// </summary>
        private void _worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises ProgressChanged through the synchronization context captured
            // by RunWorkerAsync. When that call comes from the WinForms UI thread, this handler
            // can update the status bar directly.
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.TextAndProgressValue, e.UserState.ToString(), e.ProgressPercentage));
        }

        /// <summary>
        /// Startet den Hintergrundworker
        /// </summary>
        private void WorkerDoWork(object sender, DoWorkEventArgs e)
        {

            // The converter gets this worker and the bounds 0 and 100, and it is the only progress
            // sink handed to CreateGroupCheckStatistics.
            CallbackToBackgroundWorkerConverter converter = new CallbackToBackgroundWorkerConverter(_worker, 0, 100);

            // This runs on a thread-pool thread. An exception thrown here is not rethrown but
            // arrives in e.Error of the completion handler.
            EvmeVioApplication.Instance.Statistics.CreateGroupCheckStatistics(converter, _group, _dateFrom, _dateTo,
                                                                                _genderFilter, _filename, (StatisticsFileType)e.Argument);
        }

        /// <summary>
        /// arbeitet das erstellen der ausgabe ab (start)
        /// </summary>
        private void WorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _worker.Dispose();

            // The saved-file message and success are reported only when the worker finished
            // without an error.
            if (e.Error != null)
            {
                Logger.Error("Error creating group statistics", e.Error);
                EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset));
                EvmeVioUI.Instance.SetMenusEnabled(true);
                EvmeVioUI.Instance.PopActionForm();
                OnActionFinished(new ActionEventArgs(false));
                return;
            }
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Text, string.Format(EvmeVio.Localization.Common.FileSavedMessage, _filename)));
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset));
            EvmeVioUI.Instance.SetMenusEnabled(true);
            EvmeVioUI.Instance.PopActionForm();
            // Success is reported only after the UI has been restored, so ActionFinished handlers
            // see the menus enabled again.
            OnActionFinished(new ActionEventArgs(true));
        }
    }
}
