using System.Reflection;
using System.Windows.Forms;
using EvmeVio.Application.Interfaces.Lookinbody;
using EvmeVio.Tests.InbodyService;
using Xunit;

namespace EvmeVio.Tests.BodyScales
{
    /// <summary>
    /// The measurement control of the Lookinbody dialog loads the new measurement the polling found
    /// and offers it for taking over.
    /// </summary>
    [Collection(LookinbodyTests.ServiceCollection)]
    public class LookinbodyDisplayTests
    {
        private readonly InbodyServiceHost _service;

        public LookinbodyDisplayTests(InbodyServiceHost service)
        {
            _service = service;
        }

        [Fact]
        public void NewMeasurementIsShownForTakingOver()
        {
            var proxy = new LookinBodyServerProxy { Server = _service.Client.BaseAddress.Authority };
            var id = proxy.FetchLastMeasureId(LookinbodyTests.SendMeasurement(_service, "64.2"));
            using (var control = new MeasureControl())
            {
                const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
                typeof(MeasureControl).GetProperty("Proxy").SetValue(control, proxy);
                typeof(MeasureControl).GetField("_lastMeasureId", Private).SetValue(control, id);
                typeof(MeasureControl).GetMethod("LoadLastMeasure", Private).Invoke(control, null);

                Assert.Equal("64.2", control.CurrentMeasure.MeasureData.Wt);
                Assert.NotEmpty(((TextBox)typeof(MeasureControl).GetField("_textResult", Private).GetValue(control)).Text);
                Assert.True(((Control)typeof(MeasureControl).GetField("_buttonCommit", Private).GetValue(control)).Enabled);
            }
        }
    }
}
