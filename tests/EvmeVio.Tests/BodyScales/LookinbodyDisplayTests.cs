using System.Reflection;
using System.Windows.Forms;
using EvmeVio.Application.Interfaces.Lookinbody;
using EvmeVio.Tests.InbodyService;
using Xunit;

namespace EvmeVio.Tests.BodyScales
{
    /// <summary>
    /// The measurement control of the Lookinbody dialog polls the service for the customer: a check
    /// that was there when polling began is not taken; the new measurement is loaded and offered for
    /// taking over.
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
            const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
            var proxy = new LookinBodyServerProxy { Server = _service.Client.BaseAddress.Authority };
            var user = LookinbodyTests.SendMeasurement(_service, "64.2");
            using (var control = new MeasureControl())
            {
                // As the polling starts for the customer sent to the service: the latest check so far
                // is the baseline.
                typeof(MeasureControl).GetProperty("Proxy").SetValue(control, proxy);
                typeof(MeasureControl).GetField("_currentUserId", Private).SetValue(control, user);
                typeof(MeasureControl).GetField("_lastMeasureId", Private).SetValue(control, proxy.FetchLastMeasureId(user));
                var tick = typeof(MeasureControl).GetMethod("_timer_Tick", Private);
                var commit = (Control)typeof(MeasureControl).GetField("_buttonCommit", Private).GetValue(control);

                tick.Invoke(control, new object[] { null, null });
                Assert.Null(control.CurrentMeasure);

                LookinbodyTests.SendMeasurement(_service, "65.1", user, "20240306081500");
                tick.Invoke(control, new object[] { null, null });
                Assert.Equal("65.1", control.CurrentMeasure.MeasureData.Wt);
                Assert.NotEmpty(((TextBox)typeof(MeasureControl).GetField("_textResult", Private).GetValue(control)).Text);
                Assert.True(commit.Enabled);
            }
        }
    }
}
