using System;
using System.Xml.Serialization;
using EvmeVio.Application.Workout.Exercises.UserPools;
using PrideVo.EvmeVio.Vorerkrankungen.Data;

namespace EvmeVio.Application.Workout.Exercises
{
    /// <summary>
    ///     Represents a exercise, which is part of a <see cref="ExercisePool" />
    /// </summary>
    public class ExerciseInfo
    {

        #region deprecated Constants (Tag-parsing)

        /// <summary>
        ///     This should define exercises displayed at top-level (such as: Technik, Beweglichkeit, Kraft, Ausdauer)
        /// </summary>
        public const string TagWord_Top = "$__top";

        ///<summary>
        ///   Thisd should define exercises, that represent the standard (such as: Standard 1, Standard 2, ...)
        ///</summary>
        public const string TagWord_Standard = "§__standard";

        #endregion

        /// <summary>
        ///     Gets or sets the id of this exercise
        /// </summary>
        [XmlAttribute("id")]
        public string Id;

        /// <summary>
        ///     Gets or sets the name of this exercise
        /// </summary>
        [XmlAttribute("name")]
        public string Name;

        /// <summary>
        ///     Gets or sets the tags in a String separated by spaces
        /// </summary>
        [XmlIgnore]
        public string Tags;

        /// <summary>
        ///     Gets or sets the level of this exercise
        /// </summary>
        [XmlAttribute("level")]
        public int Level;

        /// <summary>
        ///     Gets or sets a value indicating whether this exercise is done on both sides
        /// </summary>
        [XmlAttribute("bothsided")]
        public bool BothSided;

        /// <summary>
        ///     Gets or sets the contraindications
        /// </summary>
        [XmlArray("Contraindications")]
        [XmlArrayItem("Contraindication")]
        public Contraindication[] Contraindications = { };

        /// <summary>
        /// Backing field for Description; the setter below turns null into an empty string, so the
        /// property never yields null after assignment.
        /// </summary>
        private string _description;

        /// <summary>
        ///     Gets or sets the description of this exercise
        /// </summary>
        [XmlElement("Description")]
        public string Description
        {
            get { return _description; }
            // Null is stored as an empty string, so callers can read Description without a null
            // check once it has been set.
            set { _description = value ?? string.Empty; }
        }

        /// <summary>
        ///     Gets or sets the groups of this exercise
        /// </summary>
        [XmlArray("Groups")]
        [XmlArrayItem("Group")]
        public Indication[] Groups = { };

        /// <summary>
        ///     Gets or sets the groups of this exercise
        /// </summary>
        [XmlArray("OtherGroups")]
        [XmlArrayItem("Group")]
        public Indication[] ExtendedGroups = { };

        /// <summary>
        ///     Gets or sets a value indicating whether this exercise is available for customers
        /// </summary>
        [XmlIgnore]
        public bool IsActive = true;

        /// <summary>
        ///     Gets or sets the user category id
        /// </summary>
        /// <value>The user category id.</value>
        [XmlAttribute("userCategoryId")]
        public int UserCategoryId = -1;

        /// <summary>
        ///     Gets or sets a number
        /// </summary>
        [XmlAttribute("number")]
        public string Number;

        /// <summary>
        ///     Gets or sets the name of the pool this exercise belongs to
        /// </summary>
        /// <value>The name of the pool.</value>
        [XmlIgnore]
        public string PoolName;

        /// <summary>
        ///     Gets or sets a value indicating whether this exercise is user defined
        /// </summary>
        [XmlAttribute("userdefined")]
        public bool UserDefined;

        /// <summary>
        ///     Gets or sets a value indicating whether this exercise is archived
        /// </summary>
        [XmlAttribute("archive")]
        public bool Archive;

        /// <summary>
        ///     Informs the system if image has already been loaded.
        /// </summary>
        [XmlIgnore]
        public bool ImageUnitialized;

        /// <summary>
        ///     States, wether a youtube id is set
        /// </summary>
        [XmlElement("HasYoutube")]
        public bool HasYoutube;

