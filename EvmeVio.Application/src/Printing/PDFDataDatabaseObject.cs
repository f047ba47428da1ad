/*
 * Maps the DocumentsData table, which pairs an indexed 36-character internal id with a document's
 * PDF bytes stored as a blob.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Printing {
  [DataTable( "DocumentsData" )]
  public class PDFDataDatabaseObject : Database.AbstractDataObject {
    [DataField( "InternalId", true, DataFieldTypes.VarChar, 36 )]
    [DataFieldIndex( true )]
    public string InternalId;

    /// <summary>
    /// Starts as an empty byte array rather than null.
    /// </summary>
    [DataField( "PDFData", true, DataFieldTypes.Blob )]
    public object PDFData = new byte[0];
  }
}
