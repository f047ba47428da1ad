using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using EvmeVio.Application.Workout.Exercises.UserPools;

namespace EvmeVio.Application.Workout.Exercises
{
    /// <summary>
    ///     Represents a pool of exercises
    /// </summary>
    [XmlRoot("ExerciseSet")]
    public class ExercisePool : ICloneable
    {
        /// <summary>
        /// Enumeration for type of pool
        /// </summary>
        public enum PoolTypes
        {
            Internal = 0,
            UserDefined = 1
        }

        /// <summary>
        ///     Gets or sets the exercises of this pool
        /// </summary>
        [XmlArray("Exercises")]
        [XmlArrayItem("Exercise")]
        public ExerciseInfo[] Exercises;

        /// <summary>
        ///     Gets or sets a value indicating whether this instance is duplicate
        /// </summary>
        /// <value><c>true</c> if this instance is duplicate; otherwise, <c>false</c>.</value>
        [XmlAttribute("deprecated")]
        public bool Deprecated;

        /// <summary>
        ///     Gets or sets the help URI.
        /// </summary>
        /// <value>The help URI.</value>
        [XmlIgnore]
        public string HelpUri;

        /// <summary>
        ///     Gets or sets the id of this exercise pool
        /// </summary>
        /// <value>The id.</value>
        [XmlAttribute("id")]
        public string Id;

        /// <summary>
        ///     Gets a value indicating whether this instance is active.
        ///     Evaluates to false, if no exercises of this pool are active.
        /// </summary>
        /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
        public bool IsActive
        {
            // True when at least one exercise is active. An empty or null Exercises array gives
            // false.
            get
            {
                bool result = false;
                if (Exercises != null)
                    foreach (ExerciseInfo exercise in Exercises)
                        result |= exercise.IsActive;
                return result;
            }
        }

        /// <summary>
        ///     Gets or sets the logo image.
        /// </summary>
        /// <value>The logo image.</value>
        [XmlIgnore]
        public Image LogoImage { get; set; }

        /// <summary>
        ///     Gets or sets the name of this exercise pool
        /// </summary>
        /// <value>The name.</value>
        [XmlAttribute("name")]
        public string Name;

        /// <summary>
        ///     Gets or sets the default poolOwner.
        /// </summary>
        /// <value>The pool owner.</value>
        [XmlIgnore]
        public string PoolOwner;

        /// <summary>
        ///     Gets or sets the default poolOwnerName.
        /// </summary>
        /// <value>The name of the pool owner.</value>
        [XmlIgnore]
        public string PoolOwnerName;

        /// <summary>
        ///     Gets or sets the default poolDescription.
        /// </summary>
        /// <value>The description.</value>
        [XmlIgnore]
        public string PoolDescription;

        private PoolTypes _poolType;

        /// <summary>
        /// Gets or sets the type of the pool.
        /// </summary>
        /// <value>The type of the pool.</value>
        [XmlIgnore]
        public PoolTypes PoolType
        {
            get { return _poolType; }
            set { _poolType = value; }
        }

        #region ICloneable Members

        /// <summary>
        ///     Creates a clone of this object
        /// </summary>
        /// <returns>An object which is a clone of this object</returns>
        public object Clone()
        {
            // Exercises is not copied, so the clone starts with a null exercise list. LogoImage is
            // the same Image instance as in the source, not a copy.
            return new ExercisePool
            {
                Name = Name,
                PoolType = PoolType,
                LogoImage = LogoImage,
                Id = Id,
                HelpUri = HelpUri,
                PoolOwner = PoolOwner,
                Deprecated = Deprecated,
                PoolOwnerName = PoolOwnerName,
                PoolDescription = PoolDescription
            };
        }

        #endregion

        /// <summary>
        /// A single shared serializer for all pools. Building an XmlSerializer is expensive, so it
        /// is created once.
        /// </summary>
        private static XmlSerializer _serializer = new XmlSerializer(typeof (ExercisePool));

        /// <summary>
        ///     Loads an instance from the given stream
        /// </summary>
        /// <param name="s">The stream</param>
        /// <returns>An instance of <see cref="ExercisePool" /></returns>
        public static ExercisePool FromXml(Stream s)
        {
            // Returns null instead of throwing when the root does not deserialize to an
            // ExercisePool.
            return _serializer.Deserialize(s) as ExercisePool;
        }

        /// <summary>
        ///     Gives you a string representation of this object (not the xml contents, only the name)
        /// </summary>
        /// <returns>The name</returns>
        public override string ToString()
        {
            return Name;
        }

        #region i/o

        /// <summary>
        ///     Writes the contents of this object to the given stream as an xml document
        /// </summary>
        /// <param name="s">The stream to write to</param>
        public void WriteToStream(Stream s)
        {
            _serializer.Serialize(s, this);
        }

        /// <summary>
        ///     Returns a smaller object with values from <see cref="UserPool" />
        /// </summary>
        internal static ExercisePool FromUserPool(UserPool pool)
        {
            // Builds the pool header only, with no exercises. It sets the backing field directly
            // to the user-defined type and loads the logo image through UserPoolFactory.
            return new ExercisePool
            {
                _poolType = PoolTypes.UserDefined,
                Name = pool.ExercisePoolName,
                Id = pool.ExercisePoolId,
                Deprecated = false,
                PoolOwner = pool.ExercisePoolOwner,
                PoolOwnerName = pool.ExercisePoolOwnerName,
                PoolDescription = pool.ExercisePoolDescription ?? string.Empty,
                LogoImage = UserPoolFactory.LoadPoolImage(pool.ExercisePoolId)
            };
        }

        /// <summary>
        ///     Creates a <see cref="UserPool" /> with the properties of this instance
        /// </summary>
        public UserPool ToUserPool()
        {
            // Only the header fields are carried over. Exercises, the logo, the help URI and the
            // deprecated flag are not part of the UserPool.
            return new UserPool
            {
                ExercisePoolName = Name,
                ExercisePoolId = Id,
                ExercisePoolOwner = PoolOwner,
                ExercisePoolOwnerName = PoolOwnerName,
                ExercisePoolDescription = PoolDescription
            };
        }

        #endregion

        #region Exercise manipulation

        /// <summary>
        ///     Adds an exercise
        /// </summary>
        /// <param name="info">The info.</param>
        public void AddExercise(ExerciseInfo info)
        {
            // The array is rebuilt on every add. A null Exercises array is treated as empty, and
            // duplicates are not rejected.
            List<ExerciseInfo> exercises = new List<ExerciseInfo>();
            if (Exercises != null)
                exercises.AddRange(Exercises);
            exercises.Add(info);
            Exercises = exercises.ToArray();
        }

        /// <summary>
        ///     Deletes an exercise
        /// </summary>
        /// <param name="info">The info.</param>
        public void DeleteExercise(ExerciseInfo info)
        {
            List<ExerciseInfo> exercises = new List<ExerciseInfo>();
            if (Exercises != null)
                exercises.AddRange(Exercises);
            // Removes only the first matching entry, by reference unless ExerciseInfo overrides
            // Equals. A missing entry leaves the array unchanged, apart from turning null into an
            // empty array.
            exercises.Remove(info);
            Exercises = exercises.ToArray();
        }

        #endregion
    }
}
