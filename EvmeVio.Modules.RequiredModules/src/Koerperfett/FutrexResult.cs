/*
 * Holds a patient's data for a body fat measurement, together with result fields that start at
 * zero. The constructor takes the current language code and works out the age in full years.
 * GetParametersString formats the inputs as space-separated KEY:value pairs.
 */
using System;
using System.Globalization;

namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
	using EvmeVio.Application.Globalization;

	public struct FutrexResult
	{
		public string language;
		public string gender;
		public DateTime birthday;
		public double weight;
		public double height;
		public int age;
		public double bmi;
		public double bfr;
		public double bfa;
		public double bwr;
		public double bwa;
		public double ffm;

		public FutrexResult(int gender, DateTime birthday, double weight, double height)
		{
			this.language = GlobalizationManager.LanguageCode;
			// Gender 0 becomes "F" and any other value becomes "M".
			this.gender = gender == 0 ? "F" : "M";
			this.birthday = birthday;
			this.weight = weight;
			this.height = height;
			// The age is the difference in years, minus one when this year's birthday is still
			// ahead.
			this.age = DateTime.Now.Year - birthday.Year;
			if (birthday.AddYears(this.age) > DateTime.Now)
				this.age--;
			 
			this.bmi = 0;
			this.bfr = 0;
			this.bfa = 0;
			this.bwr = 0;
			this.bwa = 0;
			this.ffm = 0;
		}

		/// <summary>
		/// Values are built with the invariant culture and the date of birth as dd.MM.yyyy. The WEI
		/// value is computed from weight.
		/// </summary>
		public string GetParametersString()
		{
			// Example: height 178.4 and weight 72.5 give HEI:178 and WEI:7250.
			return " LNG:" + language + " " +
				"SEX:" + gender + " " +
				"HEI:" + Math.Round(this.height, 0).ToString(CultureInfo.InvariantCulture) + " " +
				"WEI:" + Math.Round((this.weight * 100), 0).ToString(CultureInfo.InvariantCulture) + " " +
				"DOB:" + birthday.ToString("dd.MM.yyyy");
		}

		public FutrexError ParseResults(string resultstring)
		{
			return FutrexError.fdecNoError;
		}

	}
}
