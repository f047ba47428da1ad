using System;
using System.IO;
using System.Text;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.MuscleChecks
{
    public class DravoNoTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-dravono-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // An IOException on cleanup is ignored, so a file still held open does not fail the
            // test.
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Walks up from the bin folder to the folder holding EvmeVio.sln. With no such folder, dir
        /// becomes null at the root and this throws.
        /// </summary>
        private static string RepositoryFile(string relative)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "EvmeVio.sln")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, relative);
        }

        // The hip flexors measured on both sides; the calf measured with the sides switched and the
        // (device) right side skipped.
        private const string DravoNoResultFile =
            "<DataCompressor DateOfMeasurement=\"2026-12-13T10:00:00\" ForeignCustomerID=\"c\" ForeignSystemName=\"evmevio\" HarmonyIsValid=\"true\" HarmonyScore=\"7.14\"" +
            " RoMAllOverScore=\"6.48\" SymmetryAllOverScore=\"8.03\" TotalScore=\"7.26\"><DetailedItemList>" +
            "<DetailMeasurementResultItem><IsLeftSkipped>false</IsLeftSkipped><IsRightSkipped>false</IsRightSkipped><IsSwitched>false</IsSwitched>" +
            "<MuscleName>Hueftbeuger</MuscleName><ResultDegreeLeft>12</ResultDegreeLeft><ResultDegreeRight>15</ResultDegreeRight>" +
            "<ResultIndexLeft>6.37</ResultIndexLeft><ResultIndexRight>12.5</ResultIndexRight></DetailMeasurementResultItem>" +
            "<DetailMeasurementResultItem><IsLeftSkipped>false</IsLeftSkipped><IsRightSkipped>true</IsRightSkipped><IsSwitched>true</IsSwitched>" +
            "<MuscleName>Wadenmuskulatur</MuscleName><ResultDegreeLeft>20</ResultDegreeLeft><ResultDegreeRight>0</ResultDegreeRight>" +
            "<ResultIndexLeft>4.5</ResultIndexLeft><ResultIndexRight>0</ResultIndexRight></DetailMeasurementResultItem>" +
            "</DetailedItemList></DataCompressor>";

        [Fact]
        public void MeasurementThroughTheInterfaceIsShownSavedRatedAndPrinted()
        {
            Directory.CreateDirectory(_dataFolder);
            var resultFile = Path.Combine(_dataFolder, "dravono-result.xml");
            File.WriteAllText(resultFile, DravoNoResultFile);
            DravoNoResult result;
            using (var template = new PrintTemplate())
                result = DesktopStart.CreateDomain<DravoNoRun>().Measure(_dataFolder,
                    RepositoryFile(Path.Combine("EvmeVio.Application.Interfaces.DravoNo", "configuration", "interfaces", "DravoNo.interface.xml")), resultFile, template.File);

            Assert.Empty(result.SchemaErrors);
            // Scores are cut to one decimal and rated 0..9.
            Assert.Equal("7.2;6.4;8.0;7.1/7,-1", result.InterfaceShown);
            // An index of 10 or more is the top step 9.
            Assert.Equal("12;6.3;15;12.5/6,9", result.HipShown);
            // The skipped side stays empty.
            Assert.Equal("20;4.5;;/4,-1", result.CalfShown);
            // The stored order is total/RoM/symmetry/harmony/valid. 8.03 is cut to 8.0 and stored
            // as 8. For the calf, the missing right index is -1, followed by the left-skipped,
            // right-skipped and switched flags.
            Assert.Equal("7.2/6.4/8/7.1/True 20/4.5/-1/False/True/True", result.Stored);
            // Switched sides: the stored left index is the customer's right side; the skipped one is unrated.
            Assert.Equal("6/9 -1/4 True", result.Rated);
            // Harmony shows as 7.2 here, so the print's first value is not the harmony score 7.14.
            Assert.Equal("7.2;sellazo.romScore;true mobeelogo,sellazo.harmonyScore,sellazo.romScore,sellazo.symmetrieScore,sellazo.totalScore", result.Printed);
            // Every PDF file begins with the ASCII header %PDF.
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(result.Pdf, 0, 4));
        }
    }
}
