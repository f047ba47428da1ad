namespace EvmeVio.GUI.Controls.Group
{
    public partial class GroupInformation
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
