/*
 * Serves a named image file from the print template's default image directory through the built-in
 * HTTP server, under the command "defaultImage". The first space-separated parameter is cut down
 * to its file-name part, joined to that directory and passed through the path processing. If the
 * file exists, its bytes are buffered in memory and written after a raw HTTP 200 header whose
 * content type follows the extension. Otherwise a bare 404 with no body is sent.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using EvmeVio.Application.Tools.WebServer;

namespace EvmeVio.Application.Printing {
  public class DefaultImageCommandProcessor : IHTTPCommandProcessor {
    #region IHTTPCommandProcessor

    public void ProcessCommand( WebConnection con, string parameters ) {
      var printingConfig = EvmeVioApplication.Instance.Printing.GetPrintTemplate();

      var pars = parameters.Split( new[] { ' ' } );
      if( pars.Length > 0 ) {
        // Path.GetFileName drops any directory part, so a parameter such as "../x.png" resolves to
        // "x.png" inside the default image directory.
        var name     = Path.GetFileName( pars[0] );
        var filename = printingConfig.DefaultImagePath+Path.DirectorySeparatorChar+name;
        filename = ApplicationHelperTools.ProcessPath( filename );
        var writer = HttpServer.CreateWriter( con );
        if ( File.Exists( filename ) ) {
          using ( var memstream = new MemoryStream() ) {
            var buffer = new byte[2048];

            using ( var readStream = new FileStream( filename, FileMode.Open, FileAccess.Read ) ) {
              int readLength;
              while ( ( readLength = readStream.Read( buffer, 0, buffer.Length ) ) > 0 ) {
                memstream.Write( buffer, 0, readLength );
              }
              memstream.Flush();
            }

            byte[] stream = memstream.ToArray();
            writer.WriteLine( "HTTP/1.1 200 OK" );
            var info = new FileInfo( filename );
            // The extension match is case-sensitive, so ".PNG", ".GIF" and any other extension all
            // fall through to image/jpeg.
            switch ( info.Extension ) {
            case ".gif":
              writer.WriteLine( "Content-type: image/gif" );
              break;
            case ".png":
              writer.WriteLine( "Content-type: image/png" );
              break;
            default:
              writer.WriteLine( "Content-type: image/jpeg" );
              break;
            }
            // The blank line ends the headers, and the writer is flushed before raw bytes go to
            // the underlying stream so that the header text reaches the client first.
            writer.WriteLine();
            writer.Flush();
            con.CurrentStream.Write( stream, 0, stream.Length );
            con.CurrentStream.Flush();
          }
        } else {
          writer.WriteLine( "HTTP/1.1 404 Not Found" );
          writer.WriteLine();
          writer.Flush();
        }
      }
    }

    public String Command {
      get { return "defaultImage"; }
    }

    public string ParameterDescription {
      get { return "name (name of the Image)"; }
    }

    #endregion

    #region IDisposable Member

    public void Dispose() {
    }

    #endregion
  }
}
