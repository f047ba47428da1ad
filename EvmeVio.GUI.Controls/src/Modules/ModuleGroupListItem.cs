/*
 * Wraps a module group as a row of the custom list box so the box can paint the group's display
 * name. The row keeps the group and an index passed at construction. It draws only text,
 * left-aligned and vertically centred, in the box's own font and colours.
 */
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Application.Modules;
using System.Windows.Forms;
using System.Drawing;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Modules
{
    public class ModuleGroupListItem : EvmeVioListItem
    {

        readonly ModuleGroup _group;
        readonly int _index;
        public ModuleGroupListItem(ModuleGroup group,int index)
        {
            this._group = group;
            this._index = index;
        }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            // The active flag is passed on so the drawing helper can mark the selected row; the
            // hover and focus flags are not used here.
            GUITools.DrawText(g, clip, System.Drawing.ContentAlignment.MiddleLeft, this._group.DisplayName, box.Font, active, box.ForeColor, box.BackColor);
        }

    }
}
