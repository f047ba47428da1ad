namespace EvmeVio.Application.Interfaces.DravoNo
{
    /// <summary>
    /// Interface for listening to a dravoNo, sellazoLift, sellazoScan measurement.
    /// </summary>
    public interface IDravoNoMeasureListener
    {
        /// <summary>
        /// A measurement has started.
        /// </summary>
        void DravoNonMeasurementStarted();
        
        /// <summary>
        /// A measurement has finished.
        /// </summary>
        /// <param name="data">the measurement data</param>
        /// <param name="pdfFilename">a filename of an existing pdf file or an empty string ("") for a measurement without the pdf file.</param>
        void DravoNoMeasurementFinished(DravoNoData data, string pdfFilename);
    }
}
