/*
 * MCDto for a CRM location as used by evaluations. It holds address, colour, default profile,
 * description and display name, a LocationId, contact person data, and Mapping, PNumber,
 * Taetigkeiten and Positionen as single raw strings.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Evaluation
{
    public class CRMLocation : MCDto
    {
        public string City { get; set; }

        public string Color { get; set; }

        public string DefaultProfile { get; set; }

        public string Description { get; set; }

        public string DisplayName { get; set; }

        public string LocationId { get; set; }

        public string Internet { get; set; }

        public string PersonEmail { get; set; }

        public string PersonName { get; set; }

        public string PersonPhone { get; set; }

        public string Street { get; set; }

        public string Zip { get; set; }

        public string Mapping { get; set; }

        public string PNumber { get; set; }

        public string Taetigkeiten { get; set; }

        public string Positionen { get; set; }
    }
}
