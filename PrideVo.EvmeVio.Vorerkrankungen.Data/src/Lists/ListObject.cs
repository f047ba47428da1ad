using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Lists
{
  /// <summary>
  /// Base class for all objects in Lists.
  /// </summary>
  public class ListObject : IComparer
  {
    /// <summary>
    /// Holds the object's id.
    /// </summary>
    private int _objId;
    /// <summary>
    /// Zero means "no explicit order". The setter and Compare then fall back to the id.
    /// </summary>
    private int _sort;
    /// <summary>
    /// Constructor of <see cref="ListObject">ListObject</see>.
    /// </summary>
    public ListObject()
    {
      _objId = 0;
      _sort = 0;
    }
    /// <summary>
    /// Gets or sets the object Id.
    /// </summary>
    /// <value>ObjectId to get or set.</value>
    [XmlAttribute("id")]
    public int Id 
    {
      get
      {
        return _objId;
      }
      set
      {
        _objId = value;
      }
    }
    [XmlAttribute("sort")]
    public int Sort
    {
      get
      {
        return _sort;
      }
      // The fallback copies the id at the moment of assignment. If Sort is set before Id, the
      // fallback takes the id held then, which is 0 after the constructor.
      set
      {
        _sort = value;
        if(_sort == 0)
          _sort = _objId;
      }
    }
    /// <summary>
    /// Compares ListObject to ListObject
    /// </summary>
    /// <param name="o1">ListObject 1.</param>
    /// <param name="o2">ListObject 2.</param>
    /// <returns>
    /// <list type="bullet"><listheader><description>1 if 1>2</description></listheader>
    /// <item>
    /// <description>0 if 1==2</description>
    /// </item>
    /// <listheader><description>-1 if 1&lt;2</description>
    /// </listheader>
    /// </list>
    /// </returns>
    public int Compare(object o1, object o2)
    {
      // The casts throw InvalidCastException for anything that is not a ListObject.
      ListObject l1 = (ListObject)o1;
      ListObject l2 = (ListObject)o2;
      // These lines write the id fallback back into both objects, so sorting changes their Sort
      // value. For example, id 5 with sort 0 becomes sort 5.
      if(l1._sort == 0)
        l1._sort = l1._objId;
      if(l2._sort == 0)
        l2._sort = l2._objId;
      if(l1.Sort < l2.Sort)
        return -1;
      else if(l1.Sort > l2.Sort)
        return 1;
      else
        return 0;
    }
  }
  /// <summary>
  /// Base class for ListObjects with Names.
  /// </summary>
  public class NamedListObject : ListObject
  {
    private string _strLatName;
    private string _strGerName;
    /// <summary>
    /// Constructor of <see cref="NamedListObject">NamedListObject</see>.
    /// </summary>
    public NamedListObject()
    {
      _strGerName = "";
      _strLatName = "";
    }
    /// <summary>
    /// Constructor of <see cref="NamedListObject">NamedListObject</see>.
    /// </summary>
    /// <param name="id">Object Id.</param>
    /// <param name="latName">Latin name.</param>
    /// <param name="gerName">German name.</param>
    public NamedListObject(int id, string latName, string gerName)
    {
      // The base constructor has already set Sort to 0, and this constructor does not assign it.
      // Ordering for such objects therefore comes from Compare's id fallback.
      Id = id;
      LatName = latName;
      GerName = gerName;
    }
    /// <summary>
    /// Gets or sets the name of the latin.
    /// </summary>
    /// <value>The name of the latin.</value>
    [XmlAttribute("latName")]
    public string LatName
    {
      get
      {
        return _strLatName;
      }
      set
      {
        _strLatName = value;
      }
    }
    /// <summary>
    /// Gets or sets the name of the german.
    /// </summary>
    /// <value>The name of the german.</value>
    [XmlAttribute("gerName")]
    public string GerName
    {
      get
      {
        return _strGerName;
      }
      set
      {
        _strGerName = value;
      }
    }
  }

}
