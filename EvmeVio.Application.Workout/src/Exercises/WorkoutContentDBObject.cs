/*
 * Database row for the "WorkoutContent" table that holds an object serialized to XML together with
 * its full type name, a block id and a block number. The attributes map each field both to a table
 * column and to an XML name.
 */
using System.Xml.Serialization;

using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Workout.Exercises
{
  [DataTable("WorkoutContent")]
  public class WorkoutContentDBObject : AbstractDataObject
  {
    [DataField("BlockId", true, DataFieldTypes.VarChar, 36)]
    [DataFieldIndex(false)]
    [XmlAttribute("blockId")]
    public string BlockId;
    [DataField("Content", true, DataFieldTypes.Text)]
    [XmlElement("Content")]
    public string Content;
    [DataField("RepresentingType", true, DataFieldTypes.VarChar, 255)]
    [XmlAttribute("representingType")]
    public string RepresentingType;
    /// <summary>
    /// Neither constructor sets this field, so it stays -1 until the caller assigns it.
    /// </summary>
    [DataField("BlockNumber", false, DataFieldTypes.Integer)]
    public int BlockNumber = -1;

    public WorkoutContentDBObject()
    {
    }
    /// <summary>
    /// Stores the object's XML from ToXml(null) and the full name of its data type, and sets
    /// BlockId to an empty string that the caller must fill in.
    /// </summary>
    public WorkoutContentDBObject(IXmlConvertable data)
    {
      Content = data.ToXml(null);
      RepresentingType = data.GetDataType().FullName;
      BlockId = "";
    }
  }
}
