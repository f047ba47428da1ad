/*
 * Manages localized captions collected under a group id. GetByGroupId and UpdateGroup present a
 * group as a dictionary from language to caption, and GetBySearch returns matching entries mapped
 * to DTOs.
 */
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.Dtos;
using EvmeVio.Entities;
using EvmeVio.Entities.Services;

namespace EvmeVio.BL.Services
{
    public class LocalizeService : ApiService<LocalizedString, MCLocalizedString, MCLocalizedStringEntityService>
    {
        public LocalizeService(MCLocalizedStringEntityService entityService, IDtoEntityMapper mapper) : base(entityService, mapper)
        {
        }

        public IDictionary<string, string> GetByGroupId(IUnitOfWork unitOfWork, string id)
        {
            var result = new Dictionary<string, string>();

            EntityService
                .GetByGroupId(unitOfWork, id)
                .Select((entity) => Mapper.Map<LocalizedString>(entity))
                .ToList()
                .ForEach((str) => result.Add(str.Language, str.Caption));

            return result;
        }

        public void UpdateGroup(IUnitOfWork unitOfWork, string id, IDictionary<string, string> dict)
        {
            foreach (string key in dict.Keys)
            {
                // A language not yet in the group gets a new entity with group and language set,
                // while existing ones are updated. Languages absent from dict are left as they
                // are, so the group is merged, not replaced.
                var entity = EntityService.GetByGroupIdAndKey(unitOfWork, id, key) ??
                    new MCLocalizedString()
                    {
                        Group = id,
                        Language = key
                    };

                entity.Caption = dict[key];

                EntityService.Save(unitOfWork, entity);
            }
        }

        public IEnumerable<LocalizedString> GetBySearch(IUnitOfWork unitOfWork, string search)
        {
            return EntityService.GetBySearch(unitOfWork, search).Select((entity) => Mapper.Map<LocalizedString>(entity)).ToList();
        }
    }
}
