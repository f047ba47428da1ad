// Stand-in for Nancy (not served): this.Bind<T>() builds a model from the request. Route
// captures, then query, then form fill properties by name (case ignored); a JSON body is then
// read over them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;

namespace Nancy.ModelBinding
{
    public static class ModuleExtensions
    {
        public static TModel Bind<TModel>(this NancyModule module)
        {
            return module.Bind<TModel>(BindingConfig.Default);
        }

        public static TModel Bind<TModel>(this NancyModule module, BindingConfig configuration)
        {
            var context = module.Context;
            var binder = context.ModelBinders.FirstOrDefault(b => b.CanBind(typeof(TModel)));
            if (binder != null)
            {
                return (TModel) binder.Bind(context, typeof(TModel), null, configuration);
            }

            return (TModel) DefaultBind(context, typeof(TModel), configuration);
        }

        private static object DefaultBind(NancyContext context, Type modelType, BindingConfig configuration)
        {
            var model = Activator.CreateInstance(modelType);
            var errors = new List<PropertyBindingException>();

            if (!configuration.BodyOnly)
            {
                var properties = modelType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanWrite && p.GetIndexParameters().Length == 0);
                foreach (var property in properties)
                {
                    var value = FindField(context, property.Name);
                    if (value == null)
                    {
                        continue;
                    }

                    try
                    {
                        var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        property.SetValue(model, TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.InvariantCulture, value));
                    }
                    catch (Exception e)
                    {
                        errors.Add(new PropertyBindingException(property.Name, value, e));
                    }
                }
            }

            var body = ReadJsonBody(context.Request);
            if (body != null)
            {
                try
                {
                    JsonConvert.PopulateObject(body, model);
                }
                catch (JsonException e)
                {
                    throw new ModelBindingException(modelType, errors, e);
                }
            }

            if (errors.Any())
            {
                throw new ModelBindingException(modelType, errors);
            }

            return model;
        }

        private static string FindField(NancyContext context, string name)
        {
            foreach (DynamicDictionary source in new[] { context.Parameters, context.Request.Query, context.Request.Form })
            {
                var value = source?[name];
                if (value != null && value.HasValue)
                {
                    return value.ToString();
                }
            }

            return null;
        }

        /// <summary>
        /// The body is read as JSON when its content type says so, or when there is none (or a
        /// text one) and it starts with "{" or "[". The stream is left at its end.
        /// </summary>
        private static string ReadJsonBody(Request request)
        {
            if (request.Body.Length == 0)
            {
                return null;
            }

            var contentType = request.Headers.ContentType.ToLowerInvariant();
            request.Body.Position = 0;
            var text = new StreamReader(request.Body, Encoding.UTF8).ReadToEnd();
            var trimmed = text.TrimStart();
            if (contentType.Contains("json"))
            {
                return text;
            }

            if ((contentType.Length == 0 || contentType.StartsWith("text/")) && (trimmed.StartsWith("{") || trimmed.StartsWith("[")))
            {
                return text;
            }

            return null;
        }
    }
}
