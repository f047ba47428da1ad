/*
 * Carries only an array of scope strings, with no logic or checks.
 */
namespace EvmeVio.Application.OnlineInvitation
{
    public class ChangeScopesDTO
    {
        public string[] Scopes { get; set; }
    }
}
