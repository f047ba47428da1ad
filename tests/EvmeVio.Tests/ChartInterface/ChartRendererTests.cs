using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces;
using Xunit;

namespace EvmeVio.Tests.ChartInterface
{
    // The chart renderer interface (EvmeVio.Application.Interfaces.ChartRenderer) as the desktop's InterfaceManager gets it: created by the
    // InterfaceFactory from its description file in configuration/interfaces (the manager itself loads
    // interfaces only behind the Professional licence check; other interfaces' files there need
    // the running program, so only this file is read), registered with the module broker, then
    // used through the "evmevio.chartrenderer" service as the print code uses it.
    public class ChartRendererTests
    {
        private static IEvmeVioInterface CreateInterface(string descriptionFile)
        {
            var factory = typeof(IEvmeVioInterface).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceFactory");
            var create = factory.GetMethod("CreateInterface", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(string) }, null);
            return (IEvmeVioInterface)create.Invoke(null, new object[] { descriptionFile });
        }

        [Fact]
        public void ChartIsDrawnFromGivenValues()
        {
            var iface = CreateInterface(ApplicationHelperTools.ProcessPath(Path.Combine("$INTERNAL_CONFIG_PATH", "interfaces", "ChartRenderer.interface.xml")));
            Assert.Equal("ChartRenderer", iface.Id);
            iface.RegisterWatchers(ModuleBroker.Instance);
            var renderer = (IChartRenderer)ModuleBroker.Instance.GetModuleService("evmevio.chartrenderer").DynamicInvoke();

            renderer.ImageSize = new Size(400, 300);
            renderer.IsXAxisDateType = true;
            Assert.Null(renderer.CreateLineChart());

            var days = Enumerable.Range(0, 5).Select(d => new DateTime(2024, 3, 1).AddDays(d * 7)).ToArray();
            renderer.AddCurve("Gewicht", days, new double[] { 80, 79, 78.5, 77, 76 }, Color.FromArgb(200, 0, 0));
            renderer.AddCurve("Puls", days, new double[] { 70, 68, 66, 65, 64 }, Color.FromArgb(0, 0, 200), true);
            using (var chart = (Bitmap)renderer.CreateLineChart())
            {
                Assert.Equal(new Size(400, 300), chart.Size);
                Func<Func<Color, bool>, bool> drawn = test =>
                    Enumerable.Range(0, 400).Any(x => Enumerable.Range(0, 300).Any(y => test(chart.GetPixel(x, y))));
                Assert.True(drawn(c => c.R > 180 && c.G < 40 && c.B < 40));
                Assert.True(drawn(c => c.B > 180 && c.R < 40 && c.G < 40));
            }
            // The curves went into that chart; the next one starts empty.
            Assert.Null(renderer.CreateLineChart());
        }

        [Fact]
        public void ChartWithCurvesOnlyOnTheRightIsDrawn()
        {
            var iface = CreateInterface(ApplicationHelperTools.ProcessPath(Path.Combine("$INTERNAL_CONFIG_PATH", "interfaces", "ChartRenderer.interface.xml")));
            iface.RegisterWatchers(ModuleBroker.Instance);
            var renderer = (IChartRenderer)ModuleBroker.Instance.GetModuleService("evmevio.chartrenderer").DynamicInvoke();

            renderer.ImageSize = new Size(400, 300);
            renderer.IsXAxisDateType = true;
            var days = Enumerable.Range(0, 5).Select(d => new DateTime(2024, 3, 1).AddDays(d * 7)).ToArray();
            renderer.AddCurve("Puls", days, new double[] { 70, 68, 66, 65, 64 }, Color.FromArgb(0, 0, 200), true);
            using (var chart = (Bitmap)renderer.CreateLineChart())
            {
                Assert.Equal(new Size(400, 300), chart.Size);
                Assert.Contains(Enumerable.Range(0, 400), x => Enumerable.Range(0, 300).Any(y =>
                {
                    var c = chart.GetPixel(x, y);
                    return c.B > 180 && c.R < 40 && c.G < 40;
                }));
            }
        }
    }
}
