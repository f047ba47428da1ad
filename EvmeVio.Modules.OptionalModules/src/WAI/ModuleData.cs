/*
 * Holds one WAI evaluation as a database row, with item answers that start at -1, seven dimension
 * scores, a point total and an index. ToReportParameter turns the record into a report value dated
 * by its related check, and CreateAverage averages such values. AbstractContentAsXmlNode writes
 * the scores as attributes of a "dataitem" element. When an index is set, it also draws a scale
 * bitmap and stores it under the id the element names, and SumPoints totals the dimensions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;
using System.Linq;
using Font=System.Drawing.Font;
using FontStyle=System.Drawing.FontStyle;

namespace EvmeVio.Modules.OptionalModules.WAI {
  [DataTable("WAIAuswertung")]
  public class ModuleData : AbstractReportModuleData, ICloneable {
    /// <summary>
    /// Answer fields start at -1, which the code treats as unanswered, while the Dimension fields,
    /// WAIPunkte and WAIIndex start at 0.
    /// </summary>
    [DataField("ArbeitsanforderungenPhysisch", true, DataFieldTypes.Integer)]
    public int ArbeitsanforderungenPhysisch = -1;

    [DataField("ArbeitsanforderungenPsychisch", true, DataFieldTypes.Integer)]
    public int ArbeitsanforderungenPsychisch = -1;

    [DataField("ArbeitsfaehigkeitInZweiJahren", true, DataFieldTypes.Integer)]
    public int ArbeitsfaehigkeitInZweiJahren = -1;

    [DataField("Beeintraechtigung", true, DataFieldTypes.Integer)]
    public int Beeintraechtigung = -1;

    /// <summary>
    /// Because the dimensions start at 0, SumPoints returns -1 only when a dimension has been set
    /// to -1 explicitly.
    /// </summary>
    [DataField("Dimension1", true, DataFieldTypes.Integer)]
    public int Dimension1;

    [DataField("Dimension2", true, DataFieldTypes.Integer)]
    public int Dimension2;

    [DataField("Dimension3", true, DataFieldTypes.Integer)]
    public int Dimension3;

    [DataField("Dimension4", true, DataFieldTypes.Integer)]
    public int Dimension4;

    [DataField("Dimension5", true, DataFieldTypes.Integer)]
    public int Dimension5;

    [DataField("Dimension6", true, DataFieldTypes.Integer)]
    public int Dimension6;

    [DataField("Dimension7", true, DataFieldTypes.Integer)]
    public int Dimension7;

    [DataField("EinstufungDerArbeitsfaehigkeit", true, DataFieldTypes.Integer)]
    public int EinstufungDerArbeitsfaehigkeit = -1;

    [DataField("Krankenstand", true, DataFieldTypes.Integer)]
    public int Krankenstand = -1;

    [DataField("Krankheiten", true, DataFieldTypes.Integer)]
    public int Krankheiten = -1;

    [DataField("PsychischeLeistungsreservenFreude", true, DataFieldTypes.Integer)]
    public int PsychischeLeistungsreservenFreude = -1;

    [DataField("PsychischeLeistungsreservenAktivitaet", true, DataFieldTypes.Integer)]
    public int PsychischeLeistungsreservenAktivitaet = -1;

    [DataField("PsychischeLeistungsreservenZukunft", true, DataFieldTypes.Integer)]
    public int PsychischeLeistungsreservenZukunft = -1;

    [DataField("Taetigkeitstyp", true, DataFieldTypes.Integer)]
    public int Taetigkeitstyp = -1;

    [DataField("WAIPunkte", true, DataFieldTypes.Integer)]
    public int WAIPunkte;

    [DataField("WAIIndex", true, DataFieldTypes.Integer)]
    public int WAIIndex;

    #region Implementation of ICloneable

    public object Clone() {
      // The copy carries the answers and dimension scores, but WAIPunkte, WAIIndex and inherited
      // members are not assigned here, so they keep their initial values in the copy.
      return new ModuleData {
        Dimension1 = Dimension1,
        Dimension2 = Dimension2,
        Dimension3 = Dimension3,
        Dimension4 = Dimension4,
        Dimension5 = Dimension5,
        Dimension6 = Dimension6,
        Dimension7 = Dimension7,
        ArbeitsanforderungenPhysisch = ArbeitsanforderungenPhysisch,
        ArbeitsanforderungenPsychisch = ArbeitsanforderungenPsychisch,
        ArbeitsfaehigkeitInZweiJahren = ArbeitsfaehigkeitInZweiJahren,
        Beeintraechtigung = Beeintraechtigung,
        EinstufungDerArbeitsfaehigkeit = EinstufungDerArbeitsfaehigkeit,
        Krankenstand = Krankenstand,
        Krankheiten = Krankheiten,
        PsychischeLeistungsreservenFreude = PsychischeLeistungsreservenFreude,
        PsychischeLeistungsreservenAktivitaet = PsychischeLeistungsreservenAktivitaet,
        PsychischeLeistungsreservenZukunft = PsychischeLeistungsreservenZukunft,
        Taetigkeitstyp = Taetigkeitstyp
      };
    }

    #endregion

    public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck) {
      // Records with no check or a deleted check give no report value, since the check's date is
      // needed for the result.
      if (relatedCheck == null || relatedCheck.IsDeleted) {
        return null;
      }

      // An index of -1 means no result; a new record has index 0, so it still passes this test.
      if(WAIIndex==-1) {
        return null;
      }

      // The point total and the index follow typeof(int), and CreateAverage later casts each
      // Parameter to int.
      return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof (int), WAIPunkte, WAIIndex);
    }

    public override IScale CreateReportScale() {
      return new ScaleRenderer(ScaleType.RedYellowGreenDarkgreen);
    }

    public override object CreateAverage(IReportParameter[] @parameter) {
      // An empty array returns 0 instead of dividing by zero.
      if (@parameter.Length == 0) {
        return 0;
      }

      // The division is integer division, so it truncates; for values 30, 37 and 40 the sum 107
      // divided by 3 gives 35.
      return @parameter.Sum(param => (int) param.Parameter)/@parameter.Length;
    }

    protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images) {
      // Adding DBId gives each record its own key, and the element's scaleId attribute links it to
      // the bitmap added below; Dictionary.Add throws if the same record is exported twice into
      // one dictionary.
      string scaleId = "wai.image." + DBId;

      XmlElement node = doc.CreateElement("dataitem");
      node.SetAttribute("scaleId", scaleId);
      node.SetAttribute("punkte", WAIPunkte.ToString());
      node.SetAttribute("waiIndex", WAIIndex.ToString());
      node.SetAttribute("dimension1", Dimension1.ToString());
      node.SetAttribute("dimension2", Dimension2.ToString());
      node.SetAttribute("dimension3", Dimension3.ToString());
      node.SetAttribute("dimension4", Dimension4.ToString());
      node.SetAttribute("dimension5", Dimension5.ToString());
      node.SetAttribute("dimension6", Dimension6.ToString());
      node.SetAttribute("dimension7", Dimension7.ToString());

      // Without an index the element still carries scaleId, but no image is added under it.
      if(WAIIndex>-1) {
        ScaleRenderer wai = new ScaleRenderer(ScaleType.RedYellowGreenDarkgreen, WAIIndex);

        Image img = new Bitmap(900, 60);
        Graphics graphics = Graphics.FromImage(img);
        graphics.Clear(Color.White);

        // The scale is drawn into the top-left third of the 900x60 bitmap, a 300x20 rectangle, and
        // the value is drawn into the area RenderScale returns.
        Rectangle innerArea = new Rectangle(0, 0, img.Width/3, img.Height/3);
        RectangleF area = wai.RenderScale(graphics, innerArea, true, 255, 3);
        wai.RenderValue(graphics, area, 255, 3);
        // Only the Graphics is disposed here; the bitmap passes to the images dictionary and is
        // not disposed by this method.
        graphics.Dispose();

        images.Add(scaleId, img);
      }

      return node;
    }

    /// <summary>
    /// Returns the sum of the seven dimensions, or -1 if any of them is -1; for example 5, 6, 7, 4,
    /// 5, 6 and 7 give 40.
    /// </summary>
    internal int SumPoints() {
      if(Dimension1==-1 || Dimension2==-1 || Dimension3==-1 || Dimension4 == -1 || 
        Dimension5==-1 || Dimension6==-1 || Dimension7 == -1) {
        return -1;
      }

      return Dimension1 + Dimension2 + Dimension3 + Dimension4 + Dimension5 + Dimension6 + Dimension7;
    }
  }
}
