using System.Collections.Generic;
using System.IO;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.Application.Interfaces;

namespace EvmeVio.Application.DocumentManagement
{
    /// <summary>
    /// Lazy singleton. The first access registers the PDF preview handler with the application's
    /// HTTP service, so that service must already exist.
    /// </summary>
    public class DocumentManager : IDocumentManager
    {
        private static readonly Dictionary<string, IAttachmentSource> AttachmentSources =
            new Dictionary<string, IAttachmentSource>();

        private static IDocumentManager _instance;
        private readonly TempPDFDocumentCommandProcessor _previewCommand;

        private DocumentManager()
        {
            _previewCommand = new TempPDFDocumentCommandProcessor();
            EvmeVioApplication.Instance.HttpService.AddCommandProcessor(_previewCommand);
        }

        public static IDocumentManager Instance
        {
            // The lazy creation does not lock; concurrent first access could register two
            // handlers.
            get { return _instance ?? (_instance = new DocumentManager()); }
        }

        public void SetTempDocument(string displayName, string fileName, byte[] data)
        {
            _previewCommand.SetTempDocument(displayName, fileName, data);
        }

        public IDocumentHolder CreateDocumentHolder()
        {
            return new DocumentHolder();
        }


        /// <summary>
        /// The first registration for an id wins; later ones with the same id are ignored.
        /// </summary>
        public static void AddAttachmentSource(string id, IAttachmentSource source)
        {
            if (!AttachmentSources.ContainsKey(id))
                AttachmentSources.Add(id, source);
        }

        private bool UploadDocument()
        {


            return true;
        }


        public static IAttachmentSource GetAttachmentSource(string id)
        {
            if (AttachmentSources.ContainsKey(id))
                return AttachmentSources[id];
            return null;
        }
    }

    /// <summary>
    /// Serves one in-memory PDF for the "getPreviewPDF" command. Each SetTempDocument call replaces
    /// the previous preview for all clients.
    /// </summary>
    public class TempPDFDocumentCommandProcessor : IHTTPCommandProcessor, System.IDisposable
    {
        private byte[] _data;
        private string _filename;
        private string _name;
        #region IHTTPCommandProcessor Members

        public void ProcessCommand(WebConnection con, string parameters)
        {
            try
            {
                // With no data, it sends an HTML notice with status 200 instead of an HTTP error.
                if (_data != null && _data.Length > 0)
                {
                    StreamWriter writer = HttpServer.CreateWriter(con);
                    writer.WriteLine("HTTP/1.1 200 OK");
                    writer.WriteLine("Content-type: application/pdf");
                    // Very short caching, so the browser fetches a newly set preview.
                    writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
                    writer.WriteLine();
                    // Headers are flushed through the writer before the body bytes go to the raw
                    // stream, so the bytes are not mixed with buffered text.
                    writer.Flush();

                    con.CurrentStream.Write(_data, 0, _data.Length);
                    con.CurrentStream.Flush();
                    
                }
                else
                {
                  RenderErrorPage(con);
                }


            }
            catch (System.Exception)
            {
                // If a failure happens after headers were sent, this appends a second response to
                // the same connection.
                RenderErrorPage(con);
            }


        }

        public string Command
        {
            get { return "getPreviewPDF"; }
        }

        public string ParameterDescription
        {
            get { return ""; }
        }

        #endregion

        /// <summary>
        /// Keeps a reference to the byte array; changes made by the caller later are served as-is.
        /// </summary>
        public void SetTempDocument(string displayName, string fileName, byte[] data)
        {
            _name = displayName;
            _filename = fileName;
            _data = data;
        }

        private void RenderErrorPage(WebConnection con)
        {
            StreamWriter writer = HttpServer.CreateWriter(con);
            writer.WriteLine("HTTP/1.1 200 OK");
            writer.WriteLine("Content-type: text/html");
            writer.WriteLine();
            writer.Flush();

            writer.WriteLine("<html>");
            writer.WriteLine("<head>");

            writer.WriteLine("</head>");
            writer.WriteLine("<body>");
            writer.WriteLine("<table style=\"width:100%;height:100%;text-align:center;vertical-align:center;\">");
            writer.WriteLine("<tr height=\"100%\"><td style=\"font-family:verdana;font-size:20px;font-weight:bold;color:#CCCCCC;\">Das PDF-Dokument ist nicht vorhanden!</td></tr>");
            writer.WriteLine("</table>");
            writer.WriteLine("</body>");
            writer.WriteLine("</html>");
            writer.Flush();

        }
        public void Dispose()
        {
           
        }
    }
}
