/*
 * Persists one answered question of an anamnesis check: the question id, the template it came
 * from, the answer content as a string, its points and extra custom data, each mapped to a
 * database column through DataField. An answer only makes sense together with its template. The
 * XML export and both keyword methods therefore look up the template by TemplateId, find the
 * question by QuestionId, build that question's display control, load Content and Points into it
 * and let the control produce the output. Import of older data works the other way round: each
 * stored value is handed to a display control to convert. Derived modules supply the import node
 * name and an activation code.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Interfaces.EvmeVioImport;
using EvmeVio.Application.Modules;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis
{
  /// <summary>
  /// Base data object of anamnesis modules.
  /// </summary>
  public abstract class ModuleData : AbstractModuleData
  {
    [DataField("questionId", true, DataFieldTypes.VarChar, 36)]
    public string QuestionId = "";

    [DataField("templateId", false, DataFieldTypes.VarChar, 36)]
    public string TemplateId = "";

    /// <summary>
    /// Answer in the form produced by a display control's CreateContent and read back by its
    /// SetContent, so its format depends on the question's display type.
    /// </summary>
    [DataField("content", false, DataFieldTypes.Text)]
    public string Content = "";

    /// <summary>
    /// Score reported by the display control's GetPoints; it is passed back into SetContent
    /// together with Content.
    /// </summary>
    [DataField("resultPoints", false, DataFieldTypes.Integer)]
    public int Points;

    [DataField("customData", false, DataFieldTypes.Text)]
    public string CustomData = "";


    /// <summary>
    /// Value of the id attribute of the module element that ImportOldEvmeVioData looks for in the
    /// import XML.
    /// </summary>
    protected abstract string ImportNodeName { get; }

    internal abstract long GetActivationCode();

    /// <summary>
    /// Id of the template that imported records are bound to; import only runs when the module's
    /// templates contain a template with exactly this id.
    /// </summary>
    private const string IMPORT_TEMPLATE_ID = "myImportedTemplate";

    /// <summary>
    /// Without a template carrying IMPORT_TEMPLATE_ID this falls back to the base import.
    /// Otherwise, for each data/dataset/ModuleData node below the module node, a new record gets a
    /// fresh id, the check's id and the stored QuestionId. It is kept only if that question exists
    /// in the template and its display control converts the stored Value to non-null content. A
    /// missing module node yields an empty array, not the base result.
    /// </summary>
    protected override AbstractModuleData[] ImportOldEvmeVioData(IModule module, Customer customer, Check check, XmlNode data)
    {
      var results= new List<AbstractModuleData>();

      var anamnesisModule = (Module) module;

      Template template = null;
      // The loop does not stop at a match, so if several templates share the id the last one is
      // used.
      foreach(Template tmpl in anamnesisModule.Templates.Templates)
        if (tmpl.Id == IMPORT_TEMPLATE_ID)
          template = tmpl;


      if (template != null)
      {
        // ImportNodeName is inserted directly into the XPath, so a name X gives the expression
        // module[@id='X'].
        var xmlNode = data.SelectSingleNode("module[@id='" + ImportNodeName + "']");
        if (xmlNode != null)
        {
          var xmlDatasets = xmlNode.SelectNodes("data/dataset/ModuleData");

          if (xmlDatasets != null)
            foreach (XmlNode xmlNod in xmlDatasets)
            {
              var dat = anamnesisModule.CreateDataObject() as ModuleData;
              dat.CheckId = check.Internal.CheckID;
              dat.InternalId = ApplicationHelperTools.CreateId();
              dat.QuestionId = ImportTools.GetValue(xmlNod, "QuestionId");
              dat.TemplateId = IMPORT_TEMPLATE_ID;

              foreach (var q1 in template.Questions)
                if (q1.Id == dat.QuestionId)
                {
                  // A display control that cannot be created, or a conversion returning null,
                  // leaves Content null; the record is then dropped instead of added.
                  dat.Content = q1.CreateDisplayControl()?.ConvertImportData(ImportTools.GetValue(xmlNod, "Value"));
                  if (dat.Content == null)
                    break;
                  results.Add(dat);
                  break;
                }
            }
        }

        return results.ToArray();
      }

      return base.ImportOldEvmeVioData(module, customer, check, data);
    }

    /// <summary>
    /// Builds a dataitem element whose questionId and points are always set; template name,
    /// question text, description and the control's own XML child are added only when template and
    /// question are found.
    /// </summary>
    protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
    {
      var result = doc.CreateElement("dataitem");
      result.SetAttribute("questionId", QuestionId);
      result.SetAttribute("points", Points.ToString());

      var mod = (Module) module;

      if (mod.Templates != null)
      {
        var tmpl = mod.Templates.GetTemplate(TemplateId);
        // GetTemplate falls back to the default or first template for an unknown TemplateId, so
        // null here means the module has no templates at all.
        if (tmpl == null) return result;
        result.SetAttribute("templateName", tmpl.Name);

        foreach (var q in tmpl.Questions)
          if (q.Id == QuestionId)
          {
            // An empty question text is replaced by the localized "fragetext" UI string; a null
            // text is passed through unchanged.
            result.SetAttribute("text",
              q.Text == string.Empty
                ? GlobalizationManager.Instance.GetUIString(GetType(), "fragetext")
                : q.Text);

            result.SetAttribute("description", q.Description);

            var cont = q.CreateDisplayControl();
            if (cont == null) continue;
            // The control needs its Question before SetContent, and it is disposed once it has
            // produced its XML.
            cont.Question = q;
            cont.SetContent(Content, Points);
            var contentAsXmlNode = cont.GetContentAsXml(doc, images);
            if (contentAsXmlNode != null)
              result.AppendChild(contentAsXmlNode);

            cont.Dispose();
          }
      }

      return result;
    }

    /// <summary>
    /// Lets the question's display control decide which keywords to set for this answer, after
    /// Content and Points are loaded into it. Returns null when there is no template or no control
    /// can be created; if several questions share the id, the last one's keywords are returned.
    /// </summary>
    public override string[] GetKeywordsToSet(IModule module)
    {
      string[] result = null;
      var modu = (Module) module;
      if (modu.Templates != null)
      {
        var tmpl = modu.Templates.GetTemplate(TemplateId);
        if (tmpl == null) return null;
        foreach (var q in tmpl.Questions)
          if (q != null && q.Id == QuestionId)
          {
            var displayControl = q.CreateDisplayControl();
            if (displayControl == null) continue;
            displayControl.Question = q;
            displayControl.SetContent(Content, Points);
            result = displayControl.GetKeywordsToSet();
            displayControl.Dispose();
          }
      }
      return result;
    }

    /// <summary>
    /// Same lookup and control setup as GetKeywordsToSet, but asks the control for the keywords to
    /// remove.
    /// </summary>
    public override string[] GetKeywordsToRemove(IModule module)
    {
      string[] result = null;

      var modu = (Module)module;
      if (modu.Templates != null)
      {
        var tmpl = modu.Templates.GetTemplate(TemplateId);
        if (tmpl == null) return null;

        foreach (var q in tmpl.Questions)
          if (q.Id == QuestionId)
          {
            var displayControl = q.CreateDisplayControl();
            if (displayControl != null)
            {
              displayControl.Question = q;
              displayControl.SetContent(Content, Points);
              result = displayControl.GetKeywordsToRemove();
              displayControl.Dispose();
            }
          }
      }
      return result;
    }
  }
}
