using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Workout.Configuration
{
    public partial class CategorySelection
    {
        private IContainer components = null;
        private Controls.Common.TreeView.TreeViewControl _treeview;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._treeview = new EvmeVio.GUI.Controls.Common.TreeView.TreeViewControl();
            this.SuspendLayout();
            // 
            // _treeview
            // 
            this._treeview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._treeview.Location = new System.Drawing.Point(0, 0);
            this._treeview.Name = "_treeview";
            this._treeview.RootNode = null;
            this._treeview.Size = new System.Drawing.Size(428, 419);
            this._treeview.TabIndex = 0;
            this._treeview.TreeNodeDoubleClicked += new EvmeVio.GUI.Controls.Common.TreeView.TreeNodeEventHandler(this.TreeviewTreeNodeDoubleClicked);
            this._treeview.TreeNodeClicked += new EvmeVio.GUI.Controls.Common.TreeView.TreeNodeEventHandler(this.TreeviewTreeNodeClicked);
            // 
            // CategorySelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this._treeview);
            this.Name = "CategorySelection";
            this.Size = new System.Drawing.Size(428, 429);
            this.ResumeLayout(false);
        }
    }
}
