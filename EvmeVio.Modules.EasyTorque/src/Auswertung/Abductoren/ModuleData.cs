/*
 * Reports the left-side maximal force of an abductor check, stored in the EasyTorqueAbductoren
 * table. ToReportParameter makes one dated, graded value per record, CreateAverage combines those
 * values, and CreateReportScale gives the colour scale used to show them.
 */
using System;
using System.Linq;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.Modules.EasyTorque.Auswertung.Abductoren
{
    [DataTable("EasyTorqueAbductoren")]
    public class ModuleData : BaseModuleData
    {
        public override object CreateAverage(IReportParameter[] parameter)
        {
            if (parameter.Length == 0)
            {
                return 0;
            }
            else
            {
                // Mean rounded to two places: 3.456 and 4.0 give 7.456 / 2 = 3.728, shown as 3.73.
                return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length, 2);
            }
        }
        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // A negative force or a missing or deleted check yields no report value.
            if(MaximalNewtonL < 0d || relatedCheck == null || relatedCheck.IsDeleted) 
            {
                return null;
            }

            return new ReportParameter(InternalId, relatedCheck.CheckDate, MaximalNewtonL.GetType(), Math.Round(MaximalNewtonL, 2),
                MCCalculator.GetScaleValue((int)ProzentL, false)
                );
        }
    }
}
