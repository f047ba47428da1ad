/*
 * Paints a body composition chart as 20 vertical bars, each worth 5 percent. A gray background row
 * comes first. Fat then fills bars from the left, and either ECM and BCM or plain FFM fill the
 * rest. A lower row shows the water shares as semi-transparent bars. CutDigits snaps every
 * percentage to a multiple of 5 before bars are compared with it.
 */
using System.Drawing;

namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
	internal static class DiagramRenderer
	{
		#region Private constants

		private const byte ALPHA = 200;

		#endregion

		internal static void DrawDiagram(Graphics graphics, Rectangle bounds, BodyCompositionData data, Color backColor, Color borderColor, Color fmColor, Color ffmColor, Color ecmColor, Color bcmColor, Color ecwColor, Color icwColor)
		{
			graphics.Clear(backColor);

			if (data == null)
			{
				return;
			}

			using (new Pen(Color.Gray))
			{
				//background
				for (int i = 0; i < 20; i++)
				{
					DrawBar(graphics, bounds, 20, i, 0.58f, 0.87f, 0.023255814f, Color.LightGray);
				}
			}

			// Without both FM and FFM percentages, only the gray background is shown.
			if (data.FM_Percent <= -1d || data.FFM_Percent <= -1d)
			{
				return;
			}

			// Example: FM 23.7 gives cutFM 20, so bars 0 to 3, which start at 0, 5, 10 and 15
			// percent, are fat.
			int cutFM = CutDigits(data.FM_Percent, 20);

			for (int i = 0; i < 20; i++)
			{
				if (PercentageOfBox(20, i) < cutFM)
				{
					DrawBar(graphics, bounds, 20, i, 0.58f, 0.87f, 0.023255814f, fmColor);
					continue;
				}

				if (data.ECM_Percent != -1d && data.BCM_Percent != -1d)
				{
					// With cutFM 20 and ECM 30, cutECM is 50, so bars 4 to 9 are ECM and the rest
					// are BCM.
					int cutECM = cutFM + CutDigits(data.ECM_Percent, 20);

					if (PercentageOfBox(20, i) < cutECM)
					{
						DrawBar(graphics, bounds, 20, i, 0.58f, 0.87f, 0.023255814f, ecmColor);
					}
					else
					{
						DrawBar(graphics, bounds, 20, i, 0.58f, 0.87f, 0.023255814f, bcmColor);
					}

					if (data.ECW_Percent > 0d && data.ICW_Percent > 0d)
					{
						// The water bars meet at the ECM/BCM boundary: ECW fills the bars just
						// left of it and ICW those just right of it.
						int cutECW = cutECM - CutDigits(data.ECW_Percent, 20);

						if (PercentageOfBox(20, i) >= cutECW && PercentageOfBox(20, i) < cutECM)
						{
							DrawBar(graphics, bounds, 20, i, 0.23f, 0.87f, 0.6511f, Color.FromArgb(ALPHA, ecwColor));
						}

						int cutICW = cutECM + CutDigits(data.ICW_Percent, 20);

						if (PercentageOfBox(20, i) >= cutECM && PercentageOfBox(20, i) < cutICW)
						{
							DrawBar(graphics, bounds, 20, i, 0.23f, 0.87f, 0.6511f, Color.FromArgb(ALPHA, icwColor));
						}
					}
					else
					{
						if (data.TBW_Percent > 0d)
						{
							int cutTBW = cutECM + CutDigits(data.TBW_Percent, 20); 

							if (PercentageOfBox(20, i) >= cutECM && PercentageOfBox(20, i) < cutTBW)
							{
								DrawBar(graphics, bounds, 20, i, 0.23f, 0.87f, 0.6511f, Color.FromArgb(ALPHA, icwColor));
							}
						}
					}
				}
				else
				{
					DrawBar(graphics, bounds, 20, i, 0.58f, 0.87f, 0.023255814f, ffmColor);

					if (data.ECW_Percent > 0d && data.ICW_Percent > 0d)
					{
						// Without ECM and BCM, the water bars are anchored at the right edge
						// instead: ICW takes the last bars and ECW the ones before them.
						int cutECW = CutDigits(100d, 20) - CutDigits(data.ECW_Percent, 20) - CutDigits(data.ICW_Percent, 20);
						int cutICW = CutDigits(100d, 20) - CutDigits(data.ICW_Percent, 20);
						
						if (PercentageOfBox(20, i) >= cutECW && PercentageOfBox(20, i) < cutICW)
						{
							DrawBar(graphics, bounds, 20, i, 0.23f, 0.87f, 0.6511f, Color.FromArgb(ALPHA, ecwColor));
						}

						if (PercentageOfBox(20, i) >= cutICW)
						{
							DrawBar(graphics, bounds, 20, i, 0.23f, 0.87f, 0.6511f, Color.FromArgb(ALPHA, icwColor));
						}
					}
					else
					{
						if (data.TBW_Percent > 0d)
						{
							int cutTBW = CutDigits(100d, 20) - CutDigits(data.TBW_Percent, 20);

							if (PercentageOfBox(20, i) >= cutTBW)
							{
								DrawBar(graphics, bounds, 20, i, 0.23f, 0.87f, 0.6511f, Color.FromArgb(ALPHA, icwColor));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// sizePerBox is 5. value/5 is rounded to one decimal and then truncated: 23.7 gives 4.74,
		/// then 4.7, then 4, so 20, while 24.9 gives 4.98, then 5.0, so 25.
		/// </summary>
		private static int CutDigits(double value, int numberOfBoxes)
		{
			var sizePerBox = 100 / numberOfBoxes;

			return sizePerBox * (int)System.Math.Round(value / sizePerBox, 1);
		}

		private static float PercentageOfBox(int numberOfBoxes, int boxCounter)
		{
			return boxCounter * (100f / numberOfBoxes);
		}

		private static void DrawBar(Graphics graphics, Rectangle bounds, int numberOfBoxes, int boxCounter, float height, float width, float yOffset, Color barColor)
		{
			using (var brush = new SolidBrush(barColor))
			{
				DrawRect(graphics, bounds, Pens.Black, brush, bounds.Width, bounds.Height, numberOfBoxes, boxCounter,height, width, yOffset);
			}
		}

		/// <summary>
		/// Each slot is width/20 pixels wide (integer division) and the bar uses 0.87 of that,
		/// which leaves a gap. Top and height are fractions of the total height, so the main row
		/// covers about 2.3% to 60.3% and the water row starts at 65.1%. Positions use only the
		/// width and height of bounds.
		/// </summary>
		private static void DrawRect(Graphics graphics, Rectangle bounds, Pen pen, Brush brush, int width, int height, int numberOfBoxes, int boxNumber, float boxHeight, float boxWidth, float yOffset)
		{
			var width_Single = (width / numberOfBoxes);
			var left = boxNumber * width_Single;

			var rect = new Rectangle(left, (int)(height * yOffset), (int)((width * boxWidth) / numberOfBoxes), (int)(height * boxHeight));

			graphics.FillRectangle(brush, rect);
			graphics.DrawRectangle(pen, rect);
		}
	}
}
