/*
 * Resolves server paths from the "server" settings section, using a default when a value is
 * missing or blank and expanding environment variables in every value. Only the root path is
 * turned into a full directory path and checked to exist. The content, index and file-mapping
 * values are returned as raw strings, which Bootstrapper and IndexController parse or serve.
 */
namespace EvmeVio.Server.WebApplication.StartUp
{
    using System;
    using System.IO;
    using ApplicationFramework.Configuration;
    using Nancy;

    /// <summary>
    ///     Resolve paths from the server settings.
    /// </summary>
    /// <remarks>
    /// Environment variables in the configured paths are expanded.
    /// </remarks>
    public class CustomPathProvider : IRootPathProvider, IHideObjectMembers
    {
        #region interfaces 

        /// <summary>Retrieve root path.</summary>
        /// <returns>Physical root path.</returns>
        public string GetRootPath()
        {
            var ressource = Options.Settings["server", "mappings.root"];
            if (string.IsNullOrWhiteSpace(ressource))
                ressource = @"./";
            // Forward slashes are changed to the platform separator before variables are expanded,
            // so a configured path like "./web" also works on Windows.
            ressource = ressource.Replace("/", $@"{Path.DirectorySeparatorChar}");
            ressource = Environment.ExpandEnvironmentVariables(ressource);
            // A relative value resolves against the process's current directory, which means the
            // default "./" is the working directory.
            var rootDirectory = new DirectoryInfo(ressource);
            if (!Directory.Exists(rootDirectory.FullName))
                throw new Exception("root path not found: " + rootDirectory.FullName);
            return rootDirectory.FullName;
        }

        #endregion

        public string GetContentPath()
        {
            var ressource = Options.Settings["server", "mappings.content"];
            // The value may be a comma-separated list of "dir" or "url:dir" entries; Bootstrapper
            // splits it.
            if (string.IsNullOrWhiteSpace(ressource))
                ressource = "Content";
            ressource = Environment.ExpandEnvironmentVariables(ressource);
            return ressource;
        }

        public string GetIndexFile()
        {
            var ressource = Options.Settings["server", "mappings.index"];
            // This path is neither normalized nor checked to exist, unlike the root path.
            if (string.IsNullOrWhiteSpace(ressource))
                ressource = @"Content/index.html";
            ressource = Environment.ExpandEnvironmentVariables(ressource);
            return ressource;
        }

        public string GetMappingFiles()
        {
            var ressource = Options.Settings["server", "mappings.files"];
            if (string.IsNullOrWhiteSpace(ressource))
                ressource = string.Empty;
            ressource = Environment.ExpandEnvironmentVariables(ressource);
            return ressource;
        }
    }
}
