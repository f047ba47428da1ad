/*
 * Builds an in-memory statistics report about customer checks and FMS test scores, and can render
 * it as a semicolon-separated CSV stream. GetCheckEvaluation reads customers, profiles, check
 * relations, checks and the FMS tables through the injected entity services. It then fills one
 * CheckEvaluationResponse in two passes: CreateFirstCheckEvaluation covers entry-check status and
 * monthly check counts, and CreateFmsEvaluation covers FMS monthly counts and per-age and
 * per-activity score sums. Both passes join the lists by id with linear FirstOrDefault scans and
 * group months by a "yyyy-MM" string key. GetCheckEvaluationAsCsv calls GetCheckEvaluation and
 * writes the sections in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Services.BackOffice;
using EvmeVio.Dtos.Evaluation;
using EvmeVio.Entities.BackOffice;
using EvmeVio.Entities.Evaluation;
using EvmeVio.Entities.Services.BackOffice;
using EvmeVio.Entities.Services.Evaluation;
using log4net;

namespace EvmeVio.BL.Services.Evaluation
{
    /// <summary>
    /// Holds no state beyond the injected services; each call to GetCheckEvaluation reads its data
    /// afresh through the given unit of work and builds a new response.
    /// </summary>
    public class CheckEvaluationService : ApplicationFramework.Services.Service
    {
        /// <summary>
        /// These entity services are used here only through GetAll, so every table is read
        /// completely and all joining by id happens in memory.
        /// </summary>
        private readonly MCCheckCustomerRelationEntityService _checkCustomerRelationService;
        private readonly MCCheckEntityService _checkService;
        private readonly IApplicationContext _context;
        private readonly MCCustomerEntityService _customerEntityService;
        private readonly CustomerService _customerService;
        private readonly MCFmsActiveStraightLegRaiseEntityService _fmsAlrService;
        private readonly MCFmsDeepSquatEntityService _fmsDeepSquatService;
        private readonly MCFmsHurdleStepEntityService _fmsHurdleStepService;
        private readonly MCFmsInLineLungeEntityService _fmsInLineLungeService;
        private readonly MCFmsPointsEntityService _fmsPointsService;
        private readonly MCFmsRotationalStabilityEntityService _fmsRotationStabilityService;
        private readonly MCFmsShoulderMobilityEntityService _fmsShoulderMobilityService;
        private readonly MCFmsTrunkStabilityPushUpEntityService _fmsTrunkStabilityPushUpService;

        private readonly ILog _logger = LogManager.GetLogger("Configuration");
        private readonly CRMLocationService _locationService;
        /// <summary>
        /// FMS sum scores strictly below this value count toward GefaehrdungCount and fill the CSV
        /// "&lt;15" column; a sum of 14 counts, a sum of 15 does not.
        /// </summary>
        private const int FMSSCHWELLE = 15;

        public CheckEvaluationService(IApplicationContext appContext,
            MCCustomerEntityService customerEntityEntityService, CustomerService customerService,
            CRMLocationService locationService, MCCheckCustomerRelationEntityService checkCustomerRelationService,
            MCCheckEntityService checkService, MCFmsPointsEntityService fmsPointsService,
            MCFmsActiveStraightLegRaiseEntityService fmsALRService, MCFmsHurdleStepEntityService fmsHurdleStepService,
            MCFmsDeepSquatEntityService fmsDeepSquatService, MCFmsInLineLungeEntityService fmsInLineLungeService,
            MCFmsRotationalStabilityEntityService fmsRotationStabilityService,
            MCFmsShoulderMobilityEntityService fmsShoulderMobilityService,
            MCFmsTrunkStabilityPushUpEntityService fmsTrunkStabilityPushUpService)
        {
            _context = appContext;
            _customerEntityService = customerEntityEntityService;
            _customerService = customerService;
            _locationService = locationService;
            _checkCustomerRelationService = checkCustomerRelationService;
            _checkService = checkService;
            _fmsPointsService = fmsPointsService;
            _fmsAlrService = fmsALRService;
            _fmsHurdleStepService = fmsHurdleStepService;
            _fmsDeepSquatService = fmsDeepSquatService;
            _fmsInLineLungeService = fmsInLineLungeService;
            _fmsRotationStabilityService = fmsRotationStabilityService;
            _fmsShoulderMobilityService = fmsShoulderMobilityService;
            _fmsTrunkStabilityPushUpService = fmsTrunkStabilityPushUpService;
        }

        /// <summary>
        /// Only customers whose CRM category maps to a profile with ShowFirstCheck enter the
        /// first-check statistics, while the FMS statistics use every loaded customer.
        /// </summary>
        public CheckEvaluationResponse GetCheckEvaluation(IUnitOfWork unitOfWork,
            CheckEvaluationRequest model)
        {
            // Sorting by DisplayName decides ties below: if two profiles share a CategoryId, the
            // one whose DisplayName sorts first is the one FirstOrDefault picks.
            var profiles = _customerService.GetAvailableProfiles(unitOfWork).OrderBy(p => p.DisplayName).ToList();

            var allcustomers = _customerEntityService.GetAll(unitOfWork).ToList();
            var customers = allcustomers
                .Where(customer =>
                {
                    // A blank category can match no profile, so such customers are excluded before
                    // the lookup.
                    if (string.IsNullOrWhiteSpace(customer.CRMCategoryId))
                    {
                        return false;
                    }
                    var profile = profiles.FirstOrDefault(p => p.CategoryId == customer.CRMCategoryId);
                    if (profile == null)
                    {
                        return false;
                    }
                    return profile.ShowFirstCheck;
                }).ToList();

            // Ascending CheckDate order matters: CreateFirstCheckEvaluation takes the first
            // relation per customer, so the earliest-dated relation decides whether that
            // customer's entry check counts as open or finished.
            var relations = _checkCustomerRelationService.GetAll(unitOfWork).OrderBy(c => c.CheckDate).ToList();
            var checks = _checkService.GetAll(unitOfWork).ToList();
            var fmsPoints = _fmsPointsService.GetAll(unitOfWork).ToList();
            var fmsAlr = _fmsAlrService.GetAll(unitOfWork).ToList();
            var fmsHurdleStep = _fmsHurdleStepService.GetAll(unitOfWork).ToList();
            var fmsDeepSquat = _fmsDeepSquatService.GetAll(unitOfWork).ToList();
            var fmsInLineLunge = _fmsInLineLungeService.GetAll(unitOfWork).ToList();
            var fmsRotationStability = _fmsRotationStabilityService.GetAll(unitOfWork).ToList();
            var fmsShoulderMobility = _fmsShoulderMobilityService.GetAll(unitOfWork).ToList();
            var fmsTrunkStability = _fmsTrunkStabilityPushUpService.GetAll(unitOfWork).ToList();

            var result = new CheckEvaluationResponse();
            // The first-check pass gets the filtered customers and the FMS pass gets allcustomers;
            // they write to separate parts of result, so their order does not change the output.
            CreateFirstCheckEvaluation(result, customers, relations, checks);
            CreateFmsEvaluation(result, allcustomers, relations, checks, fmsPoints, fmsAlr, fmsHurdleStep, fmsDeepSquat, fmsInLineLunge, fmsRotationStability, fmsShoulderMobility, fmsTrunkStability);

            return result;
        }

        /// <summary>
        /// Counts scored FMS rows, buckets them by month and year, then adds each row's exercise
        /// points to one age bucket and one activity group. Sorting and averaging run last.
        /// </summary>
        private void CreateFmsEvaluation(CheckEvaluationResponse result, List<MCCustomer> customers, List<MCCheckCustomerRelation> relations, List<MCCheck> checks,
            List<MCFmsPoints> fmsPoints,
            List<MCFmsActiveStraightLegRaise> fmsAlr,
            List<MCFmsHurdleStep> fmsHurdleStep,
            List<MCFmsDeepSquat> fmsDeepSquat,
            List<MCFmsInLineLunge> fmsInLineLunge,
            List<MCFmsRotationalStability> fmsRotationStability,
            List<MCFmsShoulderMobility> fmsShoulderMobility,
            List<MCFmsTrunkStabilityPushUp> fmsTrunkStability
            )
        {
            // Rows with FmsSumScore of -1 or lower are treated as not performed; a score of 0
            // still counts. Count covers every such row, while the monthly map skips rows whose
            // check is missing, so year totals can be lower than Count.
            var durchgefuehrt = fmsPoints.Where(fms => fms.FmsSumScore > -1).ToList();
            result.Fms.Count = durchgefuehrt.Count;
            var monthCount = new Dictionary<string, int>();
            FmsCreateMonthCountMap(checks, durchgefuehrt, monthCount);

            var keys = monthCount.Keys.ToList();
            // Keys are zero-padded "yyyy-MM", so ordinal order equals chronological order.
            keys.Sort((a, b) => string.Compare(a, b, StringComparison.Ordinal));
            FmsCountMonthsAndYears(result, keys, monthCount);

            // Newest year first.
            result.Fms.Years.Sort((a, b) => b.Year.CompareTo(a.Year));

            foreach (var fms in durchgefuehrt)
            {
                // A row whose CustomerId matches no customer stays in Count and the monthly
                // figures but adds nothing to the age or activity groups.
                var customer = customers.FirstOrDefault(c => c.DomainId == fms.CustomerId);
                if (customer != null)
                {
                    CreateFmsAgeResult(result, customer, fms, fmsAlr, fmsHurdleStep, fmsDeepSquat, fmsInLineLunge,
                        fmsRotationStability, fmsShoulderMobility, fmsTrunkStability);
                    CreateFmsTaetigkeitenResult(result, customer, fms, fmsAlr, fmsHurdleStep, fmsDeepSquat, fmsInLineLunge,
                        fmsRotationStability, fmsShoulderMobility, fmsTrunkStability);
                }
            }

            // Sorting and CreateAverages come after the loop so they work on the complete sums and
            // counts of every group.
            result.Fms.Taetigkeiten.Sort((a, b) => string.Compare(a.Title, b.Title, StringComparison.Ordinal));
            result.Fms.Taetigkeiten.ForEach(t => t.CreateAverages());
            result.Fms.Altersstruktur.ToList().ForEach(a => a.CreateAverages());
        }

        /// <summary>
        /// Groups the row by the customer's FirmaTaetigkeit, creating the group when its title
        /// first appears, and adds the seven exercise points of the row's check to that group's
        /// running sums.
        /// </summary>
        private static void CreateFmsTaetigkeitenResult(CheckEvaluationResponse result, MCCustomer customer, MCFmsPoints fms, List<MCFmsActiveStraightLegRaise> fmsAlr, List<MCFmsHurdleStep> fmsHurdleStep,
            List<MCFmsDeepSquat> fmsDeepSquat,
            List<MCFmsInLineLunge> fmsInLineLunge,
            List<MCFmsRotationalStability> fmsRotationStability,
            List<MCFmsShoulderMobility> fmsShoulderMobility,
            List<MCFmsTrunkStabilityPushUp> fmsTrunkStability)
        {
            // Blank or whitespace-only activities are pooled under the title "Ohne"; titles are
            // compared exactly, so differences in case or spacing form separate groups.
            var taetigkeit = string.IsNullOrWhiteSpace(customer.FirmaTaetigkeit) ? "Ohne" : customer.FirmaTaetigkeit;
            var t = result.Fms.Taetigkeiten.FirstOrDefault(d => d.Title == taetigkeit);
            if (t == null)
            {
                t = new FmsDetails { Title = taetigkeit };
                result.Fms.Taetigkeiten.Add(t);
            }

            t.Count++;
            if (fms.FmsSumScore < FMSSCHWELLE)
            {
                t.GefaehrdungCount++;
            }

            // Each exercise table is matched by CheckId; a missing row adds 0, and if several rows
            // share the CheckId only the first is used.
            t.Alr += fmsAlr.FirstOrDefault(p => p.CheckId == fms.CheckId)?.Points ?? 0;
            t.DeepSquat += fmsDeepSquat.FirstOrDefault(p => p.CheckId == fms.CheckId)?.Points ?? 0;
            t.HurdleStep += fmsHurdleStep.FirstOrDefault(p => p.CheckId == fms.CheckId)?.Points ?? 0;
            t.InLineLunge += fmsInLineLunge.FirstOrDefault(p => p.CheckId == fms.CheckId)?.Points ?? 0;
            t.RotaionalStability += fmsRotationStability.FirstOrDefault(p => p.CheckId == fms.CheckId)?.Points ?? 0;
            t.ShoulderMobility += fmsShoulderMobility.FirstOrDefault(p => p.CheckId == fms.CheckId)?.Points ?? 0;
            t.TrunkStabilityPushUp += fmsTrunkStability.FirstOrDefault(p => p.CheckId == fms.CheckId)?.Points ?? 0;
        }

        /// <summary>
        /// Picks one of seven age buckets by testing ranges in order: 0–19 is index 0, each
        /// following decade up to 60–69 is index 1 to 5, and anything else, including age 70 or
        /// older or a birthday after today, falls to index 6.
        /// </summary>
        private static void CreateFmsAgeResult(CheckEvaluationResponse result, MCCustomer customer, MCFmsPoints fms, List<MCFmsActiveStraightLegRaise> fmsAlr, List<MCFmsHurdleStep> fmsHurdleStep,
            List<MCFmsDeepSquat> fmsDeepSquat,
            List<MCFmsInLineLunge> fmsInLineLunge,
            List<MCFmsRotationalStability> fmsRotationStability,
            List<MCFmsShoulderMobility> fmsShoulderMobility,
            List<MCFmsTrunkStabilityPushUp> fmsTrunkStability)
        {
            if (IsInAgeRange(customer.Birthday, 0, 19))
            {
                SetFmsAgeResultData(0, result, fms, fmsAlr, fmsHurdleStep, fmsDeepSquat, fmsInLineLunge, fmsRotationStability, fmsShoulderMobility,
                    fmsTrunkStability);
            }
            else if (IsInAgeRange(customer.Birthday, 20, 29))
            {
                SetFmsAgeResultData(1, result, fms, fmsAlr, fmsHurdleStep, fmsDeepSquat, fmsInLineLunge, fmsRotationStability, fmsShoulderMobility,
                    fmsTrunkStability);
            }
            else if (IsInAgeRange(customer.Birthday, 30, 39))
            {
                SetFmsAgeResultData(2, result, fms, fmsAlr, fmsHurdleStep, fmsDeepSquat, fmsInLineLunge, fmsRotationStability, fmsShoulderMobility,
                    fmsTrunkStability);
            }
            else if (IsInAgeRange(customer.Birthday, 40, 49))
            {
                SetFmsAgeResultData(3, result, fms, fmsAlr, fmsHurdleStep, fmsDeepSquat, fmsInLineLunge, fmsRotationStability, fmsShoulderMobility,
                    fmsTrunkStability);
            }
            else if (IsInAgeRange(customer.Birthday, 50, 59))
            {
                SetFmsAgeResultData(4, result, fms, fmsAlr, fmsHurdleStep, fmsDeepSquat, fmsInLineLunge, fmsRotationStability, fmsShoulderMobility,
                    fmsTrunkStability);
            }
            else if (IsInAgeRange(customer.Birthday, 60, 69))
            {
                SetFmsAgeResultData(5, result, fms, fmsAlr, fmsHurdleStep, fmsDeepSquat, fmsInLineLunge, fmsRotationStability, fmsShoulderMobility,
                    fmsTrunkStability);
            }
            else
            {
                SetFmsAgeResultData(6, result, fms, fmsAlr, fmsHurdleStep, fmsDeepSquat, fmsInLineLunge, fmsRotationStability, fmsShoulderMobility,
                    fmsTrunkStability);
            }
        }

        /// <summary>
        /// Adds one FMS row to the age bucket at index: the count, the below-threshold count and
        /// the seven exercise sums, each exercise looked up by CheckId with 0 when no row exists.
        /// </summary>
        private static void SetFmsAgeResultData(
            int index,
            CheckEvaluationResponse result,
            MCFmsPoints fms,
            List<MCFmsActiveStraightLegRaise> fmsAlr,
            List<MCFmsHurdleStep> fmsHurdleStep,
            List<MCFmsDeepSquat> fmsDeepSquat,
            List<MCFmsInLineLunge> fmsInLineLunge,
            List<MCFmsRotationalStability> fmsRotationStability,
            List<MCFmsShoulderMobility> fmsShoulderMobility,
            List<MCFmsTrunkStabilityPushUp> fmsTrunkStability)
        {
            // index comes from CreateFmsAgeResult and lies between 0 and 6.
            if (index < result.Fms.Altersstruktur.Length)
                result.Fms.Altersstruktur[index].Count++;
            if (fms.FmsSumScore < FMSSCHWELLE)
            {
                result.Fms.Altersstruktur[index].GefaehrdungCount++;
            }
            result.Fms.Altersstruktur[index].Alr +=
                fmsAlr.FirstOrDefault(p => p.CheckId == fms.CheckId)?.Points ?? 0;
            result.Fms.Altersstruktur[index].DeepSquat +=
                fmsDeepSquat.FirstOrDefault(p => p.CheckId == fms.CheckId)?.Points ?? 0;
            result.Fms.Altersstruktur[index].HurdleStep +=
                fmsHurdleStep.FirstOrDefault(p => p.CheckId == fms.CheckId)?.Points ?? 0;
            result.Fms.Altersstruktur[index].InLineLunge +=
                fmsInLineLunge.FirstOrDefault(p => p.CheckId == fms.CheckId)?.Points ?? 0;
            result.Fms.Altersstruktur[index].RotaionalStability +=
                fmsRotationStability.FirstOrDefault(p => p.CheckId == fms.CheckId)?.Points ?? 0;
            result.Fms.Altersstruktur[index].ShoulderMobility +=
                fmsShoulderMobility.FirstOrDefault(p => p.CheckId == fms.CheckId)?.Points ?? 0;
            result.Fms.Altersstruktur[index].TrunkStabilityPushUp +=
                fmsTrunkStability.FirstOrDefault(p => p.CheckId == fms.CheckId)?.Points ?? 0;
        }

        /// <summary>
        /// Turns the sorted month keys into YearCountData entries: each key's count is added to its
        /// year's total and stored in that year's MonthsCount slot, with January at slot 0.
        /// </summary>
        private static void FmsCountMonthsAndYears(CheckEvaluationResponse result, List<string> keys, Dictionary<string, int> monthCount)
        {
            foreach (var key in keys)
            {
                var date = DateTime.ParseExact(key, "yyyy-MM", CultureInfo.InvariantCulture);
                var yearCount = result.Fms.Years.FirstOrDefault(d => d.Year == date.Year);
                if (yearCount == null)
                {
                    yearCount = new YearCountData { Year = date.Year };
                    result.Fms.Years.Add(yearCount);
                }

                // Assignment is enough for the month slot because each year-month key occurs once
                // in monthCount. Example: two months with counts 3 and 5 in March and May of one
                // year give Count 8, MonthsCount[2] = 3 and MonthsCount[4] = 5.
                yearCount.Count += monthCount[key];
                yearCount.MonthsCount[date.Month - 1] = monthCount[key];
            }
        }

        /// <summary>
        /// Works like FmsCountMonthsAndYears but fills result.FirstCheck.Years.
        /// </summary>
        private static void ChecksCountMonthsAndYears(CheckEvaluationResponse result, List<string> keys, Dictionary<string, int> monthCount)
        {
            foreach (var key in keys)
            {
                var date = DateTime.ParseExact(key, "yyyy-MM", CultureInfo.InvariantCulture);
                var yearCount = result.FirstCheck.Years.FirstOrDefault(d => d.Year == date.Year);
                if (yearCount == null)
                {
                    yearCount = new YearCountData { Year = date.Year };
                    result.FirstCheck.Years.Add(yearCount);
                }

                yearCount.Count += monthCount[key];
                yearCount.MonthsCount[date.Month - 1] = monthCount[key];
            }
        }


        /// <summary>
        /// Counts performed FMS rows per month, taking the month from the linked check's CheckDate.
        /// </summary>
        private static void FmsCreateMonthCountMap(List<MCCheck> checks, List<MCFmsPoints> durchgefuehrt, Dictionary<string, int> monthCount)
        {
            foreach (var fms in durchgefuehrt)
            {
                // A scored FMS row without a matching check is left out of the monthly counts.
                var check = checks.FirstOrDefault(c => c.DomainId == fms.CheckId);
                if (check == null)
                {
                    continue;
                }
                var date = check.CheckDate;
                // The key has the same "yyyy-MM" shape that the counting step parses back with
                // ParseExact and the invariant culture.
                var key = date.ToString("yyyy-MM");
                if (!monthCount.ContainsKey(key))
                {
                    monthCount.Add(key, 0);
                }
                monthCount[key]++;
            }
        }

        /// <summary>
        /// Counts every loaded check per month of its CheckDate, finished or not and regardless of
        /// which customer it belongs to.
        /// </summary>
        private static void CheckCreateMonthCountMap(List<MCCheck> checks, Dictionary<string, int> monthCount)
        {
            foreach (var check in checks)
            {
                var key = check.CheckDate.ToString("yyyy-MM");
                if (!monthCount.ContainsKey(key))
                {
                    monthCount.Add(key, 0);
                }
                monthCount[key]++;
            }
        }

        /// <summary>
        /// Fills the entry-check figures for the filtered customers. The Count predicates also
        /// append to the name lists, so each predicate must run only once per call or names would
        /// repeat.
        /// </summary>
        private void CreateFirstCheckEvaluation(CheckEvaluationResponse result, List<MCCustomer> customers,
            List<MCCheckCustomerRelation> relations, List<MCCheck> checks)
        {
            result.FirstCheck.GesamtCount = customers.Count;
            // A customer counts as checked as soon as any relation exists, even if the related
            // check row is missing. Customers without one are listed as "First Last (*birthday /
            // CustomerNo)", with the birthday in the current culture's short date format.
            result.FirstCheck.CheckCount = customers.Count(customer =>
            {
                var hasCheck =
                    relations.FirstOrDefault(r => r.CustomerId == customer.DomainId) != null;

                if (!hasCheck)
                {
                    result.FirstCheck.CustomersWithoutCheck.Add($"{customer.FirstName} {customer.LastName} (*{customer.Birthday.ToShortDateString()} / {customer.CustomerNo})");
                }
                return hasCheck;
            });

            // Open and finished are judged by the check of the earliest relation; a relation whose
            // check is missing counts in neither figure, so CheckStarted plus CheckFinished can be
            // less than CheckCount.
            result.FirstCheck.CheckStarted = customers.Count(customer =>
            {
                var rel = relations.FirstOrDefault(r => r.CustomerId == customer.DomainId);
                if (rel == null)
                {
                    return false;
                }

                var check = checks.FirstOrDefault(c => c.DomainId == rel.CheckId);
                if (check == null)
                {
                    return false;
                }

                var res = !check.IsFinished;

                if (res)
                {
                    result.FirstCheck.CustomersWithOpenCheck.Add(
                        $"{customer.FirstName} {customer.LastName} (*{customer.Birthday.ToShortDateString()} / {customer.CustomerNo})");
                }
                return res;
            });

            result.FirstCheck.CheckFinished = customers.Count(customer =>
            {
                var rel = relations.FirstOrDefault(r => r.CustomerId == customer.DomainId);
                if (rel == null)
                {
                    return false;
                }

                var check = checks.FirstOrDefault(c => c.DomainId == rel.CheckId);
                if (check == null)
                {
                    return false;
                }

                return check.IsFinished;
            });

            // The monthly history covers all checks, not only those of the filtered customers.
            var monthCount = new Dictionary<string, int>();
            CheckCreateMonthCountMap(checks, monthCount);

            var keys = monthCount.Keys.ToList();
            keys.Sort((a, b) => string.Compare(a, b, StringComparison.Ordinal));
            ChecksCountMonthsAndYears(result, keys, monthCount);

            result.FirstCheck.Years.Sort((a, b) => b.Year.CompareTo(a.Year));
        }

        /// <summary>
        /// True when the birthday date lies in the inclusive window of people aged ageFrom to ageTo
        /// today. The earliest allowed birthday is one day after the date ageTo+1 years ago, the
        /// latest is the date ageFrom years ago; the AddDays(-1).AddDays(1) pair cancels out.
        /// Example: someone turning 20 today fails 0–19 because its min is one day after their
        /// birthday, and passes 20–29 because its max equals it.
        /// </summary>
        private static bool IsInAgeRange(DateTime birthday, int ageFrom, int ageTo, bool verbose = false)
        {
            var min = DateTime.Now.Date.AddYears(-(ageTo + 1)).AddDays(1);
            var max = DateTime.Now.Date.AddYears(-ageFrom).AddDays(-1).AddDays(1);
            // verbose writes the computed window and the birthday to the console.
            if (verbose)
                Console.WriteLine(min.ToShortDateString() + "<=" + birthday.Date.ToShortDateString() + "<=" +
                    max.ToShortDateString());
            return min <= birthday.Date && birthday.Date <= max;
        }


        /// <summary>
        /// Builds the report through GetCheckEvaluation and writes it as semicolon-separated UTF-8
        /// text with German headings: checks per month and year, entry-check figures, FMS tests per
        /// month and year, then the age and activity tables.
        /// </summary>
        public Stream GetCheckEvaluationAsCsv(IUnitOfWork unitOfWork,
            CheckEvaluationRequest request)
        {
            var checks = GetCheckEvaluation(unitOfWork, request);

            var stream = new MemoryStream();
            // Encoding.UTF8 makes the writer emit a byte order mark first. The writer is left
            // undisposed because disposing it would also close the returned stream; the caller
            // owns the stream.
            var sw = new StreamWriter(stream, System.Text.Encoding.UTF8);

            sw.WriteLine("Durchgeführte Checks");
            sw.WriteLine("Jahr;Gesamt;Januar;Februar;März;April;Mai;Juni;Juli;August;September;Oktober;November;Dezember");
            foreach (var c in checks.FirstCheck.Years)
            {
                // MonthsCount is joined in slot order, January first, to fill the month columns
                // after the year total.
                sw.WriteLine($"{c.Year};{c.Count};{string.Join(";", c.MonthsCount)}");
            }
            sw.WriteLine();
            sw.WriteLine("Eingangs-Checks");
            sw.WriteLine($"Kunden mit Eingangs-Check;{checks.FirstCheck.CheckCount}");
            // Derived as a difference, which equals the number of entries in
            // CustomersWithoutCheck.
            sw.WriteLine($"Kunden ohne Eingangs-Check;{checks.FirstCheck.GesamtCount - checks.FirstCheck.CheckCount}");
            sw.WriteLine($"Offene Eingangs-Checks;{checks.FirstCheck.CheckStarted}");
            sw.WriteLine($"Abschlossene Eingangs-Checks;{checks.FirstCheck.CheckFinished}");
            sw.WriteLine();

            sw.WriteLine("Durchgeführte FMS Tests");
            sw.WriteLine("Jahr;Gesamt;Januar;Februar;März;April;Mai;Juni;Juli;August;September;Oktober;November;Dezember");

            foreach (var c in checks.Fms.Years)
            {
                sw.WriteLine($"{c.Year};{c.Count};{string.Join(";", c.MonthsCount)}");
            }
            sw.WriteLine();

            sw.WriteLine($"FMS Alterstrukturverteilung");
            // The column order differs from the field order: Active SLR is written from Alr, and
            // Rotary Stability comes from RotaionalStability in the last column. The values are
            // those left after CreateAverages ran on each group.
            sw.WriteLine($"Alter;Gesamt;<15;Deep Squat;Hurdle Step;In-Line Lunge;Shoulder Mobility;Active SLR;TS Push Up;Rotary Stability");
            foreach (var t in checks.Fms.Altersstruktur)
            {
                sw.WriteLine($"{t.Title};{t.Count};{t.GefaehrdungCount};{t.DeepSquat};{t.HurdleStep};{t.InLineLunge};{t.ShoulderMobility};{t.Alr};{t.TrunkStabilityPushUp};{t.RotaionalStability}");
            }

            sw.WriteLine();
            sw.WriteLine($"FMS Tätigkeiten");
            sw.WriteLine($"Tätigkeit;Gesamt;<15;Deep Squat;Hurdle Step;In-Line Lunge;Shoulder Mobility;Active SLR;TS Push Up;Rotary Stability");
            foreach (var t in checks.Fms.Taetigkeiten)
            {
                sw.WriteLine(
                    $"{t.Title};{t.Count};{t.GefaehrdungCount};{t.DeepSquat};{t.HurdleStep};{t.InLineLunge};{t.ShoulderMobility};{t.Alr};{t.TrunkStabilityPushUp};{t.RotaionalStability}");
            }
            // Flush pushes buffered text into the MemoryStream, and resetting Position lets the
            // caller read from the first byte; without either step the caller would see an
            // incomplete or empty stream.
            sw.Flush();
            stream.Position = 0;

            return stream;
        }
    }
}
