/*
 * Leaf of the category tree: one muscle group whose id comes from the muscleId attribute. A
 * user-defined group that is not in use takes no space, since RequiredSize returns height 0 and
 * Draw returns at once. Otherwise it draws a 20-pixel row with selected and hover backgrounds.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common.TreeView.TreeNodes;

namespace EvmeVio.GUI.Workout.Configuration.TreeNodes
{
    public class GroupNode : CategoryTreeNode
    {
        /// <summary>
        /// One font shared by all instances.
        /// </summary>
        private static readonly Font Font = new Font("Tahoma", 8.25f, FontStyle.Regular);
        private bool _inUse = true;

        [XmlAttribute("name")]
        public string GroupName
        {
            get { return Name; }
            set { Name = value; }
        }

        [XmlAttribute("muscleId")]
        public int Id = -1;

        [XmlIgnore]
        public bool InUse
        {
            get { return _inUse; }
            set { _inUse = value; }
        }

        [XmlAttribute("userdefined")]
        public bool Userdefined { get; set; }

        /// <summary>
        /// Without XmlIgnore, XmlSerializer reads and writes this as an element.
        /// </summary>
        public bool Selected{get;set;}

        public override Cursor Cursor
        {
            get
            {
                return Cursors.Hand;
            }
        }

        public override Size RequiredSize
        {
            get
            {
                // Example: Userdefined true and InUse false give a size of 370 by 0.
                return new Size(370, Userdefined && !InUse? 0 : 20);
            }
        }
        public GroupNode GetGroupNode(int id)
        {
            if (id == Id)
                return this;
            return null;
        }

        public void GetTreeCategories(System.Collections.Generic.List<int> categories)
        {
            categories.Add(this.Id);
        }

        public override void Draw(Graphics g, Rectangle clip, bool over, int count)
        {
            if (Userdefined && !InUse)
                return; //nicht zur Nutzung freigegeben, daher überschreiben hiermit das Zeichnen

            Rectangle r = new Rectangle(clip.X, clip.Y, clip.Width - 1, clip.Height - 1);
            if (Selected)
                GUITools.DrawActiveBackgroundCIStyle(g, r, true);
            if (over)
                GUITools.DrawOverBackgroundCIStyle(g, r, true);
            // An empty name shows the parent category's name, which requires the parent to be a
            // CategoryNode, or a fixed placeholder when there is no parent.
            string text = (Name == string.Empty)
                              ? (Parent != null ? ((CategoryNode) Parent).Name : "- keine Angabe -")
                              : Name;
            // The text area starts 80 pixels right of the row's left edge.
            Rectangle r1 = new Rectangle(clip.X + 80, clip.Y, clip.Width - 80, clip.Height);
            GUITools.DrawText(g, r1, ContentAlignment.MiddleLeft, text, Font,
                              Selected, GUITools.GetColor(EvmeVioColors.DefaultText),
                              GUITools.GetColor(EvmeVioColors.Background));
        }
    }
}
