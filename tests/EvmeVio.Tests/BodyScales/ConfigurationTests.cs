using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using EvmeVio.Application.Interfaces.InBody2017.Controls;
using EvmeVio.Application.Interfaces.Lookinbody;
using EvmeVio.Application.Interfaces.Tanita;
using EvmeVio.Application.Interfaces.Tanita.Controls;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.BodyScales
{
    /// <summary>
    /// Each scale interface's settings entry, as the desktop settings (category "interfaces") open it:
    /// the control named in the description is created, filled from the stored XML, and what it
    /// saves is handed to the interface. The pages of InBody, InBody2017 and Tanita read the licence
    /// when the running program builds them, which it cannot behind the licence check; they are
    /// built here without the running program, so their activation boxes stay off.
    /// </summary>
    public class ConfigurationTests
    {
        [Fact]
        public void LookinbodySettingsAreSavedAndTakenByTheInterface()
        {
            // Lookinbody's page needs no licence, so it is opened in the running desktop program,
            // where the InterfaceFactory registers it from the description file and the settings
            // store what it saves.
            var dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-bodyscales-" + Guid.NewGuid().ToString("N"));
            var run = DesktopStart.CreateDomain<BodyScaleRun>();
            run.Start(dataFolder);
            try
            {
                var description = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..",
                    "EvmeVio.Application.Interfaces.Lookinbody", "configuration", "interfaces", "Lookinbody.interface.xml"));
                var result = run.ConfigureInSettings(description, new LookinbodyConfig { IsActive = true, ServiceHost = "127.0.0.1:9999" }.ToXml(),
                    control => ((TextBox)control.GetType().GetField("_textHost", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control)).Text = "127.0.0.1:19999",
                    iface => ((ILookinbodyConnector)iface).InterfaceReady.ToString());

                var saved = LookinbodyConfig.FromXml(result[0]);
                Assert.True(saved.IsActive);
                Assert.Equal("127.0.0.1:19999", saved.ServiceHost);
                Assert.Equal("True", result[1]);
            }
            finally
            {
                run.Stop();
                try { Directory.Delete(dataFolder, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void InBody2017SettingsKeepTheChosenPort()
        {
            var inbody = new DescribedInterface("EvmeVio.Application.Interfaces.InBody2017", "InBody2017.interface.xml");
            Assert.Equal("InBody2017", inbody.Interface.Id);
            var control = (Inbody2017ConfigControl)inbody.Settings.CreateControl();
            var port = System.IO.Ports.SerialPort.GetPortNames()[0];

            control.SetConfiguration("<InBodyUserConfig><isActive>true</isActive><Portname>" + port + "</Portname></InBodyUserConfig>");
            var saved = control.GetConfiguration();
            Assert.Contains("<isActive>true</isActive>", saved);
            Assert.Contains("<Portname>" + port + "</Portname>", saved);
        }

        [Fact]
        public void InBodySettingsStayOffWithoutLicence()
        {
            var inbody = new DescribedInterface("EvmeVio.Application.Interfaces.InBody", "InBody.interface.xml");
            Assert.Equal("InBody", inbody.Interface.Id);
            var control = (UserControl)inbody.Settings.CreateControl();
            Assert.Equal("EvmeVio.Application.Interfaces.InBody.Controls.InBodyUserConfigControl", control.GetType().FullName);
            Assert.Contains("<isActive>false</isActive>", ((EvmeVio.Application.Configuration.UserConfigurationControl)control).GetConfiguration());
        }

        [Fact]
        public void TanitaSettingsAreTakenByTheScaleController()
        {
            var tanita = new DescribedInterface("EvmeVio.Application.Interfaces.Tanita", "Tanita.interface.xml");
            Assert.Equal("Tanita", tanita.Interface.Id);
            var control = (TanitaUserConfigControl)tanita.Settings.CreateControl();
            // Built without the running program the control lists no scale types (they are added
            // with the licence lookup); what it saves for a model is the model with its port settings.
            Assert.Empty(tanita.Field<ComboBox>(control, "_cbProtocols").Items);
            var port = System.IO.Ports.SerialPort.GetPortNames()[0];
            var saved = new TanitaInterfaceUserConfig(TanitaController.ProtocolType.TanitaMC980MA,
                control.GetProtocolConfig(TanitaController.ProtocolType.TanitaMC980MA, port)) { IsActive = true }.ToXml();
            Assert.Equal("", control.GetProtocolConfig(TanitaController.ProtocolType.TanitaBC601, port));

            var controller = tanita.Field<TanitaController>(tanita.Interface, "_tanitaController");
            typeof(TanitaController).GetMethod("Configure", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(controller, new object[] { saved });
            Assert.True(controller.IsActive);
            Assert.Equal(TanitaController.ProtocolType.TanitaMC980MA, controller.CurrentScaleType);
            Assert.Equal("TanitaMC980MAProtocol", tanita.Field<ITanitaProtocol>(controller, "_currentInterface").GetType().Name);
        }
    }
}
