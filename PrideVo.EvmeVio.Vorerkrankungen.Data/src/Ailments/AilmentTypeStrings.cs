using System;
using System.Collections;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments
{
	/// <summary>
	/// Provides <see cref="Ailment">Ailment</see> types as string.
	/// </summary>
	public class AilmentTypeStrings
	{
    /// <summary>
    /// Ailment type Joint.
    /// </summary>
		public static int JOINT = 0;
    /// <summary>
    /// Ailment type Bone.
    /// </summary>
    public static int BONE = 1;
    /// <summary>
    /// Ailment type Muscle.
    /// </summary>
    public static int MUSCLE = 2;
    /// <summary>
    /// Ailment type Fracture.
    /// </summary>
    public static int FRACTURE = 3;
    /// <summary>
    /// Ailment type Operation.
    /// </summary>
    public static int OP = 4;
    /// <summary>
    /// Ailment type Other.
    /// </summary>
    public static int OTHER = 5;
    /// <summary>
    /// Ailment type Cardiac.
    /// </summary>
    public static int CARDIAC = 6;
    /// <summary>
    /// Ailment type Diabetes.
    /// </summary>
    public static int DIABETES = 7;

    /// <summary>
    /// Maps type id to its display string. It is filled from the static fields at construction, so
    /// changing a field later does not affect existing instances.
    /// </summary>
    private Hashtable table = new Hashtable();
    /// <summary>
    /// Constructor of <see cref="AilmentTypeStrings">AilmentTypeStrings</see>.
    /// </summary>
    public AilmentTypeStrings()
    {
      // Hashtable.Add throws if two of the static fields hold the same value.
      table.Add(JOINT, "Gelenk");
      table.Add(BONE, "Knochen");
      table.Add(MUSCLE, "Muskel");
      table.Add(FRACTURE, "Fraktur");
      table.Add(OP, "OP");
      table.Add(OTHER, "Sonstige");
      table.Add(CARDIAC, "Herz");
      table.Add(DIABETES, "Diabetes");
    }
    /// <summary>
    /// Gets a string of id.
    /// </summary>
    /// <param name="type">Id of type</param>
    /// <returns>string of id</returns>
    public string GetType(int type)
    {
      // Returns null for an id not in the table.
      return table[type] as string;
    }
    /// <summary>
    /// Returns all strings as array sorted ascending.
    /// </summary>
    /// <returns>string array</returns>
    public string[] GetTypes()
    {
      // The result is sorted alphabetically, so an array index does not match a type id. For
      // example, "Diabetes" (7) comes before "Fraktur" (3).
      ArrayList al = new ArrayList(table.Values);
      al.Sort();
      return al.ToArray(typeof(string)) as string[];
    }	
  }
}
