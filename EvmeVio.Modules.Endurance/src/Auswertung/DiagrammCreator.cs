/*
 * Draws a step-test dataset onto a Diagramm control, either as pulse over power or, when
 * ShowAsPulseTime is set, as pulse over time. CreateDiagram computes the PWC once with
 * PWCCalculator, then resets the diagram's lactate threshold, IAS and recom-source flag. It sets
 * them again from AnalysisType through LaktateTresholds, plots each entry, sets localized headline
 * and axis labels, and calls Invalidate to request a repaint. PWCInfo carries the PWC result, with
 * -1 meaning not set.
 */
using EvmeVio.Modules.Endurance.Auswertung.Controls;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.Endurance.Stufentest;
using EvmeVio.Modules.Endurance.Auswertung;

namespace EvmeVio.Modules.Endurance.Auswertung
{
	/// <summary>
	/// CreateDiagram passes PWCType and PWCPower to ShowPWC in both modes, and PWCxPos only in
	/// pulse/time mode.
	/// </summary>
	public class PWCInfo
	{
		public double PWCPower = -1;
		public double PWCperKilogramm = -1;
		public int PWCType = -1;
		public double PWCxPos = -1;
	}

	public static class DiagrammCreator
	{
		/// <summary>
		/// Resetting the threshold, IAS and recom source before SetLaktateTresholds matters. That
		/// method changes nothing when ShowLaktat is false, so without the reset a reused diagram
		/// would keep the lines of an earlier dataset.
		/// </summary>
		private static void InitializeDiagramm(Diagramm diagramm, StufentestDataset stufentestData)
		{
			diagramm.FullDataSet = stufentestData;
			diagramm.SetLaktateIAS(-1);
			diagramm.SetRecomSource(false);
			diagramm.SetLaktateTreshold(-1);

			SetLaktateTresholds(diagramm, stufentestData);
		}

		private static void SetLaktateTresholds(Diagramm diagramm, StufentestDataset stufentestData)
		{
			if (stufentestData.ShowLaktat)
			{
				diagramm.SetRecomSource(false);
				// AnalysisType 0 and any unknown code switch the threshold off (-1). Codes 1 to 4
				// set fixed thresholds of 2, 3, 4 and 5, and codes 5 to 10 use LaktateTresholds.
				// Only 7, 8 and 9 also set an IAS and turn the recom source on. Example: code 7
				// with a first-step lactate of 1.2 sets the threshold to 2.7 and the IAS to 1.7.
				switch (stufentestData.AnalysisType)
				{
					case 0:
						diagramm.SetLaktateTreshold(-1);
						break;
					case 1:
						diagramm.SetLaktateTreshold(2.0);
						break;
					case 2:
						diagramm.SetLaktateTreshold(3.0);
						break;
					case 3:
						diagramm.SetLaktateTreshold(4.0);
						break;
					case 4:
						diagramm.SetLaktateTreshold(5.0);
						break;
					case 5:
						diagramm.SetLaktateTreshold(LaktateTresholds.LaktatFreiburg(stufentestData));
						break;
					case 6:
						diagramm.SetLaktateTreshold(LaktateTresholds.LaktatMader(stufentestData));
						break;
					case 7:
						diagramm.SetLaktateTreshold(LaktateTresholds.LaktatDickhut(stufentestData));
						diagramm.SetLaktateIAS(LaktateTresholds.IASDickhut(stufentestData));
						diagramm.SetRecomSource(true);
						break;
					case 8:
						diagramm.SetLaktateTreshold(LaktateTresholds.LaktatKindermann(stufentestData));
						diagramm.SetLaktateIAS(LaktateTresholds.IASKindermann(stufentestData));
						diagramm.SetRecomSource(true);
						break;
					case 9:
						diagramm.SetLaktateTreshold(LaktateTresholds.LaktatSimon(stufentestData));
						diagramm.SetLaktateIAS(LaktateTresholds.IASSimon(stufentestData));
						diagramm.SetRecomSource(true);
						break;
					case 10:  //Nachbelastung
						diagramm.SetLaktateTreshold(LaktateTresholds.LaktatNachbelastung(stufentestData));
						break;
					default:
						//Aus
						diagramm.SetLaktateTreshold(-1);
						break;
				}
			}
		}

