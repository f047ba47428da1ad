/*
 * Data-free marker attribute, which AttributeUsage permits only on assemblies.
 */
using System;

namespace com.evmevio.applicationframework
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ScanableAttribute : System.Attribute
    {
        public ScanableAttribute() { }
    }
}
