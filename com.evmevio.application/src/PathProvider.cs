/*
 * Reads Nancy's root path and the content, index and static-file mapping settings from
 * configuration. Each getter falls back to a default when its key is blank and expands environment
 * variables. Only the root path is checked on disk; the other getters return their strings as
 * configured.
 */
using System;
using System.IO;
using com.evmevio.applicationframework;
using com.evmevio.applicationframework.Configuration;
using Nancy;

namespace com.evmevio.application
{
    public class PathProvider : IRootPathProvider, IHideObjectMembers
    {
        private readonly IApplicationContext _context;

        public PathProvider(IApplicationContext context) {
            _context = context;
        }
        
        public string GetRootPath()
        {
         
            // A blank value becomes "./", slashes become the platform separator, and DirectoryInfo
            // makes the path absolute against the current directory. A missing folder throws.
            var rootPath = _context.GetConfiguration()["applicationHost", "mappings.root"];

            if (string.IsNullOrWhiteSpace(rootPath))
            {
                rootPath = "./";
            }

            rootPath = rootPath.Replace("/", $"{Path.DirectorySeparatorChar}");
            rootPath = Environment.ExpandEnvironmentVariables(rootPath);
           
            var directory = new DirectoryInfo(rootPath);
            if (!Directory.Exists(directory.FullName))
            {
                throw new Exception("root path not found");
            }
            
            return directory.FullName;
        }
        
        public string GetContentPath()
        {
         
            var rootPath = _context.GetConfiguration()["applicationHost", "mappings.content"];

            if (string.IsNullOrWhiteSpace(rootPath))
            {
                // May hold a comma-separated list of "directory" or "requestPath:directory"
                // entries, which the bootstrapper splits.
                rootPath = "Content";
            }
            
            rootPath = Environment.ExpandEnvironmentVariables(rootPath);

            return rootPath;
        }

        public string GetIndexFile()
        {
            var indexFile = _context.GetConfiguration()["applicationHost", "mappings.index"];

            if (string.IsNullOrWhiteSpace(indexFile))
            {
                indexFile = "Content/index.html";
            }

            indexFile = Environment.ExpandEnvironmentVariables(indexFile);
            return indexFile;
        }

        public string GetMappingFiles()
        {
            // Read from the "server" section, while the other keys come from "applicationHost". A
            // blank or missing value becomes the empty string.
            var mappingFiles = _context.GetConfiguration()["server", "mappings.files"];

            if (string.IsNullOrWhiteSpace(mappingFiles))
            {
                mappingFiles = "";
            }

            mappingFiles = Environment.ExpandEnvironmentVariables(mappingFiles);
            return mappingFiles;
        }
    }
}
