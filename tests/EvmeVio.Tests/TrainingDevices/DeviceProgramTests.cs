using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using EvmeVio.Application;
using EvmeVio.Application.Interfaces.Aerolution;
using EvmeVio.Application.Interfaces.TallaNex.Stresspilot;
using EvmeVio.Application.Interfaces.TheraBalance;
using Xunit;

namespace EvmeVio.Tests.TrainingDevices
{
    // The measurements the device programs leave behind, read as the interfaces read them: the
    // Stresspilot program's result folder (027), the Aerolution result files (052) and the points of a
    // TheraBalance exercise drawn into its result pictures (008).
    public class DeviceProgramTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "devices-" + Guid.NewGuid().ToString("N"));

        public DeviceProgramTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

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
            Environment.SetEnvironmentVariable("STRESSPILOT_STANDIN_RSA", "12.5;ms;64");
            try
            {
                var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Stresspilot.exe");
                var customer = new StressPilotCustomer("Anna", "Meier", new DateTime(1980, 3, 5), StressPilotCustomer.GenderType.Female);
                var result = (HRVResult)CallInternal(typeof(StresspilotCommunication), "StartMeasuring", customer, _dir, exe);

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
        /// The measurement id names the result files; one that leads out of the output folder is not
        /// read at all.
        /// </summary>
        [Fact]
        public void AerolutionResultIsReadFromTheFilesOfTheMeasurement()
        {
            File.WriteAllText(Path.Combine(_dir, "c42.json"), "{\"patientFirstName\":\"Anna\",\"patientWeight\":70.5}");
            File.WriteAllText(Path.Combine(_dir, "c42.pdf"), "%PDF-1.4");
            new Bitmap(4, 4).Save(Path.Combine(_dir, "c42.png"));

            var result = (AerolutionResult)CallInternal(typeof(AerolutionResultBuilder), "GetMeasurementResult", "c42", _dir, AerolutionMode.Easy);
            Assert.Equal("Anna", result.MeasureData.PatientFirstName);
            Assert.Equal(70.5, result.MeasureData.PatientWeight);
            Assert.Equal(AerolutionMode.Easy, result.AerolutionMode);

            Assert.Null(CallInternal(typeof(AerolutionResultBuilder), "GetMeasurementResult", Path.Combine("..", "c42"), _dir, AerolutionMode.Easy));
        }

        [Fact]
        public void TheraBalancePointsAreDrawnIntoResultAndAllocationPictures()
        {
            var renderer = typeof(TheraBalanceInterface).Assembly.GetType("EvmeVio.Application.Interfaces.TheraBalance.ImageRenderer");
            var points = Enumerable.Range(0, 200).Select(i => new TPunkte { ObjX = 300 + (i % 20), ObjY = 280 + (i / 10) }).ToArray();

            var images = (Image[])CallInternal(renderer, "RenderImages", 1, points, new NoProgress());

            Assert.Equal(2, images.Length);
            Assert.All(images, image => Assert.NotNull(image));
        }

        private class NoProgress : IEvmeVioProgressCallback
        {
            public void Begin(int maxSteps, object userstate) { }
            public void End() { }
            public void NextStep(object userstate) { }
        }
    }
}
