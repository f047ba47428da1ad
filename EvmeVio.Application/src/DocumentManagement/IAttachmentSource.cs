/*
 * Returns the contents of a document as a Stream, looked up by string id.
 */
using System.IO;

namespace EvmeVio.Application.DocumentManagement
{
    public interface IAttachmentSource
    {
        Stream GetDocumentAsStream(string id);
    }
}
