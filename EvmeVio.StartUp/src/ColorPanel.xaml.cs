using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;

namespace EvmeVio.StartUp
{
    /// <summary>
    /// Paints a white-to-red background beneath the wrapped children, which render on top of this
    /// drawing.
    /// </summary>
    public class ColoredPanel : WrapPanel
    {
        protected override void OnRender(DrawingContext drawingContext)
        {
            // An angle of 0 runs the gradient left to right, and the transparent zero-thickness
            // pen leaves no border.
            drawingContext.DrawRectangle(
            new LinearGradientBrush(Color.FromArgb(255, 255, 255, 255), Color.FromArgb(255, 213, 1, 44), 0),
            new Pen(
                // Create a transparent pen. 
                new SolidColorBrush(Color.FromArgb(0, 0, 0, 0)),
                // Set the thickness to 0. 
                0),
            // Create a rectangle and pass it to the    
            // DrawRectangle method.    
            new Rect(0, 0,
                this.ActualWidth, this.ActualHeight));
        }
    }
}
