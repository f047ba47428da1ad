using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Interfaces.DravoNo
{
    /// <summary>
    /// The mainfunctions for a dravoNo, sellazoLift or a backCheck customer measurement.
    /// </summary>
    public interface ISellazo
    {
        /// <summary>
        /// Starts a dravoNo measurement.
        /// </summary>
        void StartDravoNoMeasurement(IDravoNoMeasureListener listener, Customer customer);

        /// <summary>
        /// Starts a BackCheck measurement
        /// </summary>
        void StartBackCheckMeasurement(IBackCheckListener listener, Customer customer, double height, double weight);

        /// <summary>
        /// Starts a BackScan measurement.
        /// </summary>
        void StartBackScanMeasurement(IBackScanListener listener, Customer customer);

        /// <summary>
        /// Finish the measurement - means sending kill command to the sellazo system.
        /// </summary>
        void FinishMeasurement(string customerId);

        /// <summary>
        /// Whether PDF reports of a measurement are taken over as attachments.
        /// </summary>
        bool ProcessDocuments { get; }

        /// <summary>
        /// Indicates, if a DravoNo measurement can be done.
        /// </summary>
        bool IsDravoNoMeasureAvailable { get; }

        /// <summary>
        /// Indicates, if a BackScan measurement can be done.
        /// </summary>
        bool IsBackScanMeasureAvailable { get; }

        /// <summary>
        /// Indicates, if a BackCheck measurement can be done.
        /// </summary>
        bool IsBackCheckMeasureAvailable { get; }
    }
}
