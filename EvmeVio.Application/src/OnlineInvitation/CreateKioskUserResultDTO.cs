/*
 * Response shape for creating kiosk accounts and for setting or clearing kiosk flags; the service
 * returns it unchanged when Data is present, with both ids kept as strings.
 */
namespace EvmeVio.Application.OnlineInvitation
{
    public class CreateKioskUserResultDTO
    {
        public string Email { get; set; }
        public int Error { get; set; }
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
        public int Role { get; set; }
        public string[] Scopes { get; set; }
        public string AccountId { get; set; }
        public bool KioskUser { get; set; }
        public string UserId { get; set; }
    }
}
