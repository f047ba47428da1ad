/*
 * Checks that an AuthUser turned into an API key and read back keeps a username holding a quote
 * and a password ending in a backslash, both unchanged.
 */
using System;
using System.Reflection;
using EvmeVio.Components.APIWrapper;
using Xunit;

namespace EvmeVio.Tests.ServerComponents
{
    public class ApiWrapperTests
    {
        [Fact]
        public void ApiKeyGivesBackCredentialsWithQuotesAndBackslashes()
        {
            // The type is found by name and created with its non-public constructor allowed.
            var authUser = typeof(ApiConfiguration).Assembly.GetType("EvmeVio.Components.APIWrapper.OAuth.AuthUser");
            object user = Activator.CreateInstance(authUser, true);
            authUser.GetProperty("Username").SetValue(user, "an\"na");
            authUser.GetProperty("Password").SetValue(user, "ge\\heim\\");

            object back = authUser.GetMethod("CreateFromApiKey", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new[] { authUser.GetMethod("ToApiKey").Invoke(user, null) });

            Assert.Equal("an\"na", authUser.GetProperty("Username").GetValue(back));
            Assert.Equal("ge\\heim\\", authUser.GetProperty("Password").GetValue(back));
        }
    }
}
