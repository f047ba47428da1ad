// Stand-in for Nancy (not served): serves files below a content folder, or single files, for GET
// requests; paths that leave the folder or name no file are not answered.
using System;
using System.IO;
using System.Web;

namespace Nancy.Conventions
{
    public static class StaticContentConventionBuilder
    {
        /// <summary>
        /// "/lib" and "vendor" serve rootPath/vendor/a.js at /lib/a.js; "/" serves the folder at the
        /// site root.
        /// </summary>
        public static Func<NancyContext, string, Response> AddDirectory(string requestedPath, string contentPath)
        {
            var prefix = "/" + requestedPath.Trim('/');
            return (context, rootPath) =>
            {
                var path = context.Request.Path;
                var relative = prefix == "/" ? path.TrimStart('/')
                    : path.StartsWith(prefix + "/", StringComparison.OrdinalIgnoreCase) ? path.Substring(prefix.Length + 1)
                    : null;
                if (string.IsNullOrEmpty(relative))
                {
                    return null;
                }

                var folder = Path.GetFullPath(Path.Combine(rootPath, contentPath));
                var file = Path.GetFullPath(Path.Combine(folder, relative.Replace('/', Path.DirectorySeparatorChar)));
                return file.StartsWith(folder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar) ? FileResponse(file) : null;
            };
        }

        public static Func<NancyContext, string, Response> AddFile(string requestedFile, string contentFile)
        {
            return (context, rootPath) =>
                string.Equals(context.Request.Path, requestedFile, StringComparison.OrdinalIgnoreCase)
                    ? FileResponse(Path.GetFullPath(Path.Combine(rootPath, contentFile)))
                    : null;
        }

        private static Response FileResponse(string file)
        {
            if (!File.Exists(file))
            {
                return null;
            }

            return new Response
            {
                ContentType = MimeMapping.GetMimeMapping(file),
                Contents = stream =>
                {
                    using (var input = File.OpenRead(file))
                    {
                        input.CopyTo(stream);
                    }
                }
            };
        }
    }
}
