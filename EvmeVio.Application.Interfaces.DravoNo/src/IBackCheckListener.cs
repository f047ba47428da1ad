/*
 * Receives the start and finish of a BackCheck measurement, including its data and PDF filename.
 */
namespace EvmeVio.Application.Interfaces.DravoNo
{
    public interface IBackCheckListener
    {
        void BackCheckMeasurementStarted();
        void BackCheckMeasurementFinished(BackCheckData data, string pdfFilename);
    }
}
