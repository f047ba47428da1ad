/*
 * Pairs a customer's display name with its id in two plain fields.
 */
namespace EvmeVio.Application.DataObjects
{
    public class CustomerInfo
    {
        public string DisplayName;
        public string Id;
    }
}
