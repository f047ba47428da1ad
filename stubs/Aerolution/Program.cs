// Plain stand-in for the Aerolution measuring program (breath gas analysis). It takes the arguments the
// desktop's Aerolution interface gives it: -restmeasure or -aeroscan "<given name>;<name>;<gender 1 male, 0
// female>;<birthday dd.MM.yyyy>;<height cm>;<weight kg>", with -aeroscan also -easy "<discipline>;<level>" or
// -expert "<discipline>;<initial load>;<load step>;<step duration>;<measurement duration>", -mc "<measurement
// id>;<output folder>;<trigger url>" ('#' stands for a space) and -supervisor "<given name>;<name>". There is no
// breath sensor: the session is worked out from the person's data (oxygen uptake per kg at rest and per watt of
// load, heart rate from age and load, energy by Weir's formula, the resting rate's norm by Mifflin-St Jeor).
// When the session ends it leaves <id>.json, <id>.png and <id>.pdf in the output folder and calls
// <trigger url>:finished;<id>; with person data it cannot read it calls <trigger url>:error;<id>;500, as the
// program does when a measurement is broken off.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Aerolution
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var mc = Argument(args, "-mc");
            if (mc == null || mc.Length < 3)
            {
                Console.Error.WriteLine("usage: Aerolution -restmeasure|-aeroscan \"...\" [-easy|-expert \"...\"] -mc \"<id>;<output folder>;<trigger url>\" -supervisor \"...\"");
                return 1;
            }

            // The id is used as given (the desktop reads the files under the id it escaped).
            var id = mc[0];
            var folder = mc[1].Replace('#', ' ');
            var trigger = mc[2].Replace('#', ' ');

            var rest = Argument(args, "-restmeasure");
            var person = rest ?? Argument(args, "-aeroscan");
            string json = person != null ? Session(person, rest != null, Argument(args, "-expert"), Argument(args, "-easy"), Argument(args, "-supervisor")) : null;

            string call;
            if (json != null)
            {
                File.WriteAllText(Path.Combine(folder, id + ".json"), json);
                using (var bitmap = new Bitmap(200, 100))
                {
                    using (var graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.Clear(Color.White);
                        graphics.DrawLine(Pens.Blue, 0, 90, 200, 10);
                    }

                    bitmap.Save(Path.Combine(folder, id + ".png"), ImageFormat.Png);
                }

                File.WriteAllText(Path.Combine(folder, id + ".pdf"), "%PDF-1.4\n%%EOF\n");
                call = trigger + ":finished;" + id;
            }
            else
            {
                call = trigger + ":error;" + id + ";500";
            }

            using (var client = new WebClient())
            {
                client.DownloadString(call);
            }

            return 0;
        }

        private static string[] Argument(string[] args, string name)
        {
            var index = Array.IndexOf(args, name);
            return index < 0 || index + 1 >= args.Length ? null : args[index + 1].Split(';');
        }

        private static bool Number(string text, out double value)
        {
            // The desktop writes its numbers in its own culture (the program runs on the same machine).
            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                || double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// The session's result file, or null when the person's data cannot be read.
        /// </summary>
        private static string Session(string[] person, bool restOnly, string[] expert, string[] easy, string[] supervisor)
        {
            DateTime birthday;
            double height, weight;
            if (person.Length < 6 || !DateTime.TryParseExact(person[3], "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out birthday)
                || !Number(person[4], out height) || !Number(person[5], out weight) || height <= 0 || weight <= 0)
            {
                return null;
            }

            var male = person[2] == "1";
            var age = DateTime.Today.Year - birthday.Year - (DateTime.Today.DayOfYear < birthday.DayOfYear ? 1 : 0);

            // Load steps: a rest measurement is one step without load; easy mode 8 steps of 3 min from 25 W, each
            // (level + 1) x 25 W above the one before;
            // expert mode its own initial load, load step, step duration (s) and measurement duration (s).
            double initial = 0, increment = 0, stepDuration = 300, count = 1;
            var discipline = 101;
            if (!restOnly && expert != null && expert.Length >= 5)
            {
                double d, duration;
                int.TryParse(expert[0], out discipline);
                Number(expert[1], out initial);
                Number(expert[2], out increment);
                if (Number(expert[3], out d) && d > 0) stepDuration = d;
                count = Number(expert[4], out duration) && duration >= stepDuration ? Math.Floor(duration / stepDuration) : 1;
            }
            else if (!restOnly)
            {
                int level = 0;
                if (easy != null && easy.Length >= 2)
                {
                    int.TryParse(easy[0], out discipline);
                    int.TryParse(easy[1], out level);
                }

                initial = 25;
                increment = 25 * (level + 1);
                stepDuration = 180;
                count = 8;
            }

            var steps = new List<string>();
            double loadFatMax = 0, heartRateFatMax = 0, fatFatMax = -1, loadRq1 = 0, heartRateRq1 = 0;
            for (var i = 0; i < count; i++)
            {
                var load = initial + i * increment;
                // 3.5 ml O2 per kg and minute at rest, 10.8 ml per watt and minute under load; RQ from 0.80 at rest to 1.0
                // at 3.5 W/kg; heart rate from 60 + age/4 at rest towards 220 - age.
                var vo2Rel = 3.5 + 10.8 * load / weight;
                var vo2 = vo2Rel * weight / 1000;
                var rq = Math.Min(1.1, 0.80 + 0.2 * (load / weight) / 3.5);
                var vco2 = vo2 * rq;
                var heartRate = Math.Min(220 - age, 60 + age / 4.0 + 0.4 * load);
                // Breath volume per litre of oxygen (respiratory equivalent) from 25 at rest, rising with the RQ.
                var equivalent = 25 + 5 * (rq - 0.8) / 0.3;
                var energy = 3.941 * vo2 + 1.106 * vco2;
                var fatPercent = Math.Max(0, Math.Min(100, (1.0 - rq) / 0.3 * 100));
                var fat = energy * fatPercent / 100 * 60 / 9.3;
                var carbs = energy * (100 - fatPercent) / 100 * 60 / 4.1;
                if (fat > fatFatMax) { fatFatMax = fat; loadFatMax = load; heartRateFatMax = heartRate; }
                if (rq >= 1.0 && loadRq1 == 0) { loadRq1 = load; heartRateRq1 = heartRate; }
                steps.Add(Json(new Dictionary<string, object>
                {
                    { "stepNumber", i + 1 }, { "stepDuration", stepDuration }, { "stepLoad", load }, { "stepHeartRate", Math.Round(heartRate) },
                    { "stepVO2", Math.Round(vo2 * 1000) }, { "stepVO2Rel", Math.Round(vo2Rel, 1) }, { "stepVCO2", Math.Round(vco2 * 1000) },
                    { "stepVCO2Rel", Math.Round(vco2 * 1000 / weight, 1) }, { "stepRQ", Math.Round(rq, 2) }, { "stepMET", Math.Round(vo2Rel / 3.5, 1) },
                    { "stepEnergy", Math.Round(energy * 60) }, { "stepFat", Math.Round(fat, 1) }, { "stepFatPercent", Math.Round(fatPercent) },
                    { "stepCarbs", Math.Round(carbs, 1) }, { "stepCarbPercent", Math.Round(100 - fatPercent) },
                    { "stepO2Pulse", Math.Round(vo2 * 1000 / heartRate, 1) }, { "stepVE", Math.Round(vo2 * equivalent, 1) },
                    { "stepBreathRate", 12 + Math.Round(load / 20) }, { "stepReqO2", Math.Round(equivalent, 1) }
                }));
            }

            // Resting rate from the uptake at rest (3.5 ml/kg/min, RQ 0.80) by Weir's formula, in kcal a day.
            var restMr = (3.941 + 1.106 * 0.80) * 3.5 * weight / 1000 * 1440;
            // Norm of the resting rate (Mifflin-St Jeor); the evaluation 0 below, 1 within, 2 above 90 to 110 %.
            var normalMr = 10 * weight + 6.25 * height - 5 * age + (male ? 5 : -161);
            var basalMr = restMr / 1.1;
            var evaluation = basalMr < 0.9 * normalMr ? 0 : basalMr > 1.1 * normalMr ? 2 : 1;

            return Json(new Dictionary<string, object>
            {
                { "aeroscanVersion", "stand-in" }, { "aeroscanFileVersion", 1 }, { "deviceType", discipline }, { "deviceLoadUnit", 0 },
                { "patientFirstName", person[0].Replace('#', ' ') }, { "patientLastName", person[1].Replace('#', ' ') },
                { "patientGender", male ? 1 : 0 }, { "patientBirthdate", person[3] }, { "patientHeight", height }, { "patientWeight", weight },
                { "supervisor", supervisor != null && supervisor.Length >= 2 ? new Raw(Json(new Dictionary<string, object> { { "supervisorFirstName", supervisor[0] }, { "supervisorLastName", supervisor[1] } })) : null },
                { "testInitialLoad", initial }, { "testLoadStep", increment }, { "testStepDuration", stepDuration }, { "testSpotDuration", 30 },
                { "testStepsList", new Raw("[" + string.Join(",", steps) + "]") },
                { "loadFatMax", loadFatMax }, { "heartRateFatMax", Math.Round(heartRateFatMax) }, { "fatFatMax", Math.Round(fatFatMax, 1) },
                { "loadRQ1", loadRq1 }, { "heartRateRQ1", Math.Round(heartRateRq1) },
                { "restMR", Math.Round(restMr) }, { "basalMR", Math.Round(basalMr) }, { "normalMR", Math.Round(normalMr) }, { "int", evaluation }
            });
        }

        /// <summary>
        /// JSON written as it is (an object or array already made).
        /// </summary>
        private class Raw
        {
            public readonly string Text;

            public Raw(string text) { Text = text; }
        }

        /// <summary>
        /// A JSON object of the values: strings quoted, numbers invariant, Raw values as they are.
        /// </summary>
        private static string Json(Dictionary<string, object> values)
        {
            var text = new StringBuilder("{");
            foreach (var pair in values.Where(p => p.Value != null))
            {
                var value = pair.Value as string;
                var json = pair.Value is Raw ? ((Raw)pair.Value).Text : value == null ? Convert.ToString(pair.Value, CultureInfo.InvariantCulture)
                    : "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                text.Append(text.Length > 1 ? "," : "").Append('"').Append(pair.Key).Append("\":").Append(json);
            }

            return text.Append('}').ToString();
        }
    }
}
