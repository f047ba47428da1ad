// Stand-in for Nancy (not served): the folder static content paths are relative to.
using System;

namespace Nancy
{
    public interface IRootPathProvider : IHideObjectMembers
    {
        string GetRootPath();
    }

    /// <summary>
    /// The application's base directory.
    /// </summary>
    public class DefaultRootPathProvider : IRootPathProvider
    {
        public string GetRootPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
