/*
 * Evaluates customer check-ins for one location and date range. It loads check-in/out records and
 * keeps only those whose CheckInOrOut equals 1. From that one list it builds a per-day count over
 * the range and a weekday-by-hour heatmap, and it returns both with the request in one result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.Dtos.Evaluation;
using EvmeVio.Entities.Evaluation;
using EvmeVio.Entities.Services.Evaluation;

namespace EvmeVio.BL.Services.Evaluation
{
    public class CheckInEvaluationService : Service
    {
        private readonly MCCustomerCheckInOutEntityService _checkInOutEntityService;

        public CheckInEvaluationService(MCCustomerCheckInOutEntityService checkInOutEntityService)
        {
            _checkInOutEntityService = checkInOutEntityService;
        }

        public CheckInEvaluationResult GetCheckInEvaluation(IUnitOfWork unitOfWork, CheckInEvaluationRequest request)
        {
            List<MCCustomerCheckInOut> checkIns = _checkInOutEntityService
                .GetCheckInsByRangeAndLocation(unitOfWork, request.LocationId, request.From, request.To)
                .Where(checkIn => checkIn.CheckInOrOut == 1)
                .ToList();
            List<CheckInData> checkInData = CreateOverAllData(request, checkIns);
            List<DayHeatmapData> dayHeatmem = CreateDayTimeHeatmap(checkIns);

            return new CheckInEvaluationResult
            {
                Request = request,
                CheckIns = checkInData,
                DayHeatmap = dayHeatmem
            };
        }

        /// <summary>
        /// Builds a 7×24 grid whose day index follows DayOfWeek, with Sunday as 0. Every check-in
        /// in the range adds to its weekday and hour cell whatever its date, so all Monday
        /// check-ins between 9:00 and 9:59 count toward day 1, hour 9. The grid is then reordered
        /// to ISO numbering.
        /// </summary>
        private static List<DayHeatmapData> CreateDayTimeHeatmap(List<MCCustomerCheckInOut> checkIns)
        {
            var heatMapResult = new List<DayHeatmapData>();

            for (var day = 0; day < 7; day++)
            {
                var timeHeatmapData = new List<TimeHeatmapData>();

                for (var hour = 0; hour < 24; hour++)
                {
                    timeHeatmapData.Add(new TimeHeatmapData
                    {
                        Hour = hour,
                        Count = checkIns.Count(checkIn => checkIn.CheckInOutDate.Hour == hour && (int)checkIn.CheckInOutDate.DayOfWeek == day)
                    });
                }

                heatMapResult.Add(new DayHeatmapData
                {
                    Day = day,
                    Hours = timeHeatmapData
                });
            }

            return ConvertToIsoDayFormat(heatMapResult);
        }

        /// <summary>
        /// Relies on the first entry being Sunday (Day 0), which the caller's loop guarantees.
        /// Sunday is moved to the end as Day 7, giving Monday 1 through Sunday 7. The list passed
        /// in is changed in place and returned.
        /// </summary>
        private static List<DayHeatmapData> ConvertToIsoDayFormat(List<DayHeatmapData> heatMapResult)
        {
            DayHeatmapData sunday = heatMapResult.First();

            heatMapResult.Remove(sunday);
            sunday.Day = 7;
            heatMapResult.Add(sunday);

            return heatMapResult;
        }

        /// <summary>
        /// Adds one entry per calendar day from From.Date through To.Date, both included, keyed by
        /// a yyyy-MM-dd string. Days without check-ins still appear with a count of 0, and a To
        /// earlier than From gives an empty list.
        /// </summary>
        private static List<CheckInData> CreateOverAllData(CheckInEvaluationRequest request, List<MCCustomerCheckInOut> checkIns)
        {
            var checkInData = new List<CheckInData>();
            DateTime currentDate = request.From.Date;
            DateTime endDate = request.To.Date;

            while (currentDate <= endDate)
            {
                checkInData.Add(
                    new CheckInData
                    {
                        CheckInDate = currentDate.ToString("yyyy-MM-dd"),
                        Count = checkIns.Count(checkIn => checkIn.CheckInOutDate.Date == currentDate)
                    });

                currentDate = currentDate.AddDays(1);
            }

            return checkInData;
        }
    }
}
