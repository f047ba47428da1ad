/*
 * Builds a statistical breakdown of customers created in a date range. Customers are counted per
 * location, per Taetigkeit and per Krankenkasse, each split by customer profile, with age brackets
 * per location and per Taetigkeit, and the result can be exported as semicolon-separated text.
 * GetBgfEvaluation loads customers, profiles sorted by display name and locations, then fills one
 * shared BgfEvaluationResponse through three builders that each write only their own section. Each
 * builder collects the distinct non-empty values as sorted column headers and counts customers
 * against those headers by index, so every value array, profile row and age entry lines up with
 * its header array. GetBgfEvaluationAsCsv reruns the evaluation and writes four blocks from the
 * result.
 */
using EvmeVio.Components.PrintService;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework;
using EvmeVio.Entities.BackOffice;
using EvmeVio.Entities.Services.BackOffice;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Services.BackOffice;
using EvmeVio.Dtos.Evaluation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace EvmeVio.BL.Services.Evaluation
{
    public class BgfEvaluationService : Service
    {
        private readonly IApplicationContext _context;
        private readonly MCCustomerEntityService _customerEntityService;
        private readonly CustomerService _customerService;
        private readonly CRMLocationService _locationService;

        public BgfEvaluationService(IApplicationContext appContext, MCCustomerEntityService customerEntityEntityService, CustomerService customerService, CRMLocationService locationService)
        {
            _context = appContext;
            _customerEntityService = customerEntityEntityService;
            _customerService = customerService;
            _locationService = locationService;
        }


        /// <summary>
        /// The entity service filters customers by model.From, model.To and model.LocationId, and
        /// the builders see only that list. The profile order set here decides the order in which
        /// profile rows are added to each section.
        /// </summary>
        public BgfEvaluationResponse GetBgfEvaluation(IUnitOfWork unitOfWork, BgfEvaluationRequest model)
        {
            var customers = _customerEntityService.GetByCreatedDate(unitOfWork, model.From, model.To, model.LocationId).ToList();
            var profiles = _customerService.GetAvailableProfiles(unitOfWork).OrderBy(p =>p.DisplayName).ToList();

            var defaultProfile = profiles.FirstOrDefault(p => p.StandardProfileType == StandardProfileType.None);
            var locations = _locationService.GetAll(unitOfWork).OrderBy(l => l.DisplayName).ToList();

            var result = new BgfEvaluationResponse();
            // The three builders each read and write a separate section of result and read the
            // lists only, so calling them in another order gives the same output.
            CreateProfileKrankenkasseEvaluation(result, customers, defaultProfile,profiles);
            CreateTaetigkeitenEvaluation(result, customers, defaultProfile, profiles);
            CreateProfileLocationEvaluation(result, customers, defaultProfile, profiles, locations);

            return result;
        }

        /// <summary>
        /// A customer counts toward HasLocationCount only when its CRMLocationId matches a loaded
        /// location. Columns are location display names, not ids, so two locations sharing a
        /// display name merge into one column.
        /// </summary>
        private static void CreateProfileLocationEvaluation(BgfEvaluationResponse result, List<MCCustomer> customers, CustomerProfile defaultProfile, List<CustomerProfile> profiles, List<CRMLocation> locations)
        {
            var listLocations = new List<string>();

            result.Standorte.GesamtCount = customers.Count;
            foreach (var customer in customers.Where(l => !string.IsNullOrEmpty(l.CRMLocationId)))
            {
                var loc = locations.FirstOrDefault(l => l.LocationId == customer.CRMLocationId);
                if (loc == null) continue;

                result.Standorte.HasLocationCount++;
                if (!listLocations.Contains(loc.DisplayName))
                {
                    listLocations.Add(loc.DisplayName);
                }
            }

            // This sorts with the default string comparer. The index of this array is what
            // IsInLocation and every count below refer to.
            result.Standorte.Locations = listLocations.OrderBy(s => s).ToArray();

            result.Standorte.LocationValues = new int[listLocations.Count];
            for (var i = 0; i < result.Standorte.Locations.Length; i++)
            {
                // Count runs its predicate at once, while i still holds the current index. If
                // these became deferred queries, every lambda would see the final i, which is out
                // of range.
                result.Standorte.LocationValues[i] = customers.Count(c => IsInLocation(result, locations, c, i));
            }

            foreach (var profile in profiles)
            {
                try
                {
                    var values = new int[listLocations.Count];
                    for (var i = 0; i < result.Standorte.Locations.Length; i++)
                    {
                        values[i] = customers.Count(c => c.CRMCategoryId == profile.CategoryId && IsInLocation(result, locations, c, i));
                    }

                    // A profile with no customer in any column gets no row: values {0,0,0} are
                    // skipped, while {0,2,0} are added under the profile's display name.
                    if (values.Any(v => v > 0))
                    {
                        result.Standorte.Profiles.Add(profile.DisplayName, values);
                    }
                }
                catch (Exception e)
                {
                    // An exception for one profile is printed to the console and that profile's
                    // row is left out. The remaining profiles are still processed.
                    Console.WriteLine(e);
                }
            }

            
            // Entries are keyed "t0", "t1", … by column index, and each holds seven counts for the
            // brackets 0–19, 20–29, 30–39, 40–49, 50–59, 60–69 and 70–199. Customers without a
            // matching location appear in no entry.
            for (var i = 0; i < result.Standorte.Locations.Length; i++)
            {
                result.Standorte.Altersstruktur.Add("t" + i, new[]
                {
                    customers.Count(c => IsInLocation(result, locations, c, i) && IsInAgeRange(c.Birthday, 0, 19)),
                    customers.Count(c => IsInLocation(result, locations, c, i) && IsInAgeRange(c.Birthday, 20, 29)),
                    customers.Count(c => IsInLocation(result, locations, c, i) && IsInAgeRange(c.Birthday, 30, 39)),
                    customers.Count(c => IsInLocation(result, locations, c, i) && IsInAgeRange(c.Birthday, 40, 49)),
                    customers.Count(c => IsInLocation(result, locations, c, i) && IsInAgeRange(c.Birthday, 50, 59)),
                    customers.Count(c => IsInLocation(result, locations, c, i) && IsInAgeRange(c.Birthday, 60, 69)),
                    customers.Count(c => IsInLocation(result, locations, c, i) && IsInAgeRange(c.Birthday, 70, 199))
                });
            }
        }

        /// <summary>
        /// Returns true when the customer's location id resolves to a loaded location whose display
        /// name equals header i. Every call searches the location list again, so the counts above
        /// scan it once per customer per column.
        /// </summary>
        private static bool IsInLocation(BgfEvaluationResponse result, List<CRMLocation> locations, MCCustomer c, int i)
        {
            if (string.IsNullOrWhiteSpace(c.CRMLocationId)) return false;

            var loc = locations.FirstOrDefault(l => l.LocationId == c.CRMLocationId);
            if (loc == null) return false;

            return loc.DisplayName == result.Standorte.Locations[i];
        }

        /// <summary>
        /// Columns are the distinct non-empty FirmaKrankenkasse strings, compared exactly, so
        /// values differing only in case or trailing spaces become separate columns.
        /// </summary>
        private static void CreateProfileKrankenkasseEvaluation(BgfEvaluationResponse result, List<MCCustomer> customers, CustomerProfile defaultProfile, List<CustomerProfile> profiles)
        {
            var listKrankenkassen = new List<string>();

            result.Krankenkassen.GesamtCount = customers.Count;
            foreach (var customer in customers.Where(l => !string.IsNullOrEmpty(l.FirmaKrankenkasse)))
            {
                // This counts customers, not distinct values, so GesamtCount minus this count is
                // the number of customers without a Krankenkasse.
                result.Krankenkassen.HasKrankenkasseCount++;
                if (!listKrankenkassen.Contains(customer.FirmaKrankenkasse))
                {
                    listKrankenkassen.Add(customer.FirmaKrankenkasse);
                }
            }
          

            result.Krankenkassen.Krankenkassen = listKrankenkassen.OrderBy(s => s).ToArray();

            result.Krankenkassen.KrankenkassenValues = new int[listKrankenkassen.Count];
            for (var i = 0; i < result.Krankenkassen.Krankenkassen.Length; i++)
            {
                // Each non-empty value matches exactly one header, so the values sum to
                // HasKrankenkasseCount. For example, customers with A, B, A and empty give headers
                // [A, B], values [2, 1], HasKrankenkasseCount 3 and GesamtCount 4.
                result.Krankenkassen.KrankenkassenValues[i] = customers.Count(c => c.FirmaKrankenkasse == result.Krankenkassen.Krankenkassen[i]);
            }


            foreach (var profile in profiles)
            {
                try
                {
                    var values = new int[listKrankenkassen.Count];
                    for (var i = 0; i < result.Krankenkassen.Krankenkassen.Length; i++)
                    {
                        values[i] = customers.Count(c => c.CRMCategoryId == profile.CategoryId && c.FirmaKrankenkasse == result.Krankenkassen.Krankenkassen[i]);
                    }

                    if (values.Any(v => v > 0))
                    {
                        result.Krankenkassen.Profiles.Add(profile.DisplayName, values);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
        }

        /// <summary>
        /// This follows the same steps as the Krankenkasse section, keyed on FirmaTaetigkeit, and
        /// then adds an age structure per Taetigkeit.
        /// </summary>
        private static void CreateTaetigkeitenEvaluation(BgfEvaluationResponse result, List<MCCustomer> customers, CustomerProfile defaultProfile, List<CustomerProfile> profiles)
        {
            var listTaetigkeiten = new List<string>();

            result.Taetigkeiten.GesamtCount = customers.Count;
            foreach (var customer in customers.Where(l => !string.IsNullOrEmpty(l.FirmaTaetigkeit)))
            {
                result.Taetigkeiten.HasTaetigkeitenCount++;
                if (!listTaetigkeiten.Contains(customer.FirmaTaetigkeit))
                {
                    listTaetigkeiten.Add(customer.FirmaTaetigkeit);
                }
            }
            result.Taetigkeiten.Taetigkeiten = listTaetigkeiten.OrderBy(s => s).ToArray();

            result.Taetigkeiten.TaetigkeitenValues = new int[listTaetigkeiten.Count];
            for (var i = 0; i < result.Taetigkeiten.Taetigkeiten.Length; i++)
            {
                result.Taetigkeiten.TaetigkeitenValues[i] = customers.Count(c => c.FirmaTaetigkeit == result.Taetigkeiten.Taetigkeiten[i]);
            }



            foreach (var profile in profiles)
            {
                try
                {
                    var values = new int[listTaetigkeiten.Count];
                    for (var i = 0; i < result.Taetigkeiten.Taetigkeiten.Length; i++)
                    {
                        values[i] = customers.Count(c => c.CRMCategoryId == profile.CategoryId && c.FirmaTaetigkeit == result.Taetigkeiten.Taetigkeiten[i]);
                    }

                    if (values.Any(v => v > 0))
                    {
                        result.Taetigkeiten.Profiles.Add(profile.DisplayName, values);
                    }
                }catch(Exception e) { Console.WriteLine(e); }
            }

            // Keys "t" + i match the header index. The CSV export reads these entries in key order
            // to fill the Taetigkeit columns of its age block.
            for(var i =0; i < result.Taetigkeiten.Taetigkeiten.Length; i++)
            {
                result.Taetigkeiten.Altersstruktur.Add("t" + i, new int[]
                {
                    customers.Count(c => c.FirmaTaetigkeit == result.Taetigkeiten.Taetigkeiten[i] && IsInAgeRange(c.Birthday, 0, 19)),
                    customers.Count(c => c.FirmaTaetigkeit == result.Taetigkeiten.Taetigkeiten[i] && IsInAgeRange(c.Birthday, 20, 29)),
                    customers.Count(c => c.FirmaTaetigkeit == result.Taetigkeiten.Taetigkeiten[i] && IsInAgeRange(c.Birthday, 30, 39)),
                    customers.Count(c => c.FirmaTaetigkeit == result.Taetigkeiten.Taetigkeiten[i] && IsInAgeRange(c.Birthday, 40, 49)),
                    customers.Count(c => c.FirmaTaetigkeit == result.Taetigkeiten.Taetigkeiten[i] && IsInAgeRange(c.Birthday, 50, 59)),
                    customers.Count(c => c.FirmaTaetigkeit == result.Taetigkeiten.Taetigkeiten[i] && IsInAgeRange(c.Birthday, 60, 69)),
                    customers.Count(c => c.FirmaTaetigkeit == result.Taetigkeiten.Taetigkeiten[i] && IsInAgeRange(c.Birthday, 70, 199))
                });
            }

            
        }

        /// <summary>
        /// Turns an age range into an inclusive birthday window relative to today: from is today
        /// minus (ageTo + 1) years plus one day, and to is today minus ageFrom years, since the -1
        /// and +1 days cancel. For 20–29, someone turning 20 today is in, while someone turning 30
        /// today is out and falls into 30–39. The brackets used here meet without gaps, so a
        /// birthday within the last 200 years and not in the future lands in exactly one. Time of
        /// day is ignored through .Date.
        /// </summary>
        static bool IsInAgeRange(DateTime birthday, int ageFrom, int ageTo, bool verbose = false)
        {
            var from = DateTime.Now.Date.AddYears(-(ageTo + 1)).AddDays(1);
            var to = DateTime.Now.Date.AddYears(-ageFrom).AddDays(-1).AddDays(1);

            // When verbose is set, the window and birthday are printed to the console; the callers
            // here never set it.
            if (verbose)Console.WriteLine(from.ToShortDateString() + "<=" + birthday.Date.ToShortDateString() + "<=" + to.ToShortDateString());

            return from <= birthday.Date && birthday.Date <= to;
        }


        /// <summary>
        /// Writes four blocks separated by blank lines: locations by profile, Taetigkeiten by
        /// profile, age by Taetigkeit, and Krankenkassen by profile. Each block has a header row
        /// starting with Profil or Alter, then a Gesamt row or age rows, and one row per profile.
        /// </summary>
        public System.IO.Stream GetBgfEvaluationAsCsv(IUnitOfWork unitOfWork, BgfEvaluationRequest request)
        {
            var model = GetBgfEvaluation(unitOfWork, request);

            var ms = new System.IO.MemoryStream();
            // With Encoding.UTF8 the writer emits a byte order mark before the first line. The
            // writer is flushed but not disposed, because disposing it would also close ms, which
            // is returned to the caller.
            var writer = new System.IO.StreamWriter(ms,Encoding.UTF8);

            writer.WriteLine("Profil;{0}", string.Join(";", model.Standorte.Locations));
            writer.WriteLine("Gesamt;{0}", string.Join(";", model.Standorte.LocationValues));
            foreach (var key in model.Standorte.Profiles.Keys)
            {
                writer.WriteLine("{0};{1}", key, string.Join(";", model.Standorte.Profiles[key]));
            }
            writer.WriteLine();

            writer.WriteLine("Profil;{0}", string.Join(";", model.Taetigkeiten.Taetigkeiten));
            writer.WriteLine("Gesamt;{0}", string.Join(";", model.Taetigkeiten.TaetigkeitenValues));
            foreach (var key in model.Taetigkeiten.Profiles.Keys)
            {
                writer.WriteLine("{0};{1}", key, string.Join(";", model.Taetigkeiten.Profiles[key]));
            }
            writer.WriteLine();

            // This block is transposed: one row per age bracket and one column per Taetigkeit.
            // Each row takes the bracket index from every Altersstruktur entry in key enumeration
            // order, which must follow the t0, t1, … insertion order for columns to sit under the
            // right header.
            writer.WriteLine("Alter;{0}",string.Join(";", model.Taetigkeiten.Taetigkeiten));
            writer.WriteLine("bis 19;{0}", string.Join(";", model.Taetigkeiten.Altersstruktur.Keys.Select(a =>model.Taetigkeiten.Altersstruktur[a][0])));
            writer.WriteLine("20 - 29;{0}", string.Join(";", model.Taetigkeiten.Altersstruktur.Keys.Select(a => model.Taetigkeiten.Altersstruktur[a][1])));
            writer.WriteLine("30 - 39;{0}", string.Join(";", model.Taetigkeiten.Altersstruktur.Keys.Select(a => model.Taetigkeiten.Altersstruktur[a][2])));
            writer.WriteLine("40 - 49;{0}", string.Join(";", model.Taetigkeiten.Altersstruktur.Keys.Select(a => model.Taetigkeiten.Altersstruktur[a][3])));
            writer.WriteLine("50 - 59;{0}", string.Join(";", model.Taetigkeiten.Altersstruktur.Keys.Select(a => model.Taetigkeiten.Altersstruktur[a][4])));
            writer.WriteLine("60 - 69;{0}", string.Join(";", model.Taetigkeiten.Altersstruktur.Keys.Select(a => model.Taetigkeiten.Altersstruktur[a][5])));
            writer.WriteLine("über 70;{0}", string.Join(";", model.Taetigkeiten.Altersstruktur.Keys.Select(a => model.Taetigkeiten.Altersstruktur[a][6])));
            writer.WriteLine();


            writer.WriteLine("Profil;{0}", string.Join(";", model.Krankenkassen.Krankenkassen));
            writer.WriteLine("Gesamt;{0}", string.Join(";", model.Krankenkassen.KrankenkassenValues));
            foreach (var key in model.Krankenkassen.Profiles.Keys)
            {
                writer.WriteLine("{0};{1}", key, string.Join(";", model.Krankenkassen.Profiles[key]));
            }
            writer.Flush();

            // The stream is rewound so the caller reads from the start; the caller then owns the
            // stream and must dispose it.
            ms.Position = 0;
            return ms;
        }
    }
}
