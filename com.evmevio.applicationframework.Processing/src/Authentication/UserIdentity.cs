/*
 * Adapts User to Nancy's IUserIdentity by passing id, username and claims to the base constructor
 * and exposing UserName and Claims through explicit interface members.
 */
using System.Collections.Generic;
using System.Security.Claims;
using Nancy.Security;

namespace com.evmevio.applicationframework.Processing.Authentication
{
    public class UserIdentity : User, IUserIdentity
    {
        public UserIdentity(string id, string username, IEnumerable<string> claims = default(IEnumerable<string>)) : base(id, username, claims)
        {
        }

        string IUserIdentity.UserName => UserName;

        IEnumerable<string> IUserIdentity.Claims => Claims;
    }
}
