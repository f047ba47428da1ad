/*
 * Imports events from an iCalendar file into the appointment store on a background thread.
 * ImportAppointments stores the status callback, builds a fresh BackgroundWorker and hands it an
 * ImportInfo. The worker loads the file, opens a data session and passes both to GetAppointments.
 * GetAppointments converts each event that passes the date filter and reports progress through the
 * worker back to SendStatus. The worker and the callback sit in fields of the one shared instance,
 * so a second import replaces the callback and progress target of the first.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DDay.iCal;
using EvmeVio.Localization;

namespace EvmeVio.Application.Calendar.iCal
{
    public class ICalImportService
    {
        private static ICalImportService _instance;

        /// <summary>
        /// Created on first read and reused afterwards, so the worker and callback fields below
        /// belong to one shared object.
        /// </summary>
        public static ICalImportService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ICalImportService();
                }
                return _instance;
            }
        }

        private Action<float, string> ReceiveStatusAction;

        private BackgroundWorker ImportAppointmentsWorker;

        /// <summary>
        /// Returns as soon as the worker has started. importFinished runs when the worker ends, and
        /// an exception thrown while loading or converting reaches it through the Error property of
        /// its event args rather than reaching this caller.
        /// </summary>
        public void ImportAppointments(ImportInfo importInfo, Action<float, string> receiveStatus, RunWorkerCompletedEventHandler importFinished
            )
        {
            ReceiveStatusAction = receiveStatus;
            this.ImportAppointmentsWorker = new BackgroundWorker();
            this.ImportAppointmentsWorker.ProgressChanged += SendStatus;
            this.ImportAppointmentsWorker.RunWorkerCompleted += importFinished;
            this.ImportAppointmentsWorker.ProgressChanged += SendStatus;
            // Must be true before GetAppointments calls ReportProgress, which would otherwise
            // throw InvalidOperationException.
            this.ImportAppointmentsWorker.WorkerReportsProgress = true;
            this.ImportAppointmentsWorker.DoWork += (sender, e) =>
            {
                ImportAppointmentsWorkerMethod(sender, e);
            };
            this.ImportAppointmentsWorker.RunWorkerAsync(importInfo);
        }

        /// <summary>
        /// Runs for each ReportProgress call. UserState carries the status text that
        /// GetAppointments formats, so it is a non-null string here.
        /// </summary>
        private void SendStatus(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (this.ReceiveStatusAction != null)
                this.ReceiveStatusAction(e.ProgressPercentage, e.UserState.ToString());
        }

        public class ImportInfo
        {
            public string FileName;
            public DateTime FilterDate = DateTime.MinValue;
            public bool FilterByDate;
            public bool ConvertTitleToPartipant;
            public string AppointmentCategoryId;
            public string TeamMemberId;

            /// <summary>
            /// A date filter is kept only when filterByDate is set and filterDate is not
            /// default(DateTime). Otherwise FilterByDate ends up false and FilterDate becomes
            /// DateTime.MinValue, which lets every event through IsBetween; for example (true,
            /// default) gives false and MinValue.
            /// </summary>
            public ImportInfo(string fileName, string teamMemberId, string categoryId, bool convertTitleToPartipant, bool filterByDate = false, DateTime filterDate = default (DateTime))
            {
                FileName = fileName;
                TeamMemberId = teamMemberId;
                ConvertTitleToPartipant = convertTitleToPartipant;
                AppointmentCategoryId = categoryId;
                FilterByDate = filterByDate;
                FilterDate = filterDate;
                if (FilterByDate)
                {
                    if (filterDate == default(DateTime))
                    {
                        FilterByDate = false;
                    }
                }
                if (!FilterByDate)
                {
                    FilterDate = DateTime.MinValue;
                }

            }
        }

        private void ImportAppointmentsWorkerMethod(object sender, DoWorkEventArgs e)
        {
            var importInfo = (ImportInfo)e.Argument;

            if (importInfo == null)
            {
                return;
            }

            // The fields are public and may have changed since construction, so the no-filter case
            // is reset to MinValue again before filtering.
            if (!importInfo.FilterByDate)
            {
                importInfo.FilterDate = DateTime.MinValue;
            }

            // A missing or unreadable file throws here, which ends the worker before any
            // appointment is touched.
            var calendars = iCalendar.LoadFromFile(importInfo.FileName);

            var sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();

            GetAppointments(
                importInfo,
                calendars,
                sessionId
                );
        }

        /// <summary>
        /// Precondition: ImportAppointmentsWorker must already be set by ImportAppointments,
        /// because progress is reported through it. Each event that starts on or after FilterDate
        /// is converted, and the out flag from EventToAppointment decides whether it counts as
        /// imported or updated. Events outside the filter still advance the per-calendar counter.
        /// </summary>
        public void GetAppointments(ImportInfo jobInfo, IICalendarCollection calendars, int sessionId)
        {
            if (calendars == null)
                return;

            var teamMember = EvmeVioApplication.Instance.UserManager.GetTeamMember(jobInfo.TeamMemberId);

            int calCount = 0;
            int updatedCount = 0;
            int importedCount = 0;
            foreach (IICalendar cal in calendars)
            {
                calCount++;
                var aptCountForCurrentCal = 0;
                foreach (IEvent theEvent in cal.Events)
                {
                    aptCountForCurrentCal++;
                    if (IsBetween(theEvent, jobInfo.FilterDate, DateTime.MaxValue))
                    {
                        var newAppointment = false;

                        var appointment = EventConverter.EventToAppointment(
                            theEvent,
                            teamMember,
                            teamMember.CRMLocationId,
                            jobInfo.AppointmentCategoryId,
                            jobInfo.ConvertTitleToPartipant,
                            out newAppointment,
                            sessionId
                            );

                        if (newAppointment)
                        {
                            importedCount++;
                        }
                        else
                        {
                            updatedCount++;    
                        }
                    }
                    // Progress is reported on every tenth event as the share of the current
                    // calendar done, and it restarts for each calendar. With 25 events it reports
                    // 40 at the 10th and 80 at the 20th, and it reaches 100 only when the count is
                    // a multiple of ten.
                    if (aptCountForCurrentCal % 10 == 0)
                        this.ImportAppointmentsWorker.ReportProgress(
                            (int)(100 * ((float)aptCountForCurrentCal / (float)cal.Events.Count)),
                            string.Format(EvmeVio.Localization.Application.ICalImportService_StatusMessage, calCount, calendars.Count, updatedCount,
                                importedCount));
                }

            }
        }

        /// <summary>
        /// Inclusive at both ends. With DateTime.MaxValue as the upper bound, only the lower bound
        /// filters.
        /// </summary>
        private static bool IsBetween(IEvent theEvent, DateTime from, DateTime to)
        {
            return theEvent.Start.Date >= from && theEvent.Start.Date <= to;
        }
    }
}
