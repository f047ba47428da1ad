using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Common
{
    /// <summary>
    /// A group headline in the product's style: a label with bold text in the product color.
    /// Text, alignment, docking and background are set by the caller.
    /// </summary>
    public class CIHeadlineLabel : Label
    {
        public CIHeadlineLabel()
        {
            Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            ForeColor = EvmeVio.GUI.Style.EvmeVioStyle.GetProductColor(EvmeVio.GUI.Style.ColorGraduations.ColorFull);
        }
    }
}
