// Stand-in for Nancy (not served): a binder for model types the default binding does not handle;
// every IModelBinder class among the loaded types is offered each model type first.
using System;

namespace Nancy.ModelBinding
{
    public interface IModelBinder
    {
        object Bind(NancyContext context, Type modelType, object instance, BindingConfig configuration, params string[] blackList);

        bool CanBind(Type modelType);
    }
}
