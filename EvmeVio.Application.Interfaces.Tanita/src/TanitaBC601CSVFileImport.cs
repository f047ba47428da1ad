/*
 * Imports body-composition measurements from a CSV file and lets the user pick one of them.
 * SelectMeasurementData drives the flow: SelectDataFile asks for a file, and ImportDataSets reads
 * it line by line. Each line becomes a BodyfatResult through the nested BC601DataLine, which
 * treats the comma-separated tokens as descriptor/value pairs and converts weights to kg, height
 * to cm and calorie intake to kcal. The results are handed to a SelectBC601DataSetControl shown in
 * a modal dialog, and the dataset chosen there is returned, or null if either dialog is not
 * confirmed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using EvmeVio.Application.Interfaces.Tanita.Controls;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Application.Interfaces.Tanita
{
  public class TanitaBC601CSVFileImport
  {
    /// <summary>
    /// Static, so it holds only the control of the most recent SelectMeasurementData call; each
    /// call replaces it with a fresh control before the dialog is shown.
    /// </summary>
    private static SelectBC601DataSetControl _control = null;

    /// <summary>
    /// Wraps one CSV line; every getter scans the raw tokens for a descriptor and reads the token
    /// right after it, so a line is read as a flat sequence of descriptor,value,descriptor,value.
    /// </summary>
    private class BC601DataLine
    {      
      /// <summary>
      /// Descriptors are matched case-sensitively, so pairs such as FR and Fr or mL and ml name
      /// different fields.
      /// </summary>
      public const String BC601FieldDescriptorDate = "DT";
      public const String BC601FieldDescriptorTime = "Ti";
      public const String BC601FieldDescriptorUserName = "UN";
      public const String BC601FieldDescriptorBodyType = "Bt";
      public const String BC601FieldDescriptorAge = "AG";
      public const String BC601FieldDescriptorGender = "Ge";
      public const String BC601FieldDescriptorPhysicalActivityLevel = "AL";
      public const String BC601FieldDescriptorHeight = "Hm";
      public const String BC601FieldDescriptorWeight = "Wk";
      public const String BC601FieldDescriptorBMI = "MI";
      public const String BC601FieldDescriptorBodyFatPercentage = "FW";
      public const String BC601FieldDescriptorMuscleMass = "mW";
      public const String BC601FieldDescriptorMuscleMassIndex = "sW";
      public const String BC601FieldDescriptorBoneMass = "bW";
      public const String BC601FieldDescriptorVisceralFatRating = "IF";
      public const String BC601FieldDescriptorDCI = "rD";
      public const String BC601FieldDescriptorMetabolicAge = "rA";
      public const String BC601FieldDescriptorBodyWaterPercentage = "ww";
      public const String BC601FieldDescriptorRightLegFatPercent = "FR";
      public const String BC601FieldDescriptorRightLegFatIndex = "SR";
      public const String BC601FieldDescriptorRightLegMuscleMass = "mR";
      public const String BC601FieldDescriptorRightLegMuscleMassIndex = "sR";
      public const String BC601FieldDescriptorRightArmFatPercent = "Fr";
      public const String BC601FieldDescriptorRightArmFatIndex = "Sr";
      public const String BC601FieldDescriptorRightArmMuscleMass = "mr";
      public const String BC601FieldDescriptorRightArmMuscleMassIndex = "Sr";
      public const String BC601FieldDescriptorLeftLegFatPercent = "FL";
      public const String BC601FieldDescriptorLeftLegFatIndex = "SL";
      public const String BC601FieldDescriptorLeftLegMuscleMass = "mL";
      public const String BC601FieldDescriptorLeftLegMuscleMassIndex = "sL";
      public const String BC601FieldDescriptorLeftArmFatPercent = "Fl";
      public const String BC601FieldDescriptorLeftArmFatIndex = "Sl";
      public const String BC601FieldDescriptorLeftArmMuscleMass = "ml";
      public const String BC601FieldDescriptorLeftArmMuscleMassIndex = "sl";
      public const String BC601FieldDescriptorTrunkFatPercent = "FT";
      public const String BC601FieldDescriptorTrunkFatIndex = "ST";
      public const String BC601FieldDescriptorTrunkMuscleMass = "mT";
      public const String BC601FieldDescriptorTrunkMuscleMassIndex = "sT";
      public const String BC601FieldDescriptorCheckSum = "CS";

      /// <summary>
      /// Header descriptors are looked up in the same token array as the measurement fields, so
      /// unit and date-format codes are read from each line itself.
      /// </summary>
      public const String BC601HeaderDescriptorUserProfileUpdateCode = "{0";
      public const String BC601HeaderDescriptorMassUnit = "~0"; // Weight units  2: kg, 3:lb, 4:st+lb
      public const String BC601HeaderDescriptorLengthUnit = "~1"; // Height units  2: cm, 3:inch
      public const String BC601HeaderDescriptorCalorimetricUnit = "~2"; // Caloric units 2: kJ, 3:kcal
      public const String BC601HeaderDescriptorFormatOfDate = "~3"; // Date format  4: DD/MM/YYYY
      public const String BC601HeaderDescriptorModelNumber = "MO";

      private String[] Entries;
      
      /// <summary>
      /// The numeric values are the codes written after the unit descriptors; comparing a token
      /// with the enum value converted to a string detects the unit.
      /// </summary>
      private enum WeightUnit
      {
        Kg = 2,
        Lb = 3,
        StLb = 4
      }

      private enum LengthUnit
      {
        Cm = 2,
        Inch = 3
      }

      private enum CaloryUnit
      {
        KJ = 2,
        KCal = 3
      }

      public BC601DataLine(String line)
      {
        // Split keeps empty tokens, so a descriptor's value stays the neighbouring token even when
        // that value is blank.
        this.Entries = line.Split(new Char[] { ',' });
      }

      /// <summary>
      /// Any field that is missing or does not parse comes out as -1, or as a value derived from
      /// -1; fields the CSV does not carry are set to -1 explicitly.
      /// </summary>
      public BodyfatResult ToBodyfatResult()
      {
        BodyfatResult result = new BodyfatResult();

        // Any code other than 3, including a missing code, means centimetres; calorie units
        // likewise fall back to kJ unless the code is 3.
        LengthUnit lengthUnit = this.GetEntryByDescriptor(BC601HeaderDescriptorLengthUnit) == ((Int32)LengthUnit.Inch).ToString() ? LengthUnit.Inch : LengthUnit.Cm;

        CaloryUnit caloryUnit = this.GetEntryByDescriptor(BC601HeaderDescriptorCalorimetricUnit) == ((Int32)CaloryUnit.KCal).ToString() ? CaloryUnit.KCal : CaloryUnit.KJ;
        
        // Weight defaults to stones plus pounds and is switched only by code 3 or 2, so a missing
        // mass code sends every weight through the stone_pound parser.
        WeightUnit weightUnit = WeightUnit.StLb;

        if (this.GetEntryByDescriptor(BC601HeaderDescriptorMassUnit) == ((Int32)WeightUnit.Lb).ToString())
          weightUnit = WeightUnit.Lb;

        if (this.GetEntryByDescriptor(BC601HeaderDescriptorMassUnit) == ((Int32)WeightUnit.Kg).ToString())
          weightUnit = WeightUnit.Kg;
        
        // Quotes are stripped from the name only; numeric fields are parsed as found, so a quoted
        // number fails to parse and yields -1.
        result.UserName = AnnihilateDisturbingQuotes(this.GetEntryByDescriptor(BC601FieldDescriptorUserName));                

        result.Age = this.GetIntEntryByDescriptor(BC601FieldDescriptorAge);

        result.BMI = this.GetDoubleEntryByDescriptor(BC601FieldDescriptorBMI);

        result.Weight = ConvertWeightvalueToKg(BC601FieldDescriptorWeight, weightUnit);

        result.TrunkMuscleMass = ConvertWeightvalueToKg(BC601FieldDescriptorTrunkMuscleMass, weightUnit);

        result.BoneMass = ConvertWeightvalueToKg(BC601FieldDescriptorBoneMass, weightUnit);

        result.MuscleMass = ConvertWeightvalueToKg(BC601FieldDescriptorMuscleMass, weightUnit);

        // Water mass comes from the percentage: 80 kg at 55 % gives 80 * 0.55 = 44 kg.
        result.BodyWaterMass = result.Weight * (this.GetDoubleEntryByDescriptor(BC601FieldDescriptorBodyWaterPercentage) / 100);

        // Protein mass is muscle minus water, e.g. 60 kg muscle and 44 kg water give 16 kg.
        result.ProteineMass = result.MuscleMass - result.BodyWaterMass;

        result.BodyFatPercentage = this.GetDoubleEntryByDescriptor(BC601FieldDescriptorBodyFatPercentage);

        // For example 20 % of 80 kg gives 16 kg of fat.
        result.BodyFatAbsolute = result.Weight * (result.BodyFatPercentage / 100);

        // A negative percentage or absolute value marks the percentage as -1; BodyFatAbsolute
        // keeps its computed value and still feeds LeanBodyMass below.
        if (result.BodyFatPercentage < 0 || result.BodyFatAbsolute < 0)
          result.BodyFatPercentage = -1;

        result.ContainsStatusMessage = false;
        
        result.DateOfMeasurement = GetMeasurementDate();

        result.ErrorOccured = false;

        result.ErrorString = String.Empty;

        result.Gender = GetGender();

        // With 80 kg weight and 16 kg fat this gives 64 kg.
        result.LeanBodyMass = result.Weight - result.BodyFatAbsolute;

        // Left arm.
        result.LeftArmFatPercentage = this.GetDoubleEntryByDescriptor(BC601FieldDescriptorLeftArmFatPercent);

        result.LeftArmMuscleMass = ConvertWeightvalueToKg(BC601FieldDescriptorLeftArmMuscleMass, weightUnit);

        // not provided by csv
        result.LeftArmFatAbsolute = -1;

        // not provided by csv
        result.LeftArmLeanMass = -1;

        // Right arm.
        result.RightArmFatPercentage = this.GetDoubleEntryByDescriptor(BC601FieldDescriptorRightArmFatPercent);

        result.RightArmMuscleMass = ConvertWeightvalueToKg(BC601FieldDescriptorRightArmMuscleMass, weightUnit);

        // not provided by csv
        result.RightArmFatAbsolute = -1;

        // not provided by csv
        result.RightArmLeanMass = -1;

        // Left leg.
        result.LeftLegFatPercentage = this.GetDoubleEntryByDescriptor(BC601FieldDescriptorLeftLegFatPercent);

        result.LeftLegMuscleMass = ConvertWeightvalueToKg(BC601FieldDescriptorLeftLegMuscleMass, weightUnit);

        // not provided by csv
        result.LeftLegFatAbsolute = -1;

        // not provided by csv
        result.LeftLegLeanMass = -1;

        // Right leg.
        result.RightLegFatPercentage = this.GetDoubleEntryByDescriptor(BC601FieldDescriptorRightLegFatPercent);

        result.RightLegMuscleMass = ConvertWeightvalueToKg(BC601FieldDescriptorRightLegMuscleMass, weightUnit);

        // not provided by csv
        result.RightLegFatAbsolute = -1;

        // not provided by csv
        result.RightLegLeanMass = -1;

        // Trunk.
        result.TrunkFatPercentage = this.GetDoubleEntryByDescriptor(BC601FieldDescriptorTrunkFatPercent);

        result.TrunkMuscleMass = ConvertWeightvalueToKg(BC601FieldDescriptorTrunkMuscleMass, weightUnit);

        // not provided by csv
        result.TrunkFatMass = -1;

        // not provided by csv
        result.TrunkFatFreeMass = -1;

        result.LevelVisceralFat = this.GetIntEntryByDescriptor(BC601FieldDescriptorVisceralFatRating);

        // Height is truncated to whole units before the inch conversion, so 70.9 inches becomes 70
        // * 2.54 = 177.8 and then 177 cm.
        result.SizeInCm = (int)this.GetDoubleEntryByDescriptor(BC601FieldDescriptorHeight);

        if (lengthUnit == LengthUnit.Inch)
          result.SizeInCm = (int)(result.SizeInCm * 2.54);

        // The body-type code is cast directly; a missing code becomes (TanitaBodytype)(-1).
        result.TanitaBodyType = (TanitaBodytype)this.GetIntEntryByDescriptor(BC601FieldDescriptorBodyType);

        result.MetabolicAge = this.GetDoubleEntryByDescriptor(BC601FieldDescriptorMetabolicAge);

        // not provided by csv
        result.BasalMetabolicRateKCal = -1;

        result.DailyCaloryIntakekCal = this.GetDoubleEntryByDescriptor(BC601FieldDescriptorDCI);

        // Converts kJ to kcal: 10000 kJ * 0.23885 gives about 2388.5 kcal.
        if (caloryUnit == CaloryUnit.KJ)
          result.DailyCaloryIntakekCal *= 0.2388458966274959459200005246;

        return result;
      }

      /// <summary>
      /// Returns kg: stone values are first turned into pounds, then pounds are multiplied by
      /// 0.45359237, so 11_4 gives 158 lb, about 71.67 kg. A -1 from a failed lookup is scaled as
      /// well, becoming about -0.454 for pound-based units.
      /// </summary>
      private Double ConvertWeightvalueToKg(String fieldDescriptor, WeightUnit weightUnit)
      {
        Double value;

        // stones + pounds
        if (weightUnit == WeightUnit.StLb)
          value = this.GetStonePoundWeightAsPounds(fieldDescriptor);
        else
          value = this.GetDoubleEntryByDescriptor(fieldDescriptor);

        if (weightUnit == WeightUnit.Lb || weightUnit == WeightUnit.StLb)
          value *= 0.45359237;

        return value;
      }

      /// <summary>
      /// Reads a value of the form stones_pounds, e.g. 11_4 gives 14 * 11 + 4 = 158 pounds. Returns
      /// -1 if there is no underscore or either part fails to parse; parts after a second
      /// underscore are ignored, and pounds are parsed with the current culture.
      /// </summary>
      private Double GetStonePoundWeightAsPounds(String fieldDescriptor)
      {
        String[] stones_pounds = AnnihilateDisturbingQuotes(this.GetEntryByDescriptor(fieldDescriptor)).Split(new Char[] { '_' });

        if (stones_pounds.Length < 2)
          return -1;

        Int32 stones;

        if (!Int32.TryParse(stones_pounds[0], out stones))
          return -1;

        Double pounds;

        if (!Double.TryParse(stones_pounds[1], out pounds))
          return -1;

        return 14 * stones + pounds;
      }

      /// <summary>
      /// A missing or unparsable gender code (-1) falls back to Male; any other integer is cast
      /// unchecked.
      /// </summary>
      private TanitaController.TanitaGender GetGender()
      {
        Int32 result = this.GetIntEntryByDescriptor(BC601FieldDescriptorGender);

        if (result == -1)
          return TanitaController.TanitaGender.Male;

        else 
          return (TanitaController.TanitaGender)result;
      }

      /// <summary>
      /// Only date-format code 4 is parsed; any other code, or a date not matching dd/MM/yyyy,
      /// yields the current time. If the date parses but the time does not, midnight of that date
      /// is used; otherwise the time's hour, minute and second are joined to the date, dropping
      /// fractions of a second.
      /// </summary>
      private DateTime GetMeasurementDate()
      {
        if (this.GetIntEntryByDescriptor(BC601HeaderDescriptorFormatOfDate) == 4)
        {
          DateTime result;

          DateTimeFormatInfo dateTimeFormatInfo = CultureInfo.CreateSpecificCulture("en-en").DateTimeFormat;

          if (!DateTime.TryParseExact(AnnihilateDisturbingQuotes(AnnihilateDisturbingQuotes(this.GetEntryByDescriptor(BC601FieldDescriptorDate))), "dd/MM/yyyy", dateTimeFormatInfo, DateTimeStyles.NoCurrentDateDefault, out result))
            return DateTime.Now;

          DateTime time;

          // NoCurrentDateDefault keeps a time-only string from picking up today's date; only its
          // hour, minute and second are used.
          if (!DateTime.TryParse(AnnihilateDisturbingQuotes(AnnihilateDisturbingQuotes(this.GetEntryByDescriptor(BC601FieldDescriptorTime))), dateTimeFormatInfo, DateTimeStyles.NoCurrentDateDefault, out time))
            return result.Date;

          else
            return new DateTime(result.Year, result.Month, result.Day, time.Hour, time.Minute, time.Second); 
        }

        else
          return DateTime.Now;
      }

      private static String AnnihilateDisturbingQuotes(String value)
      {
        // Removes every double quote, not only surrounding ones.
        return value.Replace("\"", "");
      }

      /// <summary>
      /// Returns the token after the first exact match of the descriptor, or an empty string if the
      /// descriptor is absent or is the last token. Tokens are compared unchanged, so a descriptor
      /// wrapped in quotes or spaces is not found.
      /// </summary>
      private String GetEntryByDescriptor(String fieldDescriptor)
      {
        for (Int32 i = 0; i < this.Entries.Length; ++i)
        {
          if (this.Entries[i] == fieldDescriptor && this.Entries.Length > (i + 1))
            return this.Entries[i + 1];
        }
         
        return String.Empty;
      }

      private Int32 GetIntEntryByDescriptor( String fieldDescriptor)
      {
        Int32 result;

        // -1 doubles as the failure value, so a genuine -1 cannot be told apart from a missing
        // field.
        if (Int32.TryParse(this.GetEntryByDescriptor(fieldDescriptor), out result))
          return result;
                    
        return -1;
      }
            
      private Double GetDoubleEntryByDescriptor(String fieldDescriptor)
      {
        Double result;

        // Parses with a fixed culture name instead of the current one, so the result does not
        // follow the user's regional settings; NumberStyles.Float accepts a sign, a decimal point
        // and an exponent but no thousands separators.
        NumberFormatInfo numberFormatInfo = CultureInfo.CreateSpecificCulture("en-en").NumberFormat;

        if (Double.TryParse(this.GetEntryByDescriptor(fieldDescriptor), NumberStyles.Float, numberFormatInfo, out result))
          return result;

        return -1;
      }
    }

    /// <summary>
    /// Returns null when the file dialog is cancelled or the selection dialog ends with anything
    /// but OK; otherwise it returns the dataset chosen in the control.
    /// </summary>
    public static BodyfatResult SelectMeasurementData()
    {
      String dataFile = SelectDataFile();

      if (String.IsNullOrEmpty(dataFile))
        return null;

      _control = new SelectBC601DataSetControl();

      _control.SetDataSets = ImportDataSets(dataFile);

      return
        EvmeVio.GUI.Controls.EvmeVioUI.Instance.ShowDialog(_control, GlobalizationManager.Instance.GetString(typeof(SelectBC601DataSetControl), "MeasurementDialogHeadline"), 600, 480, true, true) != System.Windows.Forms.DialogResult.OK ?
        null : _control.SelectedDataset;
    }

    /// <summary>
    /// Every line, including blank or header lines, yields one result and none are skipped, so the
    /// list has as many entries as the file has lines.
    /// </summary>
    private static List<BodyfatResult> ImportDataSets(String dataFile)
    {
      List<BodyfatResult> bodyFatResults = new List<BodyfatResult>();

      using (StreamReader fileReader = new StreamReader(dataFile))
      {
        while (!fileReader.EndOfStream)
          bodyFatResults.Add(new BC601DataLine(fileReader.ReadLine()).ToBodyfatResult());
      }

      return bodyFatResults;
    }

    /// <summary>
    /// Returns an empty string on cancel, which SelectMeasurementData treats as no selection; the
    /// dialog accepts a single existing .csv file.
    /// </summary>
    private static String SelectDataFile()
    {
      OpenFileDialog dialog = new OpenFileDialog();

      dialog.AddExtension = true;
      dialog.CheckFileExists = true;
      dialog.CheckPathExists = true;
      dialog.DefaultExt = "csv";
      dialog.DereferenceLinks = true; 
      dialog.Filter = "CSV-Files|*.csv";
      dialog.Multiselect = false;
      dialog.Title = GlobalizationManager.Instance.GetString(typeof(TanitaBC601CSVFileImport), "selectFileDialog");

      return dialog.ShowDialog() != DialogResult.OK ? String.Empty : dialog.FileName;
    }
  }
}
