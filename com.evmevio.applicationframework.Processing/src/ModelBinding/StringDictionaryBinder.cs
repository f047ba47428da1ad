/*
 * Lets Nancy bind a request's JSON object body into a Dictionary<string, string>. Each property is
 * added to the supplied instance, or to a new dictionary if none is given. CanBind limits the
 * binder to exactly that closed type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Nancy;
using Newtonsoft.Json;
using Nancy.ModelBinding;

namespace com.evmevio.applicationframework.Processing.ModelBinding
{
    public class StringDictionaryBinder : IModelBinder
    {
        public object Bind(NancyContext context, Type modelType, object instance, BindingConfig configuration, params string[] blackList)
        {
            var dictionary = (instance as Dictionary<string, string>) ?? new Dictionary<string, string>();

            if (context.Request.Body == null)
                return dictionary;

            // Rewinds the body so that a stream already read elsewhere is read from the start.
            context.Request.Body.Position = 0;
            var streamReader = new StreamReader(context.Request.Body);
            var body = streamReader.ReadToEnd();

            // A null deserialization result, such as the JSON literal null, adds nothing.
            foreach (var keyValue in JsonConvert.DeserializeObject<Dictionary<string, string>>(body) ?? new Dictionary<string, string>())
            {
                var value = Convert.ChangeType(keyValue.Value, typeof(string)) as string;
                // Add throws if the key is already in a passed-in dictionary.
                dictionary.Add(keyValue.Key, value);
            }
            return dictionary;
        }

        public bool CanBind(Type modelType)
        {
            // Types such as Dictionary<string, int> or IDictionary<string, string> are refused.
            if (!modelType.IsGenericType || modelType.GetGenericTypeDefinition() != typeof(Dictionary<,>))
                return false;

            return modelType.GetGenericArguments()[0] == typeof(string) && modelType.GetGenericArguments()[1] == typeof(string);
        }
    }
}
