/*
 * Reports the left-side maximal force of a hand check, stored in the EasyTorqueHand table.
 * ToReportParameter makes one dated, graded value per record, CreateAverage combines those values,
 * and CreateReportScale gives the colour scale used to show them.
 */
using System;
using System.Linq;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.Modules.EasyTorque.Auswertung.Hand
{
    [DataTable("EasyTorqueHand")]
    public class ModuleData : BaseModuleData
    {
        public override object CreateAverage(IReportParameter[] parameter)
        {
            if (parameter.Length == 0)
            {
                // An empty array gives a boxed int 0, not a double, which avoids 0 / 0 producing
                // NaN.
                return 0;
            }
            else
            {
                return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length, 2);
            }
        }
        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            if(MaximalNewtonL < 0d || relatedCheck == null || relatedCheck.IsDeleted) 
            {
                return null;
            }

            // The scale grade comes from ProzentL cast to int, so any fraction is dropped first.
            return new ReportParameter(InternalId, relatedCheck.CheckDate, MaximalNewtonL.GetType(), Math.Round(MaximalNewtonL, 2),
                MCCalculator.GetScaleValue((int)ProzentL, false)
                );
        }
    }
}
