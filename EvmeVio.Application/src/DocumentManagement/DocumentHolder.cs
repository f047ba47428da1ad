using System;
using System.Collections.Generic;
using log4net;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Interfaces;
using Customer = EvmeVio.Application.DataObjects.Customer;

namespace EvmeVio.Application.DocumentManagement
{
    /// <summary>
    /// In-memory cache of documents keyed by customer id. It is filled by LoadDocuments and written
    /// back by SaveDocuments; it does not lock, so it must not be shared between threads.
    /// </summary>
    class DocumentHolder : IDocumentHolder, IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DocumentHolder));
        private Dictionary<string, List<DocumentInformation>> _documents = new Dictionary<string, List<DocumentInformation>>();

        public DocumentInformation[] GetDocumentsForCustomer(string customerId)
        {
            // An unknown customer yields an empty array, never null.
            if (!_documents.ContainsKey(customerId))
                return new DocumentInformation[0];

            return _documents[customerId].ToArray();
        }

        /// <summary>
        /// Replaces the customer's list with a copy of the array. A null array throws.
        /// </summary>
        public void SetDocumentsForCustomer(string customerId, DocumentInformation[] documents)
        {
            if (!_documents.ContainsKey(customerId))
            {
                _documents.Add(customerId, new List<DocumentInformation>(documents));
            }
            else
            {
                _documents[customerId] = new List<DocumentInformation>(documents);
            }
        }

        /// <summary>
        /// Discards the whole cache and rebuilds it from the database for the given checks.
        /// Customers with a null check are skipped, and documents missing either an information row
        /// or a data row are dropped silently.
        /// </summary>
        public void LoadDocuments(int session, Dictionary<Customer, Check> checks)
        {
            _documents = new Dictionary<string, List<DocumentInformation>>();

            foreach (Customer customer in checks.Keys)
            {
                if (checks[customer] == null)
                    continue;

                var checkid = checks[customer].Internal.CheckID;

                // Values are embedded in the filter string, so every value goes through
                // EscapeSqlValue to double single quotes.
                var relatios = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof (DocumentCheckRelationDo),
                                                                          "CheckId='" + EscapeSqlValue(checkid) + "'", null, false);
                foreach (DocumentCheckRelationDo relation in relatios)
                {
                    var infoResults = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof (DocumentInformationDO),
                                                                              "DocumentId='" + EscapeSqlValue(relation.DocumentId) + "'",
                                                                              null, false);
                    if (infoResults.Length <= 0)
                        continue;

                    var infoDo = infoResults[0] as DocumentInformationDO;
                    if (infoDo == null)
                        continue;

                    var dataResults = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(DocumentDataDo),
                                                                                "DocumentId='" + EscapeSqlValue(infoDo.DocumentId) + "'", null,
                                                                                false);
                    if (dataResults.Length <= 0)
                        continue;
                    var dataDo = dataResults[0] as DocumentDataDo;


                    var info = DocumentInformation.FromDocumentInformationDO(infoDo, dataDo);
                    info.PrintInThisCheck = relation.PrintDocumentInCheck;
                    // Documents are grouped by the CustomerId stored on the document, not by the
                    // dictionary key customer.
                    if (!_documents.ContainsKey(info.CustomerId))
                        _documents.Add(info.CustomerId, new List<DocumentInformation>());

                    _documents[info.CustomerId].Add(info);
                }
            }

        }


        public void DeleteDocuments(int session, string checkId)
        {
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(DocumentCheckRelationDo),
                                                           "CheckId='" + EscapeSqlValue(checkId) + "'");
        }

        /// <summary>
        /// For each customer with cached documents, deletes all relation rows for that check and
        /// customer, then re-inserts one per remaining document. Every check must be non-null here,
        /// unlike in LoadDocuments.
        /// </summary>
        public void SaveDocuments(int session, Dictionary<Customer, Check> checks)
        {
            foreach (Customer customer in checks.Keys)
            {
                var customerId = customer.Internal.InternalId;
                var checkId = checks[customer].Internal.CheckID;

                if (!_documents.ContainsKey(customerId))
                    continue;

                EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(DocumentCheckRelationDo),
                                                              string.Format("CheckId='{0}' and CustomerId='{1}'",
                                                                            EscapeSqlValue(checkId), EscapeSqlValue(customerId)));
                foreach (DocumentInformation info in _documents[customerId])
                {
                    // Deleted documents get no new relation. Because this customer's relations
                    // were just removed, the row is dropped only if no other check still
                    // references it.
                    if (info.IsDeleted)
                    {
                        RemoveDocumentForCustomer(session, info);
						continue;
                    }
                    if (!info.ExistsInDatabase)
                    {
                        AddDocumentForCustomer(session, info, customerId);
                    }
                    else
                    {
                        UpdateDocumentForCustomer(session, info, customerId);
                    }
                    // Now make established the relation.

                    var link = new DocumentCheckRelationDo
                                   {
                                       CheckId = checkId,
                                       DocumentId = info.Id,
                                       CustomerId = customerId,
                                       PrintDocumentInCheck = info.PrintInThisCheck
                                   };
                    // The relation is inserted only after add or update succeeded.
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, link);



                }
            }
        }  

        /// <summary>
        /// Assigns a fresh id before inserting. The information row and data row are inserted
        /// separately, so a failure on the second insert leaves an information row without data.
        /// LoadDocuments then skips it.
        /// </summary>
        private static void AddDocumentForCustomer(int session, DocumentInformation docInfo, string customerId)
        {
            docInfo.CustomerId = customerId;
            docInfo.Id = ApplicationHelperTools.CreateId();
            try
            {
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, docInfo.ToDocumentInformationDO());
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, docInfo.ToDocumentDataDO());
            }
            catch (Exception e)
            {
                Logger.Error(e);
                throw;
            }
        }

        /// <summary>
        /// Only the information row is updated; changed Data bytes of an existing document are not
        /// written here.
        /// </summary>
        private static void UpdateDocumentForCustomer(int session, DocumentInformation docInfo, string customerId)
        {
            docInfo.CustomerId = customerId;
            try
            {
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, true, docInfo.ToDocumentInformationDO());
            }
            catch (Exception e)
            {
                Logger.Error(e);
                throw;
            }
        }

        private void RemoveDocumentForCustomer(int session, DocumentInformation docInfo)
        {
            try
            {
                // Rows are physically removed only when the document is no longer related to any
                // check.
                if (EvmeVioApplication.Instance.Datalayer.SelectDataObjectCount(session, typeof(DocumentCheckRelationDo), String.Format("DocumentId='{0}'", EscapeSqlValue(docInfo.Id)), false) == 0)
                {
                    EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session, docInfo.ToDocumentInformationDO());
                    EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session, docInfo.ToDocumentDataDO());
                }
            }
            catch(Exception e)
            {
                Logger.Error(e);
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal. Null passes through
        /// unchanged.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        
        public void Dispose()
        {
            _documents.Clear();
        }

       
    }
}
