/*
 * Loads internal exercise pools from an ExerciseDatabase and user pools through UserPoolFactory
 * into a shared id-keyed dictionary and a pool list, then serves filtered and sorted copies with
 * configuration overrides from ExerciseConfigurationManager applied to clones. Writes to user
 * pools go through UserPoolFactory and are followed by RefreshPools, which rebuilds both
 * collections. Internal images come from database streams copied into memory; user images come
 * from user pool storage. ExerciseImageCache separately reads images from a zip resource file
 * named after a pool file or from user pool storage, caching thumbnails in an ImageCache and
 * panorama presence per exercise id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using EvmeVio.Application.Tools;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.Application.Workout.Exercises.UserPools;
using EvmeVio.GUI.Style.Controls.TagCloud.TextAnalaysis.Processing;
using log4net;

namespace EvmeVio.Application.Workout.Exercises
{
    /// <summary>
    /// Represents the factory class for generating an handling exercises.
    /// </summary>
    public class ExerciseFactory
    {
        /// <summary>
        /// Sort modes for GetExercises(string, int); its switch handles only the first three, so
        /// Sortbynumber or any other value leaves the list in dictionary enumeration order.
        /// </summary>
        public const int Sortbyname = 0;
        public const int Sortbypool = 1;
        public const int Sortbylevel = 2;
        public const int Sortbynumber = 3;

        private readonly WorkoutConfiguration _config;
        private readonly ExerciseConfigurationManager _configManager;
        private readonly ExerciseDatabase _database;
        protected static ILog Logger { get; } = LogManager.GetLogger(typeof(ExerciseFactory));
        /// <summary>
        /// All loaded exercises, internal and user, keyed by Id; stays null when loading is skipped
        /// (workout disabled or IsVTC) on first construction, so readers rely on a completed load.
        /// </summary>
        private Dictionary<string, ExerciseInfo> _exercises;
        /// <summary>
        /// Every loaded pool, deprecated ones included; the public getters filter and copy from
        /// this list.
        /// </summary>
        private List<ExercisePool> _pools;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExerciseFactory"/> class.
        /// </summary>
        /// <param name="config"></param>
        public ExerciseFactory(WorkoutConfiguration config)
        {
            _config = config;
            _database = new ExerciseDatabase(config);
            _configManager = new ExerciseConfigurationManager(_config);
            // Runs before the handlers are created, so both handlers receive a factory whose
            // collections are already loaded.
            LoadExercises(config);
            InternalConfiguration = new InternalPoolConfigurationHandler(this);
            UserConfiguration = new UserPoolConfigurationHandler(this);
        }

        internal InternalPoolConfigurationHandler InternalConfiguration { get; }
        internal UserPoolConfigurationHandler UserConfiguration { get; }

        /// <summary>
        /// Skips loading when the "disableWorkout" setting is true or the instance is VTC; in that
        /// case the previous collections stay in place, which also makes RefreshPools a no-op.
        /// </summary>
        private void LoadExercises(WorkoutConfiguration config)
        {
            // The cast yields null when the setting is absent, and null == true is false, so
            // loading continues.
            bool? val = (bool?)EvmeVioApplication.Instance["disableWorkout"];
            if (val == true)
                return;
            if (EvmeVioApplication.Instance.IsVTC)
                return;
            _exercises = new Dictionary<string, ExerciseInfo>();
            _pools = new List<ExercisePool>();
            // Must run before LoadUserExercises: LoadInternalExercises assigns new _exercises and
            // _pools, which would discard anything the user load had added.
            LoadInternalExercises();
            LoadUserExercises(config);
        }

        private void LoadUserExercises(WorkoutConfiguration config)
        {
            // Hands the shared list and dictionary to UserPoolFactory, so user pools and exercises
            // end up beside the internal ones.
            UserPoolFactory.LoadExercises(config, _pools, _exercises);
        }

        /// <summary>
        /// Groups database exercises into pools by PoolId, copies each pool's name into PoolName
        /// for SortExercisesByPool, and indexes kept exercises by Id. Example: pools A and B with
        /// exercises whose PoolIds are A, A and C gives A two exercises, B an empty array, and
        /// drops the C exercise from both pools and the index. A duplicate exercise Id throws
        /// ArgumentException from Dictionary.Add.
        /// </summary>
        private void LoadInternalExercises()
        {
            List<ExercisePool> poolList = _database.LoadExercisePools().ToList();
            List<ExerciseInfo> exercises = _database.LoadExercises().ToList();
            _exercises = new Dictionary<string, ExerciseInfo>();

            // Keyed by pool instance so every pool, even one with no exercises, gets a list and
            // later an empty array.
            Dictionary<ExercisePool, List<ExerciseInfo>> poolContent = poolList.ToDictionary(pool => pool,
                pool => new List<ExerciseInfo>());
            foreach (ExerciseInfo originalExercise in exercises)
            {
                // Linear search over the pools for each exercise; the first pool with a matching
                // Id wins.
                ExercisePool pool =
                    poolContent.Keys.FirstOrDefault(p => p.Id == originalExercise.PoolId);
                if (pool == null)
                    continue;
                poolContent[pool].Add(originalExercise);
                originalExercise.PoolName = pool.Name;
                _exercises.Add(originalExercise.Id, originalExercise);
            }
            // Assigns the grouped arrays to the same pool objects that become _pools.
            foreach (ExercisePool plist in poolList)
                plist.Exercises = poolContent[plist].ToArray();
            _pools = poolList;
        }

        /// <summary>
        /// Refreshes the available pools.
        /// </summary>
        public void RefreshPools()
        {
            LoadExercises(_config);
        }
        /// <summary>
        /// Gets the exercise pools.
        /// </summary>
        /// <returns></returns>
        public ExercisePool[] GetExercisePools()
        {
            // Keeps user and other non-internal pools, plus internal pools that are not
            // deprecated, and builds new pool objects carrying only Name, PoolType, LogoImage and
            // the finished exercises with overrides applied; other pool properties such as Id are
            // not copied. The typed overload instead excludes deprecated pools of any type and
            // starts from Clone.
            List<ExercisePool> list =
                _pools.Where(pool => pool.PoolType != ExercisePool.PoolTypes.Internal || !pool.Deprecated)
                    .Select(
                        pool =>
                            new ExercisePool
                            {
                                Name = pool.Name,
                                PoolType = pool.PoolType,
                                LogoImage = pool.LogoImage,
                                Exercises =
                                    pool.Exercises.Where(info => info.IsFinished)
                                        .Select(info => ApplyExerciseOverride(info)).ToArray()
                            }).ToList();
            // Case-insensitive ordinal sort by name, shared with the typed overload.
            list.Sort(SortPoolsByName);
            return list.ToArray();
        }

        /// <summary>
        /// Saves the exercise overrides to the config.
        /// </summary>
        /// <param name="pools">The pools.</param>
        public void SaveInternalExerciseOverrides(ExercisePool[] pools)
        {
            _configManager.SaveExerciseOverrides(pools);
        }
        /// <summary>
        /// Searches the user-defined pools of the factory held by WorkoutManager.Instance. A match
        /// is a name containing the lowercased search text, or an ExerciseId containing the
        /// lowercased trimmed text; the name test does not trim, so " push" matches Id "pushup" but
        /// only names containing " push". UserExerciseCompare removes duplicates. A null search
        /// text throws NullReferenceException.
        /// </summary>
        public IEnumerable<Exercises.UserPools.UserExercise> GetByUserExerciseSearch(string _currentSearchText)
        {
            List<Exercises.UserPools.UserExercise> result = new List<Exercises.UserPools.UserExercise>();
            foreach (ExercisePool pool in WorkoutManager.Instance.Factory.GetExercisePools(ExercisePool.PoolTypes.UserDefined))
            {
                Exercises.UserPools.UserExercise[] temp = WorkoutManager.Instance.Factory.GetUserExercises(pool.Id);
                result.AddRange(temp.Where(exercise => exercise.Name.ToLower().Contains(_currentSearchText.ToLower()) || exercise.ExerciseId.ToLower().Contains(_currentSearchText.ToLower().Trim())));
            }
            return result.Distinct(new UserExerciseCompare()).ToList();
        }
        /// <summary>
        /// Gets the exercise pools.
        /// </summary>
        /// <param name="type">Type of the groups to accept.</param>
        /// <returns></returns>
        public ExercisePool[] GetExercisePools(ExercisePool.PoolTypes type)
        {
            // Only pools of the requested type that are not deprecated; each is cloned and its
            // exercises replaced by the finished ones with overrides applied, so the cached pools
            // keep their original arrays.
            List<ExercisePool> list = new List<ExercisePool>();
            foreach (ExercisePool pool in _pools)
            {
                if (pool.PoolType != type)
                    continue;
                if (pool.Deprecated)
                    continue;
                var newPool = (ExercisePool)pool.Clone();
                List<ExerciseInfo> sourceExercises = new List<ExerciseInfo>();
                foreach (ExerciseInfo exerciseInfo in pool.Exercises)
                {
                    if (!exerciseInfo.IsFinished)
                        continue;
                    sourceExercises.Add(ApplyExerciseOverride(exerciseInfo));
                }
                newPool.Exercises = sourceExercises.ToArray();

                list.Add(newPool);
            }
            list.Sort(SortPoolsByName);
            return list.ToArray();
        }

        /// <summary>
        /// Lowercases with the current culture, then compares ordinally, so "apple" and "Apple"
        /// compare equal; a null Name throws.
        /// </summary>
        private int SortPoolsByName(ExercisePool a, ExercisePool b)
        {
            return string.Compare(a.Name.ToLower(), b.Name.ToLower(), StringComparison.Ordinal);
        }

        /// <summary>
        /// Gets the exercises that where requested by the parameters.
        /// </summary>
        /// <param name="type">Type of the groups to accept.</param>
        /// <param name="sort">The sort method.</param>
        /// <returns></returns>
        public ExerciseInfo[] GetExercises(string type, int sort)
        {
            // The override is applied before filtering, so the category test and the IsActive test
            // use overridden values, while IsFinished is read from the cached instance. A null
            // type accepts every category. Example: type "Strength" with overridden groups only in
            // "Cardio" skips the exercise.
            List<ExerciseInfo> infos = new List<ExerciseInfo>();
            foreach (var kvpExercise in _exercises)
            {
                ExerciseInfo info = kvpExercise.Value;
                ExerciseInfo temp = ApplyExerciseOverride(info);
                var x = temp.Groups.FirstOrDefault(g => g.Category == type);
                if (type != null && x == null)
                    continue;
                if (!info.IsFinished)
                    continue;
                if (!temp.IsActive)
                    continue;
                infos.Add(temp);
            }
            // Values not listed here leave infos unsorted.
            switch (sort)
            {
                case Sortbyname:
                    infos.Sort(SortExercisesByName);
                    break;
                case Sortbypool:
                    infos.Sort(SortExercisesByPool);
                    break;
                case Sortbylevel:
                    infos.Sort(SortExercisesByLevel);
                    break;
            }
            return infos.ToArray();
        }

        public void ExportExerciseOverrides(ExercisePool pool, string fileName)
        {
            _configManager.ExportExerciseOverrides(pool, fileName);
        }

        public void ImportExerciseOverrides(string fileName)
        {
            _configManager.ImportExerciseOverrides(fileName);
        }

        /// <summary>
        /// Gets the exercises that where requested by the parameters.
        /// </summary>
        /// <param name="sort">The sort method.</param>
        /// <returns></returns>
        public ExerciseInfo[] GetExercises(int sort)
        {
            return GetExercises(null, sort);
        }

        /// <summary>
        /// Applies the exercise override to a given exercise info instance.
        /// </summary>
        /// <param name="info">The info object to which the exercise override is applied.</param>
        /// <returns></returns>
        private ExerciseInfo ApplyExerciseOverride(ExerciseInfo info)
        {
            // The override goes onto the result of Clone so the cached entry in _exercises keeps
            // its source values; ref allows ConfigureExerciseInfo to replace the instance.
            ExerciseInfo temp = info.Clone();

            _configManager.ConfigureExerciseInfo(ref temp);
            return temp;
        }

        private int SortExercisesByName(ExerciseInfo a, ExerciseInfo b)
        {
            return string.Compare(a.Name.ToLower(), b.Name.ToLower(), StringComparison.Ordinal);
        }

        /// <summary>
        /// Pool name first, lowercased invariantly, then exercise name as tie-breaker. Example:
        /// ("Arms", "Push") against ("arms", "Curl") ties on pool, and "curl" sorts before "push".
        /// </summary>
        private int SortExercisesByPool(ExerciseInfo a, ExerciseInfo b)
        {
            int pool = string.Compare(
                a.PoolName.ToLowerInvariant(),
                b.PoolName.ToLowerInvariant(),
                StringComparison.Ordinal);
            if (pool == 0)
                return string.Compare(a.Name.ToLower(), b.Name.ToLower(), StringComparison.Ordinal);
            return pool;
        }

        /// <summary>
        /// Orders by Level via CompareTo, breaking ties by lowercased name.
        /// </summary>
        private int SortExercisesByLevel(ExerciseInfo a, ExerciseInfo b)
        {
            int level = a.Level.CompareTo(b.Level);
            if (level == 0)
                return string.Compare(a.Name.ToLowerInvariant(), b.Name.ToLowerInvariant(), StringComparison.Ordinal);
            return level;
        }

        /// <summary>
        /// Sets the image of the exercise. This method doesn't store the image, yet!
        /// </summary>
        /// <param name="info"></param>
        /// <param name="img"></param>
        /// <param name="thumb"></param>
        /// <param name="panorama"></param>
        public void SetChangedUserImage(ExerciseInfo info, Image img, Image thumb, Image panorama)
        {

        }
        /// <summary>
        /// Gets the thumbnail image of the exercise.
        /// </summary>
        /// <param name="exercise">The exercise info.</param>
        /// <param name="session">The user session to restrict the search on [default = -1].</param>
        /// <returns></returns>
        public Image GetThumbnail(ExerciseInfo exercise, int session = -1)
        {
            // For user-defined exercises ImageUnitialized yields null and a session of -1 means no
            // session restriction; internal exercises skip that check and read the "$/thumb/{Id}"
            // database stream.
            if (exercise.UserDefined)
            {
                if (exercise.ImageUnitialized)
                    return null;

                if (session != -1)
                    return UserPoolFactory.LoadThumb(session, exercise.Id);
                return UserPoolFactory.LoadThumb(exercise.Id);
            }
            string basePath = string.Format("$/thumb/{0}", exercise.Id);
            // The database stream is disposed after the copy, so the returned image depends only
            // on its in-memory copy.
            using (Stream data = _database.GetStream(basePath))
                return data == null ? null : ImageFromStreamCopy(data);
        }
        /// <summary>
        /// Gets the panorama image of the exercise.
        /// </summary>
        /// <param name="exercise">The exercise info.</param>
        /// <param name="session">The user session to restrict the search on [default = -1].</param>
        /// <returns></returns>
        public Image GetPanoramaImage(ExerciseInfo exercise, int session = -1)
        {
            // Unlike GetThumbnail, the ImageUnitialized and PanoramaAvailable checks apply to
            // internal and user exercises alike.
            if (exercise.ImageUnitialized)
                return null;
            if (!exercise.PanoramaAvailable)
                return null;

            if (exercise.UserDefined)
            {
                if (session != -1)
                    return UserPoolFactory.LoadPanoramaImage(session, exercise.Id);
                return UserPoolFactory.LoadPanoramaImage(exercise.Id);
            }

            string basePath = string.Format("$/panorama/{0}", exercise.Id);
            using (Stream data = _database.GetStream(basePath))
                return data == null ? null : ImageFromStreamCopy(data);
        }
        /// <summary>
        /// Gets the exercise image of the exercise.
        /// </summary>
        /// <param name="exercise">The exercise info.</param>
        /// <returns></returns>
        public Image GetImage(ExerciseInfo exercise)
        {
            // Has no session parameter; user images are looked up by both id and name.
            if (exercise.ImageUnitialized)
                return null;
            if (exercise.UserDefined)
                return UserPoolFactory.LoadImage(exercise.Id, exercise.Name);

            string basePath = string.Format("$/image/{0}", exercise.Id);
            using (Stream data = _database.GetStream(basePath))
                return data == null ? null : ImageFromStreamCopy(data);
        }

        private static Image ImageFromStreamCopy(Stream data)
        {
            // The image keeps using its source stream, so it gets an in-memory copy that lives
            // as long as the image does.
            MemoryStream copy = new MemoryStream();
            data.CopyTo(copy);
            // CopyTo leaves the copy positioned at its end, so the position is reset for the image
            // to read from the first byte.
            copy.Position = 0;
            return Image.FromStream(copy);
        }
        /// <summary>
        /// Gets the exercise info associated with the id.
        /// </summary>
        /// <param name="id">The exercise's id.</param>
        /// <param name="ignoreExerciseOverride">Indicates whether to ignore the exercise overrides defined in the workout config.</param>
        /// <returns></returns>
        public ExerciseInfo GetExerciseInfoById(string id, bool ignoreExerciseOverride = false)
        {
            // Looks up by key first. With overrides the overridden clone is returned only if
            // active, else null; with ignoreExerciseOverride the cached instance itself is
            // returned. If the id is not a key, the first exercise whose OriginalId equals it is
            // used, but only with overrides: ignoreExerciseOverride there ends in null. Example:
            // id "X" absent, exercise "Y" with OriginalId "X" returns overridden Y when it is
            // active.
            if (id == null)
                return null;

            if (_exercises.ContainsKey(id))
            {
                if (!ignoreExerciseOverride)
                {
                    ExerciseInfo info = ApplyExerciseOverride(_exercises[id]);
                    if (info.IsActive)
                        return info;
                }
                else
                {
                    return _exercises[id];
                }
            }
            else
            {
                // Linear scan in dictionary enumeration order; the first match is taken.
                ExerciseInfo exercise = _exercises.Values.FirstOrDefault(e => e.OriginalId == id);
                if (exercise == null)
                    return null;

                if (!ignoreExerciseOverride)
                {
                    ExerciseInfo info = ApplyExerciseOverride(exercise);
                    if (info.IsActive)
                        return info;
                }
            }
            return null;
        }
        /// <summary>
        /// Resets the general exercise overrides.
        /// </summary>
        public void ResetGlobalExerciseOverrides()
        {
            _configManager.ResetGlobalExerciseOverrides();
        }

        /// <summary>
        /// Resets the source-setted exercise overrides.
        /// </summary>
        /// <param name="pool">The pool to reset to the source-settings.</param>
        public void ResetExerciseOverrides(ExercisePool pool)
        {
            _configManager.ResetExerciseOverrides(pool);
        }

        /// <summary>
        /// Saves a user exercise pool.
        /// </summary>
        /// <param name="pool">The pool.</param>
        public void SaveUserPool(ExercisePool pool)
        {
            // The reload after saving makes _pools and _exercises reflect the stored pool.
            UserPoolFactory.SavePool(pool);
            RefreshPools();
        }

        /// <summary>
        /// Deletes a pool.
        /// </summary>
        /// <param name="id">The pool to delete.</param>
        public void DeleteUserPool(string id)
        {
            UserPoolFactory.DeletePool(id);
            RefreshPools();
        }

        /// <summary>
        /// Gets an exercise pool.
        /// </summary>
        /// <param name="id">The pools id.</param>
        /// <returns>The exercise pool.</returns>
        public ExercisePool GetExercisePool(string id)
        {
            // Returns the cached instance without copying or overrides, deprecated pools included;
            // null when no pool has the id.
            return _pools.FirstOrDefault(pool => pool.Id == id);
        }

        /// <summary>
        /// Saves modifications to an exercise pool.
        /// </summary>
        /// <param name="exercisePool"></param>
        public void UpdateUserPool(ExercisePool exercisePool)
        {
            // Same steps as SaveUserPool.
            UserPoolFactory.SavePool(exercisePool);
            RefreshPools();
        }

        /// <summary>
        /// Saves a user exercise.
        /// </summary>
        /// <param name="pool">The pool.</param>
        /// <param name="info">The exercise.</param>
        /// <param name="img">The image.</param>
        /// <param name="thumb">The thumbnail.</param>
        /// <param name="panorama">The panorama image.</param>
        public void SaveExercise(ExercisePool pool, ExerciseInfo info, Image img, Image thumb, Image panorama)
        {
            // Null pool or info is ignored silently; unlike the pool methods this does not call
            // RefreshPools.
            if (info == null || pool == null) return;
            UserPoolFactory.SaveExercise(pool, info, img, thumb, panorama);
        }
        /// <summary>
        /// Saves a user exercise.
        /// </summary>
        /// <param name="pool">The pool.</param>
        /// <param name="info">The exercise.</param>
        /// <param name="img">The image.</param>
        /// <param name="thumb">The thumbnail.</param>
        /// <param name="panorama">The panorama image.</param>
        /// <param name="session">The user session id the exercise should be stored in.</param>
        public void SaveExercise(ExercisePool pool, ExerciseInfo info, Image img, Image thumb, Image panorama, int session)
        {
            if (info == null || pool == null) return;
            UserPoolFactory.SaveExercise(pool, info, img, thumb, panorama, session);
        }

        /// <summary>
        /// Deletes an exercise.
        /// </summary>
        /// <param name="pool">The pool.</param>
        /// <param name="info">The exercise.</param>
        public void DeleteUserExercise(ExercisePool pool, ExerciseInfo info)
        {
            if (info == null || pool == null) return;
            UserPoolFactory.DeleteExercise(pool, info);
        }

        /// <summary>
        /// Gets the user exercises.
        /// </summary>
        /// <param name="poolId">The pool id.</param>
        /// <returns></returns>
        public UserPools.UserExercise[] GetUserExercises(string poolId)
        {
            // The pool comes from WorkoutManager.Instance.Factory and is null when the id is
            // unknown; it is passed along with the stored exercises to build the UserExercise
            // wrappers.
            ExercisePool pool = WorkoutManager.Instance.Factory.GetExercisePool(poolId);

            return
                UserExercise.FromExerciseInfo(UserPoolFactory.GetExercises(poolId), pool)
                    .ToArray();
        }
        /// <summary>
        /// Gets all tags that exist.
        /// </summary>
        /// <returns></returns>
        public List<string> GetTags()
        {
            List<string> tags = _database.GetTags();
            // Ordinal, case-sensitive order, so "Zebra" sorts before "apple".
            tags.Sort((a, b) => string.Compare(a, b, StringComparison.Ordinal));
            return tags;
        }
        /// <summary>
        /// Gets all exercises that match the search-string and the given parameters.
        /// </summary>
        /// <param name="currentSearchText">The search text.</param>
        /// <returns></returns>
        public IEnumerable<ExerciseInfo> GetBySearch(string currentSearchText)
        {
            // Splits on spaces and drops empty pieces: "  leg  press " becomes ["leg", "press"].
            // As an iterator, the database search and the _exercises reads happen only at
            // enumeration, so a RefreshPools in between affects results.
            var data =
                _database.Search(
                    currentSearchText.Split(" ".ToCharArray()).Select(t => t.Trim()).Where(t => !string.IsNullOrEmpty(t)).ToList());

            foreach (string result in data)
            {
                // Ids the database returns that are not loaded are skipped, as are archived
                // exercises; IsFinished and IsActive are not checked here.
                if (!_exercises.ContainsKey(result))
                    continue;
                ExerciseInfo temp = _exercises[result];
                if (temp.Archive)
                    continue;
                // Overrides are applied to a clone, leaving _exercises untouched. Results are
                // lazy and computed only when enumerated.
                temp = ApplyExerciseOverride(temp);
                yield return temp;
            }
        }

        public IEnumerable<IWord> GetTagsForSelection(ExerciseInfo[] exercises)
        {
            // Hands the selected exercise ids to the database for tag cloud words.
            return _database.GetTagCloudData(exercises.Select(e => e.Id));
        }
    }

    /// <summary>
    /// Chooses the image source by _imageSourceMode: Undefined tries the pool zip file and falls
    /// back to user pool storage, DatabaseStoredUserPool reads only user pool storage, and any
    /// other mode reads only the zip file. Thumbnails go through the ImageCache with LoadThumbnail
    /// as loader; full and panorama images load anew on each call.
    /// </summary>
    class ExerciseImageCache
    {
        /// <summary>
        /// Per exercise Id, whether the zip holds its panorama entry; failed checks are not stored,
        /// so they are retried next time.
        /// </summary>
        protected Dictionary<string, bool> _panoramaAvailableCache;
        protected string _path;

        protected ImageCache _thumbCache;

        /// <summary>
        /// Stays Undefined unless the mode constructor sets it, so the pool-file constructor uses
        /// the zip-then-user-pool fallback.
        /// </summary>
        private readonly ImageSourceMode _imageSourceMode = ImageSourceMode.Undefined;
        private readonly log4net.ILog _logger = log4net.LogManager.GetLogger("ExerciseImages");
        /// <summary>
        /// This and the mode constructor leave _path null; File.Exists(null) is false, so zip
        /// loading yields null and panorama checks fail into the catch block.
        /// </summary>
        internal ExerciseImageCache(string id)
        {
            _thumbCache = new ImageCache(id, LoadThumbnail, false);
            _panoramaAvailableCache = new Dictionary<string, bool>();
        }
        internal ExerciseImageCache(string id, ImageSourceMode mode)
        {
            _thumbCache = new ImageCache(id, LoadThumbnail, false);
            _panoramaAvailableCache = new Dictionary<string, bool>();
            _imageSourceMode = mode;
        }
        internal ExerciseImageCache(string id, WorkoutConfiguration config, string poolfile)
        {
            _thumbCache = new ImageCache(id, LoadThumbnail, false);
            _panoramaAvailableCache = new Dictionary<string, bool>();
            FileInfo info = new FileInfo(poolfile);
            // Strips the last four characters of the pool file name and appends "_images.res":
            // "arms.xml" becomes "arms_images.res" under the processed image path. Names shorter
            // than four characters make Substring throw.
            _path = Path.Combine(ApplicationHelperTools.ProcessPath(config.ExerciseImagePath),
                info.Name.Substring(0, info.Name.Length - 4) + "_images.res");
        }

        /// <summary>
        /// Loader given to the ImageCache; it takes only an id, so the fixed name "cachedImage" is
        /// supplied for user pool lookups.
        /// </summary>
        private Image LoadThumbnail(string id)
        {
            return LoadThumbnail(id, "cachedImage");
        }

        private Image LoadThumbnail(string id, string exerciseName)
        {
            return (LoadImage(id, exerciseName));
        }

        /// <summary>
        /// Virtual so a subclass can replace the source selection used by every image getter.
        /// </summary>
        protected virtual Image LoadImage(string id, string exerciseName)
        {

            switch (_imageSourceMode)
            {
                case ImageSourceMode.Undefined:
                    {
                        Image temp = LoadImageFromPoolFile(id);
                        if (temp == null)
                            temp = LoadImageFromUserPoolDatabase(id, exerciseName);
                        return temp;
                    }
                case ImageSourceMode.DatabaseStoredUserPool:
                    return (LoadImageFromUserPoolDatabase(id, exerciseName));
                default:
                    return (LoadImageFromPoolFile(id));
            }
        }

        private static Image LoadImageFromUserPoolDatabase(string id, string exerciseName)
        {
            return UserPoolFactory.LoadImage(id, exerciseName);
        }

        /// <summary>
        /// Extracts the zip entry named id into memory; an empty result means no entry and yields
        /// null. The bytes are copied into a fresh MemoryStream because data is disposed when the
        /// using block ends while the image still reads from its stream. Decoding errors show a
        /// message box and yield null; errors opening the file or unzipping propagate.
        /// </summary>
        private Image LoadImageFromPoolFile(string id)
        {
            if (!File.Exists(_path))
                return null;
            using (FileStream fs = new FileStream(_path, FileMode.Open, FileAccess.Read))
                using (MemoryStream data = new MemoryStream())
                {
                    ZipUtil.Unzip(fs, data, id);
                    try
                    {
                        return data.Length == 0L ? null : Image.FromStream(new MemoryStream(data.ToArray()));
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                        return null;
                    }
                }
        }

        internal virtual Image GetImage(ExerciseInfo exercise)
        {
            // Zip entry names follow the pattern "img_", "thumb_" or "pan_" plus the exercise Id
            // plus ".png".
            return LoadImage("img_" + exercise.Id + ".png", exercise.Name);
        }

        internal virtual Image GetThumbnail(ExerciseInfo exercise)
        {
            return (_thumbCache.GetImage("thumb_" + exercise.Id + ".png", null));
        }

        internal virtual Image GetPanoramaImage(ExerciseInfo exercise)
        {
            return LoadImage("pan_" + exercise.Id + ".png", exercise.Name);
        }

        /// <summary>
        /// Returns false for null; otherwise opens the zip file on every call until a result for
        /// that Id is cached, logging and returning false on any error.
        /// </summary>
        public bool PanoramaImageAvailable(ExerciseInfo exercise)
        {
            if (exercise == null)
                return (false);
            if (_panoramaAvailableCache.ContainsKey(exercise.Id))
                return (_panoramaAvailableCache[exercise.Id]);
            try
            {
                using (FileStream fs = new FileStream(_path, FileMode.Open, FileAccess.Read))
                {
                    bool result = ZipUtil.ContainsFile(fs, "pan_" + exercise.Id + ".png");
                    _panoramaAvailableCache.Add(exercise.Id, result);
                    return result;
                }
            }
            catch (Exception ex)
            {
                _logger.Warn("Error accessing exercise panorama image " + _path + " for exercise-ID:" + exercise.Id, ex);
            }
            return (false);
        }

        internal void Free()
        {
            // Sets the thumbnail cache's IsActive flag to false; Create sets it back to true.
            _thumbCache.IsActive = false;
        }

        internal void Create()
        {
            _thumbCache.IsActive = true;
        }
    }
}
