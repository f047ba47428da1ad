using System;
using System.Collections.Generic;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.DocumentManagement
{
    /// <summary>
    /// Holds customer documents and loads, saves or deletes them per check inside a data layer
    /// session.
    /// </summary>
    public interface IDocumentHolder : IDisposable
    {
        /// <summary>
        /// Returns all documents assigned for/to the specified customer
        /// </summary>
        /// <param name="customerId">Id of the customer</param>
        /// <returns>Documents</returns>
        DocumentInformation[] GetDocumentsForCustomer(string customerId);
        /// <summary>
        /// Replaces the documents stored for this customer.
        /// </summary>
        void SetDocumentsForCustomer(string customerId, DocumentInformation[] documents);
        void LoadDocuments(int session, Dictionary<Customer, Check> checks);
        void SaveDocuments(int session, Dictionary<Customer, Check> checks);
        void DeleteDocuments(int session, string checkId);
    }
}
