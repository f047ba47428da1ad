using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using EvmeVio.Application;
using EvmeVio.Application.Interfaces.Aerolution;
using EvmeVio.Application.Interfaces.TallaNex.Stresspilot;
using Xunit;

namespace EvmeVio.Tests.TrainingDevices
{
    // The Stresspilot measurement (EvmeVio.Application.Interfaces.TallaNex) as the interface starts the program and reads its result folder,
    // and the rule on which Aerolution result files (EvmeVio.Application.Interfaces.Aerolution) are read.
    public class DeviceProgramTests : IDisposable
    {
        /// <summary>
        /// A folder per test, made in the constructor and deleted in Dispose.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "devices-" + Guid.NewGuid().ToString("N"));

        public DeviceProgramTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Reaches non-public static methods. The TargetInvocationException is unwrapped so the
        /// method's own exception reaches the test.
        /// </summary>
        private static object CallInternal(Type type, string method, params object[] arguments)
        {
            var info = type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return info.Invoke(null, arguments);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        [Fact]
        public void StresspilotMeasurementIsReadFromTheProgramsResultFolder()
        {
            // The program reads its result as value;unit;percentage from this variable, which is
            // process-wide, hence the reset in finally.
            Environment.SetEnvironmentVariable("STRESSPILOT_STANDIN_RSA", "12.5;ms;64");
            try
            {
                var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Stresspilot.exe");
                var customer = new StressPilotCustomer("Anna", "Meier", new DateTime(1980, 3, 5), StressPilotCustomer.GenderType.Female);
                var result = (HRVResult)CallInternal(typeof(StresspilotCommunication), "StartMeasuring", customer, _dir, exe);

                // The birth date is written as ddMMyyyy: 5 March 1980 becomes 05031980.
                Assert.Equal(new[] { "Anna", "Meier", "05031980" }, File.ReadAllLines(Path.Combine(_dir, "user.txt")).Take(3));
                Assert.NotNull(result);
                Assert.Equal(12.5, result.RSA);
                Assert.Equal("ms", result.RSAUnit);
                Assert.Equal(64, result.Percentage);
                Assert.True(File.Exists(result.ReportSmall));
            }
            finally
            {
                Environment.SetEnvironmentVariable("STRESSPILOT_STANDIN_RSA", null);
            }
        }

        /// <summary>
        /// The measurement id comes from the HTTP request: one that leads out of the output folder is not read, even
        /// where its files exist.
        /// </summary>
        [Fact]
        public void AerolutionResultOutsideTheOutputFolderIsNotRead()
        {
            // The json, pdf and png all exist, so a null result can only come from the folder
            // rule.
            File.WriteAllText(Path.Combine(_dir, "c42.json"), "{\"patientFirstName\":\"Anna\",\"patientWeight\":70.5}");
            File.WriteAllText(Path.Combine(_dir, "c42.pdf"), "%PDF-1.4");
            new Bitmap(4, 4).Save(Path.Combine(_dir, "c42.png"));
            var output = Directory.CreateDirectory(Path.Combine(_dir, "output")).FullName;

            // "../c42" resolves to the test folder, one level above output, where the files lie.
            Assert.Null(CallInternal(typeof(AerolutionResultBuilder), "GetMeasurementResult", Path.Combine("..", "c42"), output, AerolutionMode.Easy));
        }
    }
}
