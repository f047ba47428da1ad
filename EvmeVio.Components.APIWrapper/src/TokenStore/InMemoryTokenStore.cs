/*
 * Keeps the single serialized authorization string in a field, so it lasts only as long as this
 * instance. Null means there is no token, and Reset forces a fresh authorization on the next call.
 */
namespace EvmeVio.Components.APIWrapper.TokenStore
{
    public class InMemoryTokenStore : ITokenStore
    {
        private string _token;

        public string LoadToken()
        {
            return this._token;
        }

        public void SaveToken(string token)
        {
            this._token = token;
        }

        public void Reset()
        {
            this._token = null;
        }
    }
}
