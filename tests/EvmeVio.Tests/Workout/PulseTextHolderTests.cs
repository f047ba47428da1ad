using System.Xml.Linq;
using EvmeVio.Application.Workout.Params;
using EvmeVio.Modules.Endurance.Pulsgrenzen;
using Xunit;

namespace EvmeVio.Tests.Workout
{
    public class PulseTextHolderTests
    {
        /// <summary>
        /// The plan's pulse zones print as text: bounds of the first series, an unknown bound
        /// (zero or -1) printed empty; read back, the holder keeps the customer's pulse set.
        /// </summary>
        [Fact]
        public void PulseZonesPrintKnownBoundsAndReadBackTheSet()
        {
            var set = new PulsgrenzenSet { GA1Name = "GA1", GA1LowerPuls1 = 0, GA1UpperPuls1 = 142 };
            string xml = new TrainingspulseTextHolder(set).ToXml(null);
            var print = XElement.Parse(xml);

            var readBack = new TrainingspulseTextHolder();
            readBack.FromXml(xml);

            Assert.Equal("142", (string)print.Element("GA1UpperRun"));
            Assert.Equal("", (string)print.Element("GA1LowerRun"));
            Assert.Equal("", (string)print.Element("GA2UpperRun"));
            Assert.Equal(142, readBack.Pulsgrenzen.GA1UpperPuls1);
            Assert.Equal("GA1", readBack.Pulsgrenzen.GA1Name);
        }
    }
}
