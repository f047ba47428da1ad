/*
 * Empty class with no members, so it holds no data or behavior.
 */
namespace EvmeVio.Application.OnlineInvitation
{
    public class ItemConverters
    {

    }
}
