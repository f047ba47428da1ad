/*
 * Builds an activation report over the customers created in a requested period and location, and
 * can render it as semicolon-separated text. GetActivationEvaluation loads the customers and the
 * available profiles once and hands the same lists to four builders. Each builder fills its own
 * section of the response with totals and per-profile breakdowns: profile counts, gender, age
 * bands and Aktivierungsweg values. GetActivationEvaluationAsCsv runs the same evaluation and
 * writes each section as a block of rows, with a blank line between blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Services.BackOffice;
using EvmeVio.Dtos.BackOffice;
using EvmeVio.Dtos.Evaluation;
using EvmeVio.Entities.BackOffice;
using EvmeVio.Entities.Services.BackOffice;

namespace EvmeVio.BL.Services.Evaluation
{
    /// <summary>
    /// Holds no per-request state; every call works only on the unit of work and request it is
    /// given.
    /// </summary>
    public class ActivationEvaluationService : Service
    {
        // ReSharper disable once NotAccessedField.Local
        private readonly IApplicationContext _context;
        /// <summary>
        /// Supplies the customer records filtered by creation date and location.
        /// </summary>
        private readonly MCCustomerEntityService _customerEntityService;
        /// <summary>
        /// Supplies the list of customer profiles that the counts are grouped by.
        /// </summary>
        private readonly CustomerService _customerService;

        public ActivationEvaluationService(
            IApplicationContext appContext,
            MCCustomerEntityService customerEntityEntityService,
            CustomerService customerService)
        {
            this._context = appContext;
            this._customerEntityService = customerEntityEntityService;
            this._customerService = customerService;
        }

        /// <summary>
        /// Each builder below writes only its own part of the result and never reads another
        /// builder's output, so the order of the four calls does not change the response.
        /// </summary>
        public ActivationEvaluationResponse GetActivationEvaluation(IUnitOfWork unitOfWork, ActivationEvaluationRequest model)
        {
            // Materialised with ToList because every builder runs many Count passes over the same
            // customers.
            var customers = this._customerEntityService.GetByCreatedDate(unitOfWork, model.From, model.To, model.LocationId).ToList();
            // Sorting by DisplayName sets the order in which profiles are added to each
            // per-profile dictionary.
            var profiles = this._customerService.GetAvailableProfiles(unitOfWork).OrderBy(p => p.DisplayName).ToList();
            // This may be null when no profile has the CreateCustomer type;
            // CreateProfileEvaluation checks for that case.
            var defaultProfile = profiles.FirstOrDefault(p => p.StandardProfileType == StandardProfileType.CreateCustomer);

            var result = new ActivationEvaluationResponse();

            CreateProfileEvaluation(result, customers, defaultProfile, profiles);
            CreateProfileGenderEvaluation(result, customers, defaultProfile, profiles);
            CreateProfileAgesEvaluation(result, customers, defaultProfile, profiles);
            CreateProfileAktivierungswegeEvaluation(result, customers, defaultProfile, profiles);
  
            return result;
        }

        private static void CreateProfileEvaluation(
            ActivationEvaluationResponse result,
            List<MCCustomer> customers,
            CustomerProfile defaultProfile,
            List<CustomerProfile> profiles)
        {
            // Both the total and the per-profile counts cover every customer returned for the
            // period.
            result.ProfileResult.CountAllProfiles = customers.Count;
            // Counts customers whose category is neither the literal "default" nor the default
            // profile's category. For example, categories A, default and X with X as the default
            // category give 1; a null category also counts, because null differs from both.
            result.ProfileResult.CountNotCreatedProfile = customers.Count(c => c.CRMCategoryId != "default" && (defaultProfile == null || c.CRMCategoryId != defaultProfile.CategoryId));

            foreach (var profile in profiles)
            {
                try
                {
                    // Customers whose category matches no profile are left out of the breakdown
                    // but still count in the total.
                    var count = customers.Count(c => c.CRMCategoryId == profile.CategoryId);

                    if (count > 0)
                    {
                        // Profiles with zero customers get no entry. A second profile with the
                        // same DisplayName makes Add throw; the catch prints the error and keeps
                        // the first entry.
                        result.ProfileResult.Profiles.Add(profile.DisplayName, count);
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception);
                }

            }
        }

        private static void CreateProfileGenderEvaluation(
            ActivationEvaluationResponse result,
            List<MCCustomer> customers,
            CustomerProfile defaultProfile,
            List<CustomerProfile> profiles)
        {
            // Compares the stored integer with the enum value, so customers with any other gender
            // value fall into neither total.
            result.GenderResult.Male = customers.Count(c => c.Gender == (int)Gender.Male);
            result.GenderResult.Female = customers.Count(c => c.Gender == (int)Gender.Female);

            foreach (var profile in profiles)
            {
                try
                {
                    // Index 0 holds the male count and index 1 the female count; the CSV export
                    // reads them in that order.
                    var ValueModelGender = new[]
                    {
                        customers.Count(c => c.CRMCategoryId == profile.CategoryId && c.Gender == (int)Gender.Male),
                        customers.Count(c => c.CRMCategoryId == profile.CategoryId && c.Gender == (int)Gender.Female)
                    };

                    if (ValueModelGender.Any(p => p > 0))
                    {
                        result.GenderResult.Profiles.Add(profile.DisplayName, ValueModelGender);
                    }

                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception);
                }

            }
        }

        private static void CreateProfileAktivierungswegeEvaluation(
        ActivationEvaluationResponse result,
        List<MCCustomer> customers,
        CustomerProfile defaultProfile,
        List<CustomerProfile> profiles)
        {
            // Collects each distinct non-empty Aktivierungsweg value once, in the order it is
            // first met.
            var aktivierungswege = new List<string>();

            result.Aktivierungsweg.GesamtCount = customers.Count;

            foreach (var c in customers.Where(l => !string.IsNullOrEmpty(l.Aktivierungsweg)))
            {
                // Counts customers that have any value, while GesamtCount also includes customers
                // without one.
                result.Aktivierungsweg.HasAktivierungswegCount++;

                if (!aktivierungswege.Contains(c.Aktivierungsweg))
                {
                    aktivierungswege.Add(c.Aktivierungsweg);
                }
            }

            // Sorted names define the column order; every count array below is indexed to match
            // this array.
            result.Aktivierungsweg.Aktivierungswege = aktivierungswege.OrderBy(s => s).ToArray();
            result.Aktivierungsweg.AktivierungswegeValues = new int[aktivierungswege.Count];

            for (int i = 0; i < result.Aktivierungsweg.Aktivierungswege.Length; i++)
            {
                // Entry i holds the number of customers whose value equals name i, so names and
                // totals line up by position.
                result.Aktivierungsweg.AktivierungswegeValues[i] =  customers.Count(c => c.Aktivierungsweg == result.Aktivierungsweg.Aktivierungswege[i]);
            } 

            foreach (var profile in profiles)
            {
                try
                {
                    // Sized to the number of distinct values so each profile row has the same
                    // columns as the totals row.
                    var ValueModelAktivierungsweg = new int[aktivierungswege.Count];

                    for (int i = 0; i < result.Aktivierungsweg.Aktivierungswege.Length; i++)
                    {
                        ValueModelAktivierungsweg[i] = customers.Count(c => c.CRMCategoryId == profile.CategoryId && c.Aktivierungsweg == result.Aktivierungsweg.Aktivierungswege[i]);
                    }

                    if (ValueModelAktivierungsweg.Any(v => v > 0))
                    {
                        result.Aktivierungsweg.Profiles.Add(profile.DisplayName, ValueModelAktivierungsweg);
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception);
                }

            }
        }

        /// <summary>
        /// Checks the birthday against an inclusive date window that is recomputed from today's
        /// date on every call. With ageFrom 20 and ageTo 29, the earliest allowed date is today
        /// minus 30 years plus one day, and the latest is today minus 20 years, because the two day
        /// shifts cancel. A birthday in the future falls outside every window.
        /// </summary>
        private static bool IsInAgeRange(DateTime birthday, int ageFrom, int ageTo, bool verbose = false)
        {
            var twentyYearsAgo = DateTime.Now.Date.AddYears(-ageTo - 1).AddDays(1);
            var sixtyYearsAgo = DateTime.Now.Date.AddYears(-ageFrom).AddDays(-1).AddDays(1);

            if (verbose)
            {
                // Prints the window only when verbose is set; callers in this class leave it off.
                Console.WriteLine(twentyYearsAgo.ToShortDateString() + "<=" + birthday.Date.ToShortDateString() + "<=" + sixtyYearsAgo.ToShortDateString());
            }
            return twentyYearsAgo <= birthday.Date && birthday.Date <= sixtyYearsAgo;
        }

        private static void CreateProfileAgesEvaluation(
            ActivationEvaluationResponse result,
            IReadOnlyCollection<MCCustomer> customers,
            CustomerProfile defaultProfile,
            IEnumerable<CustomerProfile> profiles)
        {
            // The seven bands run 0–19, 20–29 up to 60–69, then 70–199. They leave no gaps, so
            // every birthday from today back 200 years counts in exactly one band.
            result.AgeResult.Ages = new[]
                                    {
                                        customers.Count(c => IsInAgeRange(c.Birthday, 0, 19)),
                                        customers.Count(c => IsInAgeRange(c.Birthday, 20, 29)),
                                        customers.Count(c => IsInAgeRange(c.Birthday, 30, 39)),
                                        customers.Count(c => IsInAgeRange(c.Birthday, 40, 49)),
                                        customers.Count(c => IsInAgeRange(c.Birthday, 50, 59)),
                                        customers.Count(c => IsInAgeRange(c.Birthday, 60, 69)),
                                        customers.Count(c => IsInAgeRange(c.Birthday, 70, 199))
                                    };
            foreach (var profile in profiles)
            {
                try
                {
                    // Same seven bands restricted to one profile's category; positions match the
                    // age header columns of the CSV.
                    var ageValue = new[]
                                   {
                                        customers.Count(c => c.CRMCategoryId == profile.CategoryId && IsInAgeRange(c.Birthday, 0, 19)),
                                        customers.Count(c => c.CRMCategoryId == profile.CategoryId && IsInAgeRange(c.Birthday, 20, 29)),
                                        customers.Count(c => c.CRMCategoryId == profile.CategoryId && IsInAgeRange(c.Birthday, 30, 39)),
                                        customers.Count(c => c.CRMCategoryId == profile.CategoryId && IsInAgeRange(c.Birthday, 40, 49)),
                                        customers.Count(c => c.CRMCategoryId == profile.CategoryId && IsInAgeRange(c.Birthday, 50, 59)),
                                        customers.Count(c => c.CRMCategoryId == profile.CategoryId && IsInAgeRange(c.Birthday, 60, 69)),
                                        customers.Count(c => c.CRMCategoryId == profile.CategoryId && IsInAgeRange(c.Birthday, 70, 199)),
                                    };

                    if (ageValue.Any(d => d > 0))
                    {
                        result.AgeResult.Profiles.Add(profile.DisplayName, ageValue);
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception);
                }

            }
        }

        /// <summary>
        /// The returned stream starts at position 0. It should be disposed by the caller, since the
        /// writer is left open rather than disposed, and disposing it would close the stream.
        /// </summary>
        public Stream GetActivationEvaluationAsCsv(IUnitOfWork unitOfWork, ActivationEvaluationRequest request)
        {
            var result = this.GetActivationEvaluation(unitOfWork, request);
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream, Encoding.UTF8);

            // Each section begins with a header row, then a "Gesamt" totals row, then one row per
            // profile that had counts.
            writer.WriteLine("Profil;Anzahl");
            writer.WriteLine("Gesamt;{0}", result.ProfileResult.CountAllProfiles);
            foreach (var profile in result.ProfileResult.Profiles.Keys)
            {
                writer.WriteLine("{0};{1}", profile, result.ProfileResult.Profiles[profile]);
            }

            writer.WriteLine();
            writer.WriteLine("Profil;Männlich;Weiblich");
            writer.WriteLine("Gesamt;{0};{1}", result.GenderResult.Male, result.GenderResult.Female);
            foreach (var profile in result.GenderResult.Profiles.Keys)
            {
                // Reads index 0 as the male count and index 1 as the female count, matching how
                // CreateProfileGenderEvaluation builds the pair.
                writer.WriteLine("{0};{1};{2}", profile, result.GenderResult.Profiles[profile][0], result.GenderResult.Profiles[profile][1]);
            }

            writer.WriteLine();
            writer.WriteLine("Profil;bis 19;20 - 29;30 - 39;40 - 49;50 - 59; 60 - 69; über 70");
            // The values are passed as an object array so they bind to the format arguments.
            writer.WriteLine("Gesamt;{0};{1};{2};{3};{4};{5};{6}",
                new object[]
                {
                    result.AgeResult.Ages[0], result.AgeResult.Ages[1],
                    result.AgeResult.Ages[2], result.AgeResult.Ages[3],
                    result.AgeResult.Ages[4], result.AgeResult.Ages[5], 
                    result.AgeResult.Ages[6]
                });

            foreach (var profile in result.AgeResult.Profiles.Keys)
            {
                writer.WriteLine("{0};{1};{2};{3};{4};{5};{6};{7}",
                    new object[]
                    {
                        profile,
                        result.AgeResult.Profiles[profile][0],
                        result.AgeResult.Profiles[profile][1],
                        result.AgeResult.Profiles[profile][2],
                        result.AgeResult.Profiles[profile][3],
                        result.AgeResult.Profiles[profile][4],
                        result.AgeResult.Profiles[profile][5],
                        result.AgeResult.Profiles[profile][6]
                    });
            }

            writer.WriteLine();
            // Header columns come from the sorted Aktivierungsweg names, so this block has a
            // variable width; it is empty of columns when no customer has a value.
            writer.WriteLine("Profil;{0}", string.Join(";", result.Aktivierungsweg.Aktivierungswege));
            writer.WriteLine("Gesamt;{0}", string.Join(";", result.Aktivierungsweg.AktivierungswegeValues));
            foreach (var profile in result.Aktivierungsweg.Profiles.Keys)
            {
                writer.WriteLine("{0};{1}", profile, string.Join(";", result.Aktivierungsweg.Profiles[profile]));
            }

            
            // Flushing pushes buffered text into the memory stream, and rewinding lets the caller
            // read it from the start.
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

    }
}
