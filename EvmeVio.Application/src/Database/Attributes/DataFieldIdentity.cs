/*
 * Marker attribute with no data; only its presence on a target matters.
 */
using System;

namespace EvmeVio.Application.Database.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class DataFieldIdentity : Attribute
    {
    }
}
