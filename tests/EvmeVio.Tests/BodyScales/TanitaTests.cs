/*
 * Drives the Tanita protocol classes through reflection and checks what they make of the scale's
 * output. Call invokes a static method by name and Field reads a private field. The BC601 file
 * import is read into BodyfatResult lists and shown in the selection control. Each serial
 * protocol's ProcessResult is given result lines, status replies and error codes. The last test
 * configures the controller the way the desktop stores it and starts the measurement control. It
 * then pushes lines into the serial reader's event and pumps the message loop until the control
 * holds a result.
 */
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
        /// <summary>
        /// The name must match exactly one static method, public or not. GetMethod throws for an
        /// overloaded name and returns null for an unknown one, so Invoke fails at once. The result
        /// is cast to T, so a wrong T throws InvalidCastException.
        /// </summary>
        private static T Call<T>(Type type, string method, params object[] args) =>
            (T)type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, args);

        /// <summary>
        /// Only fields declared on the owner's runtime type are found this way, because private
        /// fields of base classes are not returned. A missing name gives null and then a
        /// NullReferenceException.
        /// </summary>
        private static object Field(object owner, string name) =>
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        [Fact]
        public void TanitaBc601FileIsImportedAndShownForSelection()
        {
            // Climbs three folders from the test output directory to the repository's stub data
            // written by the scale.
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "BodyScaleStandIns", "tanita-bc601.csv");
            var results = Call<List<BodyfatResult>>(typeof(TanitaBC601CSVFileImport), "ImportDataSets", file);

            // The stub file holds two data sets; the second is used below for the selection.
            Assert.Equal(2, results.Count);
            var first = results[0];
            Assert.Equal(new DateTime(2024, 3, 5, 8, 15, 0), first.DateOfMeasurement);
            Assert.Equal(64.2, first.Weight);
            Assert.Equal(TanitaController.TanitaGender.Female, first.Gender);
            Assert.Equal(168, first.SizeInCm);
            // The absolute fat mass is weight times the 27.4 % fat share: 64.2 × 0.274 = 17.5908
            // kg, compared to six decimals.
            Assert.Equal(64.2 * 0.274, first.BodyFatAbsolute, 6);
            Assert.Equal(1712, first.DailyCaloryIntakekCal);

            using (var control = new SelectBC601DataSetControl())
            {
                control.SetDataSets = results;
                // One radio button per data set, in list order. Cast throws if the panel holds any
                // other kind of control.
                var choices = ((Panel)Field(control, "_pDataSets")).Controls.Cast<RadioButton>().ToList();
                Assert.Equal(2, choices.Count);
                // The comma is replaced so the check holds whether the culture writes 63.8 or
                // 63,8.
                Assert.Contains("63.8 kg", choices[1].Text.Replace(',', '.'));
                // Until a radio button is checked there is no selection; checking one makes its
                // data set the selected one.
                Assert.Null(control.SelectedDataset);
                choices[1].Checked = true;
                Assert.Same(results[1], control.SelectedDataset);
            }
        }

        [Fact]
        public void TanitaBc601LineWithoutFatValueIsMarkedUnusable()
        {
            // GetTempFileName creates an empty file, which the finally block always removes.
            var path = Path.GetTempFileName();
            try
            {
                // A tagged line with pound weight (Wk) and inch height (Hm) but no fat value tag.
                File.WriteAllText(path, "{0,16,~0,3,~1,3,~3,1,Wk,150.0,Hm,70.9\r\n");
                var result = Call<List<BodyfatResult>>(typeof(TanitaBC601CSVFileImport), "ImportDataSets", path).Single();
                Assert.Equal(-1, result.BodyFatPercentage);
                // Pounds and inches are converted; the height is truncated before the conversion.
                Assert.Equal(150.0 * 0.45359237, result.Weight, 6);
                // 70.9 inches is truncated to 70, and 70 × 2.54 = 177.8 gives 177. Converting
                // first would give 180.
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
            // Thirteen named fields plus 25 filler values make a 38-field frame. The date is
            // day-month-year, so 24-03-2024 is 24 March, and gender 2 is female.
            var fields = new[] { "24-03-2024", "08:15", "0", "2", "168", "64.2", "27.4", "17.6", "46.6", "34.1", "41", "22.7", "6000" }
                .Concat(Enumerable.Repeat("1", 25)).ToArray();
            var result = Call<BodyfatResult>(type, "ProcessResult", string.Join(",", fields), false);

            Assert.False(result.ErrorOccured);
            Assert.Equal(TanitaController.TanitaGender.Female, result.Gender);
            Assert.Equal(64.2, result.Weight);
            Assert.Equal(27.4, result.BodyFatPercentage);
            Assert.Equal(new DateTime(2024, 3, 24, 8, 15, 0), result.DateOfMeasurement);
            // The BC418 frame carries no visceral fat level, so the result keeps -1 for it.
            Assert.Equal(-1, result.LevelVisceralFat);

            Assert.True(Call<BodyfatResult>(type, "ProcessResult", "E01", false).ErrorOccured);
            // Only the first ten fields of the frame: a truncated frame gives an error result.
            Assert.True(Call<BodyfatResult>(type, "ProcessResult", string.Join(",", fields.Take(10)), false).ErrorOccured);
            // With the second argument true, a bare number is read as the weight.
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
            // Lean mass is the weight minus the fat mass field: 80.5 − 16.1 = 64.4.
            Assert.Equal(80.5 - 16.1, result.LeanBodyMass, 6);
            // The expected 1791 kcal fits 7500 kJ / 4.1868 ≈ 1791.4, not 7500 / 4.184 ≈ 1792.5.
            Assert.Equal(1791, result.BasalMetabolicRateKCal);

            Assert.True(Call<BodyfatResult>(type, "ProcessResult", "E2", false).ErrorOccured);
            // In weight mode a reply with an unreadable weight is an error.
            Assert.True(Call<BodyfatResult>(type, "ProcessResult", "W0abc", true).ErrorOccured);
            // A line cut short is an error result, not an exception in the port's receive handler.
            Assert.True(Call<BodyfatResult>(type, "ProcessResult", "0,1,180,80.5,500", false).ErrorOccured);
        }

        [Fact]
        public void TaggedTanitaFramesAreParsedByEachModelAndErrorsRejected()
        {
            // One tagged result line (descriptor, value, ...) as the MC/SC/DC models send it; the
            // SC330S names its time field "TI".
            const string Frame = "{0,16,~0,1,~1,1,~2,1,MO,TEST,Da,05/03/2024,Ti,08:15,GE,2,AG,41,Hm,168,Wk,64.2,MI,22.7," +
                "FW,27.4,fW,17.6,MW,46.6,mW,44.1,wW,34.1,rB,1712,IF,4,bW,2.4,FR,30.1,CS,5A";
            // Maps each protocol class to the status reply it treats as "still measuring". The
            // SC330S uses z0; the others use S6.
            var models = new Dictionary<string, string>
            {
                { "TanitaMC780MAProtocol", "S6" }, { "TanitaMC580Protocol", "S6" },
                { "TanitaSC330SProtocol", "z0" }, { "TanitaDC360Protocol", "S6" },
            };
            foreach (var model in models)
            {
                var type = typeof(TanitaController).Assembly.GetType("EvmeVio.Application.Interfaces.Tanita." + model.Key);
                // The SC330S reads its time from a TI tag, so its copy of the frame is renamed;
                // without that the 08:15 time would not match.
                var line = model.Key == "TanitaSC330SProtocol" ? Frame.Replace(",Ti,", ",TI,") : Frame;
                var result = Call<BodyfatResult>(type, "ProcessResult", line, false);

                Assert.False(result.ErrorOccured, model.Key);
                Assert.False(result.ContainsStatusMessage, model.Key);
                Assert.Equal(TanitaController.TanitaGender.Female, result.Gender);
                Assert.Equal(168, result.SizeInCm);
                Assert.Equal(64.2, result.Weight);
                Assert.Equal(27.4, result.BodyFatPercentage);
                Assert.Equal(1712, result.BasalMetabolicRateKCal);
                // Protein mass is expected as mW minus wW: 44.1 − 34.1 = 10.0.
                Assert.Equal(44.1 - 34.1, result.ProteineMass, 6);
                Assert.Equal(new DateTime(2024, 3, 5, 8, 15, 0), result.DateOfMeasurement);
                // The SC330S marks the segment values as missing.
                if (model.Key == "TanitaSC330SProtocol")
                    Assert.Equal(-1, result.RightLegFatPercentage);

                // A status reply keeps the measurement waiting; an error code ends it as an error.
                Assert.True(Call<BodyfatResult>(type, "ProcessResult", model.Value, false).ContainsStatusMessage, model.Key);
                var error = Call<BodyfatResult>(type, "ProcessResult", "E2", false);
                Assert.True(error.ErrorOccured && !error.ContainsStatusMessage, model.Key);
            }
            var sc330 = typeof(TanitaController).Assembly.GetType("EvmeVio.Application.Interfaces.Tanita.TanitaSC330SProtocol");
            var mc980 = typeof(TanitaController).Assembly.GetType("EvmeVio.Application.Interfaces.Tanita.TanitaMC980MAProtocol");
            // In weight mode the MC980 also treats S1 as a status reply.
            Assert.True(Call<BodyfatResult>(mc980, "ProcessResult", "S1", true).ContainsStatusMessage);

            // The MC580/MC780 take a line only in their own or the BC418 format; a weight-only
            // result needs a readable weight.
            var mc780 = typeof(TanitaController).Assembly.GetType("EvmeVio.Application.Interfaces.Tanita.TanitaMC780MAProtocol");
            // A tagged line without the leading header block is in neither accepted format, so it
            // is an error.
            Assert.True(Call<BodyfatResult>(mc780, "ProcessResult", "Wk,64.2,FW,27.4", false).ErrorOccured);
            Assert.True(Call<BodyfatResult>(mc780, "ProcessResult", "S1", true).ContainsStatusMessage);
            // The SC330S in weight mode reads the Wk tag; a non-numeric value is an error.
            Assert.Equal(80.5, Call<BodyfatResult>(sc330, "ProcessResult", "Wk,80.5", true).Weight);
            Assert.True(Call<BodyfatResult>(sc330, "ProcessResult", "Wk,heavy", true).ErrorOccured);
        }

        [Fact]
        public void SerialResultLineIsShownInTheMeasurementDialog()
        {
            // The MC980 configured as the desktop stores it; the line the port hands on is given to
            // the port reader's event (no serial stand-in runs under Mono), from there on the
            // code's own path: protocol, controller, interface, measurement control.
            var tanita = new DescribedInterface("EvmeVio.Application.Interfaces.Tanita", "Tanita.interface.xml");
            var scale = (TanitaInterface)tanita.Interface;
            var controller = tanita.Field<TanitaController>(scale, "_tanitaController");
            var mc980 = typeof(TanitaController).Assembly.GetType("EvmeVio.Application.Interfaces.Tanita.TanitaMC980MAProtocol");
            // Configure is private. The XML is built with the port parameters the MC980 protocol
            // itself gives for COM1, so the controller selects that protocol.
            typeof(TanitaController).GetMethod("Configure", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controller, new object[] {
                new TanitaInterfaceUserConfig(TanitaController.ProtocolType.TanitaMC980MA, Call<string>(mc980, "ComParameters", "COM1")) { IsActive = true }.ToXml() });
            var parameters = controller.ParameterSet(0, EvmeVioCustomer.GenderType.Female, TanitaController.TanitaBodyType.Standard, 168, 41, 0.5, 25, false);

            using (var control = new TanitaMeasurementControl(scale, parameters))
            {
                // Creating the control starts the measurement. That start is not awaited here, so
                // the loop below polls for it.
                control.CreateControl();
                var protocol = tanita.Field<ITanitaProtocol>(controller, "_currentInterface");
                var waited = DateTime.Now;
                // Polls in 50 ms steps for up to 10 seconds until the protocol owns its serial
                // reader and the controller's ReceiveTanitaResult is set. Lines pushed before that
                // would reach no handler.
                while (Field(protocol, "_communications") == null || typeof(TanitaController).GetField("ReceiveTanitaResult",
                    BindingFlags.Instance | BindingFlags.NonPublic).GetValue(controller) == null)
                {
                    Assert.True(DateTime.Now - waited < TimeSpan.FromSeconds(10), "measurement not started");
                    System.Threading.Thread.Sleep(50);
                }
                var port = (TanitaSerialCommunication)Field(protocol, "_communications");
                // A status reply first, then the result line, in the order the port would hand
                // them on.
                foreach (var line in new[] { "S6", "{0,16,~0,1,~1,1,~2,1,MO,MC-980MA,Da,05/03/2024,Ti,08:15,GE,2,AG,41,Hm,168,Wk,64.2,MI,22.7,FW,27.4,FR,30.1,CS,5A" })
                {
                    // Each line is stored as the reader's ResultString and then announced through
                    // its event, as a serial read would.
                    typeof(TanitaSerialCommunication).GetProperty("ResultString").SetValue(port, line);
                    port.ReceivedResultEvent(port, EventArgs.Empty);
                }

                waited = DateTime.Now;
                // Pumps the Windows Forms message queue so work the control queues for its own
                // thread can run. After 10 seconds the loop gives up and the next line fails on a
                // null Result.
                while (control.Result == null && DateTime.Now - waited < TimeSpan.FromSeconds(10))
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.Equal(64.2, control.Result.Weight);
                Assert.Equal(new DateTime(2024, 3, 5, 8, 15, 0), control.Result.DateOfMeasurement);
                Assert.Equal(30.1, control.Result.RightLegFatPercentage);
                // Checks only "27" so the shown fat value matches with either a decimal point or a
                // comma.
                Assert.Contains("27", ((TextBox)Field(control, "_textResult")).Text);
            }
        }
    }
}
