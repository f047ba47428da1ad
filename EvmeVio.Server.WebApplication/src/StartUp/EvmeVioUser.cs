namespace EvmeVio.Server.WebApplication.StartUp
{
    using System.Collections.Generic;
    using Nancy.Security;

    /// <summary>
    /// Medo user.
    /// </summary>
    public class EvmeVioUser : IUserIdentity
    {
        #region constructors

        /// <summary>Constructor.</summary>
        /// <param name="id">User id.</param>
        /// <param name="name">User name.</param>
        /// <param name="mandator">Medo client</param>
        /// <param name="contentLevel">Content level.</param>
        public EvmeVioUser(string id, string name, string mandator, int contentLevel)
        {
            UserName = name;
            // Claims are positional: id, mandator, then content level as text, for example { "7",
            // "0100", "2" }.
            Claims = new List<string> { id, mandator, contentLevel.ToString() };
        }

        #endregion

        #region interfaces 

        /// <summary>Retrieve name.</summary>
        public string UserName { get; }


        /// <summary>
        ///     Retrieve claims.
        /// </summary>
        public IEnumerable<string> Claims { get; }

        #endregion
    }
}
