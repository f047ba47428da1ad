/*
 * Contract for content drawn inside a tree: it reports the size it needs, takes a bounding
 * rectangle, draws itself, reacts to mouse input and names its cursor; plus a node event handler
 * and open or closed node states.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Common.TreeView
{
    interface ITreeContent
    {
        System.Drawing.Size RequiredSize { get; }
        System.Drawing.Rectangle BoundingRect { get; set; }

        void Draw(Graphics g, Rectangle clip, bool over, int count);
        void MouseClick(Point position);
        void MouseMove(Point position);
        void MouseEnter();
        void MouseLeft();

        System.Windows.Forms.Cursor Cursor { get; }
    }

    public delegate void TreeNodeEventHandler(TreeNode node);

    public enum TreeNodeState
    {
        Open,
        Closed
    }
}
