using System;
using System.Linq;
using EvmeVio.Application.Interfaces.InBody.ScaleTypes;
using Xunit;

namespace EvmeVio.Tests.BodyScales
{
    /// <summary>
    /// An InBody 720 result string as the data control hands it on (ESC-separated fields), parsed by
    /// the scale type; the data control itself is COM and does not run here.
    /// </summary>
    public class InBodyTests
    {
        private const char Esc = (char)27;

        [Fact]
        public void InBody720ResultIsParsedAndShortResultsRejected()
        {
            var values = Enumerable.Repeat("", 132).ToArray();
            values[0] = "20240305081500"; values[1] = "64.2"; values[2] = "120"; values[7] = "17.6"; values[25] = "22.7"; values[27] = "27.4";
            var result = new InBody720().ProcessInBodyResult(string.Join(Esc.ToString(), values));

            Assert.Equal(new DateTime(2024, 3, 5, 8, 15, 0), result.DATETIMES);
            Assert.Equal(64.2, result.Weight);
            Assert.Equal(17.6, result.BodyFatMass);
            Assert.Equal(27.4, result.PercentBodyFat);
            Assert.Equal(-1, result.InterCellularWater);
            // One digit per evaluation; positions the scale leaves out read as -1.
            Assert.Equal(2, (int)result.EvaluationData.InBodyMineralEvaluation);
            Assert.Equal(-1, (int)result.EvaluationData.InBodyWeightEvaluation);

            Assert.Throws<IndexOutOfRangeException>(() => new InBody720().ProcessInBodyResult(string.Join(Esc.ToString(), values.Take(100))));
        }
    }
}
