/*
 * Turns one RumpfFlexion record from its data table into report data: ToReportParameter makes a
 * dated, rounded point from MaximalNewtonL and ProzentL, CreateAverage averages such points, and
 * CreateReportScale supplies the colour scale they are drawn on.
 */
using EvmeVio.Application.Modules;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Modules.EasyTorque;
using EvmeVio.Application.Database;
using PrideVo.EvmeVio.Vorerkrankungen.Data;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using System.Linq;
using System;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.Modules.EasyTorque.Auswertung.RumpfFlexion
{
    [DataTable("EasyTorqueRumpfFlexion")]
    public class ModuleData : BaseModuleData
    {
        public override object CreateAverage(EvmeVio.Application.Statistics.IReportParameter[] parameter)
        {
            // Empty input returns 0 without dividing. Otherwise 10.0, 12.5 and 13.0 average to
            // 35.5/3 = 11.8333, which is rounded to 11.83.
            if (parameter.Length == 0)
                return 0;
            return Math.Round(parameter.Sum(param => (double) param.Parameter)/parameter.Length, 2);
        }

        public override EvmeVio.Application.Statistics.IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        public override EvmeVio.Application.Statistics.IReportParameter ToReportParameter(string providerId, EvmeVio.Application.DataObjects.Customer customer, EvmeVio.Application.DataObjects.Check relatedCheck)
        {
            // A negative MaximalNewtonL, or a missing or deleted check, returns null, so no point
            // is reported.
            if (this.MaximalNewtonL < 0 || relatedCheck == null || relatedCheck.IsDeleted)
                return null;
            return new ReportParameter(InternalId, relatedCheck.CheckDate, this.MaximalNewtonL.GetType(), Math.Round(this.MaximalNewtonL, 2), MCCalculator.GetScaleValue((int) ProzentL, false));
        }
    }
}
