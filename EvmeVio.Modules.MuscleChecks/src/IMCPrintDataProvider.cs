using System;
using EvmeVio.Application.Statistics;
namespace EvmeVio.Modules.MuscleChecks {
    /// <summary>
    /// Interface MCPrintDataProvider
    /// </summary>
    public interface IMCPrintDataProvider {
        /// <summary>
        /// Gets the right.
        /// </summary>
        /// <value>The right.</value>
        int Right { get; }

        /// <summary>
        /// Gets the left.
        /// </summary>
        /// <value>The left.</value>
        int Left { get; }

        /// <summary>
        /// Gets a value indicating whether [single sided].
        /// </summary>
        /// <value><c>true</c> if [single sided]; otherwise, <c>false</c>.</value>
        bool SingleSided { get; }

        /// <summary>
        /// Gets a value indicating whether [locked left].
        /// </summary>
        /// <value><c>true</c> if [locked left]; otherwise, <c>false</c>.</value>
        bool LockedLeft { get; }

        /// <summary>
        /// Gets a value indicating whether [locked right].
        /// </summary>
        /// <value><c>true</c> if [locked right]; otherwise, <c>false</c>.</value>
        bool LockedRight { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is empty.
        /// </summary>
        /// <value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
        bool IsEmpty { get; }

        /// <summary>
        /// Gets the isometric values left.
        /// </summary>
        /// <value>The isometric values left.</value>
        IIsometricValues IsometricValuesLeft { get; }

        /// <summary>
        /// Gets the isometric values right.
        /// </summary>
        /// <value>The isometric values right.</value>
        IIsometricValues IsometricValuesRight { get; }

        /// <summary>
        /// Gets the type of the scale.
        /// </summary>
        /// <value>The type of the scale.</value>
        ScaleType ScaleType { get; }

        /// <summary>
        /// Gets the scale unit count.
        /// </summary>
        /// <value>The scale unit count.</value>
        int GetScaleUnitCount { get; }

        /// <summary>
        /// Gets the unit.
        /// </summary>
        /// <value>The unit.</value>
        string Unit { get; }

        /// <summary>
        /// Gets the scale value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="locked">if set to <c>true</c> [locked].</param>
        /// <returns></returns>
        int GetScaleValue ( Int32 value, Boolean locked );

        /// <summary>
        /// Updates the left values.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="locked">if set to <c>true</c> [locked].</param>
        /// <param name="leftIsoValues">The left iso values.</param>
        void UpdateLeftValues ( Int32 left, Boolean locked, IIsometricValues leftIsoValues );

        /// <summary>
        /// Updates the right values.
        /// </summary>
        /// <param name="right">The right.</param>
        /// <param name="locked">if set to <c>true</c> [locked].</param>
        /// <param name="rightIsoValues">The right iso values.</param>
        void UpdateRightValues ( Int32 right, Boolean locked, IIsometricValues rightIsoValues );

        /// <summary>
        /// Gets the right scale value.
        /// </summary>
        /// <returns></returns>
        int GetRightScaleValue();

        /// <summary>
        /// Gets the left scale value.
        /// </summary>
        /// <returns></returns>
        int GetLeftScaleValue();

        /// <summary>
        /// Gets the left percent value.
        /// </summary>
        /// <returns></returns>
        int GetLeftPercentValue();

        /// <summary>
        /// Gets the right percent value.
        /// </summary>
        /// <returns></returns>
        int GetRightPercentValue();
    }
}
