using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.DocumentManagement
{
    /// <summary>
    /// One row per document per check. SaveDocuments deletes these per check and customer, then
    /// re-creates them.
    /// </summary>
    [DataTable("DocumentCheckRelation")]
    public class DocumentCheckRelationDo : AbstractDataObject
    {
        [DataField("PrintInCheck", false, DataFieldTypes.Boolean)]
        public bool PrintDocumentInCheck;

        [DataField("CheckId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(false)]
        public string CheckId = string.Empty;

        [DataField("CustomerId", false, DataFieldTypes.VarChar, 36)]
        public string CustomerId = string.Empty;

        /// <summary>
        /// Ids are 36-character strings, the length of a GUID in text form.
        /// </summary>
        [DataField("DocumentId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(true)]
        public string DocumentId = string.Empty;
    }

    [DataTable("DocumentData")]
    public class DocumentDataDo : AbstractDataObject
    {
        [DataField("CustomerId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(false)]
        public string CustomerId = string.Empty;

        /// <summary>
        /// Stored as a blob and read back as byte[] by DocumentInformation.Data.
        /// </summary>
        [DataField("DocumentData", true, DataFieldTypes.Blob)]
        public object DocumentData = new byte[0];

        [DataField("DocumentId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(true)]
        public string DocumentId = string.Empty;
    }

    [DataTable("DocumentInformation")]
    public class DocumentInformationDO : AbstractDataObject
    {
        /// <summary>
        /// Integer codes mapped by DocumentInformation.DocPrintType and DocType.
        /// </summary>
        [DataField("DocPrintType", false, DataFieldTypes.Integer)]
        public int DocPrintType;

        [DataField("DocType", false, DataFieldTypes.Integer)]
        public int DocType;

        [DataField("Revision", false, DataFieldTypes.Integer)]
        public int Revision;

        [DataField("CustomerId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(false)]
        public string CustomerId = string.Empty;

        [DataField("Description", false, DataFieldTypes.Text)]
        public string Description = string.Empty;

        [DataField("DisplayName", false, DataFieldTypes.VarChar, 255)]
        public string DisplayName = string.Empty;

        [DataField("DocumentId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(true)]
        public string DocumentId = string.Empty;

        [DataField("Filename", false, DataFieldTypes.VarChar, 255)]
        public string Filename = string.Empty;

        [DataField("ReferenceListId", false, DataFieldTypes.VarChar, 64)]
        public string ReferenceListId = string.Empty;

        [DataField("RevisionId", false, DataFieldTypes.VarChar, 36)]
        public string RevisionId = string.Empty;

        [DataField("ApiId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(false)]
        public string DocumentApiId = string.Empty;
    }
}