		public static void CreateDiagram(Diagramm diagramm, StufentestDataset stufentestData)
		{
			string headline = "";
			string yUnitString = "";
			string xUnitString = "";

			// Computed once before the mode branch, so both modes show the same PWC values.
			PWCInfo pwcInfo = PWCCalculator.CalcPWC(stufentestData);

			if (!stufentestData.ShowAsPulseTime)
			{
				InitializeDiagramm(diagramm, stufentestData);
				// When PWCi is set, PWCiTargetPulse goes in the slot that otherwise takes PWCType.
				// The x position is -1 in this mode.
				diagramm.ShowPWC((stufentestData.PWCi) ? stufentestData.PWCiTargetPulse : pwcInfo.PWCType, stufentestData.PWCi, -1, pwcInfo.PWCPower, -1);
				int diagrammType = 0;

				// In this branch Entries may be null and null rows are skipped; the pulse/time
				// branch below does the same.
				if (stufentestData.Entries != null)
				{
					foreach (EntryData data in stufentestData.Entries)
					{
						if (data != null)
						{
							// Puls -1 marks an entry with no pulse. It gets a point with -1 values
							// at its entry number instead of its measured values.
							if (data.Puls == -1)
							{
								diagramm.DrawDiagrammPoint(data.Number, 0, -1, -1, -1, data.BorgType, stufentestData.ShowBorg, "", -1, -1);
								diagramm.DrawLaktatePowerPoint(data.Number, -1, -1, -1, -1, -1);
							}
							else
							{
								diagramm.DrawPulsePowerPoint(data.Number, data.Time, data.Puls, data.Power, stufentestData.PowerUnit, data.BorgValue, data.BorgType, stufentestData.ShowBorg, data.Blutdruck);
								diagramm.DrawLaktatePowerPoint(data.Number, data.Power, data.Laktat, data.Power, data.Laktat, data.Puls);
							}
						}
					}
				}

				DrawHeadlinesAndUnitsPulsePower(stufentestData, out headline, out yUnitString, out xUnitString);
				// The diagram type codes are 0 for pulse/power and 4 for pulse/power with lactate.
				// The pulse/time branch uses 1 and 5.
				diagrammType = 0;

				if (stufentestData.ShowLaktat)
					diagrammType = 4;

				diagramm.SetDiagramParameters(diagrammType, headline, xUnitString, yUnitString, stufentestData.PowerUnit, stufentestData.ShowBorg, GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "laktatunit"));
				diagramm.Invalidate();
			}
			else
			{
				InitializeDiagramm(diagramm, stufentestData);
				// PWCxPos is passed only in pulse/time mode.
				diagramm.ShowPWC((stufentestData.PWCi) ? stufentestData.PWCiTargetPulse : pwcInfo.PWCType, stufentestData.PWCi, -1, pwcInfo.PWCPower, pwcInfo.PWCxPos);
				xUnitString = GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "labelPuls") + " " + GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "minutes");
				yUnitString = GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "labelPuls") + " " + GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "labelPulsUnit");
				// These parameters, type 2 with a fixed headline, hold while the entries are
				// plotted. The call after the loop replaces them with the localized headline and
				// type 1 or 5.
				diagramm.SetDiagramParameters(2, "Puls/Zeit Analyse", xUnitString, yUnitString, stufentestData.PowerUnit, stufentestData.ShowBorg, "");


				if (stufentestData.Entries != null)
				foreach (EntryData data in stufentestData.Entries)
				{
					if (data != null)
					{
						if (data.Puls == -1)
						{
							diagramm.DrawDiagrammPoint(data.Number, 0, -1, -1, -1, data.BorgType, stufentestData.ShowBorg, "", -1, -1);
							diagramm.DrawLaktatePowerPoint(data.Number, -1, -1, -1, -1, -1);
						}
						else
						{
							// Time is the x value for the pulse and lactate points here, where the
							// pulse/power branch passes Power.
							diagramm.DrawDiagrammPoint(data.Number, data.Time, data.Time, data.Puls, data.BorgValue, data.BorgType, stufentestData.ShowBorg, data.Blutdruck, data.Power, data.Puls);
							diagramm.DrawLaktatePowerPoint(data.Number, data.Time, data.Laktat, data.Power, data.Laktat, data.Puls);
						}
					}
				}

				DrawHeadlineAndUnitsPulsTime(out headline, out yUnitString, out xUnitString);
				int diagrammType = 1;

				if (stufentestData.ShowLaktat)
				{
					diagrammType = 5;
				}

				diagramm.SetDiagramParameters(diagrammType, headline, xUnitString, yUnitString, stufentestData.PowerUnit, stufentestData.ShowBorg, GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "laktatunit"));
				diagramm.Invalidate();
			}
		}

		private static void DrawHeadlineAndUnitsPulsTime(out string headline, out string yUnitString, out string xUnitString)
		{
			headline = GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "headlinePulsTime");
			yUnitString = GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "labelPuls") + " " + GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "labelPulsUnit");
			xUnitString = GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "labelTime");
		}

		private static void DrawHeadlinesAndUnitsPulsePower(StufentestDataset stufentestData, out string headline, out string yUnitString, out string xUnitString)
		{
			headline = GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "headlinePulsPower");
			yUnitString = GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "labelPuls") + " " + GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "labelPulsUnit");
			xUnitString = GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "labelPowerUnitWatt");

			// PowerUnit 1 gives metres per second and 2 gives kilometres per hour. Any other value
			// keeps the watt label set above.
			if (stufentestData.PowerUnit == 1) { xUnitString = GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "labelPowerUnitMetersPerSecond"); }

			if (stufentestData.PowerUnit == 2) { xUnitString = GlobalizationManager.Instance.GetUIString(typeof(DiagrammCreator), "labelPowerUnitKilometresPerHour"); }
		}
	}
}
