/*
 * Serves a user pool's image over the built-in HTTP server for the "getPoolImage" command.
 * ProcessCommand takes the first space-separated parameter as the image id and loads the image
 * through UserPoolFactory, falling back to the internal no-image icon. It re-encodes the image as
 * JPEG at the configured printing image quality, then writes a minimal HTTP 200 header followed by
 * the raw bytes.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Workout.Exercises.UserPools
{
  public class GetPoolImageCommandProcessor : IHTTPCommandProcessor
  {
    /// <summary>
    /// Scans the installed GDI+ encoders for one whose MIME type matches exactly, and returns null
    /// when none does.
    /// </summary>
    private static ImageCodecInfo GetEncoderInfo(string mimeType)
    {
      int j;
      ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
      for (j = 0; j < encoders.Length; ++j)
      {
        if (encoders[j].MimeType == mimeType)
          return encoders[j];
      }
      return null;
    }

    #region Implementation of IHTTPCommandProcessor

    public void ProcessCommand(WebConnection con, string parameters)
    {
      string[] args = parameters.Split(' ');

      if (args.Length == 0)
        return;

      Image image = UserPoolFactory.LoadPoolImage(args[0]) ?? GUITools.GetImage("internal::icon_noimage_200", false);

      if (image == null)
        return;

      using (MemoryStream memoryStream = new MemoryStream())
      {
        ImageCodecInfo jpegCodec = GetEncoderInfo("image/jpeg");
        EncoderParameter param = new EncoderParameter(Encoder.Quality, EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.ImageQuality);
        EncoderParameters encoderParameters = new EncoderParameters(1);
        encoderParameters.Param[0] = param;

        image.Save(memoryStream, jpegCodec, encoderParameters);

        byte[] data = memoryStream.ToArray();

        // The header goes through the text writer and is flushed before the binary body is written
        // straight to the connection stream, so the header bytes arrive first.
        StreamWriter writer = HttpServer.CreateWriter(con);
        writer.WriteLine("HTTP/1.1 200 OK");
        writer.WriteLine("Content-type: image/jpeg");
        writer.WriteLine();
        writer.Flush();

        con.CurrentStream.Write(data, 0, data.Length);
        con.CurrentStream.Flush();
      }

      image.Dispose();
    }

    public string Command
    {
      get { return "getPoolImage"; }
    }

    public string ParameterDescription
    {
      get { return "poolImageId (same Id as the pool)"; }
    }
    #endregion

    public void Dispose()
    {
    }
  }
}
