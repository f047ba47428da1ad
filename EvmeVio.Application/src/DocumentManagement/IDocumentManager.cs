/*
 * Stores a temporary document from raw bytes and creates document holders.
 */
namespace EvmeVio.Application.DocumentManagement
{
    public interface IDocumentManager
    {
        void SetTempDocument(string displayName, string fileName, byte[] data);
        IDocumentHolder CreateDocumentHolder();
    }
}
