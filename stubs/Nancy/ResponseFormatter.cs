// Stand-in for Nancy (not served): module.Response builds JSON, text, file and stream responses.
using System;
using System.IO;
using System.Text;
using Nancy.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Nancy
{
    public interface IResponseFormatter
    {
        NancyContext Context { get; }

        /// <summary>
        /// A member of the formatter (not an extension) so that it can be called with a dynamic
        /// model.
        /// </summary>
        Response AsJson<TModel>(TModel model, HttpStatusCode statusCode = HttpStatusCode.OK);
    }

    public class DefaultResponseFormatter : IResponseFormatter
    {
        public DefaultResponseFormatter(NancyContext context)
        {
            Context = context;
        }

        public NancyContext Context { get; }

        public Response AsJson<TModel>(TModel model, HttpStatusCode statusCode = HttpStatusCode.OK)
        {
            return FormatterExtensions.JsonResponse(model, statusCode);
        }
    }

    public static class FormatterExtensions
    {
        private static readonly Encoding Utf8 = new UTF8Encoding(false);

        /// <summary>
        /// A file below the application root ("Content/index.html"); one that is missing or lies
        /// outside the root is answered with 404.
        /// </summary>
        public static Response AsFile(this IResponseFormatter formatter, string applicationRelativeFilePath, string contentType)
        {
            var rootPath = Path.GetFullPath(formatter.Context?.RootPath ?? AppDomain.CurrentDomain.BaseDirectory);
            var file = Path.GetFullPath(Path.Combine(rootPath, applicationRelativeFilePath.Replace('/', Path.DirectorySeparatorChar)));
            if (!file.StartsWith(rootPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar) || !File.Exists(file))
            {
                return new Response { StatusCode = HttpStatusCode.NotFound };
            }

            return new Response
            {
                ContentType = contentType,
                Contents = stream =>
                {
                    using (var input = File.OpenRead(file))
                    {
                        input.CopyTo(stream);
                    }
                }
            };
        }

        public static Response AsText(this IResponseFormatter formatter, string contents, string contentType)
        {
            var bytes = Utf8.GetBytes(contents ?? string.Empty);
            return new Response { ContentType = contentType, Contents = stream => stream.Write(bytes, 0, bytes.Length) };
        }

        /// <summary>
        /// The stream is copied to the response and then disposed.
        /// </summary>
        public static Response FromStream(this IResponseFormatter formatter, Stream stream, string contentType)
        {
            return new Response
            {
                ContentType = contentType,
                Contents = output =>
                {
                    using (stream)
                    {
                        stream.CopyTo(output);
                    }
                }
            };
        }

        internal static Response JsonResponse(object model, HttpStatusCode statusCode)
        {
            var settings = new JsonSerializerSettings
            {
                ContractResolver = JsonSettings.RetainCasing ? new DefaultContractResolver() : new CamelCasePropertyNamesContractResolver()
            };
            // Serialised with Json.NET here, whereas Nancy by default uses its own JSON
            // serializer.
            var bytes = Utf8.GetBytes(JsonConvert.SerializeObject(model, settings));
            return new Response
            {
                StatusCode = statusCode,
                ContentType = "application/json; charset=utf-8",
                Contents = stream => stream.Write(bytes, 0, bytes.Length)
            };
        }
    }
}
