/*
 * Carries the customer fields, all as strings, that EvderelController copies into the scale's
 * member record.
 */
namespace EvmeVio.Application.Interfaces.Evderel
{
    public class EvderelCustomerData
    {
        public string ID { get; set; }

        public string Name { get; set; }

        public string Gender { get; set; }

        public string Age { get; set; }

        public string SizeInCm { get; set; }
    }
}
