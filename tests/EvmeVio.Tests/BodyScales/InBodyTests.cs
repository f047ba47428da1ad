using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml;
using EvmeVio.Application.Interfaces.InBody;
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
        /// <summary>
        /// ESC (27) separates the fields of the result string.
        /// </summary>
        private const char Esc = (char)27;

        [Fact]
        public void InBody720ResultIsParsedAndShortResultsRejected()
        {
            // 132 fields make a full InBody 720 result; fields left empty read as -1.
            var values = Enumerable.Repeat("", 132).ToArray();
            // Field 0 is the timestamp as yyyyMMddHHmmss, here 2024-03-05 08:15:00.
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

            // 100 fields are too few; the parser throws instead of returning a partial result.
            Assert.Throws<IndexOutOfRangeException>(() => new InBody720().ProcessInBodyResult(string.Join(Esc.ToString(), values.Take(100))));
        }

        [Fact]
        public void ResultValuesKeepTheirDecimalPointOnADecimalCommaMachine()
        {
            var values = Enumerable.Repeat("", 132).ToArray();
            values[0] = "20240305081500"; values[1] = "64.2"; values[7] = "17.6";
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a decimal comma, so a culture-bound parse would misread "64.2"; the
            // finally block restores the culture so later tests on this thread are unaffected.
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
            try
            {
                var result = new InBody720().ProcessInBodyResult(string.Join(Esc.ToString(), values));
                Assert.Equal(64.2, result.Weight);
                Assert.Equal(17.6, result.BodyFatMass);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ScaleIdsOfTheDescriptionPickTheirParsers()
        {
            // The scale id the data control reports picks the parser through the configuration the
            // part ships in its description file.
            var description = new XmlDocument();
            // The path climbs three levels from the build output to the source tree.
            description.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..",
                "EvmeVio.Application.Interfaces.InBody", "configuration", "interfaces", "InBody.interface.xml"));
            var config = InBodyConfig.FromXml(description.SelectSingleNode("interface/configuration/inBodyConfig"));
            // The factory type and its constructor are not public, so both are reached by
            // reflection.
            var factoryType = typeof(InBodyConfig).Assembly.GetType("EvmeVio.Application.Interfaces.InBody.InBodyFactory");
            var factory = Activator.CreateInstance(factoryType, BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { config, new InBodyUserConfig() }, null);
            Func<string, IInbodyScaleType> scale = id => (IInbodyScaleType)factoryType
                .GetMethod("ScaleAdaptor", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(factory, new object[] { id });
            // An id with no configured parser yields null.
            Assert.Null(scale("770"));

            // InBody 230: fixed positions; the optional tail (height on) may be missing.
            var values = Enumerable.Repeat("", 68).ToArray();
            values[0] = "20240305081500"; values[1] = "64.2"; values[2] = "17.6"; values[7] = "27.4"; values[58] = "168";
            var result = scale("230").ProcessInBodyResult(string.Join(Esc.ToString(), values));
            Assert.Equal(64.2, result.Weight);
            Assert.Equal(27.4, result.PercentBodyFat);
            Assert.Equal(168, result.Height);
            // 57 fields end before the optional tail: earlier values still parse, and the height
            // reads as -1.
            var shortResult = scale("230").ProcessInBodyResult(string.Join(Esc.ToString(), values.Take(57)));
            Assert.Equal(17.6, shortResult.BodyFatMass);
            Assert.Equal(-1, shortResult.Height);

            // InBody 520: its own positions and evaluation digits; a short result is refused.
            values = Enumerable.Repeat("", 139).ToArray();
            values[0] = "20240305081500"; values[1] = "64.2"; values[3] = "2"; values[8] = "17.6"; values[28] = "27.4";
            result = scale("520").ProcessInBodyResult(string.Join(Esc.ToString(), values));
            Assert.Equal(new DateTime(2024, 3, 5, 8, 15, 0), result.DATETIMES);
            Assert.Equal(17.6, result.BodyFatMass);
            Assert.Equal(27.4, result.PercentBodyFat);
            Assert.Equal(2, (int)result.EvaluationData.InBodyProteinEvaluation);
            // 100 fields are too few for the 520 as well; it throws instead of cutting short.
            Assert.Throws<IndexOutOfRangeException>(() => scale("520").ProcessInBodyResult(string.Join(Esc.ToString(), values.Take(100))));
        }
    }
}
