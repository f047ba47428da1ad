using System.Collections.Generic;
using System.Management;

namespace EvmeVio.GUI.Controls
{
    /// <summary>
    /// Reads the security products (anti virus, anti spyware, firewall) Windows' security center
    /// knows of, through WMI: GetAntiVirusInfo asks root\SecurityCenter2 (Vista and later),
    /// GetAntiVirusInfoXP asks root\SecurityCenter. The result holds the properties of the first
    /// product of the class ("displayName", ...); where WMI is missing the query throws.
    /// </summary>
    public static class SecuritySoftwareDetector
    {
        public static Dictionary<string, string> GetAntiVirusInfo(string productClass)
        {
            return Query(@"root\SecurityCenter2", productClass);
        }

        public static Dictionary<string, string> GetAntiVirusInfoXP(string productClass)
        {
            return Query(@"root\SecurityCenter", productClass);
        }

        private static Dictionary<string, string> Query(string scope, string productClass)
        {
            var result = new Dictionary<string, string>();
            using (var searcher = new ManagementObjectSearcher(scope, "SELECT * FROM " + productClass))
            {
                foreach (ManagementBaseObject product in searcher.Get())
                {
                    foreach (PropertyData property in product.Properties)
                        result[property.Name] = property.Value?.ToString();
                    break;
                }
            }
            if (!result.ContainsKey("displayName"))
                result["displayName"] = null;
            return result;
        }
    }
}
