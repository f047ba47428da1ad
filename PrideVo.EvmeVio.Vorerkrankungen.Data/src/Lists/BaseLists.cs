using System;
using System.Collections;
using System.Xml.Serialization;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Modules;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Lists
{

  /// <summary>
  /// Holds the editable reference lists and serializes each one as its own XML array. The
  /// ailment-backed views and LookUp/GetAllIds for ailment modes read from the parent
  /// DataStructure, so that must be supplied through the constructor or SetDataStructure first.
  /// </summary>
  public class BaseLists
  {
    private List _muscleList;
    private List _muscleGroupList;
    private List _boneList;
    private List _jointList;
    private List _fractureList;
    private List _opTypeList;
    private List _opLocationList;
    /// <summary>
    /// Null after the parameterless constructor until SetDataStructure is called. FractureAilments,
    /// OPAilments and the ailment modes of LookUp and GetAllIds dereference it.
    /// </summary>
    private DataStructure _data;
    private string[] _moduleIds;
    /// <summary>
    /// Constructor of <see cref="BaseLists">BaseLists</see>.
    /// </summary>
    public BaseLists ()
    {
    }
    /// <summary>
    /// Constructor of <see cref="BaseLists">BaseLists</see>.
    /// </summary>
    /// <param name="data">parent <see cref="DataStructure">DataStructure</see></param>
    public BaseLists (DataStructure data)
    {			
      _data = data;			
    }
    /// <summary>
    /// Sets the parent <see cref="DataStructure">DataStructure</see>.
    /// </summary>
    /// <param name="data">parent <see cref="DataStructure">DataStructure</see></param>
    public void SetDataStructure (DataStructure data)
    {
      _data = data;
    }
    /// <summary>
    /// Creates empty data structure.
    /// </summary>
    public void CreateNew ()
    {
      _muscleGroupList = new List();
      _muscleList = new List();
      _boneList = new List();
      _jointList = new List();
      _fractureList = new List();
      _opTypeList = new List();
      _opLocationList = new List();
    }
    /// <summary>
    /// Sets the moduleids from the Default-Configuration.
    /// </summary>
    /// <param name="ids">array of vorerkrankung modules</param>
    public void SetModuleIds(String[] ids)
    {
    }
    /// <summary>
    /// Gets or sets the all muscles.
    /// </summary>
    /// <value>All muscles as <see cref="NamedListObject">NamedListObject</see>.</value>
    [XmlArray("MuskelListe") , XmlArrayItem("Muskel", typeof(NamedListObject))]
    public NamedListObject[] Muscles
    {
      // Creating the list on first access lets XmlSerializer and callers read an empty array
      // instead of hitting a null field when CreateNew was never called.
      get
      {
        if(_muscleList == null)
        {
          _muscleList = new List();
        }
        return _muscleList.Objects;
      }
      // Replaces the whole content. A null value or two entries with the same id throw inside
      // List.Objects.
      set
      {
        if(_muscleList == null)
        {
          _muscleList = new List();
        }
        _muscleList.Objects = value;
      }
    }
    /// <summary>
    /// Gets or sets the all Fractures.
    /// </summary>
    /// <value>All Fractures as <see cref="NamedListObject">NamedListObject</see>.</value>
    [XmlArray("Frakturliste"), XmlArrayItem("Fraktur", typeof(NamedListObject))]
    public NamedListObject[] Fractures
    {
      get
      {
        if(_fractureList == null)
        {
          _fractureList = new List();
        }
        return _fractureList.Objects;
      }
      set
      {
        if(_fractureList == null)
        {
          _fractureList = new List();
        }
        _fractureList.Objects = value;
      }
    }
    /// <summary>
    /// Gets or sets the all muscle groups.
    /// </summary>
    /// <value>All muscle groups as <see cref="NamedListObject">NamedListObject</see>.</value>
    [XmlArray("MuskelGruppenListe"), XmlArrayItem("MuskelGruppe", typeof(NamedListObject))]
    public NamedListObject[] MuscelGroups
    {
      get
      {
        if(_muscleGroupList == null)
        {
          _muscleGroupList = new List();
        }
        return _muscleGroupList.Objects;
      }
      set
      {
        if(_muscleGroupList == null)
        {
          _muscleGroupList = new List();
        }
        _muscleGroupList.Objects = value;
      }
    }
    /// <summary>
    /// Gets or sets the all bones.
    /// </summary>
    /// <value>All bones as <see cref="NamedListObject">NamedListObject</see>.</value>
    [XmlArray("Knochenliste"), XmlArrayItem("Knochen", typeof(NamedListObject))]
    public NamedListObject[] Bones
    {
      get
      {
        if(_boneList == null)
        {
          _boneList = new List();
        }
        return _boneList.Objects;
      }
      set
      {
        if(_boneList == null)
        {
          _boneList = new List();
        }
        _boneList.Objects = value;
      }
    }
    /// <summary>
    /// Gets or sets the all joints.
    /// </summary>
    /// <value>All joints as <see cref="NamedListObject">NamedListObject</see>.</value>
    [XmlArray("Gelenkliste"), XmlArrayItem("Gelenk", typeof(NamedListObject))]
    public NamedListObject[] Joints
    {
      get
      {
        if(_jointList == null)
        {
          _jointList = new List();
        }
        return _jointList.Objects;
      }
      set
      {
        if(_jointList == null)
        {
          _jointList = new List();
        }
        _jointList.Objects = value;
      }
    }
    /// <summary>
    /// Gets or sets the all operation types.
    /// </summary>
    /// <value>All operation types as <see cref="NamedListObject">NamedListObject</see>.</value>
    [XmlArray("OPTypen"), XmlArrayItem("Typ", typeof(NamedListObject))]
    public NamedListObject[] OPTypes
    {
      get
      {
        if(_opTypeList == null)
        {
          _opTypeList = new List();
        }
        return _opTypeList.Objects;
      }
      set
      {
        if(_opTypeList == null)
        {
          _opTypeList = new List();
        }
        _opTypeList.Objects = value;
      }
    }
    /// <summary>
    /// Gets or sets the all operation locations.
    /// </summary>
    /// <value>All operation locations as <see cref="NamedListObject">NamedListObject</see>.</value>
    [XmlArray("OPLokalisation"), XmlArrayItem("Lokalisation", typeof(NamedListObject))]
    public NamedListObject[] OPLocations
    {
      get
      {
        if(_opLocationList == null)
        {
          _opLocationList = new List();
        }
        return _opLocationList.Objects;
      }
      set
      {
        if(_opLocationList == null)
        {
          _opLocationList = new List();
        }
        _opLocationList.Objects = value;
      }
    }
    /// <summary>
    /// Gets the all <see cref="Ailments">Ailments</see> of type fracture.
    /// </summary>
    /// <value>The all ailments of type fracture as <see cref="NamedListObject">NamedListObject</see>.</value>
    [XmlIgnore()]
    public NamedListObject[] FractureAilments
    {
      get
      {
        ArrayList list = new ArrayList();
        // Name is used for both the Latin and the German name because an ailment carries only one
        // name.
        foreach(Ailment a in _data.Ailments.Fracture)
        {
          NamedListObject o = new NamedListObject(a.Id, a.Name, a.Name);
          list.Add(o);
        }
        return list.ToArray(typeof(NamedListObject)) as NamedListObject[];
      }
    }
    /// <summary>
    /// Gets the all <see cref="Ailments">Ailments</see> of type operation.
    /// </summary>
    /// <value>The all ailments of type operation as <see cref="NamedListObject">NamedListObject</see>.</value>
    [XmlIgnore()]
    public NamedListObject[] OPAilments
    {
      get
      {
        ArrayList list = new ArrayList();
        // Same mapping as FractureAilments, so both names equal the ailment name.
        foreach(Ailment a in _data.Ailments.OP)
        {
          NamedListObject o = new NamedListObject(a.Id, a.Name, a.Name);
          list.Add(o);
        }
        return list.ToArray(typeof(NamedListObject)) as NamedListObject[];
      }
    }
    /// <summary>
    /// Gets all <see cref="Modules.ModuleIds">ModuleIds</see>.
    /// </summary>
    /// <value>Array of <see cref="NamedListObject">NamedListObject</see>.</value>
    [XmlIgnore()]
    public NamedListObject[] Modules
    {
      get
      {
        // Ids here are enumeration positions, so they are stable only as long as ModuleList.Create
        // yields the modules in the same order. For example, the third module gets id 2.
        int i = 0;
        ModuleList modList = ModuleList.Create();
        ArrayList a = new ArrayList();
        foreach(ModuleIds id in modList.Modules)
        {
          NamedListObject o = new NamedListObject(i, id.Id, id.Id);
          i++;
          a.Add(o);
        }

        return a.ToArray(typeof(NamedListObject)) as NamedListObject[];
      }
    }
    /// <summary>
    /// Adds the ListObject sucessfully to the list.
    /// </summary>
    /// <param name="o">Object of <see cref="ListObject">ListObject</see></param>
    /// <param name="mode">Type of <see cref="ListObject">ListObject</see> to add.</param>
    /// <returns>All <see cref="NamedListObject">NamedListObject</see>.</returns>
    public NamedListObject[] Add(ListObject o, ListEditMode mode)
    {
      // Add, Update and Remove go straight to the backing field without the lazy creation the
      // properties do. The list must already exist through CreateNew, deserialization or a prior
      // property access, or a NullReferenceException follows.
      switch(mode)
      {
        case ListEditMode.Muscle:
          // Throws ArgumentException if an entry with the same id already exists.
          return _muscleList.Add(o);
        case ListEditMode.MuscleGroup:
          return _muscleGroupList.Add(o);
        case ListEditMode.Joint:
          return _jointList.Add(o);
        case ListEditMode.Bone:
          return _boneList.Add(o);
        case ListEditMode.Fracture:
          return _fractureList.Add(o);
        case ListEditMode.OPLocation:
          return _opLocationList.Add(o);
        case ListEditMode.OPType:
          return _opTypeList.Add(o);
        default:
          return null;
      }
    }
    /// <summary>
    /// Updates the ListObject sucessfully to the list.
    /// </summary>
    /// <param name="o">Object of <see cref="ListObject">ListObject</see></param>
    /// <param name="mode">Type of <see cref="ListObject">ListObject</see> to update.</param>
    /// <returns>All <see cref="NamedListObject">NamedListObject</see>.</returns>
    public NamedListObject[] Update(ListObject o, ListEditMode mode)
    {
      // Update inserts the object when its id is not present yet.
      switch(mode)
      {
        case ListEditMode.Muscle:
          return _muscleList.Update(o);
        case ListEditMode.MuscleGroup:
          return _muscleGroupList.Update(o);
        case ListEditMode.Joint:
          return _jointList.Update(o);
        case ListEditMode.Bone:
          return _boneList.Update(o);
        case ListEditMode.Fracture:
          return _fractureList.Update(o);
        case ListEditMode.OPLocation:
          return _opLocationList.Update(o);
        case ListEditMode.OPType:
          return _opTypeList.Update(o);
        default:
          return null;
      }
    }
    /// <summary>
    /// Removes the ListObject sucessfully from the list.
    /// </summary>
    /// <param name="id">Id of <see cref="ListObject">ListObject</see> to remove.</param>
    /// <param name="mode">Type of <see cref="ListObject">ListObject</see> to remove.</param>
    /// <returns>All <see cref="NamedListObject">NamedListObject</see>.</returns>
    public NamedListObject[] Remove(int id, ListEditMode mode)
    {
      // Removing an id that is not present leaves the list unchanged and still returns it.
      switch(mode)
      {
        case ListEditMode.Muscle:
          return _muscleList.Remove(id);
        case ListEditMode.MuscleGroup:
          return _muscleGroupList.Remove(id);
        case ListEditMode.Joint:
          return _jointList.Remove(id);
        case ListEditMode.Bone:
          return _boneList.Remove(id);
        case ListEditMode.Fracture:
          return _fractureList.Remove(id);
        case ListEditMode.OPLocation:
          return _opLocationList.Remove(id);
        case ListEditMode.OPType:
          return _opTypeList.Remove(id);
        default:
          return null;
      }
    }
    /// <summary>
    /// Searches for ListObject and returns them if it exists.
    /// </summary>
    /// <param name="id">Id of <see cref="ListObject">ListObject</see> to lookup.</param>
    /// <param name="mode">Type of <see cref="ListObject">ListObject</see> to lookup.</param>
    /// <returns><see cref="NamedListObject">NamedListObject</see> or Null if ListObject does not exist.</returns>
    public NamedListObject LookUp(int id, ListEditMode mode)
    {
      // The two ailment modes build a fresh NamedListObject on every call, so editing the returned
      // object does not change the ailment.
      switch(mode)
      {
        case ListEditMode.Muscle:
          return _muscleList.LookUp(id);
        case ListEditMode.MuscleGroup:
          return _muscleGroupList.LookUp(id);
        case ListEditMode.Bone:
          return _boneList.LookUp(id);
        case ListEditMode.Joint:
          return _jointList.LookUp(id);
        case ListEditMode.Fracture:
          return _fractureList.LookUp(id);
        case ListEditMode.FractureAilment:
          Ailment f = _data.Ailments.LookUp(id, AilmentType.Fracture);
          return new NamedListObject(f.Id, f.Name, f.Name);
        case ListEditMode.OPLocation:
          return _opLocationList.LookUp(id);
        case ListEditMode.OPType:
          return _opTypeList.LookUp(id);
        case ListEditMode.OPAilment:
          Ailment a = _data.Ailments.LookUp(id, AilmentType.Op);
          return new NamedListObject(a.Id, a.Name, a.Name);
        default:
          return null;
      }
    }

    /// <summary>
    /// Returns the ids of the list chosen by mode, or null for an unhandled mode. The order follows
    /// the hash table and is not sorted.
    /// </summary>
    public int[] GetAllIds(ListEditMode mode)
    {
      switch(mode)
      {
        case ListEditMode.Muscle:
          return _muscleList.GetAllIds();
        case ListEditMode.MuscleGroup:
          return _muscleGroupList.GetAllIds();
        case ListEditMode.Joint:
          return _jointList.GetAllIds();
        case ListEditMode.Bone:
          return _boneList.GetAllIds();
        case ListEditMode.Fracture:
          return _fractureList.GetAllIds();
        case ListEditMode.FractureAilment:
          return _data.Ailments.GetIds(AilmentType.Fracture);
        case ListEditMode.OPAilment:
          return _data.Ailments.GetIds(AilmentType.Op);
        case ListEditMode.OPType:
          return _opTypeList.GetAllIds();
        case ListEditMode.OPLocation:
          return _opLocationList.GetAllIds();
        default:
          return null;
      }
    }
  }
}
