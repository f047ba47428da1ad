using System;
using System.ComponentModel;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.DocumentManagement
{
    /// <summary>
    /// Wraps the information row and data row of one document. Most setters mark it changed; ApiId
    /// and PrintInThisCheck do not.
    /// </summary>
    public class DocumentInformation
    {
        /// <summary>
        /// FromDocumentInformationDO replaces both rows with the loaded objects. A new document
        /// starts with empty rows.
        /// </summary>
        private DocumentDataDo documentData = new DocumentDataDo();
        private DocumentInformationDO documentInfo = new DocumentInformationDO();
        /// <summary>
        /// Defaults to true for new documents; LoadDocuments overwrites it from the relation row.
        /// </summary>
        private bool printInCheck = true;

        /// <summary>
        /// A loaded document starts unchanged, because FromDocumentInformationDO leaves this false.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;

        public string CustomerId
        {
            get { return documentInfo.CustomerId; }
            set
            {
                documentInfo.CustomerId = value;
                _isChanged = true;
            }
        }

        public string ApiId
        {
            get { return documentInfo.DocumentApiId; }
            set { documentInfo.DocumentApiId = value; }
        }


        public string RevisionId
        {
            get { return documentInfo.RevisionId; }
            set 
            { 
                documentInfo.RevisionId = value; 
                _isChanged = true;
            }
        }

        public string Id
        {
            get { return documentInfo.DocumentId; }
            set
            {
                documentInfo.DocumentId = value;
                _isChanged = true;
            }
        }

        public string Filename
        {
            get { return documentInfo.Filename; }
            set
            {
                documentInfo.Filename = value;
                _isChanged = true;
            }
        }

        public string DisplayName
        {
            get { return documentInfo.DisplayName; }
            set
            {
                documentInfo.DisplayName = value;
                _isChanged = true;
            }
        }

        public int Revision
        {
            get { return documentInfo.Revision; }
            set
            {
                documentInfo.Revision = value;
                _isChanged = true;
            }
        }

        public DateTime Created
        {
            get { return documentInfo.Created; }
            set
            {
                documentInfo.Created = value;
                _isChanged = true;
            }
        }

        public DateTime Changed
        {
            get { return documentInfo.LastChange; }
            set
            {
                documentInfo.LastChange = value;
                _isChanged = true;
            }
        }

        public string ChangedBy
        {
            get { return documentInfo.ChangedBy; }
            set
            {
                documentInfo.ChangedBy = value;
                _isChanged = true;
            }
        }

        public string Description
        {
            get { return documentInfo.Description; }
            set
            {
                documentInfo.Description = value;
                _isChanged = true;
            }
        }

        public string ReferenceListId
        {
            get { return documentInfo.ReferenceListId;}
            set
            {
                documentInfo.ReferenceListId = value;
                _isChanged = true;
            }
        }

        public bool IsChanged
        {
            get { return _isChanged; }
        }

        

        public bool IsDeleted
        {
            get { return _isDeleted; }
        }

        /// <summary>
        /// True only once the data row has a database id, meaning it was loaded. A newly added
        /// document keeps this false in the shown code, so a second save inserts it again.
        /// </summary>
        public bool ExistsInDatabase
        {
            get { return documentData.DBId > 0; }
        }

        /// <summary>
        /// Held only in this object, not in either row, so setting it neither reaches the database
        /// rows nor marks the document changed.
        /// </summary>
        public bool PrintInThisCheck
        {
            get { return printInCheck; }
            set { printInCheck = value; }
        }

        public byte[] Data
        {
            get { return (byte[]) documentData.DocumentData; }
            set
            {
                documentData.DocumentData = value;
                documentData.DocumentId = Id;
                _isChanged = true;
            }
        }

        public DocumentType DocType
        {
            get
            {
                // Stored codes are 0 EMPTY, 1 GIF, 2 JPG, 3 PDF. Unknown codes read as EMPTY.
                switch (documentInfo.DocType)
                {
                    default:
                        return DocumentType.EMPTY;
                    case 1:
                        return DocumentType.GIF;
                    case 2:
                        return DocumentType.JPG;
                    case 3:
                        return DocumentType.PDF;
                }
            }
            set
            {
                // Marks the document changed even for a value outside the cases below, which
                // leaves the stored code as it was.
                _isChanged = true;
                switch (value)
                {
                    default:
                        break;
                    case DocumentType.EMPTY:
                        documentInfo.DocType = 0;
                        break;
                    case DocumentType.GIF:
                        documentInfo.DocType = 1;
                        break;
                    case DocumentType.JPG:
                        documentInfo.DocType = 2;
                        break;
                    case DocumentType.PDF:
                        documentInfo.DocType = 3;
                        break;
                }
            }
        }
        public DocumentPrintType DocPrintType
        {
            get
            {
                // Stored codes are 0 Complete, 1 JustMe, 2 OnlyCustomer. Unknown codes read as
                // Complete.
                switch (documentInfo.DocPrintType)
                {
                    default:
                        return DocumentPrintType.Complete;
                    case 1:
                        return DocumentPrintType.JustMe;
                    case 2:
                        return DocumentPrintType.OnlyCustomer;
                }
            }
            set
            {
                // As with DocType, an unmatched value marks the document changed without changing
                // the stored code.
                _isChanged = true;
                switch (value)
                {
                    default:
                        break;
                    case DocumentPrintType.Complete:
                        documentInfo.DocPrintType = 0;
                        break;
                    case DocumentPrintType.JustMe:
                        documentInfo.DocPrintType = 1;
                        break;
                    case DocumentPrintType.OnlyCustomer:
                        documentInfo.DocPrintType = 2;
                        break;

                }
            }
        }

        /// <summary>
        /// Only flags the document; the row is removed on the next SaveDocuments.
        /// </summary>
        public void SetDeleted()
        {
            _isDeleted = true;
        }


        public override string ToString()
        {
            // The "PDF-Information" label is used whatever DocType holds.
            return "PDF-Information: " + DisplayName + " ( " + Filename + ")";
        }

        /// <summary>
        /// Returns the live inner object, not a copy, so changes to it change this document.
        /// </summary>
        internal DocumentInformationDO ToDocumentInformationDO()
        {
            return documentInfo;
        }

        /// <summary>
        /// Syncs the document and customer ids onto the data row before returning the live object.
        /// </summary>
        internal DocumentDataDo ToDocumentDataDO()
        {
            documentData.DocumentId = Id;
            documentData.CustomerId = CustomerId;
            return documentData;
        }

        internal static DocumentInformation FromDocumentInformationDO(DocumentInformationDO infoDO, DocumentDataDo dataDO)
        {
            // Wraps the given objects without copying them. Both flags start false, and
            // PrintInThisCheck starts true until the caller sets it.
            return new DocumentInformation {documentData = dataDO, documentInfo = infoDO};
        }


        /// <summary>
        /// Reverses SetDeleted; it only matters while the document is still in the list to be
        /// saved.
        /// </summary>
        public void SetUndeleted()
        {
            _isDeleted = false;
        }
    }
}
