using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvmeVio.Application.Interfaces.Tanita;
using EvmeVio.Application.Interfaces.Tanita.Controls;
using Xunit;

namespace EvmeVio.Tests.BodyScales
{
    /// <summary>
    /// Tanita measurements parsed by the part's protocol classes: the BC601 file import (from the file
    /// the scale writes, stubs/BodyScaleStandIns/tanita-bc601.csv) and serial result lines as the port
    /// hands them on (Mono's SerialPort does not open a pseudo-terminal, so no serial stand-in runs here).
    /// </summary>
    public class TanitaTests
    {
        private static T Call<T>(Type type, string method, params object[] args) =>
            (T)type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, args);

        private static object Field(object owner, string name) =>
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        [Fact]
        public void TanitaBc601FileIsImportedAndShownForSelection()
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "BodyScaleStandIns", "tanita-bc601.csv");
            var results = Call<List<BodyfatResult>>(typeof(TanitaBC601CSVFileImport), "ImportDataSets", file);

            Assert.Equal(2, results.Count);
            var first = results[0];
            Assert.Equal(new DateTime(2024, 3, 5, 8, 15, 0), first.DateOfMeasurement);
            Assert.Equal(64.2, first.Weight);
            Assert.Equal(TanitaController.TanitaGender.Female, first.Gender);
            Assert.Equal(168, first.SizeInCm);
            Assert.Equal(64.2 * 0.274, first.BodyFatAbsolute, 6);
            Assert.Equal(1712, first.DailyCaloryIntakekCal);

            using (var control = new SelectBC601DataSetControl())
            {
                control.SetDataSets = results;
                var choices = ((Panel)Field(control, "_pDataSets")).Controls.Cast<RadioButton>().ToList();
                Assert.Equal(2, choices.Count);
                Assert.Contains("63.8 kg", choices[1].Text.Replace(',', '.'));
                Assert.Null(control.SelectedDataset);
                choices[1].Checked = true;
                Assert.Same(results[1], control.SelectedDataset);
            }
        }

        [Fact]
        public void TanitaBc601LineWithoutFatValueIsMarkedUnusable()
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "{0,16,~0,3,~1,3,~3,1,Wk,150.0,Hm,70.9\r\n");
                var result = Call<List<BodyfatResult>>(typeof(TanitaBC601CSVFileImport), "ImportDataSets", path).Single();
                Assert.Equal(-1, result.BodyFatPercentage);
                // Pounds and inches are converted; the height is truncated before the conversion.
                Assert.Equal(150.0 * 0.45359237, result.Weight, 6);
                Assert.Equal(177, result.SizeInCm);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void TanitaBc418FrameIsParsedAndErrorCodesAreReported()
        {
            var type = typeof(TanitaController).Assembly.GetType("EvmeVio.Application.Interfaces.Tanita.TanitaBC418MAProtocol");
            var fields = new[] { "24-03-2024", "08:15", "0", "2", "168", "64.2", "27.4", "17.6", "46.6", "34.1", "41", "22.7", "6000" }
                .Concat(Enumerable.Repeat("1", 25)).ToArray();
            var result = Call<BodyfatResult>(type, "ProcessResult", string.Join(",", fields), false);

            Assert.False(result.ErrorOccured);
            Assert.Equal(TanitaController.TanitaGender.Female, result.Gender);
            Assert.Equal(64.2, result.Weight);
            Assert.Equal(27.4, result.BodyFatPercentage);
            Assert.Equal(-1, result.LevelVisceralFat);

            Assert.True(Call<BodyfatResult>(type, "ProcessResult", "E01", false).ErrorOccured);
            Assert.True(Call<BodyfatResult>(type, "ProcessResult", string.Join(",", fields.Take(10)), false).ErrorOccured);
            Assert.Equal(80.5, Call<BodyfatResult>(type, "ProcessResult", "80.5", true).Weight);
        }

        [Fact]
        public void TanitaBf350FrameIsParsedAndErrorsAreRejected()
        {
            var type = typeof(TanitaController).Assembly.GetType("EvmeVio.Application.Interfaces.Tanita.TanitaBF350Protocol");
            // Body type, gender, height, weight, impedance, fat %, fat mass, fat free mass, water, age, BMI, BMR (kJ)
            var result = Call<BodyfatResult>(type, "ProcessResult", "0,1,180,80.5,500,20.0,16.1,64.4,47.1,35,24.8,7500", false);

            Assert.False(result.ErrorOccured);
            Assert.Equal(TanitaController.TanitaGender.Male, result.Gender);
            Assert.Equal(80.5, result.Weight);
            Assert.Equal(80.5 - 16.1, result.LeanBodyMass, 6);
            Assert.Equal((int)(7500 * 4.1868), result.BasalMetabolicRateKCal);

            Assert.True(Call<BodyfatResult>(type, "ProcessResult", "E2", false).ErrorOccured);
            Assert.True(Call<BodyfatResult>(type, "ProcessResult", "W0abc", true).ErrorOccured);
        }
    }
}
