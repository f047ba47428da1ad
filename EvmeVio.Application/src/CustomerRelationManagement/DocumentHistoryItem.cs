/*
 * Presents a stored PDF document as a customer history entry of type Other, taking date, author,
 * text and id straight from the stored object. The constructor also exposes that PDF as the
 * entry's single attached document, with no parent document.
 */
using System;
using EvmeVio.Application.Printing;

namespace EvmeVio.Application.CustomerRelationManagement
{
    class DocumentHistoryItem : AbstractCustomerHistoryItem
    {
        private readonly PDFDatabaseObject _PDFDbObject;

        public DocumentHistoryItem(PDFDatabaseObject pdfDbObject)
        {
            _PDFDbObject = pdfDbObject;
            // DocumentType is Other even for documents whose PrintType is Custom.
            Documents = new[]{new HistoryItemDocument()
            {
                DocumentId = pdfDbObject.InternalId,
                DocumentTitle = pdfDbObject.DocumentTitle,
                DocumentType = "Other",
                LastChange = pdfDbObject.LastChange,
                DocumentParentId = null,
            }};
        }

        public override string TypeId { get { return "Other"; } }
        public override DateTime Created { get { return _PDFDbObject.Created; } }
        public override string CreatedBy { get { return _PDFDbObject.CreatedBy; } }
        public override string Text { get { return _PDFDbObject.DocumentTitle; } }
        public override string Id { get { return _PDFDbObject.InternalId; } }
    }
}
