/*
 * Contract for storing per-user configuration as XML strings keyed by id, with a registry of
 * IUserConfigurable elements grouped by category.
 */
using System.Windows.Forms;

namespace EvmeVio.Application.Configuration
{
    public interface IConfigurationManager
    {
        CommonConfiguration CommonConfig { get; }

        void SaveUserConfiguration(string id, string xml);

        /// <summary>
        /// The bool overloads choose local storage explicitly; the shorter ones leave that choice
        /// to the implementation.
        /// </summary>
        void SaveUserConfiguration(string id, string xml, bool localConfig);

        string LoadUserConfiguration(string id);

        string LoadUserConfiguration(string id, bool localConfig);

        IUserConfigurable[] GetUserConfigurableElements(string category);

        void RegisterConfigurableElement(string category, IUserConfigurable element);
    }
}