        /// <summary>
        ///     Gets or sets the youtube id
        /// </summary>
        [XmlElement("Youtube")]
        public string Youtube;

        /// <summary>
        ///     States, wether a vimeo id is set
        /// </summary>
        [XmlElement("HasVimeo")]
        public bool HasVimeo;

        /// <summary>
        ///     Gets or sets the vimeo id
        /// </summary>
        [XmlElement("Vimeo")]
        public string Vimeo;

        /// <summary>
        ///     Gets or sets the user specific video url
        /// </summary>
        [XmlElement("UserVideo")]
        public string UserVideo;

        /// <summary>
        ///     Gets or sets a value indicationg if an user specific video url is set
        /// </summary>
        [XmlElement("HasUserVideo")]
        public bool HasUserVideo;

        /// <summary>
        ///     Gets or sets a value indicating whether this exercise covers the complete body
        /// </summary>
        [XmlAttribute("completeBody")]
        public bool IsCompleteBody;

        /// <summary>
        ///     Gets or sets a value indicating whether this exercise is finished
        /// </summary>
        [XmlAttribute("finished")]
        public bool IsFinished = true;

        /// <summary>
        ///     Tells the exercise should be syncronized to API
        /// </summary>
        [XmlAttribute("isExported")]
        public bool IsExportedToApi;

        /// <summary>
        ///     Gets or sets an internal number, only for identification of two otherwise identical exercises in one exercise pool
        /// </summary>
        [XmlAttribute("internalNumber")]
        public int InternalNumber;

        /// <summary>
        ///     Gets or sets the original id used by an exercise, if it has been copied (so we can match by image)
        /// </summary>
        [XmlAttribute("original_id")]
        public string OriginalId;

        /// <summary>
        ///     Gets or sets the Id of a recommended exercise set
        /// </summary>
        [XmlAttribute("recommendedSetId")]
        public string RecommendedSetId;

        /// <summary>
        ///     Gets or sets a value indicating whether an override has been applied (<see cref="ExerciseOverrideManager" />)
        /// </summary>
        /// <value><c>true</c> if an override has been applied; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        public bool OverrideApplied;

        /// <summary>
        ///     Gets or sets a value indicating if a panorama image is available
        /// </summary>
        [XmlAttribute("panoramaAvailable")]
        public bool PanoramaAvailable;

        /// <summary>
        ///     Gets whether the video field is full
        /// </summary>
        public bool VideoAvailable
        {
            // Video never returns null, so this length check does not throw; it is true when any
            // of the three video sources is set.
            get { return Video.Length > 0; }
        }

        /// <summary>
        ///     Gets or sets the video url (user defined video if present, otherwise youtube id)
        /// </summary>
        public string Video
        {
            // Order of precedence: the user video wins over Vimeo, and Vimeo wins over YouTube.
            // Only the winning source is returned, turned into a URL with its configured prefix.
            get
            {
                if (!string.IsNullOrEmpty(UserVideo))
                    return UserVideo;
                if (!string.IsNullOrEmpty(Vimeo))
                    return WorkoutManager.Configuration.InternalVimeoUrlPrefix + Vimeo;
                if (!string.IsNullOrEmpty(Youtube))
                    return WorkoutManager.Configuration.InternalYoutubeUrlPrefix + Youtube;
                return String.Empty;
            }
            // Setting Video writes only UserVideo. Because UserVideo has the highest precedence,
            // the value set here is what the getter returns, unless the value is null or empty.
            set { UserVideo = value; }
        }

        /// <summary>
        ///     Gets the recommended attribute type
        /// </summary>
        public string RecommendedAttributeType
        {
            // Same value as RecommendedSetId, which FromUserExercise fills with the exercise type
            // when no set id is given.
            get { return RecommendedSetId; }
        }

        /// <summary>
        ///     Gets or sets the id of the exercise pool this exercise belongs to
        /// </summary>
        public string PoolId { get; set; }

        /// <summary>
        /// -1 means the level has not been computed yet. The result is cached on the first read and
        /// never recomputed, so changing Tags, UserDefined or OverrideApplied later has no effect
        /// on TagTopLevel.
        /// </summary>
        private int _tagTopLevel = -1;

