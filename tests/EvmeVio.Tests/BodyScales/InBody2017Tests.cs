using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using EvmeVio.Application.Interfaces.InBody2017;
using Xunit;

namespace EvmeVio.Tests.BodyScales
{
    /// <summary>
    /// An InBody 2017 result frame (STX 'd' fields ETX) as the serial port hands it on, parsed into the
    /// measurement data; frames and data the code checks are rejected.
    /// </summary>
    public class InBody2017Tests
    {
        private const char Esc = (char)27;

        [Fact]
        public void InBody2017ResultFrameIsParsedAndBrokenFramesRejected()
        {
            var type = typeof(Inbody2017Data).Assembly.GetType("EvmeVio.Application.Interfaces.InBody2017.Inbody2017Command");
            Func<string, object> frame = text => Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { text.ToCharArray() }, null);
            Func<object, string, object> get = (command, name) => type.GetProperty(name).GetValue(command);

            var values = new string[120];
            values[0] = "InBody570"; values[1] = "4711"; values[5] = "64.2"; values[6] = "2024/03/05"; values[7] = "14:05:00";
            values[17] = "17.6"; values[18] = "34.1"; values[23] = "27.4"; values[36] = "9";
            values[97] = "0.38"; values[113] = "3.1";
            var received = frame("\u0002d" + string.Join(Esc.ToString(), values.Select(v => v ?? "")) + "\u0003");
            Assert.True((bool)get(received, "IsValid"));
            Assert.Equal("Result", get(received, "CommandType").ToString());

            var data = new Inbody2017Data((string)get(received, "Data"));
            Assert.True(data.IsValid);
            Assert.Equal("570", data.ScaleModelIdentifyer);
            Assert.Equal("4711", data.CustomerIDInbody);
            Assert.Equal(64.2, data.Weight);
            Assert.Equal(new DateTime(2024, 3, 5, 14, 5, 0), data.MeasurementDateTime);
            Assert.Equal(27.4, data.PercentBodyFat);
            Assert.Equal(-1, data.ICW);
            Assert.Equal(3.1, data.TBWRightArm);

            // A frame without its end mark, and data without body water, are not taken.
            Assert.False((bool)get(frame("\u0002d4711"), "IsValid"));
            values[18] = "0";
            Assert.False(new Inbody2017Data(string.Join(Esc.ToString(), values.Select(v => v ?? ""))).IsValid);
        }

        /// <summary>The customer data sent to the scale on a German studio machine: id, gender, height, age.</summary>
        [Fact]
        public void InBody2017CustomerDataSendsTheHeightWithAPointInAnyCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var data = (char[])typeof(Inbody2017Controller).GetMethod("InbodyCustomerDataArray", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(new Inbody2017Controller(), new object[] { "4711", 0, 180.5, 46 });
                Assert.Equal("4711" + Esc + "M" + Esc + "180.5" + Esc + "46" + Esc, new string(data));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
