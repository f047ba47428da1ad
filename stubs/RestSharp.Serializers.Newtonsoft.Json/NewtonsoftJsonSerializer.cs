// Stand-in for the RestSharp 106 Json.NET serializer (not served): writes request bodies and
// reads response bodies with Newtonsoft.Json.
using System.IO;
using Newtonsoft.Json;
using RestSharp.Deserializers;

namespace RestSharp.Serializers.Newtonsoft.Json
{
    public class NewtonsoftJsonSerializer : ISerializer, IDeserializer
    {
        private readonly JsonSerializer _serializer;

        /// <summary>
        /// Shared instance with Json.NET's default settings.
        /// </summary>
        public static NewtonsoftJsonSerializer Default { get; } = new NewtonsoftJsonSerializer();

        public NewtonsoftJsonSerializer(params JsonConverter[] converters)
        {
            _serializer = new JsonSerializer();
            foreach (var converter in converters)
            {
                _serializer.Converters.Add(converter);
            }
        }

        public string ContentType { get; set; } = "application/json";

        public string Serialize(object obj)
        {
            using (var writer = new StringWriter())
            {
                _serializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }

        public T Deserialize<T>(IRestResponse response)
        {
            using (var reader = new StringReader(response.Content ?? string.Empty))
            using (var jsonReader = new JsonTextReader(reader))
            {
                return _serializer.Deserialize<T>(jsonReader);
            }
        }
    }
}
