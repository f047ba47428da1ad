/*
 * Marks injectable classes; DomainModule applies it with IsSingleton set true.
 */
using System;

namespace com.evmevio.applicationframework
{
    public class InjectableAttribute : System.Attribute
    {
        public virtual bool IsSingleton { get; set; }
    }
}
