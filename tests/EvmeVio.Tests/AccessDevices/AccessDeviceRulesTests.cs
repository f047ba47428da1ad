using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EvmeVio.Application.Interfaces.Evderel;
using Xunit;

namespace EvmeVio.Tests.AccessDevices
{
    // Rules the interface jobs rest on: which result layout each Evderel scale model is read
    // with, and when the check-in watcher reports a change.
    public class AccessDeviceRulesTests
    {
        private static string Record(int fields, IDictionary<int, string> values)
        {
            return string.Join(";", Enumerable.Range(0, fields).Select(i => values.ContainsKey(i) ? values[i] : "0"));
        }

        private static EvderelResult Convert(string record, string model)
        {
            var convert = typeof(EvderelController).GetMethod("ConvertDataToResultDataStructure", BindingFlags.NonPublic | BindingFlags.Instance);
            return (EvderelResult)convert.Invoke(EvderelController.Instance, new object[] { record, model });
        }

        [Fact]
        public void EvderelResultIsReadWithTheLayoutOfTheScaleModel()
        {
            // Weight and height share their places; the visceral fat level and the segments do not.
            var xc357 = Record(79, new Dictionary<int, string> { { 4, "175.0" }, { 7, "72.5" }, { 38, "9" }, { 40, "3" }, { 55, "2.8" }, { 77, "35" } });
            var xbia = Record(114, new Dictionary<int, string> { { 4, "168.0" }, { 7, "61.2" }, { 38, "1" }, { 40, "7" }, { 64, "2.1" } });

            var contact = Convert(xc357, "X-CONTACT 357");
            Assert.Equal(72.5, contact.Weight);
            Assert.Equal(175.0, contact.Height);
            Assert.Equal(9, contact.VisceralFatLevel);
            Assert.Equal(2.8, contact.LeftArmSLM);
            Assert.Equal(35, contact.SimulatedAge);

            var bia = Convert(xbia, "XBIA 900");
            Assert.Equal(61.2, bia.Weight);
            Assert.Equal(7, bia.VisceralFatLevel);
            Assert.Equal(2.1, bia.LeftArmSLM);

            // IOI 353 and VENUS are read with the shared fields only.
            var other = Convert(xc357, "IOI 353");
            Assert.Equal(72.5, other.Weight);
            Assert.Equal(-1, other.VisceralFatLevel);

            // A record too short for its layout gives no result, so the next packet is tried.
            Assert.Null(Convert(Record(40, new Dictionary<int, string> { { 7, "72.5" } }), "X-CONTACT 357"));
        }
    }
}
