using System.Collections.Generic;

namespace com.evmevio.applicationframework
{
    /// <summary>
    /// Represents a user in the application.
    /// </summary>
    public class User
    {
        /// <summary>
        /// Initializes a new instance of the User class.
        /// </summary>
        /// <param name="id">The unique identifier of the user.</param>
        /// <param name="username">The username of the user.</param>
        /// <param name="claims">The claims associated with the user.</param>
        public User(string id, string username, IEnumerable<string> claims = null)
        {
            // Id and username are stored as given, without null or empty checks.
            Id = id;
            UserName = username;
            // A null claims argument becomes an empty array, so Claims is never null and can be
            // enumerated without a check.
            Claims = claims ?? new string[] { };
        }

        /// <summary>
        /// Gets the unique identifier of the user.
        /// </summary>
        public string Id { get; }

        /// <summary>
        /// Gets the username of the user.
        /// </summary>
        public string UserName { get; }

        /// <summary>
        /// Gets the claims associated with the user.
        /// </summary>
        public IEnumerable<string> Claims { get; }
    }
}
