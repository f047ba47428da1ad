/*
 * Repository for MCTextTemplate entities that adds a pattern lookup by language and group and a
 * bulk delete of every template.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Common;
using EvmeVio.Entities.Common;
using NHibernate;
using NHibernate.Linq;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.BL.Repositories.NHibernate.Common
{

    public class MCTextTemplateRepository : MCRepository<MCTextTemplate>, IMCTextTemplateRepository, IMCEntityRepository<MCTextTemplate>
    {

        public MCTextTemplateRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Both filters become SQL LIKE, so % and _ in language or group act as wildcards, e.g.
        /// group "mail%" matches every group starting with "mail"; the query is deferred.
        /// </summary>
        public IEnumerable<MCTextTemplate> GetByLanguageAndGroup(string language, string group)
        {
            return CurrentSession.Query<MCTextTemplate>().Where(template => SqlMethods.Like(template.Language, language) && SqlMethods.Like(template.Group,group));

        }

        /// <summary>
        /// Loads all templates through the inherited GetAll, deletes them one by one, then flushes
        /// so the deletes are sent now; with no templates only the flush runs.
        /// </summary>
        public void DeleteAll()
        {
            foreach(var template in this.GetAll())
            {
                this.CurrentSession.Delete(template);
            }
            this.CurrentSession.Flush();
        }
    }
}
