using System.Windows.Forms;
using System.Linq;
using EvmeVio.Application.Interfaces.InBody2017.Controls;
using EvmeVio.Application.Interfaces.Lookinbody;
using EvmeVio.Application.Interfaces.Tanita;
using EvmeVio.Application.Interfaces.Tanita.Controls;
using Xunit;

namespace EvmeVio.Tests.BodyScales
{
    /// <summary>
    /// Each scale interface's settings entry, as the desktop settings (category "interfaces") open it:
    /// the control named in the description is created, filled from the stored XML, and what it
    /// saves is handed to the interface. Without a licence the activation boxes of InBody and Tanita
    /// stay off (the licence check is in force).
    /// </summary>
    public class ConfigurationTests
    {
        [Fact]
        public void LookinbodySettingsAreSavedAndTakenByTheInterface()
        {
            var lookinbody = new DescribedInterface("014_EvmeVioApplicationInterfacesLook", "Lookinbody.interface.xml");
            Assert.Equal("Lookinbody", lookinbody.Interface.Id);
            Assert.Equal("interfaces", lookinbody.Description.ConfigurationManager.Category);

            var control = (LookinBodyConfigControl)lookinbody.Settings.CreateControl();
            control.SetConfiguration(new LookinbodyConfig { IsActive = true, ServiceHost = "127.0.0.1:9999" }.ToXml());
            lookinbody.Field<TextBox>(control, "_textHost").Text = "127.0.0.1:19999";
            var saved = LookinbodyConfig.FromXml(control.GetConfiguration());
            Assert.True(saved.IsActive);
            Assert.Equal("127.0.0.1:19999", saved.ServiceHost);

            Assert.False(((ILookinbodyConnector)lookinbody.Interface).InterfaceReady);
            lookinbody.Interface.RefreshConfiguration(control.GetConfiguration());
            Assert.True(((ILookinbodyConnector)lookinbody.Interface).InterfaceReady);
        }

        [Fact]
        public void InBody2017SettingsKeepTheChosenPort()
        {
            var inbody = new DescribedInterface("021_EvmeVioApplicationInterfacesInBo", "InBody2017.interface.xml");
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
            var inbody = new DescribedInterface("031_EvmeVioApplicationInterfacesInBo", "InBody.interface.xml");
            Assert.Equal("InBody", inbody.Interface.Id);
            var control = (UserControl)inbody.Settings.CreateControl();
            Assert.Equal("EvmeVio.Application.Interfaces.InBody.Controls.InBodyUserConfigControl", control.GetType().FullName);
            Assert.Contains("<isActive>false</isActive>", ((EvmeVio.Application.Configuration.UserConfigurationControl)control).GetConfiguration());
        }

        [Fact]
        public void TanitaSettingsAreTakenByTheScaleController()
        {
            var tanita = new DescribedInterface("087_EvmeVioApplicationInterfacesTani", "Tanita.interface.xml");
            Assert.Equal("Tanita", tanita.Interface.Id);
            var control = (TanitaUserConfigControl)tanita.Settings.CreateControl();
            // Behind the licence check the control offers no scale types; what it saves for a
            // model is the model with its port settings.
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
