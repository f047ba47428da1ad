namespace EvmeVio.Modules.RequiredModules.Ruhepuls
{
  using System.Collections.Generic;
  using System.Drawing;
  using Application;
  using Application.Database;
  using Application.Database.Attributes;
  using Application.DataObjects;
  using Application.Modules;
  using Application.Statistics;
  using GUI.Controls;
  using System;
  using System.Linq;
  using System.Xml;

  [DataTable("Ruhepuls")]
  public class ModuleData : AbstractReportModuleData
  {
    /// <summary>
    /// -1 marks a pulse that was never recorded, and the report and export code checks for it.
    /// </summary>
    [DataField("Ruhepuls", true, DataFieldTypes.Double)] public double Ruhepuls = -1;

    [DataField("Eingabepuls", true, DataFieldTypes.Double)] public double EingabePuls = -1;

    [DataField("Tagespuls", false, DataFieldTypes.Double)] public double Tagespuls = -1;

    [DataField("SekundenMessung", true, DataFieldTypes.Boolean)] public bool SekundenMessung;

    /// <summary>
    /// Initializes a new instance of the <see cref="ModuleData" /> class.
    /// </summary>
    public ModuleData()
    {
    }

    /// <summary>
    /// Import data from old EvmeVio file format.
    /// </summary>
    /// <param name="module">The module.</param>
    /// <param name="customer">The customer.</param>
    /// <param name="check">The check.</param>
    /// <param name="data">The data.</param>
    /// <returns>List of data objects for the module or null.</returns>
    protected override AbstractModuleData[] ImportOldEvmeVioData(IModule module, Customer customer, Check check, XmlNode data)
    {
      XmlNode mod = data.SelectSingleNode("module[@id='Vitalfunktionen']");
      if (mod != null)
      {
        ModuleData moduleData = new ModuleData();
        moduleData.CheckId = check.Internal.CheckID;
        moduleData.InternalId = ApplicationHelperTools.CreateId();

        XmlNode node = mod.SelectSingleNode("data/ModuleData/Puls/text()");
        if ((node != null) && (!string.IsNullOrEmpty(node.Value)))
        {
          // An imported pulse is both the measured and the entered value.
          moduleData.Ruhepuls = moduleData.EingabePuls = double.Parse(node.Value);
          moduleData.SekundenMessung = false;
        }

        // The module is returned even without a Puls value, and its pulse fields then stay at -1.
        return new [] { moduleData };
      }

      // Null means the old file had no Vitalfunktionen module to import.
      return null;
    }

    /// <summary>
    /// Get data contents.
    /// </summary>
    /// <param name="module">Module that contains this data.</param>
    /// <param name="doc">The XML document to use.</param>
    /// <param name="images">Dictionary of images with image id as key and image as value.</param>
    /// <returns>Data node.</returns>
    protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
    {
      // The same id links the XML node's scaleId to the image in the dictionary.
      string imgId = "ruhepuls.image." + this.DBId;
      XmlElement node = doc.CreateElement("dataitem");
      node.SetAttribute("ruhepuls", Ruhepuls.ToString());
      node.SetAttribute("eingabepuls", this.EingabePuls.ToString());
      node.SetAttribute("sekundenMessung", this.SekundenMessung.ToString());
      node.SetAttribute("tagespuls", this.Tagespuls.ToString());
      node.SetAttribute("scaleId", imgId);

      // GetPulsValue returning -1 makes the scale fall back to Tagespuls. If both give -1, no
      // image is added, but the node still carries the scaleId.
      int value = PulsCalculator.GetPulsValue(this.Ruhepuls);
      if (value == -1)
      {
        value = PulsCalculator.GetPulsValue(this.Tagespuls);
      }

      if (value > -1)
      {
        ScaleRenderer sr = new ScaleRenderer(ScaleType.DarkgreenGreenYellowOrangeRedDarkRed, value);

        Image image = new Bitmap(900, 60);
        Graphics graphic = Graphics.FromImage(image);
        graphic.Clear(Color.White);

        // The layout rectangle is 300x20, a third of the 900x60 bitmap. The renderers also receive
        // 3 as their last argument.
        Rectangle rect = new Rectangle(0, 0, image.Width / 3, image.Height / 3);
        RectangleF scaleRect = sr.RenderScale(graphic, rect, true, 0xff, 3);
        sr.RenderValue(graphic, scaleRect, 0xff, 3);

        graphic.Dispose();
        // Add throws on a duplicate key, so each image id must be used only once per dictionary.
        // The id is made unique by appending DBId.
        images.Add(imgId, image);
      }

      return node;
    }

    /// <summary>
    /// Convert to report parameter.
    /// </summary>
    /// <param name="providerId">The report provider Id.</param>
    /// <param name="customer">Customer report is being generated for.</param>
    /// <param name="relatedCheck">Current check.</param>
    /// <returns>
    /// The report parameter.
    /// </returns>
    public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
    {
      // -1 means the value was never set. A check with neither a resting nor a daytime pulse
      // produces no report parameter.
      if ((relatedCheck == null) || (relatedCheck.IsDeleted) || ((this.Ruhepuls == -1) && (Tagespuls == -1)))
      {
        return null;
      }

      // Ruhepuls takes priority, and Tagespuls is reported only when Ruhepuls is unset.
      if (this.Ruhepuls == -1)
      {
        return new ReportParameter(InternalId,
                                   relatedCheck.CheckDate,
                                   Tagespuls.GetType(),
                                   Tagespuls,
                                   PulsCalculator.GetPulsValue(Tagespuls));
      }
      return new ReportParameter(InternalId,
                                 relatedCheck.CheckDate,
                                 this.Ruhepuls.GetType(),
                                 this.Ruhepuls,
                                 PulsCalculator.GetPulsValue(this.Ruhepuls));
    }

    /// <summary>
    /// Create IScale object that renders the scale belonging to data object.
    /// </summary>
    /// <returns>IScale object.</returns>
    public override IScale CreateReportScale()
    {
      return new ScaleRenderer(ScaleType.DarkgreenGreenYellowOrangeRedDarkRed);
    }

    /// <summary>
    /// Create an average. This methos calulates the average for all provided parameters.
    /// Return value must be same type as input between paramter.
    /// </summary>
    /// <param name="parameter">The parameter.</param>
    /// <returns>Average value.</returns>
    public override object CreateAverage(IReportParameter[] parameter)
    {
      // An empty array returns 0 instead of dividing by zero. Otherwise the mean is rounded, e.g.
      // 62, 65 and 70 give 197 / 3 = 65.67, which rounds to 66.
      if (parameter.Length == 0)
      {
        return 0;
      }

      // we know that IReportParameter.Parameter is always of type double here
      return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length);
    }
  }
}
