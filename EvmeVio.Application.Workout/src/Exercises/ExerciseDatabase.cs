/*
 * Reads the exercise catalogue from a LiteDB file named exercises.bin under the configured
 * exercise path and maps the stored models to ExercisePool and ExerciseInfo objects. Pools and
 * exercises are filtered to those whose package code does not exceed the current user's content
 * level, and their texts are taken from the German entries. Tags and localized names are each
 * loaded on first access and cached for the life of the object. The word search, tag lookups and
 * tag cloud all work from these caches. The model classes at the end describe the stored
 * documents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using log4net;
using LiteDB;
using EvmeVio.GUI.Style.Controls.TagCloud.TextAnalaysis.Processing;

namespace EvmeVio.Application.Workout.Exercises
{
  public class ExerciseDatabase : IDisposable
  {
    private readonly LiteDatabase _db;
    private List<LocalizedTextModel> _names;
    public List<TagModel> _tags;

    public ExerciseDatabase(WorkoutConfiguration config)
    {
      var dbPath = ApplicationHelperTools.ProcessPath(Path.Combine(config.ExercisePath, "exercises.bin"));

      try
      {
        // Shared mode lets several processes open the same file. When access is denied, the
        // exception is logged as a warning and _db stays null, so Names and Tags then return null.
        _db = new LiteDatabase($"Filename={dbPath}; Mode=Shared");
      }
      catch (UnauthorizedAccessException ex)
      {
        LogManager.GetLogger(typeof (LiteDatabase)).Warn($"Ignoring fileaccess exception from ExerciseDB.\r\n{ex.InnerException}", ex);
      }
    }

    public void Dispose()
    {
      _db?.Dispose();
    }

    public IEnumerable<ExercisePool> LoadExercisePools()
    {
      var collection = _db.GetCollection<WorkoutPoolModel>("workoutPools");

      // A pool without a German name gets an empty string. Every pool gets the same help page
      // path, built from the application and language placeholders.
      return collection.Find(model => model.PackageCode <= EvmeVioApplication.Instance.UserManager.ContentLevel).Select(model => new ExercisePool
      {
        // hardcoded to de
        Name = model.Names.FirstOrDefault(m => m.Lang == "de")?.Text ?? string.Empty,
        Id = model.DomainId,
        HelpUri = ApplicationHelperTools.ProcessURLPath(ApplicationHelperTools.ProcessPath(Path.Combine(Path.Combine(Path.Combine("$APPLICATION_PATH", "exercises"), "$LANGUAGE"), "default.html")))
      }).ToList();
    }

    public IEnumerable<ExerciseInfo> LoadExercises()
    {
      GC.Collect();

      var collection = _db.GetCollection<WorkoutElementModel>("workoutElements");
      // Each stored element becomes a built-in, active, finished, API-exported ExerciseInfo.
      // PoolId and PoolName both hold the related pool key, and Number is always "0".
      // RecommendedSetId falls back to the element Type when empty: an empty RecommendedSetId with
      // Type "A" gives "A".
      return collection.Find(model => model.PackageCode <= EvmeVioApplication.Instance.UserManager.ContentLevel).Select(model => new ExerciseInfo
      {
        Tags = model.Tags,
        Description = model.Descriptions.FirstOrDefault(m => m.Lang == "de")?.Text ?? string.Empty,
        Name = model.Names.FirstOrDefault(m => m.Lang == "de")?.Text ?? string.Empty,
        InternalNumber = model.InternalNumber,
        Id = model.DomainId,
        UserDefined = false,
        Archive = false,
        BothSided = model.Bothsided,
        IsActive = true,
        OriginalId = model.DeprecatedId,
        Level = model.Level,
        IsExportedToApi = true,
        IsFinished = true,
        PoolId = model.RelatedWorkoutPool,
        Number = "0",
        PoolName = model.RelatedWorkoutPool,
        RecommendedSetId = string.IsNullOrEmpty(model.RecommendedSetId) ? model.Type : model.RecommendedSetId,
        Youtube = model.Video,
        Vimeo = model.Vimeo,
        HasYoutube = model.HasVideo,
        HasVimeo = model.HasVimeo,
        PanoramaAvailable = model.HasPanorama,
        Contraindications = model.Contraindications.Select(c => new PrideVo.EvmeVio.Vorerkrankungen.Data.Contraindication(c.Joint, c.Type)).ToArray(),
        ExtendedGroups = model.SecondaryMuscleIds.Select(i => new Indication { Category = i.Type, Group = i.Indication }).ToArray(),
        Groups = model.PrimaryMuscleIds.Select(i => new Indication { Category = i.Type, Group = i.Indication }).ToArray()
      }).ToList();
    }

    public Stream GetStream(string thumbnailId)
    {
      // Returns null when no stored file has this id. Otherwise the caller gets an open read
      // stream to dispose.
      var file = _db.FileStorage.FindById(thumbnailId);

      return file?.OpenRead();
    }

    public List<string> GetTags()
    {
      return Tags.Select(model => model.Tag).ToList();
    }

    /// <summary>
    /// Ids are matched exactly against each tag's element list. The result is deferred, so it is
    /// computed from the cached tags when enumerated.
    /// </summary>
    public IEnumerable<string> GetTags(string exerciseId)
    {
      return Tags.Where(tag => tag.WorkoutElements.Contains(exerciseId))
        .Select(model => model.Tag);
    }

    public List<LocalizedTextModel> Names
    {
      get
      {
        // Loaded once and cached. A null result while the database is unavailable is not cached,
        // so the load is retried on each access.
        return _names ?? (_names = _db?.GetCollection<LocalizedTextModel>("workoutElementNames")?.FindAll()?.ToList());
      }
    }

    public IEnumerable<string> Search(IEnumerable<string> tokens)
    {
      // Each token collects the element ids of tags equal to it and of names containing it, and
      // these sets are intersected across tokens, so each result matches all tokens. Example:
      // tokens with ids {1,2} and {2,3} give {2}. With no tokens the result is null.
      List<string> result = null;

      foreach (var token in tokens as string[] ?? tokens.ToArray())
      {
        var tokenNames = new List<string>();

        foreach (var tagModel in Tags)
        {
          // The tag is lower-cased but the token is not, so a token with upper-case letters never
          // matches a tag.
          if (token != tagModel.Tag.ToLowerInvariant()) continue;

          foreach (var workoutElement in tagModel.WorkoutElements)
          {
            if (!tokenNames.Contains(workoutElement))
            {
              tokenNames.Add(workoutElement);
            }
          }
        }

        // Names use a substring test on the lower-cased text, unlike the exact tag match above.
        // Empty texts are skipped.
        foreach (var text in Names)
        {
          if (string.IsNullOrEmpty(text.Text)) continue;

          if (text.Text.ToLowerInvariant().Contains(token) && !tokenNames.Contains(text.RelatedElement))
          {
            tokenNames.Add(text.RelatedElement);
          }
        }

        result = result?.Intersect(tokenNames).ToList() ?? tokenNames;
      }

      return result;
    }

    public List<TagModel> Tags
    {
      get
      {
        return _tags ?? (_tags = _db?.GetCollection<TagModel>("tags")?.FindAll()?.ToList());
      }
    }

    public IEnumerable<IWord> GetTagCloudData(IEnumerable<string> selection)
    {
      try
      {
        var words = new Dictionary<string, Word>();

        foreach (var exerciseId in selection)
        {
          IEnumerable<TagModel> tags = Tags.Where(tag => tag.WorkoutElements.Contains(exerciseId));

          foreach (var tag in tags)
          {
            if (!words.ContainsKey(tag.Tag))
            {
              words.Add(tag.Tag, new Word(tag.Tag, 0));
            }

            // Word is replaced by a new one with the count raised by one, so a tag's count equals
            // the number of selected ids carrying it. Example: a tag on 2 of 3 selected exercises
            // gets 2. An id listed twice in the selection is counted twice.
            words[tag.Tag] = new Word(tag.Tag, words[tag.Tag].Occurrences + 1);
          }
        }

        // On any error the exception is logged and an empty list is returned instead.
        return words.Values.Cast<IWord>().SortByOccurences().ToList();
      }
      catch (Exception ex)
      {
        LogManager.GetLogger(GetType()).Error(ex.Message, ex);
      }

      return new List<IWord>();
    }
  }

  #region Models

  /// <summary>
  /// Stored text in one language. RelatedElement holds the element id that Search returns for a
  /// matching name.
  /// </summary>
  public class LocalizedTextModel
  {
    public ObjectId Id { get; set; }

    public string Lang { get; set; }

    public string Text { get; set; }

    public string RelatedElement { get; set; }
  }

  public class WorkoutPoolModel
  {
    public int Id { get; set; }

    public string DomainId { get; set; }

    public LocalizedTextModel[] Names { get; set; }

    public LocalizedTextModel[] Descriptions { get; set; }

    /// <summary>
    /// Compared with the user's content level: only records with a code up to that level are
    /// loaded.
    /// </summary>
    public int PackageCode { get; set; }
  }

  public class WorkoutElementModel
  {
    public int Id { get; set; }

    public string DomainId { get; set; }

    public int Level { get; set; }

    public LocalizedTextModel[] Names { get; set; }

    public LocalizedTextModel[] Descriptions { get; set; }

    public ContraindicationModel[] Contraindications { get; set; }

    public IndicationModel[] PrimaryMuscleIds { get; set; }

    public IndicationModel[] SecondaryMuscleIds { get; set; }

    public bool Bothsided { get; set; }

    public bool Bilateral { get; set; }

    public bool IgnoreSecondary { get; set; }

    public string RecommendedSetId { get; set; }

    public string Type { get; set; }

    public string Video { get; set; }

    public string Vimeo { get; set; }

    public bool HasVimeo { get; set; }

    public int InternalNumber { get; set; }

    public string DeprecatedId { get; set; }

    public bool HasDescription { get; set; }

    public bool HasPanorama { get; set; }

    public bool HasVideo { get; set; }

    public string RelatedWorkoutPool { get; set; }

    public string Tags { get; set; }

    public int PackageCode { get; set; }
  }

  public class ContraindicationModel
  {
    public int Type { get; set; }

    public int Joint { get; set; }
  }

  public class IndicationModel
  {
    public string Type { get; set; }

    public int Indication { get; set; }
  }

  /// <summary>
  /// WorkoutElements lists the ids of the elements carrying this tag. Searches, tag lookups and the
  /// tag cloud read it.
  /// </summary>
  public class TagModel
  {
    public int Id { get; set; }

    public string Tag { get; set; }

    public string[] WorkoutElements { get; set; }
  }

  #endregion
}
