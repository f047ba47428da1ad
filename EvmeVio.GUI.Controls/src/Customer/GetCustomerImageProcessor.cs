/*
 * Answers the getCustomerImage command with the customer's photo as PNG bytes. The first
 * space-separated parameter holds a customer id and an optional pixel size. The image comes from
 * CustomerImageCache and is cut to a round thumbnail whose size is limited by the source size,
 * then encoded with the configured quality. Headers, including Content-Length, go through the text
 * writer and are flushed before the raw bytes are written to the connection stream.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Customer
{
  public class GetCustomerImageProcessor : IHTTPCommandProcessor
  {
    static ILog Logger = LogManager.GetLogger( typeof( GetCustomerImageProcessor ) );
    private const int DefaultImageSize = 150;

    #region IHTTPCommandProcessor implementation

    public void ProcessCommand( WebConnection con, string parameters )
    {
      var items = parameters.Split( ' ' );
      var writer = HttpServer.CreateWriter( con );
      if ( items.Length != 0 )
      {
        var tempArray = items[ 0 ].Split( ",".ToCharArray() );
        var customerId = tempArray[ 0 ];
        // The size defaults to 150 and is replaced only by a parsed positive integer. Example:
        // "42,300" gives 300, while "42,abc" and "42,-5" give 150.
        var size = DefaultImageSize;
        int requestedSize;
        if ( tempArray.Length > 1 && int.TryParse( tempArray[ 1 ], out requestedSize ) && requestedSize > 0 )
          size = requestedSize;

        try
        {
          var img = ProcessImage( image: CustomerImageCache.Instance.GetImage( customerId: customerId ), size: size );
          using ( var ms = new MemoryStream() )
          {
            var myImageCodecInfo = GetEncoderInfo( mimeType: "image/png" );
            var myEncoderParameter = new EncoderParameter( encoder: Encoder.Quality, value: EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.ImageQuality );
            var myEncoderParameters = new EncoderParameters( count: 1 );
            myEncoderParameters.Param[ 0 ] = myEncoderParameter;
            img.Save( stream: ms, encoder: myImageCodecInfo, encoderParams: myEncoderParameters );
            var byteArray = ms.ToArray();

            writer.WriteLine( "HTTP/1.1 200 OK" );
            writer.WriteLine( "Content-type: image/png" );
            writer.WriteLine( "Cache-Control: max-age=1,must-revalidate" );
            // ms.Length equals byteArray.Length, so the header matches the body written below.
            writer.WriteLine( "Content-Length: " + ms.Length );
            writer.WriteLine();
            // The flush sends the headers ahead of the bytes written directly to CurrentStream.
            writer.Flush();
            con.CurrentStream.Write( buffer: byteArray, offset: 0, size: byteArray.Length );
            con.CurrentStream.Flush();
          }
        }
        catch ( IOException ex )
        {
          if ( Logger.IsWarnEnabled )
            Logger.Warn( message: ex.Message );
        }
      }
      else
      {
        writer.WriteLine( "HTTP/1.1 404 Not Found" );
        writer.WriteLine();
        writer.Flush();
      }
    }

    public string Command
    {
      get { return "getCustomerImage"; }
    }

    public string ParameterDescription
    {
      get { return "id (id of the customer)"; }
    }

    #endregion

    private Image ProcessImage( Image image, int size )
    {
      if ( image != null )
      {
        // The requested size is capped at the larger of 150 and the image's longer side. Example:
        // for a 400x300 image, 1000 gives 400 and 50 stays 50; for a 100x80 image, 1000 gives 150.
        size = Math.Min( size, Math.Max( DefaultImageSize, Math.Max( image.Width, image.Height ) ) );
        Image newImage = EvmeVioRendererHelper.CreateRoundImage( img: ImageTools.CreateThumbnail( img: image, size: size, cut: true ), background: EvmeVioStyle.Background );
        ( (Bitmap)newImage )?.MakeTransparent( Color.White );
        // The source image is disposed once the thumbnail has been built from it.
        image.Dispose();
        image = null;
        return newImage;
      }
      // Without a stored image, a placeholder image is returned instead.
      return GUITools.GetNoCustomerImage;
    }

    #region private static methods

    /// <summary>
    /// Returns the first installed encoder whose MIME type matches exactly, or null when none
    /// matches.
    /// </summary>
    private static ImageCodecInfo GetEncoderInfo( string mimeType )
    {
      int j;
      var encoders = ImageCodecInfo.GetImageEncoders();
      for ( j = 0; j < encoders.Length; ++j )
      {
        if ( encoders[ j ].MimeType == mimeType )
          return encoders[ j ];
      }
      return null;
    }

    #endregion

    #region IDisposable implementation

    public void Dispose()
    {
    }

    #endregion
  }
}
