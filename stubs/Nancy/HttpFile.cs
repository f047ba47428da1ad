// Stand-in for Nancy (not served): a file uploaded in a multipart/form-data request.
using System.IO;

namespace Nancy
{
    public class HttpFile
    {
        public HttpFile(string contentType, string name, string key, Stream value)
        {
            ContentType = contentType;
            Name = name;
            Key = key;
            Value = value;
        }

        public string ContentType { get; }

        /// <summary>
        /// The file name the client gave.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The name of the form field.
        /// </summary>
        public string Key { get; }

        public Stream Value { get; }
    }
}
