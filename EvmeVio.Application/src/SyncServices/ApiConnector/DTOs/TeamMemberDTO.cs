namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    /// <summary>
    /// A team member as sent to the sync API; EvmevioId is the local team member id and Adress
    /// the localized salutation.
    /// </summary>
    public class TeamMemberDTO
    {
        public string EvmevioId { get; set; }
        public string Adress { get; set; }
        public string Title { get; set; }
        public string GivenName { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Street { get; set; }
        public string Zip { get; set; }
        public string City { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
    }
}
