/*
 * Maps one stored record of the MCHueftbeugerKraft table to one report point built from its left
 * value, and averages such points, rounded to two decimals, for reports.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.MuscleChecks.MCHueftbeugerKraft
{
	[DataTable("MCHueftbeugerKraft")]
	public class ModuleData: MCModuleData
	{
		public override object CreateAverage(IReportParameter[] parameter)
		{
			if (parameter.Length == 0)
			{
				return 0;
			}

			// For example, values 2.0, 3.0 and 4.5 sum to 9.5, and 9.5 / 3 = 3.1666…, which is
			// returned as 3.17.
			return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length, 2);
		}

		public override IScale CreateReportScale()
		{
			return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
		}

		public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
		{
			// Returning null drops the point: a value outside 0 to 120 inclusive, a locked left
			// side, or a missing or deleted check.
			if (LeftValue < 0 || LeftValue > 120 || LockedLeft || relatedCheck == null || relatedCheck.IsDeleted)
			{
				return null;
			}

			return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), LeftValue,
				MCCalculator.GetScaleValue(LeftValue, false));
		}

        public override int GetActivationCode()
        {
	        return 8480;
        }
	}
}
