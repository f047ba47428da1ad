/*
 * Turns one stored record of the MCLWSFlex table into one report point per side. ModuleData
 * reports the left value. ReportWrapperRight names ModuleData as its wrapped type, copies that
 * instance's fields in FromWrappedData and then reports the right value. Both classes average
 * points and pick their scale the same way.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.MuscleChecks.MCLWSFlex
{
	[DataTable("MCLWSFlex")]
	public class ModuleData: MCModuleData
	{
		public override object CreateAverage(IReportParameter[] parameter)
		{
			if (parameter.Length == 0)
			{
				return 0;
			}

			// Rounded mean, e.g. 2.0, 3.0 and 4.5 give 9.5 / 3 = 3.1666…, which becomes 3.17; the
			// empty check above avoids 0.0 / 0, which is NaN.
			return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length, 2);
		}

		public override IScale CreateReportScale()
		{
			return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
		}

		public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
		{
			// Null drops the point: a left value below 0 or above 120 (120 itself passes), a
			// locked left side, or a missing or deleted check.
			if (LeftValue < 0 || LeftValue > 120 || LockedLeft || relatedCheck == null || relatedCheck.IsDeleted)
			{
				return null;
			}

			return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), LeftValue,
				MCCalculator.GetScaleValue(LeftValue, false));
		}

        public override int GetActivationCode()
        {
	        return 8482;
        }
	}

	public class ReportWrapperRight : ModuleData
	{
		public override Type WrappedType
		{
			get { return typeof (ModuleData); }
		}

		/// <summary>
		/// Must run before ToReportParameter, which reads the copied RightValue and LockedRight.
		/// data must be a non-null ModuleData, or the cast or the first read throws.
		/// </summary>
		public override void FromWrappedData(AbstractModuleData data)
		{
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

			return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length, 2);
		}

		public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
		{
			// Same filter, applied to the right side only, so a locked right side drops out even
			// when the left one is reported.
			if (RightValue < 0 || RightValue > 120 || LockedRight || relatedCheck == null || relatedCheck.IsDeleted)
			{
				return null;
			}

			return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), RightValue,
				MCCalculator.GetScaleValue(RightValue, false));
		}
	}
}
