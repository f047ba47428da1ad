using System;
using System.IO;
using Xunit;

namespace EvmeVio.Tests.TrainingDevices
{
    // Jobs that run in the started desktop program (DeviceHost): measurements from the DravoNo and
    // ClueMedical stand-ins and the EasyTorque board.
    public class InterfaceJobTests : IClassFixture<InterfaceJobTests.Program>
    {
        /// <summary>
        /// One started program for the tests of this class.
        /// </summary>
        public class Program : IDisposable
        {
            /// <summary>
            /// xUnit creates the fixture once for the class, so all tests share this folder and the
            /// started program.
            /// </summary>
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "devicehost-" + Guid.NewGuid().ToString("N"));
            public readonly DeviceHost Host;

            public Program()
            {
                Directory.CreateDirectory(Folder);
                Host = DeviceHost.Start(Folder);
            }

            public void Dispose()
            {
                Directory.Delete(Folder, true);
            }
        }

        private readonly string _dir;
        private readonly DeviceHost _host;

        public InterfaceJobTests(Program program)
        {
            _dir = program.Folder;
            _host = program.Host;
        }

        [Fact]
        public void DravoNoMeasurementFromTheSellazoProgramReachesTheListener()
        {
            var result = Path.Combine(_dir, "result.xml");
            File.WriteAllText(result, @"<DataCompressor DateOfMeasurement=""2024-03-01T10:00:00"" ForeignCustomerID=""c42"" ForeignSystemName=""evmevio""
  HarmonyIsValid=""true"" HarmonyScore=""71"" RoMAllOverScore=""64"" SymmetryAllOverScore=""80"" TotalScore=""72.5"">
  <DetailedItemList />
</DataCompressor>");

            // The value read back is the TotalScore attribute.
            Assert.Equal("72.5", _host.DravoNoMeasurement(result));
        }

        [Fact]
        public void ClueMedicalReportIsExportedAndReadWithItsDescriptions()
        {
            var report = Path.Combine(_dir, "r.pdf");
            File.WriteAllLines(report, new[] { "stress_dauerhaft=58;2", "hrv_cv=4.2;3", "gesamturteil=1;2" });

            Assert.Equal("58/High long-term stress./high/True", _host.ClueMedicalMeasurement(report));
        }

        [Fact]
        public void EasyTorqueMeasurementFromTheBoardIsTurnedIntoForces()
        {
            var readings = Path.Combine(_dir, "readings.txt");
            File.WriteAllLines(readings, new[] { "4277", "4277", "4277" });

            var result = _host.EasyTorqueMeasurement(readings).Split('/');
            // 5000 samples averaged by tens; (reading - 3277 - calibration offset) x factors 1 x 9.81 N.
            Assert.Equal("500", result[0]);
            // 4277 - 3277 = 1000, so the force is (1000 - offset) x 9.81, compared to 3 decimal
            // places.
            Assert.Equal((1000 - int.Parse(result[2])) * 9.81, double.Parse(result[1], System.Globalization.CultureInfo.InvariantCulture), 3);
        }
    }
}
