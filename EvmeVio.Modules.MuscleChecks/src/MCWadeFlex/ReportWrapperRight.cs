/*
 * Reports the right side of this namespace's ModuleData records. FromWrappedData copies a record's
 * ids, values and lock flags into this subclass. ToReportParameter then builds the right-side
 * point, and CreateAverage averages such points rounded to two decimals.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.MuscleChecks.MCWadeFlex
{
	public class ReportWrapperRight : ModuleData
	{
		public override Type WrappedType
		{
			get { return typeof (ModuleData); }
		}

		public override void FromWrappedData(AbstractModuleData data)
		{
			// data must be a non-null ModuleData, or the cast or the first read throws.
			// ToReportParameter works only on the fields copied here.
			var castData = (ModuleData) data;
			CheckId = castData.CheckId;
			CustomerId = castData.CustomerId;
			DBId = castData.DBId;
			InternalId = castData.InternalId;
			RightValue = castData.RightValue;
			LockedRight = castData.LockedRight;
			LeftValue = castData.LeftValue;
			LockedLeft = castData.LockedLeft;
		}

		public override IScale CreateReportScale()
		{
			return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
		}

		public override object CreateAverage(IReportParameter[] parameter)
		{
			if (parameter.Length == 0)
			{
				return 0;
			}

			// For example, 2.0, 3.0 and 4.5 give 9.5 / 3 = 3.1666…, which becomes 3.17; an empty
			// array returns 0 instead.
			return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length, 2);
		}

		public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
		{
			// Null drops the point: a right value outside 0 to 120 inclusive, a locked right side,
			// or a missing or deleted check.
			if (RightValue < 0 || RightValue > 120 || LockedRight || relatedCheck == null || relatedCheck.IsDeleted)
			{
				return null;
			}

			return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), (double)RightValue,
				MCCalculator.GetScaleValue(RightValue, false));
		}
	}
}
