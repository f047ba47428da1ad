/*
 * Builds a per-customer activity report for a date range and returns it as an object, a CSV stream
 * or a PDF stream. Customers are selected by search text, location, group, profile and,
 * optionally, gender. Each row gets check-in count and duration, check-up, workout and appointment
 * counts, but only the sources whose Show flag is set in the request are queried. Appointment
 * relations are loaded once for the whole range; check-ins, check-ups and workouts are fetched per
 * customer. Both exporters sort by the request's OrderBy and return a stream rewound to its start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Extensions;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.ApplicationFramework.Utils;
using EvmeVio.BL.Entities;
using EvmeVio.BL.Extensions;
using EvmeVio.Components.PrintService;
using EvmeVio.Components.PrintService.Layouts;
using EvmeVio.Dtos.Evaluation;
using EvmeVio.Entities.BackOffice;
using EvmeVio.Entities.Services.BackOffice;
using EvmeVio.Entities.Services.Evaluation;
using log4net;
using EvmeVio.Entities.Evaluation;

namespace EvmeVio.BL.Services.Evaluation
{
    public class CustomerEvaluationService : Service
    {
        /// <summary>
        /// Used only to obtain the print service for PDF output.
        /// </summary>
        private readonly IApplicationContext _appContext;

        public CustomerEvaluationService(
            IApplicationContext appContext,
            MCCustomerEntityService customerEntityService,
            MCCheckCustomerRelationEntityService checkCustomerRelationEntityService,
            MCWorkoutEntityService workoutEntityService,
            MCCustomerCheckInOutEntityService checkInCheckOutService,
            MCAppointmentEntityService appointmentService,
            MCAppointmentCustomerRelationEntityService appointmentCustomerRelationService)
        {
            this._appContext = appContext;
            this.CheckCustomerRelationEntityService = checkCustomerRelationEntityService;
            this.WorkoutEntityService = workoutEntityService;
            this.CheckInCheckOutService = checkInCheckOutService;
            this.AppointmentService = appointmentService;
            this.AppointmentCustomerRelationService = appointmentCustomerRelationService;
            this.CustomerEntityService = customerEntityService;
        }

        protected MCCustomerEntityService CustomerEntityService { get; }

        protected MCCheckCustomerRelationEntityService CheckCustomerRelationEntityService { get; }

        protected MCWorkoutEntityService WorkoutEntityService { get; }

        protected MCCustomerCheckInOutEntityService CheckInCheckOutService { get; }

        protected MCAppointmentEntityService AppointmentService { get; }

        protected MCAppointmentCustomerRelationEntityService AppointmentCustomerRelationService { get; }

        /// <summary>
        /// The columns are the seven customer fields plus one column for each enabled Show flag, so
        /// the file only contains counters that were actually computed; counters that were not
        /// requested are zero and left out.
        /// </summary>
        public Stream GetCustomerEvaluationAsCsv(
            IUnitOfWork unitOfWork,
            CustomerEvaluationRequest request)
        {
            var evaluation = this.GetCustomerEvaluation(unitOfWork, request);

            // Sorting uses the string-based OrderBy extension with the request's expression; a
            // blank value keeps the order in which customers were loaded.
            if (!string.IsNullOrWhiteSpace(evaluation.Request.OrderBy))
            {
                evaluation.Result = evaluation.Result.OrderBy(evaluation.Request.OrderBy).ToArray();
            }
            var headers = new List<CustomHeader> {
                new CustomHeader("CustomerId", nameof( CustomerEvaluationListItem.CustomerId)),
                new CustomHeader("CustomerNr", nameof( CustomerEvaluationListItem.CustomerNr)),
                new CustomHeader("CustomerFirstName", "FirstName"),
                new CustomHeader("CustomerLastName", "LastName"),
                new CustomHeader("CustomerBirthday", "Birthday"),
                new CustomHeader("CustomerGender", "Gender"),
                new CustomHeader("CustomerEmail", "Email"),
            };
            // Optional columns are always appended in this fixed order, whatever combination of
            // flags the request sets.
            if (request.ShowCheckInCount)
            {
                headers.Add(new CustomHeader("CheckInCount", nameof(CustomerEvaluationListItem.CheckInCount)));
            }
            if (request.ShowCheckUpCount)
            {
                headers.Add(new CustomHeader("CheckUpCount", nameof(CustomerEvaluationListItem.CheckUpCount)));
            }
            if (request.ShowWorkoutCount)
            {
                headers.Add(new CustomHeader("WorkoutCount", nameof(CustomerEvaluationListItem.WorkoutCount)));
            }
            if (request.ShowAppointmentCount)
            {
                headers.Add(new CustomHeader("AppointmentCount", nameof(CustomerEvaluationListItem.AppointmentCount)));
            }
            if (request.ShowCheckInDuration)
            {
                headers.Add(new CustomHeader("CheckInDurationInMinutes", nameof(CustomerEvaluationListItem.CheckInDurationInMinutes)));
            }
            var stream = new MemoryStream();
            evaluation.Result.ToCsv(stream, headers);
            // Rewound so the caller reads the CSV from the beginning; the returned MemoryStream is
            // not disposed here.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Renders the same sorted evaluation, including its Summary and Request, into an in-memory
        /// PDF through the print service's customer-evaluation template.
        /// </summary>
        public Stream GetCustomerEvaluationAsPdf(
            IUnitOfWork unitOfWork,
            CustomerEvaluationRequest request)
        {
            var evaluation = this.GetCustomerEvaluation(unitOfWork, request);
            if (!string.IsNullOrWhiteSpace(evaluation.Request.OrderBy))
            {
                evaluation.Result = evaluation.Result.OrderBy(evaluation.Request.OrderBy).ToArray();
            }
            var printService = this._appContext.GetPrintService();
            var stream = new MemoryStream();
            // Layout files are resolved from Content/Printing/Layouts under the process's current
            // directory, so the result depends on the host's working directory.
            var layout = new DefaultLayout(Path.Combine(Directory.GetCurrentDirectory(), "Content", "Printing", "Layouts"), "default")
            {
                Margin = new Margin
                {
                    Bottom = 28.3527f,
                    Top = 28.3527f,
                    Left = 70.8661f,
                    Right = 56.6929f
                }
            };
            printService.CreatePdf(layout, "customer-evaluation", evaluation, stream);
            stream.Flush();
            // Flushed and rewound so the caller can read the whole PDF from position zero.
            stream.Position = 0;
            return stream;
        }

        public CustomerEvaluationResult GetCustomerEvaluation(
            IUnitOfWork unitOfWork,
            CustomerEvaluationRequest request)
        {
            // Result starts as an empty array and Summary as a zero item, and both are replaced at
            // the end; with no matching customers the report has no rows and an all-zero summary.
            // The request is kept on the result so the exporters can read OrderBy.
            var evaluation = new CustomerEvaluationResult
            {
                Request = request,
                Result = new CustomerEvaluationListItem[0],
                Summary = new CustomerEvaluationListItem()
            };
            // When appointment counts are requested, every customer-appointment relation in the
            // range is loaded in one call before the loop and filtered per customer by DomainId;
            // otherwise the empty list makes every AppointmentCount zero.
            var list = new List<CustomerEvaluationListItem>();

            //Load all data that is needed
            var lstAppointmentCustomerRelation = request.ShowAppointmentCount ?
                this.LoadAppointmentCustomerRelations(unitOfWork, request.From, request.To).ToList() :
                new List<MCAppointmentCustomerRelation>();

            //Customer related data
            foreach (var customer in this.GetCustomersByRequest(unitOfWork, request))
            {
                // A failure for one customer is logged and that customer is dropped from both the
                // rows and the summary, so the report can be shorter than the customer list
                // without any error being raised.
                try
                {
                    // Returns an empty list when neither check-in count nor check-in duration is
                    // requested, which skips the per-customer query.
                    var checkIns = this.LoadCheckIns(unitOfWork, request, customer);
                    var relations = lstAppointmentCustomerRelation
                        .Where(relation => relation.CustomerId == customer.DomainId).ToList();

                    // A CustomerNo of -1 or lower becomes an empty string, so 0 still prints as 0;
                    // a whitespace-only email becomes empty. A relation counts as participated
                    // only when IsAttendedFilled and HasAttendedDbValue are both true. Check-up
                    // and workout counts each cost one query per customer when they are enabled.
                    list.Add(new CustomerEvaluationListItem
                    {
                        CustomerId = customer.DomainId,
                        CustomerBirthday = customer.Birthday,
                        CustomerFirstName = customer.FirstName,
                        CustomerLastName = customer.LastName,
                        CustomerNr = customer.CustomerNo > -1 ? customer.CustomerNo.ToString() : string.Empty,
                        CustomerEmail = string.IsNullOrWhiteSpace(customer.Email) ? string.Empty : customer.Email,
                        CustomerGender = customer.Gender,
                        CheckInCount = request.ShowCheckInCount ? this.GetCheckInCount(checkIns) : 0,
                        AppointmentCount = relations.Count,
                        AppointmentParticipatedCount = relations.Count(relation => relation.IsAttendedFilled && relation.HasAttendedDbValue),
                        CheckInDurationInMinutes = request.ShowCheckInDuration ? this.GetCheckInDuration(checkIns) : 0,
                        CheckUpCount = request.ShowCheckUpCount ? this.CheckCustomerRelationEntityService.GetCheckCountForCustomer(unitOfWork, customer.DomainId, request.From, request.To) : 0,
                        WorkoutCount = request.ShowWorkoutCount ? this.WorkoutEntityService.GetWorkoutCountForCustomer(unitOfWork, customer.DomainId, request.From, request.To) : 0
                    });
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(this.GetType()).Error(ex);
                }
            }
            evaluation.Result = list.ToArray();
            evaluation.Summary = this.CreateSummary(evaluation.Result);
            return evaluation;
        }

        /// <summary>
        /// Totals five counters across all rows; AppointmentParticipatedCount and the customer
        /// fields keep their defaults in the summary item.
        /// </summary>
        private CustomerEvaluationListItem CreateSummary(CustomerEvaluationListItem[] result)
        {
            return new CustomerEvaluationListItem
            {
                AppointmentCount = result.Sum(r => r.AppointmentCount),
                CheckInCount = result.Sum(r => r.CheckInCount),
                CheckUpCount = result.Sum(r => r.CheckUpCount),
                CheckInDurationInMinutes = result.Sum(r => r.CheckInDurationInMinutes),
                WorkoutCount = result.Sum(r => r.WorkoutCount)
            };
        }

        #region INTERNAL LOAD WITH QUERIES

        /// <summary>
        /// Materializes all relations in the range so the per-customer Where in
        /// GetCustomerEvaluation runs over an in-memory list.
        /// </summary>
        private IEnumerable<MCAppointmentCustomerRelation> LoadAppointmentCustomerRelations(
            IUnitOfWork unitOfWork,
            DateTime from,
            DateTime to)
        {
            return this.AppointmentCustomerRelationService.GetByRange(unitOfWork, from, to).ToList();
        }

        private List<MCCustomerCheckInOut> LoadCheckIns(
            IUnitOfWork unitOfWork,
            CustomerEvaluationRequest request,
            MCCustomer customer)
        {
            if (!request.ShowCheckInCount && !request.ShowCheckInDuration)
            {
                return new List<MCCustomerCheckInOut>();
            }
            return this.LoadCheckInOutsForCustomer(unitOfWork, customer.DomainId, request.From, request.To).ToList();
        }

        #endregion

        #region CALCULATION

        /// <summary>
        /// Counts only entries whose CheckInOrOut is 1; a customer with three such entries and two
        /// entries of value 2 scores 3.
        /// </summary>
        private int GetCheckInCount(IEnumerable<MCCustomerCheckInOut> checkIns)
        {
            return checkIns.Count(item => item.CheckInOrOut == 1);
        }

        /// <summary>
        /// Compares each entry with the one directly before it in date order and adds the minutes
        /// only when a 1 is followed by a 2. For 1 at 10:00, 2 at 11:30, 1 at 12:00, 1 at 12:10 and
        /// 2 at 12:40, the sum is 90 + 30 = 120, and the unmatched 12:00 entry adds nothing.
        /// </summary>
        private int GetCheckInDuration(IEnumerable<MCCustomerCheckInOut> checkIns)
        {
            var sum = 0;
            MCCustomerCheckInOut previous = null;
            foreach (var checkInOut in checkIns)
            {
                if (previous != null)
                {
                    if (checkInOut.CheckInOrOut == 2 && previous.CheckInOrOut == 1)
                    {
                        // Rounding is done per pair, so two stays of 30.6 minutes add 31 + 31 =
                        // 62, whereas rounding their 61.2-minute total would give 61.
                        sum += (int) Math.Round(checkInOut.CheckInOutDate.Subtract(previous.CheckInOutDate).TotalMinutes);
                    }
                }
                previous = checkInOut;
            }

            return sum;
        }

        #endregion

        #region SQL LOADING

        /// <summary>
        /// GetCheckInDuration pairs neighbouring entries, so it depends on this sort by
        /// CheckInOutDate.
        /// </summary>
        private IEnumerable<MCCustomerCheckInOut> LoadCheckInOutsForCustomer(
            IUnitOfWork unitOfWork, string customerId, DateTime from, DateTime to)
        {
            return this.CheckInCheckOutService.GetByCustomerAndRange(unitOfWork, customerId, from, to).OrderBy(entity => entity.CheckInOutDate).ToList();
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// The gender filter is added to the query before it is materialized. When GroupId is set,
        /// it is passed to the initial query and the group check also runs afterwards in memory,
        /// calling IsInGroup once per customer.
        /// </summary>
        private IEnumerable<MCCustomer> GetCustomersByRequest(
            IUnitOfWork unitOfWork,
            CustomerEvaluationRequest request)
        {
            var customerQuery = this.CustomerEntityService.GetByQueryAndLocationAndProfile(unitOfWork, request.SearchString, request.LocationId, request.GroupId, request.ProfileId);
            if (request.FilterByGender)
            {
                customerQuery = customerQuery.Where((customer) => customer.Gender == (int)request.Gender);
            }
            var customers = customerQuery.ToList();
            if (!string.IsNullOrWhiteSpace(request.GroupId))
            {
                customers = customers.Where(customer => this.CustomerEntityService.IsInGroup(unitOfWork, customer, request.GroupId)).ToList();
            }
            return customers;
        }

        #endregion
    }
}
