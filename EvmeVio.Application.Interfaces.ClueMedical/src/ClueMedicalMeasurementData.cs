/*
 * Measurement read back from the export tool's output: ratings and values come from a cluemed XML
 * file, and the tachometer image comes from a separate PNG. The texts for each rating are left
 * empty here and filled in afterwards by the interface.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using EvmeVio.Application.Tools.Imaging;

namespace EvmeVio.Application.Interfaces.ClueMedical
{
  [XmlRoot("cluemed")]
  public class ClueMedicalMeasurementData
  {
    /// <summary>
    /// Built once and shared by all reads, since constructing an XmlSerializer is costly.
    /// </summary>
    private static XmlSerializer _serializer = new XmlSerializer(typeof(ClueMedicalMeasurementData));
    
    [XmlElement("journalNr")]
    public string JournalNr;

    [XmlIgnore]
    public Image Tachometer;

    [XmlElement("aufnahmeZeit")]
    public string TimeStamp;

    [XmlElement("balance")]
    public ClueMedicalValueResult Balance = new ClueMedicalValueResult();

    [XmlElement("gesamturteil")]
    public ClueMedicalValueResult Gesamturteil = new ClueMedicalValueResult();

    [XmlElement("hrv_cv")]
    public ClueMedicalValueResult HRV_CV = new ClueMedicalValueResult();

    [XmlElement("herz_frequenz")]
    public ClueMedicalValueResult Herzfrequenz = new ClueMedicalValueResult();

    [XmlElement("stress_dauerhaft")]
    public ClueMedicalValueResult Stress = new ClueMedicalValueResult();

    [XmlElement("vhf")]
    public ClueMedicalValueResult VHF = new ClueMedicalValueResult();

    internal static ClueMedicalMeasurementData FromFiles(string xmlFile, string imageFile)
    {
      try
      {
        FileStream xmlStream = new FileStream(xmlFile, FileMode.Open, FileAccess.Read);

        ClueMedicalMeasurementData dataRead = (ClueMedicalMeasurementData)_serializer.Deserialize(xmlStream);

        xmlStream.Close();

        using (FileStream imgStream = new FileStream(imageFile, FileMode.Open, FileAccess.Read))
        {
          // Image.FromStream needs its stream for the image's lifetime, so the copy is made before
          // the using block closes the stream.
          dataRead.Tachometer = ImageTools.CopyImage(Image.FromStream(imgStream));
        }

        return dataRead;
      }
      catch (Exception ex)
      {
        // Any read or parse failure, for either file, is rethrown as one exception that carries
        // the original as its inner exception.
        throw new Exception("Cannot read ClueMedical Data", ex);
      }
    }
  }
}
