/*
 * Stores user-defined exercise pools, their exercises and their images in the application's data
 * layer, and reads them back. Each operation opens a data-layer session, builds its filter from
 * ids escaped by EscapeSqlValue, and closes the session in a finally block or a using block.
 * Images are rows keyed by an owner id plus a suffix: "_img", "_thumb" and "_panorama" for
 * exercises, "_pool" for pool logos. Pool and exercise saves, deletes and the bulk load log
 * exceptions and swallow them, while image loaders and SaveImage let data-layer errors reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using EvmeVio.Application.Configuration;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.Application.Workout.Exercises.UserPools;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;
using log4net;

namespace EvmeVio.Application.Workout.Exercises
{
  public class UserPoolFactory
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(UserPoolFactory));
    /// <summary>
    /// Doubles single quotes so the value can sit inside a quoted literal, e.g. O'Neil becomes
    /// O''Neil. A null value gives null, which string concatenation turns into an empty literal ''.
    /// </summary>
    private static string EscapeSqlValue(object value)
    {
      return value == null ? null : value.ToString().Replace("'", "''");
    }
    /// <summary>
    /// Adds each stored pool to exercisePools and each of its exercises to exerciseInfos, keyed by
    /// Id. For a duplicate id the first entry stays and later ones are only logged. An exception
    /// stops the load, but pools and exercises added before it stay in the caller's collections.
    /// </summary>
    internal static void LoadExercises(WorkoutConfiguration config, List<ExercisePool> exercisePools, Dictionary<string, ExerciseInfo> exerciseInfos)
    {
      // -1 means no session was opened, so the finally block knows whether there is anything to
      // close.
      int session = -1;
      try
      {
        session = EvmeVioApplication.Instance.Datalayer.OpenSession();
        var userPools = LoadPools(session);
        if(userPools != null)
        {
          foreach(var userPool in userPools)
          {
            var exercisePool = ExercisePool.FromUserPool(userPool);
            // Pools loaded from the user store are always marked as not deprecated.
            exercisePool.Deprecated = false;
            exercisePools.Add(exercisePool);
            // This must run before the inner loop, because it fills exercisePool.Exercises.
            LoadPoolExercises(session, exercisePool);
            foreach(var exInfo in exercisePool.Exercises)
            {
              // Every loaded user exercise is marked finished and given its pool's name.
              exInfo.IsFinished = true;
              exInfo.PoolName = exercisePool.Name;
              if(exerciseInfos.ContainsKey(exInfo.Id))
                Logger.Error("Skipped loading duplicate UserExercise:" + exInfo.Id + " " + exInfo.Name + " in " + exInfo.PoolName);
              else
              {
                try
                {
                  exerciseInfos.Add(exInfo.Id, exInfo);
                }
                catch(Exception ex)
                {
                  Logger.Error(ex);
                }
              }
            }
          }
        }
      }
      catch(Exception ex)
      {
        Logger.Error(ex);
      }
      finally
      {
        if(session != -1)
        {
          EvmeVioApplication.Instance.Datalayer.CloseSession(session);
        }
      }
    }
    /// <summary>
    /// Selects the UserExercise rows whose ExerciseUserPoolId equals the pool id and converts each
    /// one. Rows that fail to convert are logged and dropped, so pool.Exercises can be shorter than
    /// the stored rows, and it is an empty array when none match.
    /// </summary>
    private static void LoadPoolExercises(int session, ExercisePool pool)
    {
      var dbExercises = new List<UserExercise>(EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(UserExercise),
                                                                                      "ExerciseUserPoolId='" + EscapeSqlValue(pool.Id) + "'", null, false).Cast<UserExercise>()).ToArray();
      var exercises = new List<ExerciseInfo>();
      foreach(var dataObj in dbExercises)
      {
        var ex = ExerciseInfo.FromUserExercise(dataObj);
        if(ex != null)
          exercises.Add(ex);
        else
          Logger.Error("Could not convert UserExercise to ExerciseInfo for " + dataObj.Name + " (" + dataObj.ExerciseId + ")!");
      }
      pool.Exercises = exercises.ToArray();
    }
    private static IEnumerable<UserPool> LoadPools(int session)
    {
      // A null filter selects every UserPool row.
      return new List<UserPool>(EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(UserPool), null, null, false).Cast<UserPool>()).ToArray();
    }
    static void SavePoolImage(int session, string id, Image thumb)
    {
      EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(UserExerciseImage), "ImageId='" + EscapeSqlValue(id) + "'");
      EvmeVioApplication.Instance.Datalayer.InsertDataObject(session,
                                                               new UserExerciseImage(id, thumb));
    }
    /// <summary>
    /// Upserts the pool by ExercisePoolId: if a row exists, its DBId is copied so the update
    /// replaces that row; otherwise a new row is inserted. With several matches only the first is
    /// updated. The logo is then stored under the pool id plus "_pool", the key LoadPoolImage
    /// reads.
    /// </summary>
    public static void SavePool(ExercisePool pool)
    {
      int session = -1;
      try
      {
        session = EvmeVioApplication.Instance.Datalayer.OpenSession();
        var userPool = pool.ToUserPool();
        var oldEntries = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(UserPool), "ExerciseUserPoolId='" + EscapeSqlValue(userPool.ExercisePoolId) + "'", null, false);
        if(oldEntries.Length > 0)
        {
          userPool.DBId = oldEntries[0].DBId;
          EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, true, userPool);
        }
        else
        {
          EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, userPool);
        }
        SavePoolImage(session, userPool.ExercisePoolId + "_pool", pool.LogoImage);
      }
      catch(Exception ex)
      {
        Logger.Error(ex);
      }
      finally
      {
        if(session != -1)
        {
          EvmeVioApplication.Instance.Datalayer.CloseSession(session);
        }
      }
    }
    /// <summary>
    /// Removes only UserPool rows for this id; the pool's UserExercise rows and image rows are left
    /// in the store.
    /// </summary>
    public static void DeletePool(string id)
    {
      int session = -1;
      try
      {
        session = EvmeVioApplication.Instance.Datalayer.OpenSession();
        EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(UserPool), "ExerciseUserPoolId='" + EscapeSqlValue(id) + "'");
      }
      catch(Exception ex)
      {
        Logger.Error(ex);
      }
      finally
      {
        if(session != -1)
        {
          EvmeVioApplication.Instance.Datalayer.CloseSession(session);
        }
      }
    }
    /// <summary>
    /// Runs the session-taking overload inside a DatabaseSession, whose Dispose runs when the using
    /// block exits, even on an exception.
    /// </summary>
    internal static void SaveExercise(ExercisePool pool, ExerciseInfo info, Image img, Image thumb, Image panorama)
    {
      using (var session = new DatabaseSession())
      {
        SaveExercise(pool, info, img, thumb, panorama, session.SessionId);
      }
    }
    /// <summary>
    /// Upserts the exercise by ExerciseId and then stores its images. If the lookup throws,
    /// oldEntries stays null and the code falls through to an insert. Main image and thumbnail are
    /// saved only when non-null with width above 0, otherwise logged. The panorama is saved
    /// whenever it is non-null, with no width check. An exception in any step skips all later
    /// steps, e.g. a failed main-image save also skips the thumbnail and panorama.
    /// </summary>
    internal static void SaveExercise(ExercisePool pool, ExerciseInfo info, Image img, Image thumb, Image panorama, int session)
    {
      AbstractDataObject[] oldEntries = null;
      UserExercise userExercise = UserExercise.FromExerciseInfo(info, pool);
      // Returns silently, with no log, when the exercise cannot be converted to a database object.
      if(userExercise == null)
        return;

      try
      {
        oldEntries = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(UserExercise),
                                                                               "ExerciseId='" + EscapeSqlValue(userExercise.ExerciseId) + "'", null, false);
      }
      catch(Exception ex)
      {
        Logger.Error(ex);
      }
      try
      {
        if(oldEntries != null && oldEntries.Length > 0)
        {
          userExercise.DBId = oldEntries[0].DBId;
          EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, true, userExercise);
        }
        else
        {
          EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, userExercise);
        }
        // An image whose Width throws gets -1 from GetWidth, so it lands in the zero-width branch
        // together with empty images.
        if(img != null && GetWidth(img) > 0)
        {
          SaveImage(session, info.Id + "_img", img);
        }
        else if(img == null)
        {
          Logger.Error("Trying to save a null image for exercise " + info.Name + " (" + info.Id + ")! \r\n" + ApplicationHelperTools.GetCallingMethod(1));
        }
        else
        {
          Logger.Error("Trying to save a zero width image for exercise " + info.Name + " (" + info.Id + ")! \r\n" + ApplicationHelperTools.GetCallingMethod(1));
        }
        if(thumb != null && GetWidth(thumb) > 0)
        {
          SaveImage(session, info.Id + "_thumb", thumb);
        }
        else if(thumb == null)
        {
          Logger.Error("Skipped to save a null thumbnail image for exercise " + info.Name + " (" + info.Id + ")!");
        }
        else
        {
          Logger.Error("Skipped to save a zero width thumbnail image for exercise " + info.Name + " (" + info.Id + ")!");
        }
        if(panorama != null)
        {
          SaveImage(session, info.Id + "_panorama", panorama);
        }
      }
      catch(Exception ex)
      {
        Logger.Error(ex);
      }
    }
    /// <summary>
    /// Catches any error reading Width and returns -1, so callers treat an unusable image like a
    /// zero-width one.
    /// </summary>
    private static int GetWidth(Image img)
    {
      try
      {
        return img.Width;
      }
      catch(Exception)
      {
        return -1;
      }
    }
    /// <summary>
    /// Deletes the exercise row found by ExerciseId and its three image keys. If no row matches,
    /// nothing is deleted, the images included.
    /// </summary>
    public static void DeleteExercise(ExercisePool pool, ExerciseInfo info)
    {
      int session = -1;
      UserExercise userExercise = UserExercise.FromExerciseInfo(info, pool);
      if(userExercise == null)
        return;

      try
      {
        session = EvmeVioApplication.Instance.Datalayer.OpenSession();
        var oldEntries = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session,
                                                                                    typeof(UserExercise),
                                                                                    "ExerciseId='" + EscapeSqlValue(userExercise.ExerciseId) + "'", null, false);
        if(oldEntries != null && oldEntries.Length > 0)
        {
          userExercise.DBId = oldEntries[0].DBId;
          EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session, userExercise);
          DeleteImage(session, info.Id + "_img");
          DeleteImage(session, info.Id + "_thumb");
          DeleteImage(session, info.Id + "_panorama");
        }
      }
      catch(Exception ex)
      {
        Logger.Error(ex);
      }
      finally
      {
        if(session >= 0)
        {
          EvmeVioApplication.Instance.Datalayer.CloseSession(session);
        }
      }
    }
    static void DeleteImage(int session, string id)
    {
      EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(UserExerciseImage), "ImageId='" + EscapeSqlValue(id) + "'");
    }
    /// <summary>
    /// Deletes any rows with this key before inserting, so after a successful call exactly one row
    /// holds the image. Despite the parameter name, it stores any image kind.
    /// </summary>
    public static void SaveImage(int session, string id, Image thumb)
    {
      EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(UserExerciseImage), "ImageId='" + EscapeSqlValue(id) + "'");
      EvmeVioApplication.Instance.Datalayer.InsertDataObject(session,
                                                               new UserExerciseImage(id, thumb));
    }
    /// <summary>
    /// Appends "_img" itself, so id is the bare exercise id. It returns the first matching row's
    /// image. When no row exists it logs and also shows the user a warning naming the exercise; the
    /// other loaders only log.
    /// </summary>
    public static Image LoadImage(int session, string id, string exerciseName)
    {
      var imageDBObjets = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(UserExerciseImage),
                                                  "ImageId='" + EscapeSqlValue(id + "_img") + "'", null, false);
      if(imageDBObjets.Length > 0)
        return imageDBObjets.OfType<UserExerciseImage>().Select(image => image.Image).FirstOrDefault();
      Logger.Error("Unable to load exercise image " + id + "_img. imageDBObjets.Length=" + imageDBObjets.Length);
      ApplicationHelperTools.ShowWarning(EvmeVio.Localization.Application.UserPoolFactory_ExerciseImageDamaged,
                       string.Format(EvmeVio.Localization.Application.UserPoolFactory_ExerciseImageDamagedDetail, exerciseName, id), true, false);
      return null;
    }
    /// <summary>
    /// Same lookup under the "_panorama" key; a missing panorama is only logged and returns null.
    /// </summary>
    public static Image LoadPanoramaImage(int session, string id)
    {
      var imageDBObjets = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(UserExerciseImage),
                                                  "ImageId='" + EscapeSqlValue(id + "_panorama") + "'", null, false);
      if(imageDBObjets.Length > 0)
        return imageDBObjets.OfType<UserExerciseImage>().Select(image => image.Image).FirstOrDefault();
      Logger.Error("Unable to load PanoramaImage " + id + "_panorama. imageDBObjets.Length=" + imageDBObjets.Length);
      return null;
    }
    /// <summary>
    /// Opens a session for a single load; the session ends when the using block exits.
    /// </summary>
    public static Image LoadImage(string id, string exerciseName)
    {
      using (var session = new DatabaseSession())
      {
        return LoadImage(session.SessionId, id, exerciseName);
      }
    }
    public static Image LoadPanoramaImage(string id)
    {
      using (var session = new DatabaseSession())
      {
        return LoadPanoramaImage(session.SessionId, id);
      }
    }
    /// <summary>
    /// Reads the key written by SavePool, which is the pool id plus "_pool".
    /// </summary>
    public static Image LoadPoolImage(int session, string id)
    {
      var imageDBObjets = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(UserExerciseImage),
                                                                                          "ImageId='" + EscapeSqlValue(id + "_pool") + "'", null, false);
      if(imageDBObjets.Length > 0)
        return imageDBObjets.OfType<UserExerciseImage>().Select(image => image.Image).FirstOrDefault();
      Logger.Error("Unable to load PoolImage " + id + "_pool. imageDBObjets.Length=" + imageDBObjets.Length);
      return null;
    }
    /// <summary>
    /// There is no catch here, so data-layer errors reach the caller, but the session is still
    /// closed.
    /// </summary>
    public static Image LoadPoolImage(string id)
    {
      int session = -1;
      try
      {
        session = EvmeVioApplication.Instance.Datalayer.OpenSession();
        return LoadPoolImage(session, id);
      }
      finally
      {
        if(session != -1)
        {
          EvmeVioApplication.Instance.Datalayer.CloseSession(session);
        }
      }
    }
    /// <summary>
    /// Reads the "_thumb" key written by SaveExercise and returns null if it is missing.
    /// </summary>
    public static Image LoadThumb(int session, string id)
    {
      var imageDBObjets = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(UserExerciseImage),
                                                                                          "ImageId='" + EscapeSqlValue(id + "_thumb") + "'", null, false);
      if(imageDBObjets.Length > 0)
        return imageDBObjets.OfType<UserExerciseImage>().Select(image => image.Image).FirstOrDefault();
      Logger.Error("Unable to load exercise thumbnail " + id + "_thumb. imageDBObjets.Length=" + imageDBObjets.Length);
      return null;
    }
    public static Image LoadThumb(string id)
    {
      int session = -1;
      try
      {
        session = EvmeVioApplication.Instance.Datalayer.OpenSession();
        return LoadThumb(session, id);
      }
      finally
      {
        if(session != -1)
        {
          EvmeVioApplication.Instance.Datalayer.CloseSession(session);
        }
      }
    }
    /// <summary>
    /// Reads the factory's in-memory user-defined pools, not the database, and returns the
    /// exercises of the first pool with this id, or an empty array if none matches.
    /// </summary>
    public static ExerciseInfo[] GetExercises(string poolId)
    {
      var pools = WorkoutManager.Instance.Factory.GetExercisePools(ExercisePool.PoolTypes.UserDefined).Where(pool => pool.Id == poolId);
      if(pools.Count() < 1)
        return new ExerciseInfo[0];
      return pools.First().Exercises;
    }
  }
}
