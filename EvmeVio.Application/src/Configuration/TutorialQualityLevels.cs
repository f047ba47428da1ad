/*
 * Four members, each pairing FullScreen or Window with Local or Web.
 */
namespace EvmeVio.Application.Configuration
{
    public enum TutorialQualityLevels
    {
        FullScreenLocal,
        FullScreenWeb,
        WindowLocal,
        WindowWeb,
    }
}
