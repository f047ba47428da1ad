/*
 * Holds the question catalogs of an anamnesis module as an XML-serializable tree: a templates root
 * with template elements, each holding question elements. One shared XmlSerializer reads
 * configurations from a file or a string and writes them back to a string. GetTemplate resolves a
 * template id with fallbacks, and the static helpers load the built-in configuration and merge its
 * templates into the user's. Questions create their display controls by reflection from a type
 * name, and the rest of the module renders, imports and builds statistics through those controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis
{
  [XmlRoot("templates")]
  public class TemplateConfiguration
  {
    /// <summary>
    /// Created once and reused for all reads and writes, since constructing an XmlSerializer for a
    /// type is costly.
    /// </summary>
    private static readonly XmlSerializer _xs = new XmlSerializer(typeof (TemplateConfiguration));
    /// <summary>
    /// Opens the file read-only and closes it after deserializing; a missing file makes FileStream
    /// throw.
    /// </summary>
    public static TemplateConfiguration FromFile(string file)
    {
      using(var stream = new FileStream(file, FileMode.Open, FileAccess.Read))
      {
        return _xs.Deserialize(stream) as TemplateConfiguration;
      }
    }
    public static TemplateConfiguration FromXml(string xml)
    {
      using (var sr = new StringReader(xml))
      {
        return _xs.Deserialize(sr) as TemplateConfiguration;
      }
    }
    public string ToXml()
    {
      using(var sw = new StringWriter())
      {
        _xs.Serialize(sw, this);
        return sw.ToString();
      }
    }

    [XmlAttribute("default")]
    public string Default = "default";

    [XmlElement("template")]
    public Template[] Templates = new Template[0];

    /// <summary>
    /// Resolves an id in three steps: the first template with that id, else the first one marked
    /// default, else the first template. Returns null only when Templates is null or empty. For
    /// example, an unknown id with templates A and B, where B is default, gives B.
    /// </summary>
    public Template GetTemplate(string id)
    {
      if (Templates == null) return null;

      var templates = Templates.Where(t => t.Id == id);
      foreach (var t in templates)
        return t;

      var defaults = Templates.Where(t => t.IsDefault);
      foreach (var t in defaults)
        return t;

      if (Templates.Length == 0) return null;

      return Templates[0];
    }

    /// <summary>
    /// Loads the built-in configuration only when none has been given yet; an existing instance is
    /// left as it is. The path from config.InternalTemplatePath goes through ProcessPath, and a
    /// missing file yields an empty configuration with no templates.
    /// </summary>
    public static void InternalConfiguration(ref TemplateConfiguration internalConfiguration, ref ModuleConfiguration config)
    {
      if (internalConfiguration == null)
      {
        var path = ApplicationHelperTools.ProcessPath(config.InternalTemplatePath);
        if (File.Exists(path))
        {
          internalConfiguration = FromFile(path);
        }
        else
        {
          internalConfiguration = new TemplateConfiguration();
        }
      }
    }

    /// <summary>
    /// A null user configuration, or one without a template array, is replaced by the same internal
    /// instance. Otherwise, internal templates whose id is not yet present are appended after the
    /// user's, so a user template takes precedence over an internal one with the same id.
    /// </summary>
    public static void MergeConfigs(ref TemplateConfiguration userTemplateConfig, ref TemplateConfiguration internalConfiguration)
    {
      
      if (userTemplateConfig==null || userTemplateConfig.Templates==null)
      {
        userTemplateConfig = internalConfiguration;
      }

      else
        {
          var newTemps = new List<Template>(userTemplateConfig.Templates);

          // interne Templates hinzufuegen, falls es sie noch nicht geben sollte..
          foreach (var tmpl in internalConfiguration.Templates)
          {
            if (!newTemps.Any(t => tmpl.Id == t.Id))
              newTemps.Add(tmpl);
          }

          userTemplateConfig.Templates = newTemps.ToArray();
        }
      }
  }

  public class Template
  {
    [XmlAttribute("id")]
    public string Id;
    [XmlAttribute("default")]
    public bool IsDefault;
    [XmlAttribute("name")]
    public string Name;
    [XmlElement("question")]
    public Question[] Questions;
    [XmlAttribute("locked")]
    public bool Locked;

    /// <summary>
    /// The catalog combo box shows templates by this name, since ComboBox displays items through
    /// ToString.
    /// </summary>
    public override string ToString()
    {
      return Name;
    }

    /// <summary>
    /// The copy gets a new id, the localized "copy" prefix before the name and copies of all
    /// questions with new ids, so records saved for the original match no question of the copy.
    /// IsDefault and Locked keep their default false.
    /// </summary>
    public Template CreateCopy()
    {
      return new Template
      {
        Id = ApplicationHelperTools.CreateId(),
        Name =
          GlobalizationManager.Instance.GetUIString(GetType(), "copy") + Name,
        Questions = Questions == null ? new Question[0] : Questions.Select(q => q.CreateCopy()).ToArray()
      };
    }

    /// <summary>
    /// Localized "question" label followed by the number of questions, which is 0 when Questions is
    /// null.
    /// </summary>
    public string ToInfoString()
    {
      var count = 0;
      if (Questions != null) count = Questions.Length;
      
      return GlobalizationManager.Instance.GetUIString(GetType(), "question") + count;
    }
  }

  public class Question
  {
    [XmlAttribute("id")]
    public string Id;
    [XmlElement("text")]
    public string Text;

    [XmlAttribute("category")]
    public string Category = "";

    [XmlElement("description")]
    public string Description;

    [XmlElement("display")]
    public string DisplayControl;

    [XmlElement("statiscticsId")]
    public string StatisticsId = "";
    [XmlElement("config")]
    public string Config;

    [XmlElement("definitions")]
    public XmlNode Definitions;

    /// <summary>
    /// Without an XML attribute mapping, XmlSerializer writes this public field as an element named
    /// after the field.
    /// </summary>
    public bool ShowInReChecks = true;

    [XmlAttribute("value")]
    public long Value;

    [XmlElement("custom")]
    public XmlNode Custom;

    [XmlElement("statisticsEnabled")]
    public bool StatisticsEnabled;

    

    /// <summary>
    /// The copy gets a new id; Custom is cleared, and StatisticsId and StatisticsEnabled keep their
    /// defaults. Definitions is assigned by reference, so copy and original share the same XmlNode.
    /// </summary>
    public Question CreateCopy()
    {
      var result = new Question();

      result.Id = ApplicationHelperTools.CreateId();
      result.Text = Text;
      result.DisplayControl = DisplayControl;
      result.Definitions = Definitions;
      result.ShowInReChecks = ShowInReChecks;
      result.Config = Config;
      result.Category = Category;
      result.Value = Value;
      result.Custom = null;
      result.Description = Description;

      return result;
    }

    /// <summary>
    /// Resolves DisplayControl as a type name with Type.GetType and instantiates it through
    /// TryCreateInstance. Returns null when the name is missing, the type is not found or no
    /// BaseDisplayControl results. A missing name also shows the question text in a message box.
    /// </summary>
    public BaseDisplayControl CreateDisplayControl()
    {
      if (DisplayControl == null) System.Windows.Forms.MessageBox.Show(Text);
      if (DisplayControl == null) return null;
      var cType = Type.GetType(DisplayControl);
      if (cType == null)
        return null;
      return cType.TryCreateInstance() as BaseDisplayControl;
    }

    /// <summary>
    /// Null when no display control can be created; otherwise that control builds the statistics
    /// provider for this question.
    /// </summary>
    public DynamicStatisticsProvider CreateStatisticsProvider(Module anamnesisModule)
    {
      return this.CreateDisplayControl()?.CreateStatisticsProvider(this, anamnesisModule);
    }
  }

}
