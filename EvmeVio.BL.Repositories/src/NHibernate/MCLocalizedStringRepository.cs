using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.Entities;
using NHibernate.Linq;

namespace EvmeVio.BL.Repositories.NHibernate
{
    /// <summary>
    ///     Repository Implementation for the LocalizedString entity.
    /// </summary>
    public class MCLocalizedStringRepository : MCRepository<MCLocalizedString>, IMCLocalizedStringRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCLocalizedStringRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        ///     Gets the entities by group Id.
        /// </summary>
        /// <param name="groupId">The group identifier.</param>
        /// <returns>Localized strings.</returns>
        public IEnumerable<MCLocalizedString> GetByGroupId(string groupId)
        {
            // Reads the session directly, so unlike GetAll no mandator filter is applied; the
            // result is a deferred query that runs on enumeration.
            return CurrentSession.Query<MCLocalizedString>().Where(e => e.Group == groupId);
        }

        /// <summary>
        ///     Gets the by group identifier and key.
        /// </summary>
        /// <param name="id">The group identifier.</param>
        /// <param name="key">The language key.</param>
        /// <returns>A localized string.</returns>
        public MCLocalizedString GetByGroupIdAndKey(string id, string key)
        {
            // Returns the first match or null when no entry has this group and language; if
            // several match, which one is returned is not ordered here.
            return CurrentSession.Query<MCLocalizedString>().FirstOrDefault(e => e.Group == id && e.Language == key);
        }

        /// <summary>
        ///     Gets the entities by search term.
        /// </summary>
        /// <param name="search">The search term.</param>
        /// <returns>Localized strings.</returns>
        public IEnumerable<MCLocalizedString> GetBySearch(string search)
        {
            // The term is wrapped in wildcards on both sides, so it matches anywhere in the
            // caption; NHibernate translates Like into a SQL LIKE, and no mandator filter is
            // applied.
            return
                CurrentSession.Query<MCLocalizedString>()
                    .Where(entity => entity.Caption.Like("%" + search + "%"));
        }
    }
}
