/*
 * Maps a user-defined exercise to a row of the UserExercises table and converts between that row
 * and ExerciseInfo. FromExerciseInfo copies the exercise fields plus the owning pool's id and
 * owner. ToExerciseInfo rebuilds an ExerciseInfo with a single indication group and marks it
 * user-defined and active. The pool name is looked up through a static cache that is filled from
 * the workout factory on the first use of each pool id.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Workout.Exercises.UserPools
{
  [DataTable("UserExercises")]
  public class UserExercise : Database.AbstractDataObject
  {
    [DataField("ExerciseDescription", false, DataFieldTypes.Text)]
    public string Description;
    [DataField("ExerciseId", true, DataFieldTypes.VarChar, 36), DataFieldIndex("ExerciseId", true)]
    public string ExerciseId;

    [DataField("ExerciseOwner", true, DataFieldTypes.VarChar, 50), DataFieldIndex("ExerciseOwner", false)]
    public string ExerciseOwner;

    [DataField("ExerciseOwnerName", true, DataFieldTypes.VarChar, 50)]
    public string ExerciseOwnerName;

    [DataField("ExerciseUserPoolId", true, DataFieldTypes.VarChar, 36), DataFieldIndex("ExerciseUserPoolId", false)]
    public string ExercisePoolId;

    [DataField("ExerciseGroup", false, DataFieldTypes.Integer)]
    public int Group;

    [DataField("IsExported", false, DataFieldTypes.Boolean)]
    public bool IsExported;

    [DataField("ExerciseLevel", false, DataFieldTypes.Integer)]
    public int Level;
    [DataField("ExerciseName", true, DataFieldTypes.VarChar, 255)]
    public string Name;
    [DataField("ExerciseNumber", true, DataFieldTypes.VarChar, 25)]
    public string Number;

    [DataField("ExerciseSetId", false, DataFieldTypes.VarChar, 50)]
    public string RecommendedSetId;

    [DataField("ExerciseType", true, DataFieldTypes.VarChar, 25)]
    public string Type;
    [DataField("ExerciseVideoLink", false, DataFieldTypes.VarChar, 150)]
    public string VideoLink;

    [DataField("PanoramaAvailable", false, DataFieldTypes.Boolean)]
    public bool PanoramaAvailable;

    #region Name Dictionary

    /// <summary>
    /// Static pool-id-to-name cache shared by all instances; entries are only ever added, never
    /// removed.
    /// </summary>
    private static readonly Dictionary<string, string> _poolNameDictionary = new Dictionary<string, string>();
    #endregion

    public static UserExercise FromExerciseInfo(ExerciseInfo info, ExercisePool pool)
    {
      // A missing info or pool yields null; the enumerable overload passes such nulls through as
      // elements.
      if (info == null || pool == null)
        return null;

      // Only the first indication group is kept: its category becomes Type and its group number
      // becomes Group. With no groups, Type is empty and Group is -1. The owner fields come from
      // the pool, not from the exercise.
      UserExercise exercise = new UserExercise
                                {
                                    ExerciseId = info.Id,
                                    Name = info.Name,
                                    Number = info.Number,
                                    Type = info.Groups.Length > 0 ? info.Groups[0].Category : string.Empty,
                                    Description = info.Description,
                                    Group = info.Groups.Length > 0 ? info.Groups[0].Group : -1,
                                    Level = info.Level,
                                    ExercisePoolId = pool.Id,
                                    ExerciseOwner = pool.PoolOwner,
                                    VideoLink = info.Video,
                                    ExerciseOwnerName = pool.PoolOwnerName,
                                    RecommendedSetId = info.RecommendedSetId,
                                    IsExported = info.IsExportedToApi,
                                    PanoramaAvailable = info.PanoramaAvailable
                                };
      return exercise;
    }

    /// <summary>
    /// Converts lazily as the result is enumerated, with the same pool for every element.
    /// </summary>
    public static IEnumerable<UserExercise> FromExerciseInfo(IEnumerable<ExerciseInfo> infos, ExercisePool pool)
    {
      foreach (ExerciseInfo info in infos)
      {
        yield return FromExerciseInfo(info, pool);
      }
    }

    public ExerciseInfo ToExerciseInfo()
    {
      ExerciseInfo info = new ExerciseInfo();

      info.Id = ExerciseId;
      info.Name = Name;
      info.Number = Number;
      info.Description = Description;
      // The stored group and type become a one-element Groups array, the inverse of
      // FromExerciseInfo keeping only the first group.
      info.Groups = new Indication[] { new Indication() { Group = Group, Category = Type } };
      info.Level = Level;
      info.PoolId = ExercisePoolId;
      info.PoolName = PoolNameDictionary(ExercisePoolId);
      // The stored link is returned as UserVideo, while FromExerciseInfo reads it from Video.
      info.UserVideo = VideoLink;
      info.RecommendedSetId = RecommendedSetId;
      // UserDefined and IsActive are set true whatever the source held.
      info.UserDefined = true;
      info.IsActive = true;
      info.IsExportedToApi = IsExported;
		  info.PanoramaAvailable = PanoramaAvailable;

      return info;
    }

    /// <summary>
    /// Checks the static cache first. On a miss it asks the workout factory for the pool, caches
    /// the pool's name and returns it. For example, two exercises of pool P cause one factory call,
    /// and the second lookup is a cache hit.
    /// </summary>
    private static string PoolNameDictionary(string exercisePoolId)
    {
      if (_poolNameDictionary.ContainsKey(exercisePoolId))
        return _poolNameDictionary[exercisePoolId];

      string name =  WorkoutManager.Instance.Factory.GetExercisePool(exercisePoolId).Name;
      _poolNameDictionary.Add(exercisePoolId, name);
      return name;
    }

    /// <summary>
    /// Lazy: each element is converted only when it is enumerated.
    /// </summary>
    public static IEnumerable<ExerciseInfo> ToExerciseInfo(IEnumerable<UserExercise> userExercises)
    {
      foreach (UserExercise userExercise in userExercises)
      {
        yield return userExercise.ToExerciseInfo();
      }
    }


  }
}
