using System;
using System.Collections;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Lists;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Modules;
using System.Xml;
using System.Xml.Serialization;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments
{
	/// <summary>
	/// Base class for ailments. 
	/// </summary>
	public class Ailment : ListObject
	{
    /// <summary>
    /// Holds the ailment's name.
    /// </summary>
    protected string _strName;
    /// <summary>
    /// Arraylist of ailment's synonyms.   
    /// </summary>
		protected ArrayList _alSynonyms;
    /// <summary>
    /// Holds the ailment's remark.
    /// </summary>
    protected string _strRemark;
    /// <summary>
    /// Holds the ailments's id of <see cref="AilmentTypeStrings">ailment types</see>.
    /// </summary>
		protected int _nTypeId;
    /// <summary>
    /// Holds the ailment's id of localisation.
    /// </summary>
		protected int _nLocationId;
    /// <summary>
    /// Holds the ailment's id of image.
    /// </summary>
		protected int _nImageId;
    /// <summary>
    /// The string setters below turn null into "", so readers never see null for ICD10, Name,
    /// HelpFile or Remark.
    /// </summary>
    protected string _strICD10 = "";
    /// <summary>
    /// Holds if ailment is only applied in acute.
    /// </summary>
    protected bool _bAlwaysAcute;
    /// <summary>
    /// Arraylist of locked <see cref="ModuleIds">Module's</see> ids on ailment.
    /// </summary>
    protected ArrayList _alModules;
    /// <summary>
    /// Holds if ailment is only applied with remark.
    /// </summary>
    protected bool _bAlwaysRemark;
    /// <summary>
    /// Holds if compression of abdomen is applied.
    /// </summary>
    protected bool _bAbdomenCompression;

    /// <summary>
    /// Left as "" when the default constructor runs, and copied by the copy constructor.
    /// </summary>
    protected string _helpfile = "";

    /// <summary>
    /// Constructor of <see cref="Ailment">Ailment</see>.
    /// </summary>
    public Ailment()
    {
      // Id -1 sets the new ailment apart from stored ones. Its Sort stays 0 from the base
      // constructor.
      Id = -1;
      _strName = "";
      _alSynonyms = new ArrayList();
      _strRemark = "";
      _nTypeId = 0;
      _nLocationId = 0;
      _nImageId = 0;
      _bAbdomenCompression = false;
      _bAlwaysAcute = false;
      _strICD10 = "";
      _alModules = new ArrayList();
    }
    /// <summary>
    /// Copy-Constructor of <see cref="Ailment">Ailment</see>.
    /// </summary>
    /// <param name="a">Ailment to copy from.</param>
    public Ailment(Ailment a)
    {
      // Sort is not copied, so the copy keeps 0 and orders by its id.
      Id = a.Id;
      _strName = a.Name;
      // Synonyms and locked modules are copied into new lists, so adding to the copy leaves the
      // source unchanged.
      _alSynonyms = new ArrayList(a.Synonyms);
      _strRemark = a.Remark;
      _nTypeId = a.TypeId;
      _nLocationId = a.LocationId;
      _nImageId = a.ImageId;
      _bAlwaysAcute = a.AlwaysAcute;
      _alModules = new ArrayList(a.LockModules);
      _bAlwaysRemark = a.AlwaysRemark;
      _strICD10 =a.ICD10;
      _helpfile = a.HelpFile;
      _bAbdomenCompression = a.AbdomenCompression;     
    }
    /// <summary>
    /// Gets or sets the ICD10-Code.
    /// </summary>
    /// <value>ICD10-Code</value>
    [XmlAttribute("icd10")]
    public string ICD10 
    {
      get
      {
        return _strICD10;
      }
      set
      {
        _strICD10 = value;
        if(_strICD10 == null)
          _strICD10 = "";
      }
    }
    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    /// <value>Ailment's name</value>
    [XmlAttribute("name")]
		public string Name
		{
      get
      {
        return _strName;
      }
      set
      {
        _strName = value;
        if(_strName == null)
          _strName = "";
      }
		}
    /// <summary>
    /// Gets or sets the Helpfile
    /// </summary>
    /// <value>The Help file name</value>
    [XmlAttribute("help")]
    public string HelpFile 
    {
      get
      {
        return _helpfile;
      }
      set
      {
        _helpfile = value;
        if(_helpfile == null)
          _helpfile = "";
      }
    }
    /// <summary>
    /// Gets or sets the synonyms.
    /// </summary>
    /// <value>Array of synonyms.</value>
    [XmlArray("Synonyme"), XmlArrayItem("Synonym")]
		public string[] Synonyms
		{
      get
      {
        return _alSynonyms.ToArray(typeof(string)) as string[];
      }
      set
      {
        // Null becomes an empty list, so the getter always returns an array, possibly empty.
        if(value == null)
          _alSynonyms = new ArrayList();
        else
          _alSynonyms = new ArrayList(value);
      }
		}
    /// <summary>
    /// Gets or sets the remark.
    /// </summary>
    /// <value>Ailment's remark.</value>
    [XmlAttribute("Bemerkung")]
    public string Remark 
    {
      get
      {
        return _strRemark; 
      }
      set
      {
        _strRemark = value;
        if(_strRemark == null)
          _strRemark = "";
      }
    }
    /// <summary>
    /// Gets or sets the localisation id.
    /// </summary>
    /// <value>Ailment's id of localisation.</value>
    [XmlAttribute("lokation")]
    public int LocationId
    {
      get
      {
        return _nLocationId;
      }
      set
      {
        _nLocationId = value;
      }
    }
    /// <summary>
    /// Gets or sets the image id.
    /// </summary>
    /// <value>Ailment's id of image.</value>
    [XmlAttribute("image")]
    public int ImageId
    {
      get
      {
        return _nImageId;
      }
      set
      {
        _nImageId = value;
      }
    }
    /// <summary>
    /// Gets or sets abdomen compression.
    /// </summary>
    /// <value>Ailment's abdomen compression.</value>
    [XmlAttribute("abdomenCompression")]
    public bool AbdomenCompression
    {
      get
      {
        return _bAbdomenCompression;
      }
      set
      {
        _bAbdomenCompression = value;
      }
    }
    /// <summary>
    /// Gets or sets the ailment type.
    /// </summary>
    /// <value>The ailment's id of <see cref="AilmentTypeStrings">ailment type</see>.</value>
    [XmlAttribute("typ")]
    public int TypeId
    {
      get
      {
        return _nTypeId;
      }
      set
      {
        _nTypeId = value;
      }
    }
    /// <summary>
    /// Gets or sets if ailment is only used in acute.
    /// </summary>
    /// <value>True if always acute.</value>
    [XmlAttribute("alwaysAcute")]
    public bool AlwaysAcute
    {
      get
      {
        return _bAlwaysAcute;
      }
      set
      {
        _bAlwaysAcute = value;
      }
    }
    /// <summary>
    /// Gets or sets if ailment is only used with remark.
    /// </summary>
    /// <value>True if always remark.</value>
    [XmlAttribute("alwaysRemark")]
    public bool AlwaysRemark
    {
      get
      {
        return _bAlwaysRemark;
      }
      set
      {
        _bAlwaysRemark = value;
      }
    }
    /// <summary>
    /// Gets or sets array of ailment's locked <see cref="ModuleIds">Modules</see>.
    /// </summary>
    /// <value>Array of locked <see cref="ModuleIds">Modules</see> ids.</value>
    [XmlArray("LockModules"), XmlArrayItem("ModuleId")]
    public string[] LockModules 
    {
      get 
      {
        // Guards the case where a deserializer creates the object without going through the
        // constructors shown.
        if(_alModules == null)
          _alModules = new ArrayList();
        // The typed ToArray requires every entry to be a string at this point.
        return _alModules.ToArray(typeof(string)) as string[];
      }
      set
      {
        // Each non-null entry is replaced by whatever ModuleList.GetModuleId returns for its
        // string form. Null entries are kept as they are.
        if(value == null)
          _alModules = new ArrayList();
        else
          _alModules = new ArrayList(value);
        ModuleList ml = ModuleList.Create();
        for(int i = 0; i < _alModules.Count; i++)
        {
          if(_alModules[i] != null)
          _alModules[i] = ml.GetModuleId(_alModules[i].ToString());
        }
      }
    }
    /// <summary>
    /// Adds a given synonym to ailment if not already added.
    /// </summary>
    /// <param name="synonym">Synonym to add.</param>
    public void AddSynonym(string synonym)
    {
      // The check keeps duplicates out. The comparison is by string equality and is
      // case-sensitive.
      if(!_alSynonyms.Contains(synonym))
        _alSynonyms.Add(synonym);
    }
    /// <summary>
    /// Removes a given synonym to ailment if not already removed.
    /// </summary>
    /// <param name="synonym">Synonym to remove.</param>
    public void RemoveSynonym(string synonym)
    {
      // Removing a synonym that is not present changes nothing.
      _alSynonyms.Remove(synonym);
    }
	}
}
