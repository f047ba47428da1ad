/*
 * Upgrade endpoint reply; Status 900–999 means denied, secret feeds Upgrade.
 */
namespace EvmeVio.Application.Activation
{
    public class UpgradeResult
    {
        public int Status { get; set; }

        public string Error { get; set; }

        public string secret { get; set; }
    }
}
