// For tests that begin behind the licence check: the started program gets the user manager a
// licensed start would have made, without its check being run or passed. It holds the licence
// class found beside the program, not initialised (so it stays unlicensed), and the hardware-locked
// dongle the shipped configuration names, not initialised either (no activation is asked for), so
// no user is logged in.
using System.Reflection;
using System.Runtime.Serialization;
using EvmeVio.Application;
using EvmeVio.Application.Dongle.HardwareLocked;

namespace EvmeVio.Tests.DesktopCore
{
    public static class BehindLicenceCheck
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static void Enter(IEvmeVioApplication application, IInitCallback unused = null)
        {
            var userManagerType = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Dongle.UserManager");
            object userManager = FormatterServices.GetUninitializedObject(userManagerType);
            userManagerType.GetProperty("License", Members).SetValue(userManager, new EvmeVio.Licenses.PersonalTraining.License());
            userManagerType.GetField("_dongle", Members).SetValue(userManager, new HardwareLockedDongle());
            typeof(EvmeVioApplication).GetField("_userManager", Members).SetValue(application, userManager);
        }
    }
}
