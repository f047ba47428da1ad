using System;

namespace EvmeVio.ApplicationFramework.Ioc
{
    /// <summary>
    /// Marks a class for registration in the container; IsSingleton makes it one shared instance.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class InjectableAttribute : Attribute
    {
        public bool IsSingleton { get; set; }
    }
}
