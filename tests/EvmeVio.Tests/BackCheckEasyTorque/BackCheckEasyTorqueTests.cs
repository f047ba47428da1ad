using System;
using System.IO;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.BackCheckEasyTorque
{
    public class BackCheckEasyTorqueTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-backcheck-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        private static string RepositoryFile(string relative)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "EvmeVio.sln")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, relative);
        }

        private const string BackCheckResult =
            "<BackCheckCheckUp><DateTimeOfMeasurement>2026-12-13T10:00:00</DateTimeOfMeasurement><PersonHeight>180</PersonHeight><PersonWeight>81</PersonWeight>" +
            "<BackCheckScore>7.89</BackCheckScore><Areas>" +
            "<Area><RegionName>HWS</RegionName><Name>HWS</Name><ID>1</ID><AreaScore>6.45</AreaScore><MeasurementGroups><MeasurementGroup>" +
            "<Name>HWS Extension/Flexion</Name><ID>11</ID><GroupScore>6</GroupScore><ForceRelationScore>8.5</ForceRelationScore><ForceRelation>1.2</ForceRelation><ForceRelationRecommendation>1</ForceRelationRecommendation>" +
            "<Measurements><Measurement><Name>Extension</Name><ID>111</ID><MeasurementScore>7.5</MeasurementScore><ForceValue>24</ForceValue><ForceRecommendation>26</ForceRecommendation></Measurement>" +
            "<Measurement><Name>Flexion</Name><ID>112</ID><MeasurementScore>5.2</MeasurementScore><ForceValue>20</ForceValue><ForceRecommendation>22</ForceRecommendation></Measurement></Measurements>" +
            "</MeasurementGroup></MeasurementGroups></Area>" +
            "<Area><RegionName>RUMPF</RegionName><Name>Rumpf</Name><ID>2</ID><AreaScore>8.12</AreaScore></Area>" +
            "</Areas></BackCheckCheckUp>";

        [Fact]
        public void BackCheckIsMeasuredThroughTheDravoNoInterfaceShownRatedSavedAndPrinted()
        {
            Directory.CreateDirectory(_dataFolder);
            var result = Path.Combine(_dataFolder, "backcheck-result.xml");
            File.WriteAllText(result, BackCheckResult);
            var outcome = DesktopStart.CreateDomain<BackCheckEasyTorqueRun>().BackCheckMeasurement(_dataFolder,
                RepositoryFile(Path.Combine("EvmeVio.Application.Interfaces.DravoNo", "configuration", "interfaces", "DravoNo.interface.xml")), result);

            Assert.Empty(outcome.SchemaErrors);
            // Scores are cut to one decimal; areas the result lacks stay empty.
            Assert.Equal("7.8;8.1;6.4;;", outcome.InterfaceShown);
            // A outweighs B (24 over the ratio 1 is more than 20): the relation 1.2 is shown as 100:83
            // and lies on the inverted side of the A/B scale (10 - 8.5 / 2 = 6).
            Assert.Equal("24.0;26.0;7.5;20.0;5.2;1.2;100:83;100:100/7/5/6", outcome.MeasureShown);
            Assert.Equal("7.8/8.1/6.4/-1/-1 24/7.5/20/5.2/1.2/8.5", outcome.Stored);
            // The module without a result in its area is unrated.
            Assert.Equal("7/5/-1", outcome.Rated);
            Assert.Equal("true;7.8;8.1;6.4;false FromInterface;24;7.5;20;100 backCheck.BackCheckHWSExtensionFlexion,backcheck.cervicalScore,backcheck.coreScore,backcheck.totalScore,backcheckLogo", outcome.Printed);
            // As in the measure view, the outer end of the inverted side is the last block.
            Assert.Equal(10, outcome.PrintedOuterRelation);
            // By hand: 30 : 24 = 1.25 against the optimal 1 gives 10 - 0.25 / 0.5 * 10 = 5.
            Assert.Equal("1.3;5.0;100:80/8", outcome.ManualShown);
            Assert.Equal(";;", outcome.ManualAfterReset);
        }

        [Fact]
        public void EasyTorqueMeasurementIsShownRatedSavedAndRecorded()
        {
            var outcome = DesktopStart.CreateDomain<BackCheckEasyTorqueRun>().EasyTorqueMeasurement(_dataFolder,
                RepositoryFile(Path.Combine("EvmeVio.Application.Interfaces.EasyTorque", "configuration", "interfaces", "EasyTorque.interface.xml")));

            Assert.Empty(outcome.SchemaErrors);
            Assert.Equal("600;50;490;7;82/3", outcome.Shown);
            Assert.Equal("600/50/490.5/81.75/3/-1", outcome.Stored);
            Assert.Equal("3/82/-1", outcome.Rated);
            // For the export: knee flexion 911, one side alone + 2; shown again after the reload, both
            // sides are filled in as measurements of their own.
            Assert.Equal("EasyTorqueKnieFlexion:913,EasyTorqueKnieFlexionL:913,EasyTorqueKnieFlexionR:913", outcome.Recorded);
            // A maximum typed in on the right is recorded with the code of the test that took it (911 + 2).
            Assert.Equal("EasyTorqueKnieFlexion:913,EasyTorqueKnieFlexionL:913,EasyTorqueKnieFlexionR:913", outcome.RecordedByValue);
        }
    }
}
