using System.Drawing;
namespace EvmeVio.Modules.MuscleChecks {
    /// <summary>
    /// Interface IIsometricValues
    /// </summary>
    public interface IIsometricValues {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name { get; }

        /// <summary>
        /// Gets the normvalue.
        /// </summary>
        /// <value>The normvalue.</value>
        double Normvalue { get; }

        /// <summary>
        /// Gets the percent.
        /// </summary>
        /// <value>The percent.</value>
        double Percent { get; }

        /// <summary>
        /// Gets the maximum.
        /// </summary>
        /// <value>The maximum.</value>
        double Maximum { get; }

        /// <summary>
        /// Gets the maximum newton.
        /// </summary>
        /// <value>The maximum newton.</value>
        double MaximumNewton { get; }

        /// <summary>
        /// Gets the norm value newton.
        /// </summary>
        /// <value>The norm value newton.</value>
        double NormValueNewton { get; }

        /// <summary>
        /// Gets the relative.
        /// </summary>
        /// <value>The relative.</value>
        double Relative { get; }

        /// <summary>
        /// Gets the first check.
        /// </summary>
        /// <value>The first check.</value>
        double FirstCheck { get; }

        /// <summary>
        /// Gets the re check.
        /// </summary>
        /// <value>The re check.</value>
        double ReCheck { get; }

        /// <summary>
        /// Gets the diagram.
        /// </summary>
        /// <value>The diagram.</value>
        Image Diagram { get; }
    }
}
