using System;
using System.Collections.Generic;
using EvmeVio.Entities;

namespace EvmeVio.BL.Repositories
{
    /// <summary>
    /// Repository of the MCConcurrencyToken entities; MCConcurrencyTokenRepository implements it.
    /// </summary>
    public interface IMCConcurrencyTokenRepository : IMCEntityRepository<MCConcurrencyToken>
    {
        IEnumerable<MCConcurrencyToken> GetByType(string type);
        IEnumerable<MCConcurrencyToken> GetByTypeAndDate(string type, DateTime since);
    }

    /// <summary>
    /// Repository of the MCFileInfo entities; MCFileInfoRepository implements it.
    /// </summary>
    public interface IMCFileInfoRepository : IMCEntityRepository<MCFileInfo>
    {
    }

    /// <summary>
    /// Repository of the MCLocalizedString entities; MCLocalizedStringRepository implements it.
    /// </summary>
    public interface IMCLocalizedStringRepository : IMCEntityRepository<MCLocalizedString>
    {
        IEnumerable<MCLocalizedString> GetByGroupId(string groupId);
        MCLocalizedString GetByGroupIdAndKey(string id, string key);
        IEnumerable<MCLocalizedString> GetBySearch(string search);
    }
}
