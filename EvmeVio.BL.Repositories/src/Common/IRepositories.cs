using System.Collections.Generic;
using EvmeVio.Entities.Common;

namespace EvmeVio.BL.Repositories.Common
{
    /// <summary>
    /// Repository of the MCConfiguration entities; MCConfigurationRepository implements it.
    /// </summary>
    public interface IMCConfigurationRepository : IMCEntityRepository<MCConfiguration>
    {
        MCConfiguration GetByConfigurationId(string configurationId);
    }

    /// <summary>
    /// Repository of the MCLocation entities; MCLocationRepository implements it.
    /// </summary>
    public interface IMCLocationRepository : IMCEntityRepository<MCLocation>
    {
    }

    /// <summary>
    /// Repository of the MCTextTemplate entities; MCTextTemplateRepository implements it.
    /// </summary>
    public interface IMCTextTemplateRepository : IMCEntityRepository<MCTextTemplate>
    {
        IEnumerable<MCTextTemplate> GetByLanguageAndGroup(string language, string group);
    }

    /// <summary>
    /// Repository of the MCUser entities; MCUserRepository implements it.
    /// </summary>
    public interface IMCUserRepository : IMCEntityRepository<MCUser>
    {
        IEnumerable<MCUser> GetAllActive();
    }

    /// <summary>
    /// Repository of the MCUserRights entities; MCUserRightsRepository implements it.
    /// </summary>
    public interface IMCUserRightsRepository : IMCEntityRepository<MCUserRights>
    {
    }
}
