/*
 * Takes the current key–value properties and returns an array of properties.
 */
using System.Collections.Generic;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public interface ICRMCategoryPropertiesQuery
    {
        KeyValuePair<string, string>[] QueryCategoryProperties(KeyValuePair<string, string>[] currentProperties);
    }
}
