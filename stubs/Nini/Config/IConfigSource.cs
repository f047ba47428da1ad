// Stand-in for Nini (not served): a set of sections read from one source.
namespace Nini.Config
{
    public interface IConfigSource
    {
        ConfigCollection Configs { get; }

        /// <summary>
        /// Copies every section and key of source into this one; values of source win.
        /// </summary>
        void Merge(IConfigSource source);

        /// <summary>
        /// Replaces ${key} (same section) and ${section|key} in every value.
        /// </summary>
        void ExpandKeyValues();
    }
}
