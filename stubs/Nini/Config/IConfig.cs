// Stand-in for Nini (not served): one named section of key/value settings.
namespace Nini.Config
{
    public interface IConfig
    {
        string Name { get; }

        /// <summary>
        /// Null when the key is absent.
        /// </summary>
        string GetString(string key);

        void Set(string key, object value);

        string[] GetKeys();
    }
}
