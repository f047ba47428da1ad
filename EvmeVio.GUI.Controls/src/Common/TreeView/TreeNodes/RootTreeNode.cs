using System.Drawing;

namespace EvmeVio.GUI.Controls.Common.TreeView.TreeNodes
{
    /// <summary>
    /// The invisible top node of a <see cref="TreeViewControl"/>: it only holds the child nodes,
    /// is never drawn and takes no space.
    /// </summary>
    public class RootTreeNode : TreeNode
    {
        public override Size RequiredSize
        {
            get { return new Size(0, 0); }
        }

        public override void Draw(Graphics g, Rectangle clip, bool over, int count)
        {
        }
    }
}
