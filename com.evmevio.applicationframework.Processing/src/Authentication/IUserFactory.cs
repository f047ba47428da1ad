/*
 * Converts between a token string and a UserIdentity, with an expiry set when encoding.
 */
using System;

namespace com.evmevio.applicationframework.Processing.Authentication
{
    public interface IUserFactory
    {
        UserIdentity CreateFromToken(string token);
        string UserIdentityAsToken(UserIdentity user, DateTime expirationDaten);
    }
}
