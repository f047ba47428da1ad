/*
 * Maps two comma-separated integer lists on MCAeOrthopedicDisease, Contraindication and
 * CourseContraindication, to int arrays on AeOrthopedicDisease and back. Both lists follow the
 * same parse and join rules through separate ForMember calls in each direction. A change to one
 * list's format must therefore be made in both methods, or the lists stop round-tripping.
 */
using System.Globalization;
using System.Linq;

using AutoMapper;

using EvmeVio.ApplicationFramework.Automapper;
using EvmeVio.BL.Entities;
using EvmeVio.Dtos.Cms;
using EvmeVio.Entities.Cms;
using EvmeVio.BL;

namespace EvmeVio.Entities.Mappings.Automapper.CMS
{
    public class AeOrthopedicDiseaseMapping
        : ICustomEntityDtoMap<AeOrthopedicDisease>, ICustomDtoEntityMap<MCAeOrthopedicDisease>
    {
        public IMappingExpression ConfigureEntityDtoMap(IMappingExpression mappingExpression)
        {
            // Whitespace-only or null text becomes an empty array; otherwise "2, 9" becomes [2,
            // 9]. Any token that is not an integer after trimming makes int.Parse throw, which
            // fails the whole map.
            mappingExpression.ForMember(nameof(AeOrthopedicDisease.Contraindication),
                expression => expression.MapFrom(
                    entity => string.IsNullOrWhiteSpace(((MCAeOrthopedicDisease)entity).Contraindication)
                        ? new int[] { }
                        : ((MCAeOrthopedicDisease)entity).Contraindication.Split(",".ToCharArray())
                            .Select(token => int.Parse(token.Trim(), CultureInfo.InvariantCulture)).ToArray()));

            // Uses the same rule as Contraindication but is applied on its own, so one list can be
            // empty while the other is filled.
            mappingExpression.ForMember(nameof(AeOrthopedicDisease.CourseContraindication),
                expression => expression.MapFrom(
                    entity => string.IsNullOrWhiteSpace(((MCAeOrthopedicDisease)entity).CourseContraindication)
                        ? new int[] { }
                        : ((MCAeOrthopedicDisease)entity).CourseContraindication.Split(",".ToCharArray())
                            .Select(token => int.Parse(token.Trim(), CultureInfo.InvariantCulture)).ToArray()));

            return mappingExpression;
        }

        public IMappingExpression ConfigureDtoEntityMap(IMappingExpression mappingExpression)
        {
            // A null array becomes an empty string, so null and empty both store as "". For
            // example, [2, 9] joins to "2,9".
            mappingExpression.ForMember(nameof(MCAeOrthopedicDisease.Contraindication),
                expression => expression
                .MapFrom(dto => ((AeOrthopedicDisease)dto).Contraindication == null ? string.Empty :
                    string.Join(",", ((AeOrthopedicDisease)dto).Contraindication.Select(contraindication =>
                                        contraindication.ToString(CultureInfo.InvariantCulture)))));

            mappingExpression.ForMember(nameof(MCAeOrthopedicDisease.CourseContraindication),
                expression => expression
                .MapFrom(dto => ((AeOrthopedicDisease)dto).CourseContraindication == null ? string.Empty :
                    string.Join(",", ((AeOrthopedicDisease)dto).CourseContraindication.Select(courseContraindication =>
                                        courseContraindication.ToString(CultureInfo.InvariantCulture)))));

            return mappingExpression;
        }
    }
}
