/*
 * Nancy model binder for Dictionary<string,string>. It rewinds the request body, parses it as a
 * JSON object and adds each pair to the supplied dictionary or to a new one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Nancy;
using Nancy.ModelBinding;
using Newtonsoft.Json;

namespace EvmeVio.ApplicationFramework.Nancy
{
    public class StringDictionaryBinder : IModelBinder
    {
        public object Bind(NancyContext context, Type modelType, object instance, BindingConfig configuration, params string[] blackList)
        {
            var dictionary = instance as Dictionary<string, string> ?? new Dictionary<string, string>();

            if (context.Request.Body == null) return dictionary;

            // Rewinds because the body may already have been read, so the stream must support
            // seeking.
            context.Request.Body.Position = 0;

            var deserializedDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(new StreamReader( context.Request.Body).ReadToEnd());

            // An empty body deserializes to null, so the dictionary comes back unchanged.
            if (deserializedDictionary == null) return dictionary;

            foreach (var pair in deserializedDictionary)
            {
                var value = Convert.ChangeType(pair.Value, typeof(string)) as string;
                // Add throws if a supplied instance already holds the key, for example when it has
                // "a" and the JSON also contains "a".
                dictionary.Add(pair.Key, value);
            }

            return dictionary;
        }

        public bool CanBind(Type modelType)
        {
            // Only the closed Dictionary<,> type qualifies, so subclasses and interfaces such as
            // IDictionary are rejected.
            if (!modelType.IsGenericType || modelType.GetGenericTypeDefinition() != typeof(Dictionary<,>))
            {
                return false;
            }

            return modelType.GetGenericArguments()[0] == typeof(string) &&
                   modelType.GetGenericArguments()[1] == typeof(string);
        }
    }
}
