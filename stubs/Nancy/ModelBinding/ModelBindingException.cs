// Stand-in for Nancy (not served): thrown when a request cannot be bound to the model type.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nancy.ModelBinding
{
    public class ModelBindingException : Exception
    {
        public ModelBindingException(Type boundType, IEnumerable<PropertyBindingException> propertyBindingExceptions = null, Exception innerException = null)
            : base($"Unable to bind to type: {boundType}", innerException)
        {
            BoundType = boundType;
            PropertyBindingExceptions = propertyBindingExceptions?.ToList() ?? new List<PropertyBindingException>();
        }

        public Type BoundType { get; }

        public IEnumerable<PropertyBindingException> PropertyBindingExceptions { get; }
    }

    public class PropertyBindingException : Exception
    {
        public PropertyBindingException(string propertyName, string attemptedValue, Exception innerException = null)
            : base($"Unable to bind property: {propertyName}; Attempted value: {attemptedValue}", innerException)
        {
            PropertyName = propertyName;
            AttemptedValue = attemptedValue;
        }

        public string PropertyName { get; }

        public string AttemptedValue { get; }
    }
}
