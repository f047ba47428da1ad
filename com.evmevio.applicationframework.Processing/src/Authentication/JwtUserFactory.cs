/*
 * Turns HS256-signed JWTs into UserIdentity objects and back, taking the key from the injected
 * IJwtKeyProvider on every call. The payload is the JwtToken shape: a subject, a name, an expiry
 * in Unix seconds and a comma-joined claims string that CreateFromToken splits again.
 */
using Jose;
using log4net;
using System;
using System.Linq;
using Newtonsoft.Json;

namespace com.evmevio.applicationframework.Processing.Authentication
{
    public class JwtUserFactory : IUserFactory
    {
        protected IJwtKeyProvider KeyProvider { get; }
        protected readonly ILog Logger = LogManager.GetLogger(typeof(JwtUserFactory));
        public JwtUserFactory(IJwtKeyProvider keyProvider)
        {
            KeyProvider = keyProvider;
        }
        public UserIdentity CreateFromToken(string token)
        {
            Logger.Debug($"token length:'{token?.Length ?? 0}'");
            var data = Jose.JWT.Decode<JwtToken>(token, KeyProvider.GetKey(), JwsAlgorithm.HS256);
            // exp holds Unix seconds, so 86400 becomes 1970-01-02 00:00 UTC.
            DateTime expDate = DateTimeOffset.FromUnixTimeSeconds(data.exp).UtcDateTime;

            if (expDate < DateTime.UtcNow)
            {
                Logger.Warn($"Token has been expired on {expDate}");
                // An expired token yields null rather than an exception, so callers must check for
                // null.
                return null;
            }
            // A null claims value becomes a single empty claim, and "a, b" gives "a" and "b".
            return new UserIdentity(data.sub, data.name, (data.claims ?? "").Split(",".ToCharArray()).Select(c => c.Trim()));
        }

        public string UserIdentityAsToken(UserIdentity user, DateTime expirationDate)
        {
            // The seconds since 1970-01-01 are cut to whole seconds, and the date's Kind is
            // ignored, so the value is read as UTC.
            var data = new JwtToken() { exp = (long)expirationDate.Subtract(new DateTime(1970, 1, 1)).TotalSeconds, name = user.UserName, sub = user.Id, claims = string.Join(",", user.Claims) };
            return Jose.JWT.Encode(JsonConvert.SerializeObject(data), KeyProvider.GetKey(), JwsAlgorithm.HS256);
        }
    }
    
    public class JwtToken
    {
        // ReSharper disable once InconsistentNaming
        public string sub;

        // ReSharper disable once InconsistentNaming
        public long exp;

        // ReSharper disable once InconsistentNaming
        public string name;

        // ReSharper disable once InconsistentNaming
        public string claims;
    }
}
