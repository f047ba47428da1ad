/*
 * Builds an appointment evaluation for a date range. It reads appointment types from a stored XML
 * configuration and adds built-in defaults, then loads the appointments and customer relations in
 * the range and narrows them by an optional location and team member. From these lists it fills
 * three parts of one shared result: overall finished counts, per-type counts with participation or
 * monthly progress, and a per-day utilization series. GetAppointmentEvaluation turns the filtered
 * sequences into lists before any builder runs, so every builder sees the same data. Each builder
 * writes its own property of the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.Dtos.Evaluation;
using EvmeVio.Entities.Evaluation;
using EvmeVio.Entities.Services.Common;
using EvmeVio.Entities.Services.Evaluation;
using EvmeVio.BL.Services.Evaluation.Classes;

namespace EvmeVio.BL.Services.Evaluation
{
    public class AppointmentEvaluationService : Service
    {
        public AppointmentEvaluationService(MCAppointmentEntityService appointmentService, MCAppointmentCustomerRelationEntityService appointmentCustomerRelationService, MCConfigurationEntityService configurationService)
        {
            AppointmentService = appointmentService;
            AppointmentCustomerRelationService = appointmentCustomerRelationService;
            ConfigurationService = configurationService;
        }

        protected MCAppointmentEntityService AppointmentService { get; }

        protected MCAppointmentCustomerRelationEntityService AppointmentCustomerRelationService { get; }

        public MCConfigurationEntityService ConfigurationService { get; }

        /// <summary>
        /// Appointments are narrowed by their UserId, while relations are narrowed by their own
        /// TeamMemberId and CRMLocationId, so the two lists are filtered separately and are not
        /// joined at this point.
        /// </summary>
        public AppointmentEvaluationResult GetAppointmentEvaluation(IUnitOfWork unitOfWork, AppointmentEvaluationRequest request)
        {
            var result = new AppointmentEvaluationResult { Request = request };
            var appTypes = LoadAppointmentTypes(unitOfWork, request).ToList();
            IEnumerable<MCAppointment> appointments = AppointmentService.GetAppointmentsInRange(unitOfWork, request.From, request.To);
            IEnumerable<MCAppointmentCustomerRelation> appointmentCustomerRelations = AppointmentCustomerRelationService.GetByRange(unitOfWork, request.From, request.To);

            // A null, empty or whitespace LocationId turns the location filter off. TeamMemberId
            // below works the same way.
            if (!string.IsNullOrWhiteSpace(request.LocationId))
            {
                appointments = appointments.Where(appointment => appointment.CRMLocationId == request.LocationId);
                appointmentCustomerRelations = appointmentCustomerRelations.Where(appointmentCustomerRelation => appointmentCustomerRelation.CRMLocationId == request.LocationId);
            }

            if (!string.IsNullOrWhiteSpace(request.TeamMemberId))
            {
                appointments = appointments.Where(appointment => appointment.UserId == request.TeamMemberId);
                appointmentCustomerRelations = appointmentCustomerRelations.Where(appointmentCustomerRelation => appointmentCustomerRelation.TeamMemberId == request.TeamMemberId);
            }

            // Without this materialization, the deferred Where chains would run again for every
            // Count, Sum and per-day lookup in the builders.
            var appointmentList = appointments.ToList();
            List<MCAppointmentCustomerRelation> appointmentCustomerRelationList = appointmentCustomerRelations.ToList();

            CreateOverAllResult(result, appointmentList);
            CreateAppointmentTypeResult(result, appTypes, appointmentList, appointmentCustomerRelationList);
            CreateUtilitzationProgress(request, appointmentCustomerRelationList, appointmentList, appTypes, result);

            return result;
        }

        /// <summary>
        /// Adds one entry per calendar day from From.Date through To.Date, both included. For
        /// example, From Monday 10:00 and To Wednesday 08:00 give three entries, and a To earlier
        /// than From gives an empty list. The three rated counts split the day's relations:
        /// attendance not filled is not rated, filled with HasAttendedDbValue is participated, and
        /// filled without it is not participated. CountFree is the summed MaximumParticipants of
        /// each day's appointment types minus that day's relations. Two appointments of a type with
        /// a maximum of 10 and 12 relations give 8, and the result can go below zero.
        /// </summary>
        private static void CreateUtilitzationProgress(AppointmentEvaluationRequest request, List<MCAppointmentCustomerRelation> appointmentCustomerRelations, System.Collections.Generic.List<MCAppointment> appointments, List<AppointmentType> appointmentTypes, AppointmentEvaluationResult result)
        {
            DateTime currentDate = request.From.Date;
            DateTime endDate = request.To.Date;
            var progress = new List<UtilitationProgress>();

            while (currentDate.Date <= endDate.Date)
            {
                // A relation is counted for a day only when AppointmentDate equals midnight of
                // that day, while appointments match on the date part of Begin.
                List<MCAppointmentCustomerRelation> todayCustomerRelations = appointmentCustomerRelations.Where(relation => relation.AppointmentDate == currentDate).ToList();
                List<MCAppointment> todayAppointments = appointments.Where(appointment => appointment.Begin.Date == currentDate).ToList();

                progress.Add(
                    new UtilitationProgress
                    {
                        Date = currentDate,
                        Utilization = new ParticipationSummary
                        {
                            CountNotRated = todayCustomerRelations.Count(relation => relation.AppointmentDate.Date == currentDate && !relation.IsAttendedFilled),
                            CountNotParticipated = todayCustomerRelations.Count(relation => relation.IsAttendedFilled && !relation.HasAttendedDbValue),
                            CountParticipated = todayCustomerRelations.Count(relation => relation.IsAttendedFilled && relation.HasAttendedDbValue),
                            CountFree = todayAppointments.Sum(appointment => appointmentTypes.FirstOrDefault(at => at.Id == appointment.CategoryId)?.MaximumParticipants ?? 0) - todayCustomerRelations.Count
                        }
                    });

                currentDate = currentDate.AddDays(1);
            }

            result.UtilizationProgress = progress.OrderBy(item => item.Date).ToList();
        }

        /// <summary>
        /// The list is replaced rather than appended to, and every loaded type gets an entry in
        /// load order, even one with no appointments, whose counts are then zero.
        /// </summary>
        private static void CreateAppointmentTypeResult(AppointmentEvaluationResult result, IEnumerable<AppointmentType> appointmentTypes, List<MCAppointment> appointments, List<MCAppointmentCustomerRelation> appointmentCustomerRelations)
        {
            result.AppointmentTypes = new List<AppointmentTypeEvaluation>();

            foreach (var appointmentType in appointmentTypes)
            {
                CreateAppointmentTypeData(result, appointments, appointmentCustomerRelations, appointmentType);
            }
        }

        private static void CreateAppointmentTypeData(AppointmentEvaluationResult result, List<MCAppointment> appointments, List<MCAppointmentCustomerRelation> appointmentCustomerRelations, AppointmentType appointmentType)
        {
            // Appointments belong to a type through CategoryId. Relations belong to it only
            // indirectly: their AppointmentId has to match the DomainId of one of those
            // appointments.
            var relatedAppointments = appointments.Where(a => a.CategoryId == appointmentType.Id).ToList();
            var relatedCustomerRelations = appointmentCustomerRelations.Where(relation => relatedAppointments.Any(appointment => appointment.DomainId == relation.AppointmentId)).ToList();

            // Participation and Progress exclude each other. Fixed-participant types get a
            // Participation summary and no Progress. Types with participants that are not fixed
            // get a Progress list and no summary. All other types get neither.
            var appTypeResult = new AppointmentTypeEvaluation
            {
                Color = appointmentType.HtmlColor,
                Name = appointmentType.Title,
                Id = appointmentType.Id,
                OverAll = new OverallAppointments
                {
                    CountAll = relatedAppointments.Count,
                    CountFinished = relatedAppointments.Count(a => a.IsFinished),
                    CountNotFinished = relatedAppointments.Count(a => !a.IsFinished)
                },
                Participation = CreateAppointmentTypeParticipationData(appointmentType, relatedCustomerRelations, relatedAppointments),
                Progress = appointmentType.HasParticipants && !appointmentType.IsFixedParticipants ? new List<ParticipationProgress>() : null
            };

            if (appTypeResult.Progress != null)
            {
                CreateAppoinmentTypeProgressData(relatedAppointments, appTypeResult);
            }

            result.AppointmentTypes.Add(appTypeResult);
        }

        /// <summary>
        /// Adds each appointment's Participated text into one bucket per year and month. For
        /// example, Jan 5 "3", Jan 20 "4" and Feb 2 "x" give January 7 and February 0, because text
        /// that does not parse and negative values both count as 0. A month that appears only with
        /// unparsable values still gets an entry with value 0.
        /// </summary>
        private static void CreateAppoinmentTypeProgressData(List<MCAppointment> relatedAppointments, AppointmentTypeEvaluation appTypeResult)
        {
            relatedAppointments.ForEach(appointment =>
            {
                if (!int.TryParse(appointment.Participated, out var participated))
                {
                    participated = 0;
                }

                if (participated < 0)
                {
                    participated = 0;
                }

                ParticipationProgress progress = appTypeResult.Progress.FirstOrDefault(r => r.Month == appointment.Begin.Month && r.Year == appointment.Begin.Year);

                if (progress != null)
                {
                    progress.Value += participated;
                    return;
                }

                appTypeResult.Progress.Add(new ParticipationProgress { Month = appointment.Begin.Month, Year = appointment.Begin.Year, Value = participated });
            });

            // The buckets are created in the order the appointments come in, so they are sorted
            // here by year and then by month.
            appTypeResult.Progress = appTypeResult.Progress.OrderBy(a => a.Year).ThenBy(a => a.Month).ToList();
        }

        /// <summary>
        /// For a fixed-participant type, the free count is capacity times the number of
        /// appointments minus the related relations. A maximum of 8 across 3 appointments with 20
        /// relations gives 4. Non-fixed types return null here.
        /// </summary>
        private static ParticipationSummary CreateAppointmentTypeParticipationData(AppointmentType appointmentType, List<MCAppointmentCustomerRelation> relatedCustomerRelations, List<MCAppointment> relatedAppointments)
        {
            return appointmentType.IsFixedParticipants
                ? new ParticipationSummary
                {
                    CountNotRated = relatedCustomerRelations.Count(relation => !relation.IsAttendedFilled),
                    CountNotParticipated = relatedCustomerRelations.Count(relation => relation.IsAttendedFilled && !relation.HasAttendedDbValue),
                    CountParticipated = relatedCustomerRelations.Count(relation => relation.IsAttendedFilled && relation.HasAttendedDbValue),
                    CountFree = (appointmentType.MaximumParticipants * relatedAppointments.Count) - relatedCustomerRelations.Count
                }
                : null;
        }

        /// <summary>
        /// Finished and not-finished split the appointment list, so together they always add up to
        /// CountAll.
        /// </summary>
        private static void CreateOverAllResult(AppointmentEvaluationResult result, List<MCAppointment> appointments)
        {
            result.OverAll = new OverallAppointments
            {
                CountAll = appointments.Count,
                CountFinished = appointments.Count(appointment => appointment.IsFinished),
                CountNotFinished = appointments.Count(appointment => !appointment.IsFinished)
            };
        }

        /// <summary>
        /// Starts from the user categories parsed from the "AppointmentCategories" configuration. A
        /// missing configuration, a null parse result or null UserCategories all fall back to an
        /// empty list. Default categories are then appended only when their Id is not already
        /// present, so a stored type wins over a default with the same Id. When no default
        /// configuration is available, only the stored types are returned.
        /// </summary>
        private IEnumerable<AppointmentType> LoadAppointmentTypes(IUnitOfWork unitOfWork, AppointmentEvaluationRequest request)
        {
            var xmlStringConfig = ConfigurationService.GetByConfigurationId(unitOfWork, "AppointmentCategories")?.Configuration;
            List<AppointmentType> result = AppointmentTypeConfiguration.FromXml(xmlStringConfig)?.UserCategories ?? new List<AppointmentType>();
            CalendarDefaultConfiguration defaultConfiguration = CalendarDefaultConfiguration.Get();

            if (defaultConfiguration == null)
            {
                return result;
            }

            defaultConfiguration.Categories.ToList().ForEach(defaultType =>
            {
                if (result.All(item => item.Id != defaultType.Id))
                {
                    result.Add(defaultType);
                }
            });

            return result;
        }
    }
}
