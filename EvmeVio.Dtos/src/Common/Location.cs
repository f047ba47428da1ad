/*
 * MCDto holding a location's display and contact data: city, street, zip, colour, default profile,
 * description, display name, web and mail addresses, and a contact person's name and phone.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Common
{
    public class Location : MCDto
    {
        public string City { get; set; }
        public string Color { get; set; }
        public string DefaultProfile { get; set; }
        public string Descritpion { get; set; }
        public string DisplayName { get; set; }
        public string Internet { get; set; }
        public string Email { get; set; }
        public string ContactPersonName { get; set; }
        public string ContactPersonPhone { get; set; }
        public string Street { get; set; }
        public string Zip { get; set; }
    }
}
