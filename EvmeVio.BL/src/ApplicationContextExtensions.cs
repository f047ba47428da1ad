/*
 * Lets code that holds only an IApplicationContext read or set the current user kept by MCContext.
 */
using EvmeVio.ApplicationFramework;
using EvmeVio.BL.Authorization;

namespace EvmeVio.BL
{
    public static class ApplicationContextExtensions
    {
        public static MCUser GetCurrentUser(this IApplicationContext context)
        {
            // Any other context type, or null, gives null here, and Authorize then does nothing.
            return (context as MCContext)?.CurrentUser;
        }

        public static void Authorize(this IApplicationContext context, MCUser user)
        {
            (context as MCContext)?.Authorize(user);
        }
    }
}
