/*
 * Holds one exercise as placed in a workout and converts it to and from XML with a single static
 * XmlSerializer. The constructors copy fields from an ExerciseInfo and load customer-specific
 * additional data. Info itself is not serialized; it is restored through the exerciseInfo
 * attribute, whose setter looks the info up in the workout factory. ToXml first adds exercise,
 * panorama and QR images for the linked info to a dictionary the caller supplies, then serializes.
 * FromXml deserializes into a temporary instance and copies its fields onto this one.
 * ExerciseDataSet is one typed text entry in the parameter array.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools;
using log4net;

namespace EvmeVio.Application.Workout.Exercises
{
  /// <summary>
  /// Diese Klasse enthält alle wichtigen Informationen über eine Übung.
  /// </summary>
  [XmlRoot("ExerciseData")]
  public class ExerciseData : IXmlConvertable
  {
    /// <summary>
    /// Logger.
    /// </summary>
    private static readonly ILog Logger = LogManager.GetLogger(typeof(ExerciseData));
    /// <summary>
    /// XML-Serializer.
    /// </summary>
    private static readonly XmlSerializer _serializer = new XmlSerializer(typeof (ExerciseData));

    /// <summary>
    /// ID des Übung in einem Training.
    /// </summary>
    [XmlElement("number")]
    public string Number;
    /// <summary>
    /// Vollständiger Pfad zu einem Video.
    /// </summary>
    [XmlElement("video")]
    public string Video;

    /// <summary>
    /// API Datenbank Id.
    /// </summary>
    [XmlElement("apiId")]
    public string ApiId;

    /// <summary>
    /// Übungsparameter.
    /// </summary>
    [XmlArray("data")]
    [XmlArrayItem("entry")]
    public ExerciseDataSet[] Data;
    /// <summary>
    /// Kundenspezifische Zusatzdaten.
    /// </summary>
    [XmlElement("additionalData")]
    public ExerciseAdditionalData AdditionalData;
    /// <summary>
    /// Übungsbeschreibung.
    /// </summary>
    [XmlElement("description")]
    public string Description;
    /// <summary>
    /// Eindeutige ID der Übung.
    /// </summary>
    [XmlAttribute("id")]
    public string Id;
    /// <summary>
    /// Interne Nummer.
    /// </summary>
    [XmlAttribute("internalNumber")]
    public int InternalNumber;
    /// <summary>
    /// Übungsname.
    /// </summary>
    [XmlElement("name")]
    public string Name;
    /// <summary>
    /// Panorama verfügbar?
    /// </summary>
    [XmlAttribute("panorama")]
    public bool PanoramaAvailable;

    /// <summary>
    /// Template-ID.
    /// </summary>
    [XmlElement("AttributeTemplate")]
    public string AttributeTemplateId = "default";
    /// <summary>
    /// Kategorie-ID.
    /// </summary>
    [XmlAttribute("templateSetId")]
    public string CategoryId = "";

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public ExerciseData()
    {
      // Every instance gets a fresh id here, including the temporary one XmlSerializer builds in
      // FromXml, where the id read from XML then replaces it.
      Id = ApplicationHelperTools.CreateId();
    }

    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="info">Übungsinformationsklasse.</param>
    /// <param name="templateId">ID des Templates.</param>
    public ExerciseData(ExerciseInfo info, string templateId) : this(info)
    {
      // Template ID übernehmen
      AttributeTemplateId = templateId;

      // Erhobene Daten?
      if (AdditionalData == null)
      {
        // Kundenspezifische Zusatzdaten laden
        AdditionalData = ExerciseToCustomerDataManager.GetCustomerSpecificExerciseAdditionalData(ModuleBroker.Instance.CurrentCustomer, info);
      }
    }

    /// <summary>
    /// Chains through the (info, templateId) constructor, which already loads AdditionalData for
    /// the current customer, so the given customer is only used when that lookup left
    /// AdditionalData null.
    /// </summary>
    public ExerciseData(ExerciseInfo info, string templateId, Customer customer) : this(info, templateId)
    {
      if (AdditionalData == null)
      {
        AdditionalData = ExerciseToCustomerDataManager.GetCustomerSpecificExerciseAdditionalData(customer, info);
      }
    }

    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="info">Übungsinformationsklasse.</param>
    public ExerciseData(ExerciseInfo info) : this()
    {
      Info = info;
      // -1 is the default internal number. The info's own number replaces it only for API-exported
      // infos when the common debug setting is on.
      InternalNumber = -1;
      Number = info.Number;
      Description = info.Description;
      Name = info.Name;

      // The VideoAvailable setter discards its value, so the property keeps reporting
      // Info.VideoAvailable.
      VideoAvailable = info.VideoAvailable;
      PanoramaAvailable = info.PanoramaAvailable;

      if (info.UserDefined)
      {
        Video = info.Video;
      }
      else
      {
        Video = info.Video;
      }

      // Debug?
      if (info.IsExportedToApi && EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
      {
        InternalNumber = Info.InternalNumber;
      }

      // Erhobene Daten?
      if (AdditionalData == null)
      {
        // Kundenspezifische Zusatzdaten laden
        AdditionalData = ExerciseToCustomerDataManager.GetCustomerSpecificExerciseAdditionalData(ModuleBroker.Instance.CurrentCustomer, info);
      }
    }

    /// <summary>
    /// Übungsinfo.
    /// </summary>
    [XmlIgnore]
    public ExerciseInfo Info { get; private set; }

    /// <summary>
    /// Referenz-ID der gültigen Übungsinformation.
    /// </summary>
    [XmlAttribute("exerciseInfo")]
    public string ExerciseInfoId
    {
      // Returns null when no info is linked, in which case the exerciseInfo attribute is left out
      // of the XML.
      get
      {
        if (Info == null)
        {
          return null;
        }

        return Info.Id;
      }

      set
      {
        // Deserialization runs this setter, so reading the exerciseInfo attribute resolves the
        // info by id through the workout factory and replaces any Info set before.
        Info = WorkoutManager.Instance.Factory.GetExerciseInfoById(value, false);
      }
    }

    /// <summary>
    /// Ist ein Video zugänglich?
    /// </summary>
    [XmlAttribute("video")]
    public bool VideoAvailable
    {
      get
      {
        if (Info == null)
        {
          return false;
        }

        return Info.VideoAvailable;
      }

      // Assignments are ignored, including those XmlSerializer makes, so the video attribute in
      // XML never changes the value read back.
      set { }
    }

    #region IXmlConvertable

    /// <summary>
    /// Wandelt die Daten in XML um.
    /// </summary>
    /// <param name="images">Bilder werden in die Liste eingefügt.</param>
    /// <returns>XML-String.</returns>
    public string ToXml(Dictionary<string, Image> images)
    {
      // Bilder hinzufügen?
      if (images != null && Info != null)
      {
        // Exercise
        if (!images.ContainsKey(Info.Id))
        {
          // One dictionary can be shared across exercises. The keys are the bare info id for the
          // exercise picture, "pano_" plus id for the panorama, "QRID" plus id for an id QR code
          // and "QR" plus id for a video URL QR code. Each key is added only once, so exercises
          // linked to the same info reuse the images.
          Image img = WorkoutManager.Instance.Factory.GetImage(Info);

          images.Add(Info.Id, img);
        }

        // Panorama
        if (!images.ContainsKey("pano_" + Info.Id))
        {
          Image img = WorkoutManager.Instance.Factory.GetPanoramaImage(Info, -1);

          // PanoramaAvailable is set only when an image is found, and only on the call that first
          // adds it. Later calls with the same dictionary and id leave the flag as it was.
          if (img != null)
          {
            PanoramaAvailable = true;

            images.Add("pano_" + Info.Id, img);
          }
        }

        // QR-Code für ID
        if (!images.ContainsKey("QRID" + Info.Id))
        {
          Image img = EvmeVio.Application.Tools.QRCode.CreateQrCode(Info.Id);

          images.Add("QRID" + Info.Id, img);
        }

        // Video
        if (Info.VideoAvailable && !string.IsNullOrEmpty(Info.Video))
        {
          // Einmalig das Video aufnehmen
          if (string.IsNullOrEmpty(Video))
          {
            // Video is taken from the info only while still empty, so a video already set on this
            // exercise is kept and is what the URL QR code encodes.
            Video = Info.UserDefined ? Info.Video : Info.Video;
          }
          
          // QR-Code der URL
          if (!images.ContainsKey("QR" + Info.Id))
          {
            Image img = EvmeVio.Application.Tools.QRCode.CreateQrCode(Video);

            images.Add("QR" + Info.Id, img);
          }
        }
      }

      // XML erstellen
      using (StringWriter writer = new StringWriter())
      {
        // Serializing after the image step means a PanoramaAvailable or Video change made above is
        // already in the XML.
        _serializer.Serialize(writer, this);

        return writer.ToString();
      }
    }

    /// <summary>
    /// XML zu Daten umsetzen.
    /// </summary>
    /// <param name="xml">XML-String.</param>
    public void FromXml(string xml)
    {
      try
      {
        using (StringReader reader = new StringReader(xml))
        {
          // If the XML does not yield an ExerciseData, nothing is changed. Otherwise its fields
          // are copied onto this object rather than replacing it.
          ExerciseData newData = _serializer.Deserialize(reader) as ExerciseData;

          if (newData != null)
          {
            AdditionalData = newData.AdditionalData;
            Description = newData.Description;

            Data = newData.Data;

            Id = newData.Id;

            Name = newData.Name;

            Number = newData.Number;
            // The internal number read from XML is dropped. It is refilled below only in debug
            // mode for API-exported infos.
            InternalNumber = -1;

            AttributeTemplateId = newData.AttributeTemplateId;
            CategoryId = newData.CategoryId;

            ExerciseInfoId = newData.ExerciseInfoId;

            // An empty video string clears Video. A null or non-empty one is copied as is.
            if (newData.Video == string.Empty)
            {
              Video = "";
              VideoAvailable = false;
            }
            else
            {
              Video = newData.Video;
              VideoAvailable = newData.VideoAvailable;
            }

            ExerciseInfoId = newData.ExerciseInfoId;
            // Info comes from the temporary instance, which resolved it through the ExerciseInfoId
            // setter while it was being deserialized.
            Info = newData.Info;
            PanoramaAvailable = newData.PanoramaAvailable;

            // Debug?
            if (Info.IsExportedToApi && EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
            {
              InternalNumber = Info.InternalNumber;
            }

            // ApiId is kept only when the workout was not loaded from a template and the current
            // workout itself has an API id. In every other case it is cleared.
            if (WorkoutManager.Instance.CurrentWorkoutSource == WorkoutManager.WorkoutSources.Template)
            {
              // Es gibt keine ID.
              ApiId = null;
            }
            else
            {
              // API ID?
              if (WorkoutManager.Instance.CurrentWorkout?.ApiId != null)
              {
                ApiId = newData.ApiId;
              }
              else
              {
                ApiId = null;
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure, including malformed XML, is only logged, and fields already copied before
        // the failure stay changed.
        Logger.Error(ex);
      }
    }
    #endregion

    /// <summary>
    /// Overwrites the first fieldData.Count entries of Data in order and leaves later ones
    /// untouched. Example: Data of length 5 and 3 fields replace Data[0] to Data[2]. If Data is
    /// shorter than the list, a warning is shown and nothing is copied.
    /// </summary>
    public void FillDataFields(List<ExerciseDataSet> fieldData)
    {
      if (Data.Length < fieldData.Count)
      {
        ApplicationHelperTools.ShowWarning("Fehler beim Übertragen der Übungsparameter", "Die Übung " + Name + " konnte die Übungsparameter nicht aufnehmen.", false, false);
        return;
      }

      var i = 0;

      for (var f = 0; f < fieldData.Count; f++)
      {
        Data[i] = fieldData[f];

        i++;
      }
    }
    #region IXmlConvertable Members

    /// <summary>
    /// Reports the concrete type to IXmlConvertable callers.
    /// </summary>
    public Type GetDataType()
    {
      return typeof(ExerciseData);
    }

    #endregion
  }

  /// <summary>
  /// Eintrag der Übungsparameter.
  /// </summary>
  public class ExerciseDataSet
  {
    /// <summary>
    /// An entry is serialized as an element whose type attribute holds Type and whose text holds
    /// Content.
    /// </summary>
    [XmlAttribute("type")]
    public ExerciseDataType Type;
    [XmlText]
    public string Content = "";

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public ExerciseDataSet()
    {
    }

    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="type"></param>
    public ExerciseDataSet(ExerciseDataType type)
    {
      Type = type;
    }

    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="content"></param>
    public ExerciseDataSet(ExerciseDataType type, string content) : this(type)
    {
      Content = content;
    }
  }
}
