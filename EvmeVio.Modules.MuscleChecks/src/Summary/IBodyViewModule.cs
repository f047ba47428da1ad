using System;
using System.Drawing;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.MuscleChecks.Summary {
    /// <summary>
    /// Interface to get module specific color informations
    /// </summary>
    public interface IBodyViewModule {
        /// <summary>
        /// Gets the alpha overlay type.
        /// </summary>
        /// <returns></returns>
        BodyViewData.OverlayType GetAlphaOverlayType();

        /// <summary>
        /// Gets the alpha map left.
        /// </summary>
        /// <returns></returns>
        Image GetAlphaMapLeft();

        /// <summary>
        /// Gets the alpha map right.
        /// </summary>
        /// <returns></returns>
        Image GetAlphaMapRight();

        /// <summary>
        /// Gets a value indicating whether [single sided].
        /// </summary>
        /// <value><c>true</c> if [single sided]; otherwise, <c>false</c>.</value>
        bool SingleSided { get; }

        /// <summary>
        /// Gets the alpha layer number.
        /// </summary>
        /// <returns></returns>
        int GetAlphaLayerIndex();

        /// <summary>
        /// Gets the color.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        Color GetColor ( Int32 value );
    }
}