        /// <summary>
        ///     Gets the top level for tagging purpose
        /// </summary>
        public int TagTopLevel
        {
            get
            {
                // Levels: 0 user defined, 1 standard tag, 2 top tag, 3 untagged with an override
                // applied, 4 untagged without one. The standard tag is checked before the top tag,
                // so a Tags string holding both gives 1.
                if (_tagTopLevel == -1)
                {
                    if (UserDefined)
                        _tagTopLevel = 0;
                    else if (Tags == null || Tags?.Length == 0)
                        _tagTopLevel = OverrideApplied ? 3 : 4;
                    else if (Tags.Contains(TagWord_Standard))
                        _tagTopLevel = 1;
                    else if (Tags.Contains(TagWord_Top))
                        _tagTopLevel = 2;
                    else
                        _tagTopLevel = OverrideApplied ? 3 : 4;
                }
                return _tagTopLevel;
            }
        }

        /// <summary>
        ///     Creates a clone of this object
        /// </summary>
        /// <returns></returns>
        public ExerciseInfo Clone()
        {
            // Shallow copy: the array fields are shared with the source, not copied.
            // ImageUnitialized, IsActive and OverrideApplied are not carried over and take their
            // defaults (false, true, false).
            return new ExerciseInfo
            {
                Id = Id,
                Name = Name,
                Tags = Tags,
                Level = Level,
                BothSided = BothSided,
                Contraindications = Contraindications,
                Description = Description ?? string.Empty,
                ExtendedGroups = ExtendedGroups,
                Groups = Groups,
                UserCategoryId = UserCategoryId,
                Number = Number,
                PoolName = PoolName,
                UserDefined = UserDefined,
                Archive = Archive,
                IsExportedToApi = IsExportedToApi,
                Vimeo = Vimeo,
                HasVimeo = HasVimeo,
                Youtube = Youtube,
                HasYoutube = HasYoutube,
                UserVideo = UserVideo,
                HasUserVideo = HasUserVideo,
                InternalNumber = InternalNumber,
                OriginalId = OriginalId,
                IsCompleteBody = IsCompleteBody,
                IsFinished = IsFinished,
                RecommendedSetId = RecommendedSetId,
                PanoramaAvailable = PanoramaAvailable,
                PoolId = PoolId
            };
        }

        /// <summary>
        ///     Creates an instance from the given userExercise
        /// </summary>
        /// <param name="exercise">The user exercise.</param>
        /// <returns>New instance</returns>
        internal static ExerciseInfo FromUserExercise(UserExercise exercise)
        {
            // User exercises are always marked user defined, both sided, not archived and not
            // finished, with a single group built from the exercise type and group. A null video
            // link becomes an empty string.
            ExerciseInfo info = new ExerciseInfo
            {
                Id = exercise.ExerciseId,
                Name = exercise.Name,
                Level = exercise.Level,
                BothSided = true,
                Contraindications = new Contraindication[0],
                Description = exercise.Description,
                ExtendedGroups = new Indication[0],
                Groups = new[]
                {new Indication {Category = exercise.Type, Group = exercise.Group}},
                Number = exercise.Number,
                RecommendedSetId = CheckRecommendedSetId(exercise.RecommendedSetId, exercise.Type),
                PoolName = string.Empty,
                UserDefined = true,
                Archive = false,
                IsCompleteBody = false,
                IsFinished = false,
                UserVideo = exercise.VideoLink ?? string.Empty,
                PanoramaAvailable = exercise.PanoramaAvailable,
                PoolId = string.Empty,
                IsExportedToApi = exercise.IsExported
            };
            return info;
        }

        /// <summary>
        /// Falls back to the exercise type when no recommended set id is given. For example, a null
        /// id with type "Kraft" gives "Kraft".
        /// </summary>
        private static string CheckRecommendedSetId(string recommendedSetId, string exerciseType)
        {
            if (string.IsNullOrEmpty(recommendedSetId))
                return exerciseType;
            return recommendedSetId;
        }
    }
}
