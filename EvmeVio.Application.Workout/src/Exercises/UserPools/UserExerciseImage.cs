/*
 * Stores an exercise image as a PNG-encoded blob in the UserExerciseImage table, keyed by ImageId.
 * The Image property encodes on set and decodes a new Image on every get. Both directions catch
 * conversion failures, log them and record the outcome in ImageDataDamaged instead of throwing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Workout.Exercises.UserPools
{
  [DataTable("UserExerciseImage")]
  public class UserExerciseImage : EvmeVio.Application.Database.AbstractDataObject
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(UserExerciseImage));

    [DataField("ImageId", false, DataFieldTypes.VarChar, 45), DataFieldIndex(true)]
    public string ImageId;

    [DataField("ImageData", false, DataFieldTypes.Blob)]
    public object ImageData = new byte[0];

    /// <summary>
    /// True after the last conversion failed and false after one succeeded; getting empty data or
    /// setting null leaves it unchanged.
    /// </summary>
    public bool ImageDataDamaged;

    public UserExerciseImage(string id, Image thumb)
    {
      ImageId = id;
      Image = thumb;
    }

    public UserExerciseImage()
    {
    }

    public Image Image
    {
      get
      {
        // Anything other than a non-empty byte array returns null without decoding.
        byte[] data = ImageData as byte[];

        if (data == null || data.Length == 0)
          return null;

        Image image = null;
        try
        {
          MemoryStream ms = new MemoryStream(data);
          {
            // GDI+ requires the source stream to stay open for the image's lifetime, so the
            // stream is left undisposed and lives as long as the returned image.
            image = Image.FromStream(ms);
            ImageDataDamaged = false;
          }
        }
        catch (Exception ex)
        {
          ImageDataDamaged = true;
          if (Logger.IsWarnEnabled)
            Logger.Warn("Error while converting from Stream to Image: " + ex.Message);
          Logger.Error("Exercise image damaged or missing (" + ImageId + "): " + ex.Message, ex.InnerException);
        }
        return image;
      }
      set
      {
        if (value == null)
        {
          ImageData = new byte[0];
          return;
        }

        // Cleared before encoding, so a failed save leaves empty data rather than the previous
        // image.
        ImageData = new byte[0];

        try
        {
          using (MemoryStream ms = new MemoryStream())
          {
            // Always re-encoded as PNG, whatever the source format.
            value.Save(ms, ImageFormat.Png);
            ImageData = ms.ToArray();
            ImageDataDamaged = false;
          }
        }
        catch (Exception e)
        {
          ImageDataDamaged = true;
          if (Logger.IsWarnEnabled)
            Logger.Warn("Error while converting from Image to Stream: " + e.Message);
          Logger.Error("Exercise image damaged or missing (" + ImageId + "): " + e.Message, e.InnerException);
        }
      }
    }
  }
}
