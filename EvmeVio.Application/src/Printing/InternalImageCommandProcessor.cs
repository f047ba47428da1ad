/*
 * Serves in-memory images, taken from a dictionary supplied at construction, under the command
 * "internalImage". Each image is encoded as JPEG only when it is requested. The first
 * space-separated parameter is the dictionary key. A known key gets a raw HTTP 200 response with
 * the encoded bytes, while an unknown key gets no response at all. Encoding uses the system JPEG
 * encoder with the quality taken from the printing configuration.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using log4net;
using EvmeVio.Application.Tools.WebServer;

namespace EvmeVio.Application.Printing {
  public class InternalImageCommandProcessor : IHTTPCommandProcessor {
    public InternalImageCommandProcessor( Dictionary<string, Image> images ) {
      _images = images;
    }

    public void Dispose() {
    }

    /// <summary>
    /// Searches the installed GDI+ encoders for an exact MIME type match and returns null if none
    /// is found.
    /// </summary>
    private static ImageCodecInfo GetEncoderInfo( string mimeType ) {
      var encoders = ImageCodecInfo.GetImageEncoders();
      for ( var j = 0 ; j < encoders.Length ; ++j ) {
        if ( encoders[j].MimeType == mimeType ) return encoders[j];
      }
      return null;
    }

    public void ProcessCommand( WebConnection con, string parameters ) {
      var pars = parameters.Split( new[] { ' ' } );
      if ( pars.Length > 0 ) {
        var imageId = pars[0];
        if ( _images.ContainsKey( imageId ) ) {
          var image = _images[imageId];
          using ( var memstream = new MemoryStream() ) {
            byte[] stream;
            // created lazily when a really image is requested
            try {
              // Encoding failures are logged with the image id and rethrown, so nothing is written
              // to the connection for that request.
              stream = CreateImageStream( image, memstream );
            } catch {
              var logger = LogManager.GetLogger( typeof (InternalImageCommandProcessor) );
              logger.Error( "Error accessing image " + imageId + "." );
              // problem while transforming into bytestream
              throw;
            }

            var writer = HttpServer.CreateWriter( con );
            writer.WriteLine( "HTTP/1.1 200 OK" );
            writer.WriteLine( "Content-type: image/jpeg" );
            writer.WriteLine();
            writer.Flush();
            con.CurrentStream.Write( stream, 0, stream.Length );
            con.CurrentStream.Flush();
          }
        }
      }
    }

    private static byte [] CreateImageStream( Image img, MemoryStream stream ) {
      var myImageCodecInfo = GetEncoderInfo( "image/jpeg" );
      // GDI+ reads the JPEG quality on a 0 to 100 scale, where higher values mean larger, less
      // compressed output.
      var myEncoderParameter = new EncoderParameter( Encoder.Quality, EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.ImageQuality );
      
      var myEncoderParameters = new EncoderParameters( 1 );
      myEncoderParameters.Param[0] = myEncoderParameter;
      
      img.Save( stream, myImageCodecInfo, myEncoderParameters );
      // ToArray copies the stream's entire contents regardless of its position, so no rewind is
      // needed after Save.
      return stream.ToArray();
    }

    /// <summary>
    /// This class never disposes the images, because Dispose is empty; whoever supplies the
    /// dictionary keeps responsibility for them.
    /// </summary>
    private readonly Dictionary<string, Image> _images;

    public string Command {
      get { return "internalImage"; }
    }

    public string ParameterDescription {
      get { return "imageId (Id of the Image)"; }
    }
  }
}
