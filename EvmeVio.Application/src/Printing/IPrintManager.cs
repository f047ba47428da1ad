/*
 * Exposes print settings as read-only flags, together with disclaimer and progress choices, and
 * stores and retrieves PDF documents. SavePDFToDatabase returns a string id, and LoadPDFData and
 * GetDocumentInfos take such an id back. The document-info queries return database objects for a
 * check, a customer, a custom id or workouts. DeletePDFDataForCheck removes the data for one
 * check.
 */
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Printing
{
    public interface IPrintManager
    {
        bool PrintDefault { get; }
        bool PrintFigure { get; }
        bool PrintMuscleDetails { get; }
        bool PrintDataBlock { get; }
        bool PrintTitlePage { get; }
        bool PrintSummary { get; }
        bool PrintAnamnesis { get; }
        bool PrintSelectedParameterCharts { get; }
        PrintProgressSetting EvaluationSetting { get; }
        bool PrintAnamnesisDisclaimer { get; }
        PrintingDisclaimerConfiguration AnamnesisDisclaimer { get; }
        bool PrintCustomerDisclaimer { get; }
        PrintingDisclaimerConfiguration CustomerDisclaimer { get; }
        string LastCreatedPDFId { get; }
        PrintTemplate GetPrintTemplate();
        PrintTemplate[] GetAvailablePrintTemplats();
        /// <summary>
        /// Takes an explicit database session; the overload below takes the same inputs without
        /// one.
        /// </summary>
        string SavePDFToDatabase(int session, PrintType type, string title, Check check, Customer customer, string customId, byte[] pdfdata);
        string SavePDFToDatabase(PrintType type, string title, Check check, Customer customer, string customId, byte[] pdfdata);
        /// <summary>
        /// isAFile is optional and defaults to false when a caller passes only the id.
        /// </summary>
        byte[] LoadPDFData(string id, bool isAFile = false);
        byte[] LoadPDFData(int session, string id);
        PDFDatabaseObject[] GetDocumentInfosForCheck(int session, Check check, Customer customer);
        PDFDatabaseObject[] GetAllDocumentInfosForCustomer(int session, Customer customer);
        PDFDatabaseObject[] GetDocumentInfosForCustomId(int session, Customer customer, string customId);
        void DeletePDFDataForCheck(int session, Check check);
        PDFDatabaseObject[] GetWorkoutInfosForCustomer(int session, Customer currentCustomer);
        string GetFooterString();
        PDFDatabaseObject GetDocumentInfos(string id);
    }
}
