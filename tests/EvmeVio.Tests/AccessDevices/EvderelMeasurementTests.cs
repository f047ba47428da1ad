using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using EvmeVio.Application.Interfaces.Evderel;
using EvmeVio.Application.Interfaces.Evderel.Controls;
using EvmeVio.GUI.Controls;
using JW_Common;
using JW_Data;
using JW_Data.MachineData;
using JW_Language;
using JW_Serial;
using Xunit;

namespace EvmeVio.Tests.AccessDevices
{
    // The Evderel scale's side of the serial protocol (X-CONTACT 357). Mono's SerialPort does not
    // open a pseudo-terminal, so the scale's frames are handed to JW_Serial's frame handler
    // directly, on the serial stack the interface builds for a measurement.
    public class EvderelMeasurementTests
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        /// <summary>
        /// STX, the text, ETX and the low byte of the sum of all of them.
        /// </summary>
        private static byte[] Frame(string text)
        {
            var bytes = new List<byte> { 0x02 };
            bytes.AddRange(Encoding.ASCII.GetBytes(text));
            bytes.Add(0x03);
            bytes.Add((byte)bytes.Sum(b => b));
            return bytes.ToArray();
        }

        [Fact]
        public void ScaleFramesOfAMeasurementGiveTheResultTheInterfaceHandsOn()
        {
            var controller = typeof(EvderelController);
            controller.GetMethod("Configure", Members).Invoke(EvderelController.Instance, new object[] { new EvderelInterfaceConfig(),
                EvderelUserConfig.FromXml("<EvderelUserConfig><IsActive>true</IsActive><ComPort>1</ComPort><ScaleModelID>X-CONTACT 357</ScaleModelID></EvderelUserConfig>") });
            // The serial stack as InitializeHardware builds it for the model (that method reads the
            // program folder from the entry assembly, which the test host does not have).
            var com = new uCOM();
            var lang = new uENG_Lang(com);
            var data = new uXC357(com, lang);
            var serial = new uSerial(com, lang, data, 1, 38400, Parity.None, 8, StopBits.One, 2048, 2048, 500, 500);
            serial.DataReadyEvent += (uSerial.SerialEventHandler)Delegate.CreateDelegate(typeof(uSerial.SerialEventHandler), controller.GetMethod("OnResultDataReady", Members));
            controller.GetField("ScaleData", Members).SetValue(null, data);
            controller.GetField("SerialPort", Members).SetValue(null, serial);
            controller.GetField("_userInfo", Members).SetValue(null, new Member_Info { strMemberID = "7", strMemberName = "Muster, Anna", strGender = "0", strAge = "46", strHeight = "175", strWeight = "0" });
            // The control is shown while measuring, so it has its window handle.
            var control = new EvderelMeasurementControl();
            control.CreateControl();
            controller.GetField("_control", Members).SetValue(null, control);

            // The record: command, date, id, sex, age, height and weight in tenths, the rest zero.
            var record = Enumerable.Repeat("0", 120).ToArray();
            record[0] = "M";
            record[1] = "20261213";
            record[2] = "7";
            record[5] = "1750";
            record[6] = "725";
            // Information answer (connected), measuring the impedance, result shown, the data.
            foreach (var text in new[] { "I", "A5", "A6", string.Join(",", record) })
                typeof(uSerial).GetMethod("fuReceive_Data", Members).Invoke(serial, new object[] { Frame(text) });

            var result = (EvderelResult)controller.GetField("_result", Members).GetValue(null);
            Assert.Equal(72.5, result.Weight);
            Assert.Equal(175.0, result.Height);
        }

        [Fact]
        public void AScaleWhoseSetUpFailedStillOpensTheMeasurementDialog()
        {
            var controller = typeof(EvderelController);
            controller.GetMethod("Configure", Members).Invoke(EvderelController.Instance, new object[] { new EvderelInterfaceConfig(),
                EvderelUserConfig.FromXml("<EvderelUserConfig><IsActive>true</IsActive><ComPort>1</ComPort><ScaleModelID>X-CONTACT 357</ScaleModelID></EvderelUserConfig>") });
            // The program's first measurement: no serial stack yet, and building it fails before the port is made (the test
            // host has no entry assembly to read the program folder from).
            controller.GetField("SerialPort", Members).SetValue(null, null);
            var gui = FormatterServices.GetUninitializedObject(typeof(EvmeVioUI));
            typeof(EvmeVioUI).GetField("_appControl", Members).SetValue(gui, FormatterServices.GetUninitializedObject(typeof(EvmeVioApplicationControl)));
            typeof(EvmeVioUI).GetProperty("Instance", Members | BindingFlags.Public).SetValue(null, gui);
            var show = (Func<EvderelCustomerData, EvderelResult>)Delegate.CreateDelegate(typeof(Func<EvderelCustomerData, EvderelResult>), EvderelController.Instance,
                controller.GetMethod("ShowMeasurementForm", Members));
            var shown = false;
            try
            {
                using (var timer = new Timer { Interval = 200 })
                {
                    // The user closes the dialog.
                    timer.Tick += (s, e) => { foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray()) { shown = true; form.Close(); } };
                    timer.Start();
                    Assert.Null(Record.Exception(() => Assert.Null(show(new EvderelCustomerData { ID = "7", Name = "Muster, Anna", Gender = "0", Age = "46", SizeInCm = "175" }))));
                }
                Assert.True(shown);
            }
            finally
            {
                typeof(EvmeVioUI).GetProperty("Instance", Members | BindingFlags.Public).SetValue(null, null);
            }
        }

        [Fact]
        public void DisposingTheControllerShutsTheScaleSessionDown()
        {
            EvderelInterface.Status = EvderelInterface.EvderelInterfaceStatus.Started;

            // Called through a delegate, so a runaway recursion is caught here as an exception.
            var dispose = (Action)Delegate.CreateDelegate(typeof(Action), EvderelController.Instance, typeof(EvderelController).GetMethod("Dispose", Members));
            Assert.Null(Record.Exception(dispose));
            Assert.Equal(EvderelInterface.EvderelInterfaceStatus.Stopped, EvderelInterface.Status);
        }
    }
}
