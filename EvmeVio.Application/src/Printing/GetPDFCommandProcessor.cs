/*
 * Serves stored PDF documents through the built-in HTTP server, under the command "getPDF". The
 * document id is the first parameter, cut at its first '#'. The printing component loads the
 * bytes, which are sent with a PDF content type and an explicit length. An empty id, empty data or
 * a failure instead produces an HTML page with a localized no-document message. On one instance,
 * every request runs inside a lock, and ProcessorAlreadyActive is true only while a page is being
 * created.
 */
using System;
using System.Globalization;
using log4net;
using EvmeVio.Application.Tools.WebServer;

namespace EvmeVio.Application.Printing {
  public class GetPDFCommandProcessor : IHTTPCommandProcessor {
    #region IHTTPCommandProcessor Member

    private bool ProcessorAlreadyActive = false;
    private readonly object processorLock = new object();

    public void ProcessCommand( WebConnection con, string parameters ) {
      // The lock makes concurrent requests to this instance wait, so one PDF is loaded and written
      // at a time.
      lock ( processorLock ) {
        if ( ProcessorAlreadyActive ) { // Lack of concurrency in DocDB connections.
          for ( int x = 0 ; x < 8 ; x++ )
            if(!ProcessorAlreadyActive)
              break;
        }
        ProcessorAlreadyActive = true;
        try {
          CreatePDFPage( con, parameters );
        } finally {
          ProcessorAlreadyActive = false;
        }
      }
    }

    private void CreatePDFPage( WebConnection connection, string parameters ) {
      var pars = parameters.Split( new[] { ' ' } );
      if ( pars.Length > 0 ) {
        // Everything from the first '#' on is dropped: "abc#page=2" gives "abc", while "#page=2"
        // gives an empty id and leads to the error page.
        var id = pars[0].Split( "#".ToCharArray() )[0];
        if ( string.IsNullOrEmpty( id ) ) {
          RenderErrorPage( connection );
          return;
        }

        try {
          var pdfData = EvmeVioApplication.Instance.Printing.LoadPDFData( id, false );
          if ( pdfData != null && pdfData.Length > 0 ) {
            var writer = HttpServer.CreateWriter( connection );
            writer.WriteLine( "HTTP/1.1 200 OK" );
            writer.WriteLine( "Content-type: application/pdf" );
            writer.WriteLine( "Cache-Control: max-age=1,must-revalidate" );
            // The length is formatted with the invariant culture so that no group separators
            // appear in the header value.
            writer.WriteLine( "Content-Length: " + pdfData.Length.ToString( CultureInfo.InvariantCulture ) );
            writer.WriteLine();
            writer.Flush();
            connection.CurrentStream.Write( pdfData, 0, pdfData.Length );
            connection.CurrentStream.Flush();
          } else if ( connection.CurrentStream.CanWrite ) {
            RenderErrorPage( connection );
          }
        } catch ( Exception e ) {
          // An inner Win32Exception whose ErrorCode is 10054 is logged as the browser cancelling
          // the view, and the connection stream is disposed without an error page. Any other
          // exception is logged in full and, if the stream is writable, its text is shown on the
          // error page.
          if ( e.InnerException != null && ( e.InnerException as System.ComponentModel.Win32Exception )?.ErrorCode == 10054 ) {
            var logger = LogManager.GetLogger( typeof(GetPDFCommandProcessor) );
            logger.Error( "PDF-Ansicht " + id + " wurde vom Browser abgebrochen." );
            connection.CurrentStream.Dispose();
          } else {
            var logger = LogManager.GetLogger( typeof(GetPDFCommandProcessor) );
            logger.Error( e );
            if ( connection.CurrentStream.CanWrite ) {
              RenderErrorPage( connection, e );
            }
          }
        }
      }
    }

    /// <summary>
    /// Always answers with status 200 and HTML. When an exception is given, its ToString text is
    /// added as a second, smaller table row below the localized message.
    /// </summary>
    private void RenderErrorPage( WebConnection con, Exception error = null ) {
      var writer = HttpServer.CreateWriter( con );
      writer.WriteLine( "HTTP/1.1 200 OK" );
      writer.WriteLine( "Content-type: text/html" );
      writer.WriteLine();
      writer.Flush();

      writer.WriteLine( "<html>" );
      writer.WriteLine( "<head>" );
      writer.WriteLine( "</head>" );
      writer.WriteLine( "<body>" );
      writer.WriteLine( "<table style=\"width:100%;height:100%;text-align:center;vertical-align:center;\">" );
      writer.WriteLine( "<tr height=\"100%\"><td style=\"font-family:verdana;font-size:20px;font-weight:bold;color:#CCCCCC;\">"+Localization.Application.GetPDF_NoDocument+"</td></tr>" );
      if ( error != null )
        writer.WriteLine( "<tr height=\"100%\"><td style=\"font-family:verdana;font-size:10px;color:#CCCCCC;\">" + error + "</td></tr>" );
      writer.WriteLine( "</table>" );
      writer.WriteLine( "</body>" );
      writer.WriteLine( "</html>" );
      writer.Flush();
    }

    public String Command {
      get { return "getPDF"; }
    }

    public string ParameterDescription {
      get { return "id (internal PDF ID, 32 byte string)"; }
    }

    #endregion

    #region IDisposable Member

    public void Dispose() {
    }

    #endregion
  }
}
