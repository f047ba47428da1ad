/*
 * Tells Castle DynamicProxy which methods of a proxied class are routed to the interceptor, and
 * logs proxy generation events to the "Api" logger.
 */
using System;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;
using log4net;

namespace EvmeVio.Components.APIWrapper
{
    internal class ApiProxyGenerationHook : IProxyGenerationHook
    {
        public void MethodsInspected()
        {
            LogManager.GetLogger("Api").Debug("Proxy has been created");
        }

        public bool ShouldInterceptMethod(Type type, MethodInfo methodInfo)
        {
            // A method is intercepted only if it carries ApiCallAttribute, is public and can be
            // overridden; any other method keeps running its own code on the proxy.
            var interceptMethod =
                methodInfo.CustomAttributes.Any(a => a.AttributeType == typeof(ApiCallAttribute)) &&
                methodInfo.IsPublic &&
                (methodInfo.IsVirtual || methodInfo.IsAbstract) &&
                methodInfo.MemberType == MemberTypes.Method;
            if (interceptMethod)
            {
                LogManager.GetLogger("Api").Debug($"Proxy will be created on {type.FullName}.{methodInfo.Name}");
            }

            return interceptMethod;
        }

        public void NonProxyableMemberNotification(Type type, MemberInfo memberInfo)
        {
            LogManager.GetLogger("Api").Warn($"Member is not proxyable: {memberInfo.Name}");
        }
    }
}
