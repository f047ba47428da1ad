// Stand-in for Nancy (not served): module.Response builds JSON, text and stream responses.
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
    }

    public class DefaultResponseFormatter : IResponseFormatter
    {
        public DefaultResponseFormatter(NancyContext context)
        {
            Context = context;
        }

        public NancyContext Context { get; }
    }

    public static class FormatterExtensions
    {
        private static readonly Encoding Utf8 = new UTF8Encoding(false);

        public static Response AsJson<TModel>(this IResponseFormatter formatter, TModel model, HttpStatusCode statusCode = HttpStatusCode.OK)
        {
            return JsonResponse(model, statusCode);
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
