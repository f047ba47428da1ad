/*
 * Request body that UpgradeLicense posts: team member identity and active-customer count.
 */
namespace EvmeVio.Application.Activation
{
    public class UpgradeRequestDTO
    {
        public string TeamMemberName { get; set; }
        public string TeamMemberId { get; set; }
        public int CurrentCustomers { get; set; }
    }
}
