/*
 * Shows one check-up of a customer as a history entry, with a fixed localized text and the check
 * id as its Id. The second constructor turns PDF records into documents, keeping only check,
 * summary and anamnesis prints and linking each to the check id. The edit link is offered only
 * when the current user has the edit right and the check is not deleted.
 */
using System.Collections.Generic;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Reminder;
using EvmeVio.Localization;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public class CheckHistoryItem : AbstractCustomerHistoryItem
    {
        private readonly Check _check;

        public CheckHistoryItem(Check check)
        {
            _check = check;
            Documents = new HistoryItemDocument[0];
        }

        /// <summary>
        /// PrintType is compared against enum member names via ToString, so stored values must
        /// match those names exactly. A null array gives no documents, and a null check still
        /// yields documents, with a null parent id.
        /// </summary>
        public CheckHistoryItem(Check check, PDFDatabaseObject[] documents)
        {
            _check = check;
            if (documents == null)
            {
                this.Documents = new HistoryItemDocument[0];
            } else
            {
                var linkedDocuments = new List<HistoryItemDocument>();
                for(int i=0; i<documents.Length;i++)
                {
                    if (documents[i].PrintType == PrintType.Check.ToString() || documents[i].PrintType == PrintType.Summary.ToString() || documents[i].PrintType == PrintType.Anamnesis.ToString())
                    {
                        linkedDocuments.Add(new HistoryItemDocument
                        {
                            DocumentId = documents[i].InternalId,
                            DocumentTitle = documents[i].DocumentTitle,
                            DocumentParentId = check?.Internal.CheckID,
                            LastChange = documents[i].LastChange,
                            DocumentType = documents[i].PrintType
                        });
                    }
                }

                this.Documents = linkedDocuments.ToArray();
            }
        }

        public override string TypeId
        {
            get { return "CheckUp"; }
        }

        public override System.DateTime Created
        {
            get
            {
                // A null check gives MinValue, which the newest-first CompareTo places after every
                // dated entry.
                if (_check == null)
                {
                    return System.DateTime.MinValue;
                }
                return _check.Internal.Created;
            }
        }
        public override string CreatedBy
        {
            get { return _check?.Internal.CreatedBy; }
        }

        public override string Text
        {
            get { return Localization.Common.CheckUpTranslation; }
        }

        public override string Id
        {
            get { return _check?.Internal.CheckID; }
        }

        public override string EditLink
        {
            get
            {
                // A null check counts as not deleted here.
                if (!UserRights.Current.CanEditCheckUps || (_check?.IsDeleted ?? false))
                {
                    return null;
                }
                return "action:editCheck:" + _check?.Internal.CheckID;
            }
        }

        public Check Check
        {
            get { return _check; }
        }
    }
}
