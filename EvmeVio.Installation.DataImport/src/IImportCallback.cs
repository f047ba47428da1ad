/*
 * Lets import routines report log lines and progress steps back to the calling control.
 */
namespace EvmeVio.Installation.DataImport
{
    public interface IImportCallback
    {
        void AddLogText(string text);
        void ProgressNextStep();
    }
}
