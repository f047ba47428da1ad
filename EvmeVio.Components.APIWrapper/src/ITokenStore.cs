/*
 * Contract to load, save and reset one stored token string; loading may return null.
 */
namespace EvmeVio.Components.APIWrapper
{
    public interface ITokenStore
    {
        string? LoadToken();
        void SaveToken(string token);

        void Reset();
    }
}
