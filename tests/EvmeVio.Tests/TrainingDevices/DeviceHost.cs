// Runs interface jobs that need the desktop program (a customer, the program's folders, the GUI
// controls) in the desktop start's application domain (DesktopCore.DesktopStart); the results come
// back as plain values.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.ClueMedical;
using EvmeVio.Application.Interfaces.DravoNo;
using EvmeVio.Application.Interfaces.EasyTorque;
using EvmeVio.Application.Interfaces.EasyTorque.Measurement;
using EvmeVio.Tests.DesktopCore;

namespace EvmeVio.Tests.TrainingDevices
{
    public class DeviceHost : MarshalByRefObject
    {
        private string _dataFolder;

        public static DeviceHost Start(string dataFolder)
        {
            var host = DesktopStart.CreateDomain<DeviceHost>();
            host.StartProgram(dataFolder);
            return host;
        }

        public void StartProgram(string dataFolder)
        {
            _dataFolder = dataFolder;
            DesktopStart.CreateApplication(dataFolder, new StartResult());
        }

        private static Customer NewCustomer()
        {
            var customer = new Customer { GivenName = "Anna", Name = "Meier", Birthday = new DateTime(1980, 3, 5) };
            customer.Internal.InternalId = "c42";
            return customer;
        }

        /// <summary>
        /// A DravoNo measurement through the Sellazo program: the total score the listener got, or
        /// null when nothing arrived within 30 s.
        /// </summary>
        public string DravoNoMeasurement(string resultFile)
        {
            Environment.SetEnvironmentVariable("SELLAZO_STANDIN_RESULT", resultFile);
            var iface = Descriptions.Configure(new SellazoInterface(), Descriptions.Load("EvmeVio.Application.Interfaces.DravoNo", "DravoNo"));
            var config = new SellazoConfiguration
            {
                IsActive = true, MobeFitActvice = true, WaitForPdfFile = 0,
                SellazoCallerExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SellazoCaller.exe")
            };
            iface.RefreshConfiguration(config.ToXml());

            var listener = new DravoNoListener();
            iface.StartDravoNoMeasurement(listener, NewCustomer());
            listener.Finished.Wait(30000);
            return listener.Data?.TotalScore.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private class DravoNoListener : IDravoNoMeasureListener
        {
            public readonly ManualResetEventSlim Finished = new ManualResetEventSlim();
            public DravoNoData Data;

            public void DravoNonMeasurementStarted() { }

            public void DravoNoMeasurementFinished(DravoNoData data, string pdfFilename)
            {
                // The measure reports its data first, then (null, null) when it is finished.
                if (data != null)
                {
                    Data = data;
                    Finished.Set();
                }
            }
        }

        /// <summary>
        /// A ClueMedical report run through the export command of the description file and read back
        /// (the file dialog that picks the report left out): "stress value/warning/description".
        /// </summary>
        public string ClueMedicalMeasurement(string report)
        {
            var iface = Descriptions.Configure(new ClueMedicalInterface(), Descriptions.Load("EvmeVio.Application.Interfaces.ClueMedical", "ClueMedical"));
            var temp = Path.Combine(_dataFolder, "cluemedical");
            Directory.CreateDirectory(temp);
            var xml = Path.Combine(temp, "r.pdf.xml");
            var png = Path.Combine(temp, "r.pdf.png");

            var flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;
            var created = (bool)typeof(ClueMedicalInterface).GetMethod("CreateTempFiles", flags)
                .Invoke(iface, new object[] { report, xml, png, NewCustomer(), false });
            if (!created)
            {
                return null;
            }

            var data = (ClueMedicalMeasurementData)typeof(ClueMedicalMeasurementData).GetMethod("FromFiles", flags)
                .Invoke(null, new object[] { xml, png });
            typeof(ClueMedicalInterface).GetMethod("ProcessData", flags).Invoke(iface, new object[] { data });
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}/{1}/{2}/{3}",
                data.Stress.MeasurementValue, data.Stress.Warning, data.Stress.Description, data.Tachometer != null);
        }

        /// <summary>
        /// An EasyTorque knee flexion measured from the DAQ board stand-in's readings: "number of
        /// values/first value in N/calibration offset".
        /// </summary>
        public string EasyTorqueMeasurement(string readings)
        {
            Environment.SetEnvironmentVariable("MCCDAQ_STANDIN_INPUT", readings);
            using (var measure = new EvmeVio.Application.Interfaces.EasyTorque.Measurement.Measure { DeviceType = TonusDeviceTypeEnum.EasyTorque })
            {
                typeof(EvmeVio.Application.Interfaces.EasyTorque.Measurement.Measure).GetMethod("StartUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(measure, null);
                measure.PrepareMeasuring("EasyTorqueKnieFlexion", NormvalueMeasureType.Both, 44, NormvalueGender.Female, 70, EasyCheckSensorConfig.L);
                measure.StartMeasuring();
                var values = measure.EndMeasuring();
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}/{1:0.###}/{2}",
                    values.Length, values[0], EasyTorqueInterface.CalibrationDiff1);
            }
        }
    }
}
