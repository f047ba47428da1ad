using System;
using System.Runtime.Serialization;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.EasyTorque;
using EvmeVio.Application.Statistics;
using EvmeVio.Modules.BackCheck;
using Xunit;

namespace EvmeVio.Tests.BackCheckEasyTorque
{
    public class RatingTests
    {
        [Fact]
        public void BackCheckScoresAreRatedOnTenBlocksAndSkippedTestsAreUnrated()
        {
            // A score's block is its integer part: 7.8 lands in block 7, and 12 is capped at the
            // top block 9.
            var data = new EvmeVio.Modules.BackCheck.MeasureModule.HWSExtensionFlexion.ModuleData { ForceAScore = 7.8, ForceBScore = 12, ForceRelationScore = 3 };
            var rated = (MCBackCheckData)data.ToMBackCheckData();
            // The fraction is cut, 10 and more is the top block 9.
            Assert.Equal(7, rated.GetLeftScaleValue());
            Assert.Equal(9, rated.GetRightScaleValue());
            // A skipped side is unrated (-1) even though its score is still set.
            data.SkippedB = true;
            Assert.Equal(-1, ((MCBackCheckData)data.ToMBackCheckData()).GetRightScaleValue());
            data.ForceBScore = -1;
            // A fresh ModuleData with no scores entered is unrated on the left side too.
            Assert.Equal(-1, new EvmeVio.Modules.BackCheck.MeasureModule.HWSExtensionFlexion.ModuleData().ToMBackCheckData().GetLeftScaleValue());
        }

        [Fact]
        public void BackCheckStatisticsTakeOnlyCompleteRelations()
        {
            // A check as it is read from the database (its constructor asks the running program).
            var check = (Check)FormatterServices.GetUninitializedObject(typeof(Check));
            check.CheckDate = new DateTime(2026, 12, 1);
            var data = new EvmeVio.Modules.BackCheck.MeasureModule.HWSExtensionFlexion.ModuleData { ForceAScore = 7, ForceRelationScore = 8.5 };
            var parameter = data.ToReportParameter("p", null, check);
            Assert.Equal(8.5, parameter.Parameter);
            // The parameter keeps the exact relation score; its scale index is the block, 8.5 cut
            // to 8.
            Assert.Equal(8, parameter.ScaleIndex);
            Assert.Null(new EvmeVio.Modules.BackCheck.MeasureModule.HWSExtensionFlexion.ModuleData { ForceAScore = 7 }.ToReportParameter("p", null, check));
            // An A score above the top block gives no report parameter, even with a relation
            // score.
            Assert.Null(new EvmeVio.Modules.BackCheck.MeasureModule.HWSExtensionFlexion.ModuleData { ForceAScore = 11, ForceRelationScore = 8.5 }.ToReportParameter("p", null, check));
            Assert.Null(new EvmeVio.Modules.BackCheck.MeasureModule.HWSExtensionFlexion.ModuleData { ForceRelationScore = 8.5, SkippedA = true }.ToReportParameter("p", null, check));
            // Without a check there is no date to place the value, so no parameter is made.
            Assert.Null(data.ToReportParameter("p", null, null));

            // The interface's average sums only numbers but divides by all values: (4 + 6) / 3.
            var values = new IReportParameter[]
            {
                new ReportParameter("a", check.CheckDate, typeof(int), 4, 4),
                new ReportParameter("b", check.CheckDate, typeof(double), 6d, 6),
                new ReportParameter("c", check.CheckDate, typeof(string), "x", 0),
            };
            // 10 / 3 = 3.333…, rounded to two decimals.
            Assert.Equal(3.33, new EvmeVio.Modules.BackCheck.InterfaceModule.ModuleData().CreateAverage(values));
        }

        [Fact]
        public void EasyTorqueTestCodesAddTheSideToTheTestsBlock()
        {
            // The code is the test's block plus the side's offset.
            Assert.Equal(912, EvmeVio.Modules.EasyTorque.InterfaceModule.Module.GetMeasurementType("EasyTorqueKnieFlexion", TonusMeasurementSide.Both));
            Assert.Equal(983, EvmeVio.Modules.EasyTorque.InterfaceModule.Module.GetMeasurementType("EasyTorqueHand", TonusMeasurementSide.Right));
            // An unknown test is only the side offset; a side the device does not name is an error.
            Assert.Equal(2, EvmeVio.Modules.EasyTorque.InterfaceModule.Module.GetMeasurementType("Unbekannt", TonusMeasurementSide.Left));
            // The exact type Exception is required, not a subclass.
            Assert.Throws<Exception>(() => EvmeVio.Modules.EasyTorque.InterfaceModule.Module.GetMeasurementType("EasyTorqueHand", TonusMeasurementSide.Undefined));
        }
    }
}
