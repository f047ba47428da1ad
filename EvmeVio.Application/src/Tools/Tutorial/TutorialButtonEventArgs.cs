/*
 * Event data holding a single Show flag for a tutorial button.
 */
namespace EvmeVio.Application.Tools.Tutorial
{
    public class TutorialButtonEventArgs
    {
        public bool Show;
    }
}
