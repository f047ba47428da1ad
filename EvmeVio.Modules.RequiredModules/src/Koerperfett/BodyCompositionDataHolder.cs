/*
 * Keeps one BodyCompositionData record and moves it between seven on-screen text boxes, the
 * module's ModuleData record and the unit conversions. FillData and CollectData pick the percent
 * or kg field set by input type. Unparsable text becomes -1 and -1 is shown as an empty box, so -1
 * marks a missing value throughout, including the two ratio indexes. StoreDataInHolder and
 * GetDataFromHolder map the record to and from ModuleData, where FM is called BF and FFM is called
 * LBM. SetBodyCompositionData derives the other unit set from the weight carried in the record.
 */
using System;

namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
	using Modules.RequiredModules.Koerperdaten;

	using EvmeVio.Application.Broker;
	using EvmeVio.GUI.Controls.TouchControls;

	internal class BodyCompositionDataHolder
	{
		#region Constructor

		internal BodyCompositionDataHolder()
		{
			this.Data = new BodyCompositionData("Koerperfett");
		}

		#endregion

		#region Properties

		public BodyCompositionData Data { get; set; }

		#endregion

		#region Data methods

		/// <summary>
		/// Clears the record, takes the body weight from the Koerperdaten module service when a
		/// broker and that service both exist, then writes the cleared values into the boxes for
		/// the given input type.
		/// </summary>
		internal void ResetData(BodyCompositionInputType inputType, ref OskTextBox textFm, ref OskTextBox textFfm, ref OskTextBox textTbw, ref OskTextBox textBcm, ref OskTextBox textEcm, ref OskTextBox textIcw, ref OskTextBox textEcw)
		{
			this.Data.ResetData();

			if (ModuleBroker.Instance != null && ModuleBroker.Instance.GetModuleService("Koerperdaten") != null)
			{
				var koerperdaten = ((KoerperdatenService)ModuleBroker.Instance.GetModuleService("Koerperdaten")).Invoke();

				this.Data.Weight = koerperdaten.Weight;
			}

			this.FillData(inputType, ref textFm, ref textFfm, ref textTbw, ref textBcm, ref textEcm, ref textIcw, ref textEcw);
		}

		/// <summary>
		/// Reads only the boxes' Text and leaves the other unit set in Data as it was; an input
		/// type other than Percent or Kg changes nothing. Example in Kg mode: FM box "18.5" in a
		/// culture using '.' sets FM_Kg to 18.5, and an empty FFM box sets FFM_Kg to -1.
		/// </summary>
		internal void CollectData(BodyCompositionInputType inputType, ref OskTextBox textFm, ref OskTextBox textFfm, ref OskTextBox textTbw, ref OskTextBox textBcm, ref OskTextBox textEcm, ref OskTextBox textIcw, ref OskTextBox textEcw)
		{
			switch (inputType)
			{
				case BodyCompositionInputType.Percent:

					this.Data.FM_Percent = ParseString(textFm.Text);
					this.Data.FFM_Percent = ParseString(textFfm.Text);
					this.Data.TBW_Percent = ParseString(textTbw.Text);
					this.Data.BCM_Percent = ParseString(textBcm.Text);
					this.Data.ECM_Percent = ParseString(textEcm.Text);
					this.Data.ICW_Percent = ParseString(textIcw.Text);
					this.Data.ECW_Percent = ParseString(textEcw.Text);

					return;

				case BodyCompositionInputType.Kg:

					this.Data.FM_Kg = ParseString(textFm.Text);
					this.Data.FFM_Kg = ParseString(textFfm.Text);
					this.Data.TBW_Kg = ParseString(textTbw.Text);
					this.Data.BCM_Kg = ParseString(textBcm.Text);
					this.Data.ECM_Kg = ParseString(textEcm.Text);
					this.Data.ICW_Kg = ParseString(textIcw.Text);
					this.Data.ECW_Kg = ParseString(textEcw.Text);

					return;
			}
		}

		/// <summary>
		/// Mirror of CollectData, so collecting and then filling returns the same values, apart
		/// from rounding to two decimals.
		/// </summary>
		internal void FillData(BodyCompositionInputType inputType, ref OskTextBox textFm, ref OskTextBox textFfm, ref OskTextBox textTbw, ref OskTextBox textBcm, ref OskTextBox textEcm, ref OskTextBox textIcw, ref OskTextBox textEcw)
		{
			switch (inputType)
			{
				case BodyCompositionInputType.Percent:

					textFm.Text = CreateDoubleString(this.Data.FM_Percent);
					textFfm.Text = CreateDoubleString(this.Data.FFM_Percent);
					textTbw.Text = CreateDoubleString(this.Data.TBW_Percent);
					textBcm.Text = CreateDoubleString(this.Data.BCM_Percent);
					textEcm.Text = CreateDoubleString(this.Data.ECM_Percent);
					textIcw.Text = CreateDoubleString(this.Data.ICW_Percent);
					textEcw.Text = CreateDoubleString(this.Data.ECW_Percent);

					return;

				case BodyCompositionInputType.Kg:

					textFm.Text = CreateDoubleString(this.Data.FM_Kg);
					textFfm.Text = CreateDoubleString(this.Data.FFM_Kg);
					textTbw.Text = CreateDoubleString(this.Data.TBW_Kg);
					textBcm.Text = CreateDoubleString(this.Data.BCM_Kg);
					textEcm.Text = CreateDoubleString(this.Data.ECM_Kg);
					textIcw.Text = CreateDoubleString(this.Data.ICW_Kg);
					textEcw.Text = CreateDoubleString(this.Data.ECW_Kg);

					return;
			}
		}

		/// <summary>
		/// Parses with the current culture's number format; empty or non-numeric text yields -1.
		/// </summary>
		private static double ParseString(string text)
		{
			double res;

			if (!double.TryParse(text, out res))
			{
				return -1d;
			}

			return res;
		}

		/// <summary>
		/// -1 becomes an empty box and any other value is rounded to two decimals, e.g. 12.3456
		/// shows as 12.35.
		/// </summary>
		private static string CreateDoubleString(double val)
		{
			return val == -1d ? string.Empty : Math.Round(val, 2).ToString();
		}

		#endregion

		#region Held data methods

		internal static BodyCompositionData CreateTemporaryData(ModuleData data)
		{
			var holder = new BodyCompositionDataHolder();
			holder.StoreDataInHolder(data);

			return holder.Data;
		}

		/// <summary>
		/// Keeps the passed object itself, so later changes made through this holder also appear in
		/// the caller's record; a null argument throws at the DataInputType check.
		/// </summary>
		internal void SetBodyCompositionData(BodyCompositionData args)
		{
			this.Data = args;

			if (args.DataInputType == BodyCompositionInputType.Percent)
			{
				//raise methods to calculate kg values
				this.CalculateKgValues(args.Weight);
			}
			else
			{
				//raise methods to calculate percent values
				this.CalculatePercentValues(args.Weight);
			}
		}

		/// <summary>
		/// Weight is not written, and the two indexes are copied as stored, so GetECMBCMIndex and
		/// GetECWICWIndex have to run first if fresh ratios are needed.
		/// </summary>
		internal void GetDataFromHolder(ModuleData data)
		{
			data.BCM_ECM_Index = this.Data.BCMECMIndex;
			data.ICW_ECW_Index = this.Data.ICWECWIndex;

			data.BCM = this.Data.BCM_Percent;
			data.BCM_Kg = this.Data.BCM_Kg;
			data.BF = this.Data.FM_Percent;
			data.BF_Kg = this.Data.FM_Kg;
			data.ECM = this.Data.ECM_Percent;
			data.ECM_Kg = this.Data.ECM_Kg;
			data.ECW = this.Data.ECW_Percent;
			data.ECW_Kg = this.Data.ECW_Kg;
			data.ICW = this.Data.ICW_Percent;
			data.ICW_Kg = this.Data.ICW_Kg;
			data.LBM = this.Data.FFM_Percent;
			data.LBM_Kg = this.Data.FFM_Kg;
			data.TBW = this.Data.TBW_Percent;
			data.TBW_Kg = this.Data.TBW_Kg;
		}

		internal void StoreDataInHolder(ModuleData data)
		{
			// Resetting first makes fields that ModuleData does not supply take whatever ResetData
			// sets, instead of values left over from an earlier record.
			this.Data.ResetData();

			this.Data.ICWECWIndex = data.ICW_ECW_Index;
			this.Data.BCMECMIndex = data.BCM_ECM_Index;

			this.Data.FM_Percent = data.BF;
			this.Data.FM_Kg = data.BF_Kg;

			this.Data.FFM_Percent = data.LBM;
			this.Data.FFM_Kg = data.LBM_Kg;

			this.Data.TBW_Percent = data.TBW;
			this.Data.TBW_Kg = data.TBW_Kg;

			this.Data.ECM_Percent = data.ECM;
			this.Data.ECM_Kg = data.ECM_Kg;

			this.Data.BCM_Percent = data.BCM;
			this.Data.BCM_Kg = data.BCM_Kg;

			this.Data.ICW_Percent = data.ICW;
			this.Data.ICW_Kg = data.ICW_Kg;

			this.Data.ECW_Percent = data.ECW;
			this.Data.ECW_Kg = data.ECW_Kg;
		}

		#endregion

		#region Calculation methods

		internal void CalculateKgValues(double weight)
		{
			this.Data.PercentToKg(weight);
		}

		internal void CalculatePercentValues(double weight)
		{
			this.Data.KgToPercent(weight);
		}

		/// <summary>
		/// Clears the stored index first, so every -1 return also leaves BCMECMIndex at -1. A
		/// missing ECM gives -1, and so does a BCM of zero or less, which avoids dividing by zero.
		/// Example: ECM 20 and BCM 40 store and return 0.5.
		/// </summary>
		internal double GetECMBCMIndex()
		{
			this.Data.BCMECMIndex = -1d;

			if (this.Data.ECM_Percent == -1d)
			{
				return -1d;
			}

			if (this.Data.BCM_Percent <= 0d)
			{
				return -1d;
			}

			return this.Data.BCMECMIndex = Math.Round(this.Data.ECM_Percent / this.Data.BCM_Percent, 2);
		}

		/// <summary>
		/// Same pattern for water: ECW 18 and ICW 27 give 0.666..., which is stored and returned as
		/// 0.67.
		/// </summary>
		internal double GetECWICWIndex()
		{
			this.Data.ICWECWIndex = -1d;

			if (this.Data.ECW_Percent == -1d)
			{
				return -1d;
			}

			if (this.Data.ICW_Percent <= 0d)
			{
				return -1d;
			}

			return this.Data.ICWECWIndex = Math.Round(this.Data.ECW_Percent / this.Data.ICW_Percent, 2);
		}

		#endregion
	}

}
