using System;
using System.Collections.Generic;
using EvmeVio.Entities.BackOffice;

namespace EvmeVio.BL.Repositories.BackOffice
{
    /// <summary>
    /// Repository of the MCArticle entities; MCArticleRepository implements it.
    /// </summary>
    public interface IMCArticleRepository : IMCChangeLoggedEntityRepository<MCArticle>
    {
        IEnumerable<MCArticle> GetByArticleNo(string artikelNo);
        IEnumerable<MCArticle> GetByQuery(string query);
    }

    /// <summary>
    /// Repository of the MCCustomer entities; MCCustomerRepository implements it.
    /// </summary>
    public interface IMCCustomerRepository : IMCEntityRepository<MCCustomer>
    {
        IEnumerable<MCCustomer> GetByCreatedDate(DateTime from, DateTime to, string locationId);
        IEnumerable<MCCustomer> GetByQuery(string query);
    }

    /// <summary>
    /// Repository of the MCInvoiceConfiguration entities; MCInvoiceConfigurationRepository implements it.
    /// </summary>
    public interface IMCInvoiceConfigurationRepository : IMCChangeLoggedEntityRepository<MCInvoiceConfiguration>
    {
        MCInvoiceConfiguration GetByInvoiceId(string invoiceId);
        MCInvoiceConfiguration GetDefaultConfiguration();
    }

    /// <summary>
    /// Repository of the MCInvoiceItem entities; MCInvoiceItemRepository implements it.
    /// </summary>
    public interface IMCInvoiceItemRepository : IMCChangeLoggedEntityRepository<MCInvoiceItem>
    {
        IEnumerable<MCInvoiceItem> GetByInvoiceId(string invoiceId);
        IEnumerable<MCInvoiceItem> GetByItemState(int itemState);
        IEnumerable<MCInvoiceItem> GetByItemStateAndRelatedCustomer(int itemState, string relatedCustomer);
    }

    /// <summary>
    /// Repository of the MCInvoiceLayout entities; MCInvoiceLayoutRepository implements it.
    /// </summary>
    public interface IMCInvoiceLayoutRepository : IMCChangeLoggedEntityRepository<MCInvoiceLayout>
    {
    }

    /// <summary>
    /// Repository of the MCInvoiceNumber entities; MCInvoiceNumberRepository implements it.
    /// </summary>
    public interface IMCInvoiceNumberRepository : IMCEntityRepository<MCInvoiceNumber>
    {
        MCInvoiceNumber GetByGeneratedNumber(string generatedNumber);
        IEnumerable<MCInvoiceNumber> GetByYear(int year);
    }

    /// <summary>
    /// Repository of the MCInvoice entities; MCInvoiceRepository implements it.
    /// </summary>
    public interface IMCInvoiceRepository : IMCChangeLoggedEntityRepository<MCInvoice>
    {
        IEnumerable<MCInvoice> GetByCustomer(string customerId);
        IEnumerable<MCInvoice> GetByInvoiceNo(string invoiceNo);
        IEnumerable<MCInvoice> GetByInvoiceState(int state);
        IEnumerable<MCInvoice> GetByRelatedInvoice(string relatedInvoice);
        IEnumerable<MCInvoice> GetBySearch(string search);
        IEnumerable<MCInvoice> GetByTimeRange(DateTime from, DateTime to);
    }

    /// <summary>
    /// Repository of the MCReceipt entities; MCReceiptRepository implements it.
    /// </summary>
    public interface IMCReceiptRepository : IMCChangeLoggedEntityRepository<MCReceipt>
    {
        IEnumerable<MCReceipt> GetByInvoiceNo(string invoiceNo);
    }
}
