/*
 * Holds one check's height, weight and BMI as a database row, with -1 meaning unset. It can build
 * an entry from legacy XML. For reports it writes an XML data item and, when BMI has a category, a
 * coloured scale image. It also turns the height or BMI into report parameters and averages them
 * to two decimals.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
  [DataTable("Koerperdaten")]
  public class ModuleData : AbstractReportModuleData
  {
    /// <summary>
    /// All three fields start at -1, which ToReportParameter treats as no value.
    /// </summary>
    [DataField("BMI", false, DataFieldTypes.Double)]
    public double BMI = -1;

    [DataField("Size", true, DataFieldTypes.Double)]
    public double Size = -1;

    [DataField("Weight", true, DataFieldTypes.Double)]
    public double Weight = -1;

    protected override AbstractModuleData[] ImportOldEvmeVioData(IModule module, Customer customer, Check check, XmlNode data)
    {
      XmlNode node = data.SelectSingleNode("module[@id='Koerpereigenschaften']");

      if (node == null)
      {
        return null;
      }

      var bmiModuleData = new ModuleData
      {
        CheckId = check.Internal.CheckID,
        InternalId = ApplicationHelperTools.CreateId()
      };

      XmlNode sizeData = node.SelectSingleNode("data/ModuleData/Groesse/text()");
      if (!String.IsNullOrEmpty(sizeData?.Value))
      {
        // Invariant culture fixes the decimal point, so "180.5" parses as 180.5 on any machine;
        // non-numeric text throws FormatException. A missing or empty node leaves the field at -1.
        bmiModuleData.Size = double.Parse(sizeData.Value, CultureInfo.InvariantCulture);
      }

      XmlNode weightData = node.SelectSingleNode("data/ModuleData/Gewicht/text()");
      if (!String.IsNullOrEmpty(weightData?.Value))
      {
        bmiModuleData.Weight = double.Parse(weightData.Value, CultureInfo.InvariantCulture);
      }

      // BMI is computed even when size or weight stayed at -1; the result then depends on how
      // CalcBMI handles that input.
      bmiModuleData.BMI = BMICalculator.CalcBMI(bmiModuleData.Size, bmiModuleData.Weight);

      return new AbstractModuleData[] { bmiModuleData };
    }

    protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
    {
      // DBId makes the key unique per row and ties this attribute to the image stored under the
      // same key; images.Add throws if the key already exists.
      String scaleId = "koerperdaten.image." + DBId;
      XmlElement itemRoot = doc.CreateElement("dataitem");
      itemRoot.SetAttribute("scaleId", scaleId);
      // Custom formats drop trailing zeros and follow the current culture: 175.26 gives "175.3",
      // 72.456 gives "72.46", 0 gives an empty string, and -1 stays "-1".
      itemRoot.SetAttribute("size", Size.ToString("#.#", LocalizationProperties.CurrentCulture));
      itemRoot.SetAttribute("weight", Weight.ToString("#.##", LocalizationProperties.CurrentCulture));
      itemRoot.SetAttribute("bmi", BMI.ToString("#.##", LocalizationProperties.CurrentCulture));

      int value = BMICalculator.GetBMIValue(BMI);
      // With no category, no image is drawn and images stays unchanged.
      if (value <= -1)
      {
        return itemRoot;
      }

      var scale = new ScaleRenderer(ScaleType.BeigeDarkgreenGreenYellowOrangeRedDarkRed, value);
      Image image = new Bitmap(900, 60);
      Graphics graphics = Graphics.FromImage(image);
      graphics.Clear(Color.White);
      // The scale is drawn into a 300 by 20 rectangle, the top-left third of the 900 by 60 bitmap.
      var pos = new Rectangle(0, 0, image.Width / 3, image.Height / 3);
      RectangleF scalePos = scale.RenderScale(graphics, pos, true, 0xFF, 3);
      scale.RenderValue(graphics, scalePos, 0xFF, 3);

      // Only the Graphics is disposed here; the bitmap passes to the images dictionary.
      graphics.Dispose();
      images.Add(scaleId, image);

      return itemRoot;
    }

    public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
    {
      if (relatedCheck == null || relatedCheck.IsDeleted)
      {
        return null;
      }

      // Only "Groesse" yields height, with -1 as its category; every other providerId yields BMI.
      if (providerId == "Groesse")
      {
        if (Size == -1)
        {
          return null;
        }
        return new ReportParameter(providerId, relatedCheck.CheckDate, Size.GetType(), Size, -1);
      }

      if (BMI == -1)
      {
        return null;
      }

      // BMI parameters are keyed by providerId.
      return new ReportParameter(providerId, relatedCheck.CheckDate, BMI.GetType(), BMI, BMICalculator.GetBMIValue(BMI));
    }

    public override IScale CreateReportScale()
    {
      return new ScaleRenderer(ScaleType.BeigeDarkgreenGreenYellowOrangeRedDarkRed);
    }

    public override object CreateAverage(IReportParameter[] parameter)
    {
      if (parameter.Length == 0)
      {
        return 0;
      }

      // Each Parameter must hold a boxed double. For example, 22.1, 23.4 and 24.0 sum to 69.5,
      // divided by 3 give 23.1666…, and round to 23.17. The empty case returns a boxed int 0
      // instead.
      return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length, 2);
    }
  }
}
