/*
 * Serves TextTemplate DTOs over the MCTextTemplate entity service and adds two operations on the
 * set of templates that share a language and group: listing that set, and marking one template in
 * it as the default.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.BL.Services;
using EvmeVio.Dtos.Common;
using EvmeVio.Entities.Common;
using EvmeVio.Entities.Services.Common;

namespace EvmeVio.BL.Services.Common
{
    public class TextTemplateService : ApiService<TextTemplate, MCTextTemplate, MCTextTemplateEntityService>
    {
        public TextTemplateService(MCTextTemplateEntityService entityService, IDtoEntityMapper mapper) : base(entityService, mapper)
        {
        }

        public IEnumerable<TextTemplate> GetByGroupAndLanguage(IUnitOfWork unitOfWork, string group, string language)
        {
            // The entity service takes language before group, so the arguments are swapped
            // relative to this method's own parameter order; the list is materialized here so
            // mapping runs immediately.
            return this.EntityService.GetByLanguageAndGroup(unitOfWork, language, group).Select(template => this.Mapper.Map<TextTemplate>(template)).ToList();
        }

        public TextTemplate MakeTemplateDefault(IUnitOfWork unitOfWork, string id)
        {
            var template = this.EntityService.GetByDomainId(unitOfWork, id);
            if (template == null)
            {
                throw new Exception("template not found");
            }
            var templates = this.EntityService.GetByLanguageAndGroup(unitOfWork, template.Language, template.Group);
            foreach (var item in templates)
            {
                // Every template in the language/group set is updated; only the one whose Id
                // equals the looked-up template's Id gets true, so any earlier default in the set
                // is cleared.
                item.Default = item.Id == template.Id;
                EntityService.Update(unitOfWork, item.Id, item);
            }
            // The returned DTO is mapped from the looked-up entity, so its flag is set here
            // directly rather than relying on the loop.
            template.Default = true;
            return this.Mapper.Map<TextTemplate>(template);
        }
    }
}
