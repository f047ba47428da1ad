using System;
using System.Collections;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Lists
{
  /// <summary>
  /// Contains <see cref="ListObject">ListObject</see>.
  /// </summary>
  public class List
  {
    /// <summary>
    /// Keyed by ListObject.Id, so ids are unique within one list.
    /// </summary>
    private Hashtable _htObjects;
    /// <summary>
    /// Constructor of <see cref="List">List</see>.
    /// </summary>
    public List ()
    {
      _htObjects = new Hashtable();
    }
    /// <summary>
    /// Returns all the <see cref="ListObject">ListObject</see>.
    /// Specify the list
    /// </summary>
    /// <value>
    /// Array of <see cref="ListObject">ListObject</see>.
    /// </value>
    public NamedListObject[] Objects
    {
      // The order follows the hash table, not Sort or insertion. Callers that need order must
      // sort, for example with ListObject's Compare.
      get
      {
        ArrayList list = new ArrayList();
        if(_htObjects != null)
        {
          foreach(object o in _htObjects.Keys)
          {
            list.Add(_htObjects[o]);
          }
        }
        // Every stored value must be a NamedListObject. A plain ListObject added through Add or
        // Update makes this typed ToArray throw.
        return list.ToArray(typeof(NamedListObject)) as NamedListObject[];
      }
      set
      {
        // The old content is dropped before the new entries are added. A duplicate id throws
        // midway and leaves a partly filled table.
        _htObjects = new Hashtable();
        foreach(NamedListObject o in value)
        {
          _htObjects.Add(o.Id, o);
        }
      }
    }
    /// <summary>
    /// Adds <see cref="ListObject">ListObject</see> to list if not already added.
    /// </summary>
    /// <param name="o">The <see cref="ListObject">ListObject</see>.</param>
    /// <returns>Complete <see cref="NamedListObject">NamedListObject</see>, else null.</returns>
    public NamedListObject[] Add(ListObject o)
    {
      // Hashtable.Add throws on a duplicate id, so this never overwrites an existing entry. Update
      // does.
      _htObjects.Add(o.Id, o);
      return Objects;
    }
    /// <summary>
    /// Updates the <see cref="ListObject">ListObject</see> in list.
    /// </summary>
    /// <param name="o">The <see cref="ListObject">ListObject</see>.</param>
    /// <returns>Complete <see cref="NamedListObject">NamedListObject</see>, else null.</returns>
    public NamedListObject[] Update(ListObject o)
    {
      _htObjects[o.Id] = o;
      return Objects;
    }
    /// <summary>
    /// Removes <see cref="ListObject">ListObject</see> with Id id from list.
    /// </summary>
    /// <param name="id">ListObject's id.</param>
    /// <returns>Complete <see cref="NamedListObject">NamedListObject</see>, else null.</returns>
    public NamedListObject[] Remove(int id)
    {
      _htObjects.Remove(id);
      return Objects;
    }
    /// <summary>
    /// Returns <see cref="ListObject">ListObject</see> with id 'id'.
    /// </summary>
    /// <param name="id">ListObject's id.</param>
    /// <returns><see cref="NamedListObject">NamedListObject</see> or null.</returns>
    public NamedListObject LookUp(int id)
    {
      // The as cast yields null both for an unknown id and for a stored object that is not a
      // NamedListObject.
      return _htObjects[id] as NamedListObject;			
    }
    /// <summary>
    /// Returns Id's of all containing <see cref="ListObject">ListObject</see>.
    /// </summary>
    /// <returns>Array of Id's.</returns>
    public int[] GetAllIds()
    {
      // The keys are boxed ints from Id, which is what lets the typed ToArray to int succeed.
      ArrayList al = new ArrayList(_htObjects.Keys);
      return (al.ToArray(typeof(int)) as int[]);			
    }
  }
}
