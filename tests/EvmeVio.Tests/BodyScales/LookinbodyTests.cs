using System;
using System.Globalization;
using System.IO;
using System.Linq;
using EvmeVio.Application.Interfaces.Lookinbody;
using EvmeVio.Tests.DesktopCore;
using EvmeVio.Tests.InbodyService;
using Xunit;

namespace EvmeVio.Tests.BodyScales
{
    /// <summary>
    /// The Lookinbody interface reaches the InBody service of this machine (its ServiceHost setting):
    /// a measurement the InBody device sends to the service (as stubs/BodyScaleStandIns/inbody-device.sh
    /// does) is found for the customer's InBody id, fetched and parsed into the customer's body data.
    /// </summary>
    [Collection(ServiceCollection)]
    public class LookinbodyTests
    {
        /// <summary>One InBody service for the Lookinbody tests.</summary>
        public const string ServiceCollection = "BodyScales.InbodyService";
        private readonly InbodyServiceHost _service;

        public LookinbodyTests(InbodyServiceHost service)
        {
            _service = service;
        }

        internal static string SendMeasurement(InbodyServiceHost service, string weight, string user = null, string dateTimes = "20240305081500")
        {
            user = user ?? Guid.NewGuid().ToString("N").Substring(0, 10);
            service.Post("inbodyapi/setinbodydata", "{\"EId\":\"SN-1\",\"Id\":\"" + user + "\",\"DateTimes\":\"" + dateTimes + "\"," +
                "\"InBodyData\":[{\"Name\":\"Erika Muster\",\"User_id\":\"" + user + "\",\"DateTimes\":\"" + dateTimes + "\"," +
                "\"EQUIP\":\"InBody570\",\"Wt\":\"" + weight + "\",\"BFM\":\"17.6\",\"PBF\":\"27.4\",\"BMI\":\"22.7\",\"Ht\":\"168\"}]}");
            return user;
        }

        [Fact]
        public void MeasurementFromTheServiceBecomesBodyData()
        {
            var proxy = new LookinBodyServerProxy { Server = _service.Client.BaseAddress.Authority };
            var user = Guid.NewGuid().ToString("N").Substring(0, 10);
            Assert.Null(proxy.FetchLastMeasureId(user));

            user = SendMeasurement(_service, "64.2");
            var measure = proxy.GetByMeasureId(proxy.FetchLastMeasureId(user));
            Assert.Equal(user, measure.InBodyUserId);
            Assert.Equal("InBody570", measure.MeasureData.EQUIP);

            var body = measure.MeasureData.ToEvmeVioBodyCompositionType();
            Assert.Equal(64.2, body.Weight);
            Assert.Equal(27.4, body.BodyFatPercentage);
            Assert.Equal(168, body.SizeInCm);
            Assert.Equal(-1, body.MuscleMass);

            // A record without a weight gives no body data; an unknown check is an error.
            Assert.Null(new InbodyData { BFM = "17.6" }.ToEvmeVioBodyCompositionType());
            Assert.ThrowsAny<Exception>(() => proxy.GetByMeasureId("unknown"));
        }

        [Fact]
        public void DecimalCommaValuesAreReadUnderAnEnglishCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try
            {
                var body = new InbodyData { Wt = "72,5", ICW = "25,3" }.ToEvmeVioBodyCompositionType();
                Assert.Equal(72.5, body.Weight);
                Assert.Equal(25.3, body.IntracellularWaterMass);
                // Without an ECW value its share of the weight is unknown too.
                Assert.Equal(-1, body.ExtracellularWaterPercentage);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void StoredCustomerSentFromTheDesktopIsFoundByTheDevice()
        {
            var dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-lookinbody-" + Guid.NewGuid().ToString("N"));
            var run = DesktopStart.CreateDomain<BodyScaleRun>();
            run.Start(dataFolder);
            try
            {
                var ids = run.SendNewCustomer(_service.Client.BaseAddress.Authority, 168.04);
                // The InBody id is made once and kept with the customer; sending again reuses it.
                Assert.Equal(ids[0], ids[1]);
                Assert.Equal(ids[0], ids[2]);

                var found = _service.Post("inbodyapi/getuserinfo", "{\"Id\":\"" + ids[0] + "\"}").json;
                Assert.True((bool)found["isResult"]);
                var user = found["users"].Single();
                Assert.Equal("Erika Muster", (string)user["name"]);
                Assert.Equal("168", (string)user["height"]);
                Assert.Equal("F", (string)user["gender"]);
            }
            finally
            {
                run.Stop();
                try { Directory.Delete(dataFolder, true); } catch (IOException) { }
            }
        }
    }

    [CollectionDefinition(LookinbodyTests.ServiceCollection)]
    public class LookinbodyServiceCollection : ICollectionFixture<InbodyServiceHost>
    {
    }
}
