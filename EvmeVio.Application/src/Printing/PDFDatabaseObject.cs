/*
 * Maps a stored document's metadata to the Documents table, linking it to a check, a customer, an
 * optional custom id and an internal id. It can also assign an API id once and persist it straight
 * away.
 */
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Printing {
  [DataTable( "Documents" )]
  public class PDFDatabaseObject : AbstractDataObject {
    [DataField( "CheckId", true, DataFieldTypes.VarChar, 36 )]
    [DataFieldIndex( false )]
    public string CheckId                    = "";
    [DataField( "CustomId", false, DataFieldTypes.VarChar, 36 )]
    [DataFieldIndex(false)]
    public string CustomId = "";
    [DataField( "CustomerId", true, DataFieldTypes.VarChar, 36 )]
    [DataFieldIndex( false )]
    public string CustomerId                 = "";
    [DataField( "Title", true, DataFieldTypes.VarChar, 255 )]
    public string DocumentTitle              = "";
    [DataField( "InternalId", true, DataFieldTypes.VarChar, 36 )]
    [DataFieldIndex( true )]
    public string InternalId                 = "";
    [DataField( "PrintType", true, DataFieldTypes.VarChar, 36 )]
    public string PrintType                  = "";

    [DataField("ApiId", false, DataFieldTypes.VarChar, 36)]
    public string DocumentApiId = string.Empty;

    /// <summary>
    /// Acts only when the API id is empty. It then assigns a new GUID string, which is 36
    /// characters and fits the column, and saves this object in its own short database session.
    /// Later calls keep the first id and do nothing.
    /// </summary>
    public void CheckOrCreateId() {
      if ( string.IsNullOrEmpty( DocumentApiId ) ) {
        DocumentApiId = Guid.NewGuid().ToString();
        using ( DatabaseSession session = new DatabaseSession() ) {
          EvmeVioApplication.Instance.Datalayer.UpdateDataObject( session.SessionId, false, this );
        }
      }
    }
  }
}
