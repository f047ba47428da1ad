// For tests that begin behind the licence check: the started program gets the user manager a
// licensed start would have made, without its check being run or passed. It holds the licence
// class found beside the program, not initialised (so it stays unlicensed), and the hardware-locked
// dongle the shipped configuration names, not initialised either (no activation is asked for), so
// no user is logged in. ReadLicenceFile (optional) lets that licence read a licence file the test writes
// into the data folder: it has no valid checksum, so the licence data exists but the licence stays invalid.
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using EvmeVio.Application;
using EvmeVio.Application.Dongle.HardwareLocked;

namespace EvmeVio.Tests.DesktopCore
{
    public static class BehindLicenceCheck
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static void Enter(IEvmeVioApplication application)
        {
            var userManagerType = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Dongle.UserManager");
            object userManager = FormatterServices.GetUninitializedObject(userManagerType);
            userManagerType.GetProperty("License", Members).SetValue(userManager, new EvmeVio.Licenses.PersonalTraining.License());
            userManagerType.GetField("_dongle", Members).SetValue(userManager, new HardwareLockedDongle());
            typeof(EvmeVioApplication).GetField("_userManager", Members).SetValue(application, userManager);
        }

        /// <summary>
        /// After Enter: writes a licence file for a studio without a valid checksum into the program's common user
        /// folder <paramref name="dataFolder"/> and lets the licence read it (IsValid stays false); the program then
        /// holds the values the user manager's constructor takes from the licence it read, and the user manager its
        /// own (so far unset) team member container.
        /// </summary>
        public static void ReadLicenceFile(IEvmeVioApplication application, string dataFolder)
        {
            File.WriteAllText(Path.Combine(dataFolder, "license.xml"), "<lizenz><personalTrainer id=\"1001\"><name>Studio</name></personalTrainer></lizenz>");
            var userManager = typeof(EvmeVioApplication).GetField("_userManager", Members).GetValue(application);
            var license = (EvmeVio.Licenses.PersonalTraining.License)userManager.GetType().GetProperty("License", Members).GetValue(userManager);
            license.InitLicense();
            userManager.GetType().GetField("_teamContainer", Members).SetValue(userManager, System.Activator.CreateInstance(
                typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Dongle.TeamMemberContainer"), true));
            userManager.GetType().GetField("_isFirstLogout", Members).SetValue(userManager, true);
            var app = (EvmeVioApplication)application;
            app["isSingleUser"] = !license.IsOpenLicense && (license.GetLicenseUsers().Length == 1 || (license.IsHardwareLocked && license.GetLicenseUsers().Length == 0));
            app["isMultiUser"] = license.IsOpenLicense || license.GetLicenseUsers().Length > 1;
            app["isHardwareLocked"] = license.IsHardwareLocked;
            app["isCustomerLimited"] = license.MaxCustomersPerYear > 100000;
            app["Demoversion"] = license.MaxCustomersPerYear > 100000 && license.MaxCustomersPerYear < 100006;
        }
    }
}
