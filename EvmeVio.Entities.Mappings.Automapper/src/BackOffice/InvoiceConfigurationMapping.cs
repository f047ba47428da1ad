/*
 * Converts the comma-separated tax-rate text on MCInvoiceConfiguration to a double array on
 * InvoiceConfiguration and back, and carries the team-group flag across its two spellings. Each
 * method adds member rules to the expression it is given and returns that same expression. Both
 * directions use a plain comma and invariant culture, so the text round-trips.
 */
using System.Globalization;
using System.Linq;

using AutoMapper;

using EvmeVio.ApplicationFramework.Automapper;
using EvmeVio.BL.Entities;
using EvmeVio.Dtos.BackOffice;
using EvmeVio.Entities.BackOffice;
using EvmeVio.BL;

namespace EvmeVio.Entities.Mappings.Automapper.BackOffice
{
    public class InvoiceConfigurationMapping
        : ICustomEntityDtoMap<InvoiceConfiguration>, ICustomDtoEntityMap<MCInvoiceConfiguration>
    {
        public IMappingExpression ConfigureEntityDtoMap(IMappingExpression mappingExpression)
        {
            // Blank or whitespace-only text becomes an empty array. Otherwise each token is
            // trimmed and parsed, so " 19, 7.5" gives [19, 7.5]. An empty token, as in "19,,7.5",
            // makes double.Parse throw.
            mappingExpression.ForMember(nameof(InvoiceConfiguration.TaxRates),
                expression => expression.MapFrom(
                    entity => string.IsNullOrWhiteSpace(((MCInvoiceConfiguration)entity).TaxRates)
                        ? new double[] { }
                        : ((MCInvoiceConfiguration)entity).TaxRates.Split(",".ToCharArray())
                            .Select(token => double.Parse(token.Trim(), CultureInfo.InvariantCulture)).ToArray()));

            // The transfer object spells this flag TeamGroupEditabtle, so it is carried over by hand.
            mappingExpression.ForMember(nameof(InvoiceConfiguration.TeamGroupEditabtle),
                expression => expression.MapFrom(entity => ((MCInvoiceConfiguration)entity).TeamGroupEditable));

            return mappingExpression;
        }

        public IMappingExpression ConfigureDtoEntityMap(IMappingExpression mappingExpression)
        {
            // A null array and an empty array both become an empty string. [19, 7.5] becomes
            // "19,7.5" with no spaces, which the entity-to-DTO rule reads back.
            mappingExpression.ForMember(nameof(MCInvoiceConfiguration.TaxRates),
                expression => expression
                .MapFrom(dto => ((InvoiceConfiguration)dto).TaxRates == null ? string.Empty :
                    string.Join(",", ((InvoiceConfiguration)dto).TaxRates.Select(t =>
                                        t.ToString(CultureInfo.InvariantCulture)))));

            mappingExpression.ForMember(nameof(MCInvoiceConfiguration.TeamGroupEditable),
                expression => expression.MapFrom(dto => ((InvoiceConfiguration)dto).TeamGroupEditabtle));

            return mappingExpression;
        }
    }
}
