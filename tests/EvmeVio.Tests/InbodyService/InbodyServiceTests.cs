using System;
using System.Linq;
using System.Net;
using System.Text;
using EvmeVio.Inbody.Domain.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EvmeVio.Tests.InbodyService
{
    /// <summary>
    /// The jobs of the InBody service over HTTP, as an InBody device (/inbodyapi) and the
    /// desktop's Lookinbody interface (/evmevio/inbody) call them.
    /// </summary>
    public class InbodyServiceTests : IClassFixture<InbodyServiceHost>
    {
        private readonly InbodyServiceHost _service;

        public InbodyServiceTests(InbodyServiceHost service)
        {
            _service = service;
        }

        private static string NewId() => Guid.NewGuid().ToString("N").Substring(0, 12);

        private static string Measurement(string userId, string dateTimes, string weight = "80.5") =>
            new JObject
            {
                ["EId"] = "SN-4711",
                ["Id"] = userId,
                ["DateTimes"] = dateTimes,
                ["InBodyData"] = new JArray(new JObject
                {
                    ["Name"] = "Erika Muster", ["User_id"] = userId, ["DateTimes"] = dateTimes, ["Wt"] = weight, ["EQUIP"] = "InBody570"
                })
            }.ToString();

        [Fact]
        public void DeviceFindsTheUserTheDesktopSent()
        {
            var id = NewId();
            var sent = _service.Post("evmevio/inbody/user", $"{{\"Id\":\"{id}\",\"Name\":\"Erika Muster\",\"Gender\":\"2\",\"Height\":\"168\"}}");
            Assert.Equal(HttpStatusCode.OK, sent.status);
            Assert.Equal(id, (string) sent.json["id"]);

            var found = _service.Post("inbodyapi/getuserinfo", $"{{\"Id\":\"{id}\"}}").json;
            Assert.True((bool) found["isResult"]);
            Assert.Equal("168", (string) found["users"].Single()["height"]);

            // Sent again without a height, the user keeps the stored one.
            _service.Post("evmevio/inbody/user", $"{{\"Id\":\"{id}\",\"Name\":\"Erika Muster\"}}");
            Assert.Equal("168", (string) _service.Post("inbodyapi/getuserinfo", $"{{\"Id\":\"{id}\"}}").json["users"].Single()["height"]);
        }

        /// <summary>
        /// The device's record is stored with its data blob; the desktop reads the latest check of
        /// the user, with or without its data, and the check by its id. Sending a measurement again
        /// replaces its records.
        /// </summary>
        [Fact]
        public void DeviceMeasurementIsStoredAndReadByTheDesktop()
        {
            var user = NewId();
            var stored = _service.Post("inbodyapi/setinbodydata", Measurement(user, "20240102030405")).json;
            Assert.Equal("true", (string) stored["isResult"]);
            Assert.Equal("20240102030405", (string) stored["measureId"]);
            _service.Post("inbodyapi/setinbodydata", Measurement(user, "20240102030405", "79.9"));

            var latest = _service.Get($"evmevio/inbody/checks/byUser/{user}/latest").json;
            Assert.Equal("79.9", (string) latest["measureData"]["wt"]);
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), (DateTime) latest["measureTimestamp"]);
            var fetched = _service.Get($"evmevio/inbody/checks/byUser/{user}/latest/fetch").json;
            Assert.Equal((string) latest["id"], (string) fetched["id"]);
            Assert.Equal(JTokenType.Null, fetched["measureData"].Type);
            Assert.Single(_service.Get($"evmevio/inbody/checks/byUser/{user}").json);
            Assert.Equal(user, (string) _service.Get($"evmevio/inbody/checks/{latest["id"]}").json["inBodyUserId"]);

            Assert.Equal(HttpStatusCode.NotFound, _service.Get("evmevio/inbody/checks/unknown").status);
            Assert.Equal(HttpStatusCode.NotFound, _service.Get($"evmevio/inbody/checks/byUser/{NewId()}/latest").status);
        }

        [Fact]
        public void DeviceImageIsServedAsThePdfOfTheMeasurement()
        {
            const string png = "iVBORw0KGgoAAAANSUhEUgAAAAIAAAACCAIAAAD91JpzAAAAFklEQVR4nGP8z8DAwMDAxMDAwMDAAAANHQEDasKb6QAAAABJRU5ErkJggg==";
            var sent = _service.Post("inbodyapi/setinbodyimage", $"{{\"EId\":\"SN-4711\",\"Id\":\"{NewId()}\",\"DateTimes\":\"20240203040506\",\"InBodyImage\":\"{png}\"}}");
            Assert.Equal(HttpStatusCode.OK, sent.status);

            var pdf = _service.Download("evmevio/inbody/checks/20240203040506/pdf");
            Assert.Equal("application/pdf", pdf.mediaType);
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(pdf.content, 0, 4));
        }

        /// <summary>
        /// The device always gets a result it can read: an unreadable body, a measure id that is no
        /// file name and measurement data in the wrong format come back as IsResult "false".
        /// The desktop's user call answers an unreadable body with 400.
        /// </summary>
        [Fact]
        public void InvalidDeviceDataComesBackAsAnErrorResult()
        {
            foreach (var call in new[] { "getuserinfo", "setinbodydata", "setinbodyimage" })
            {
                var answer = _service.Post("inbodyapi/" + call, "{\"Id\":");
                Assert.Equal(HttpStatusCode.OK, answer.status);
                Assert.Equal("false", (string) answer.json["isResult"]);
                Assert.Equal("invalid body data", (string) answer.json["errorMsg"]);
            }

            var path = _service.Post("inbodyapi/setinbodydata", Measurement(NewId(), "../20240102")).json;
            Assert.Equal("false", (string) path["isResult"]);
            Assert.StartsWith("Invalid measure id", (string) path["errorMsg"]);
            Assert.False(System.IO.File.Exists(System.IO.Path.Combine(_service.DataPath, "database", "20240102.data.blob")));

            var user = NewId();
            var date = _service.Post("inbodyapi/setinbodydata", Measurement(user, "2024-01-02 03:04")).json;
            Assert.Equal("false", (string) date["isResult"]);
            Assert.Equal(HttpStatusCode.NotFound, _service.Get($"evmevio/inbody/checks/byUser/{user}/latest").status);

            Assert.Equal(HttpStatusCode.BadRequest, _service.Post("evmevio/inbody/user", "{\"Id\":").status);
        }

        /// <summary>
        /// No match gives IsResult false; more than ten matches (or more than ten users active in
        /// the last hour for "*") give an empty list and ERR_DATA_NUM_OVER.
        /// </summary>
        [Fact]
        public void UserSearchLimitsItsResults()
        {
            var none = _service.Post("inbodyapi/getuserinfo", $"{{\"Id\":\"{NewId()}\"}}").json;
            Assert.False((bool) none["isResult"]);
            Assert.Equal("NO_USER_FOUND", (string) none["errorMsg"]);

            var family = NewId();
            for (var i = 0; i < 11; i++)
            {
                _service.Post("evmevio/inbody/user", $"{{\"Id\":\"{NewId()}\",\"Name\":\"{family} {i}\"}}");
            }

            foreach (var query in new[] { family, "*" })
            {
                var many = _service.Post("inbodyapi/getuserinfo", $"{{\"Id\":\"{query}\"}}").json;
                Assert.True((bool) many["isResult"]);
                Assert.Equal("ERR_DATA_NUM_OVER", (string) many["errorMsg"]);
                Assert.Empty(many["users"]);
            }
        }

        [Fact]
        public void AdminReadsTheCommunicationLog()
        {
            var user = NewId();
            _service.Post("inbodyapi/getuserinfo", $"{{\"Id\":\"{user}\"}}");

            var status = _service.Get("admin/inbody/status").json;
            Assert.Equal("online", (string) status["status"]);
            Assert.True((int) status["logLines"] > 0);

            var entries = _service.Get("admin/inbody/log").json["logEntries"];
            Assert.Contains(entries, e => (string) e["senderId"] == "INBODY" && ((string) e["logText"]).Contains(user));
            Assert.Contains("<td>INBODY</td>", (string) _service.Get("admin/inbody/log/html").json);
        }

        /// <summary>
        /// A log line is "date sender text"; a line without a sender cannot be read.
        /// </summary>
        [Fact]
        public void LogLinesSplitIntoTimeSenderAndText()
        {
            var entry = LogEntry.FromLogString("2020-01-02 03:04:05,678 INBODY   => Ok, Data id: 1");
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5, 678), entry.Timestamp);
            Assert.Equal("INBODY", entry.SenderId);
            Assert.Equal("  => Ok, Data id: 1", entry.LogText);
            Assert.ThrowsAny<ArgumentException>(() => LogEntry.FromLogString("2020-01-02 03:04:05,678 INBODY"));
        }
    }
}
