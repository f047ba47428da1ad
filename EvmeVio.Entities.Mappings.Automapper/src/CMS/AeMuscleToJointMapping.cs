/*
 * Turns the comma-separated joint list on MCAeMuscleToJoint into an int array on AeMuscleToJoint
 * and joins it back. Invariant culture is used both ways, so the text reads the same on any
 * machine.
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
    public class AeMuscleToJointMapping
        : ICustomEntityDtoMap<AeMuscleToJoint>, ICustomDtoEntityMap<MCAeMuscleToJoint>
    {
        public IMappingExpression ConfigureEntityDtoMap(IMappingExpression mappingExpression)
        {
            // Empty or whitespace text yields an empty array, and "3, 5" yields [3, 5]. Tokens are
            // trimmed before int.Parse, but a blank or non-integer token throws.
            mappingExpression.ForMember(nameof(AeMuscleToJoint.RelatedJoints),
                expression => expression.MapFrom(
                    entity => string.IsNullOrWhiteSpace(((MCAeMuscleToJoint)entity).RelatedJoints)
                        ? new int[] { }
                        : ((MCAeMuscleToJoint)entity).RelatedJoints.Split(",".ToCharArray())
                            .Select(joint => int.Parse(joint.Trim(), CultureInfo.InvariantCulture)).ToArray()));

            return mappingExpression;
        }

        public IMappingExpression ConfigureDtoEntityMap(IMappingExpression mappingExpression)
        {
            // A null array gives an empty string rather than null, and [3, 5] gives "3,5".
            mappingExpression.ForMember(nameof(MCAeMuscleToJoint.RelatedJoints),
                expression => expression
                    .MapFrom(dto => ((AeMuscleToJoint)dto).RelatedJoints == null ? string.Empty :
                    string.Join(",", ((AeMuscleToJoint)dto).RelatedJoints.Select(joint => joint.ToString(CultureInfo.InvariantCulture)))));

            return mappingExpression;
        }
    }
}
