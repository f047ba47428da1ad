/*
 * Serves one exercise's picture as a JPEG over the built-in HTTP server. ProcessCommand reads the
 * exercise id from the parameters and fetches the exercise info and image from the workout
 * manager's factory, using a built-in "no image" icon if none is found. It re-encodes the image as
 * JPEG at the printing quality setting, then writes a bare HTTP 200 header followed by the raw
 * bytes. Command and ParameterDescription give the command name and its one parameter.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using EvmeVio.Application.Configuration;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.GUI.Controls;
using log4net;

namespace EvmeVio.Application.Workout.Exercises
{
  public class GetExerciseImageCommandProcessor : IHTTPCommandProcessor
  {
    public void Dispose()
    {
    }
    /// <summary>
    /// Scans the installed encoders in order and returns the first whose MimeType equals the
    /// argument exactly (case-sensitive), or null when none matches.
    /// </summary>
    private static ImageCodecInfo GetEncoderInfo(String mimeType)
    {
      int j;
      ImageCodecInfo[] encoders;
      encoders = ImageCodecInfo.GetImageEncoders();
      for(j = 0; j < encoders.Length; ++j)
      {
        if(encoders[j].MimeType == mimeType)
        {
          return encoders[j];
        }
      }
      return null;
    }
    public void ProcessCommand(WebConnection con, string parameters)
    {
      string[] parts = parameters.Split(" ".ToCharArray());
      if(parts.Length == 0)
      {
        return;
      }
      // Only the first space-separated token is used, so "42 HTTP/1.1" gives the id "42".
      string exId = parts[0];

      ExerciseInfo exInfo = WorkoutManager.Instance.Factory.GetExerciseInfoById(exId, false);
      if(exInfo == null)
      {
        LogManager.GetLogger(typeof(GetExerciseImageCommandProcessor)).Error("Got no ExerciseInfo for Exercise " + exId + ")");
        return;
      }
      var img = WorkoutManager.Instance.Factory.GetImage(exInfo);
      if(img == null)
      {
        LogManager.GetLogger(typeof(GetExerciseImageCommandProcessor)).Error("Exercise Image not found or damaged for Exercise '" + exInfo.Name + "' (" + exId + ").");
        // The placeholder keeps the client from getting no answer when only the exercise picture
        // is missing or unreadable.
        img = GUITools.GetImage("internal::icon_noimage_200", false);
      }

      // Only if the placeholder is also missing does the method return without writing any
      // response.
      if(img == null)
        return;

      using(var memData = new MemoryStream())
      {
        ImageCodecInfo codecInfo = GetEncoderInfo("image/jpeg");
        // Quality comes from the printing settings, so changing that value also changes the size
        // and quality of images served here.
        EncoderParameter encoderParam = new EncoderParameter(Encoder.Quality,
                                                             EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.ImageQuality);
        var encoderParams = new EncoderParameters(1) { Param = { [0] = encoderParam } };
        img.Save(memData, codecInfo, encoderParams);
        byte[] data = memData.ToArray();
        // The text header is flushed before the binary body goes straight to the connection
        // stream, so the header bytes come first on the wire.
        StreamWriter wr = HttpServer.CreateWriter(con);
        wr.WriteLine("HTTP/1.1 200 OK");
        wr.WriteLine("Content-type: image/jpeg");
        wr.WriteLine();
        wr.Flush();
        con.CurrentStream.Write(data, 0, data.Length);
        con.CurrentStream.Flush();
        // The image, whether from the factory or the placeholder, is disposed only after it has
        // been encoded and sent.
        img.Dispose();
      }
    }
    public string Command
    {
      get { return "getExerciseImage"; }
    }
    public string ParameterDescription
    {
      get { return "exerciseId"; }
    }
  }
}
