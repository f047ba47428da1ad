/*
 * Home view of the main frame: a toolbar docked at the top and a picture below it. The picture is
 * chosen once in the constructor and passed through AutoScaleImage with the form's
 * AutoScaleDimensions.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Messaging;
using EvmeVio.Application.Reminder;
using EvmeVio.Localization;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Controls.Actions;

namespace EvmeVio.GUI.Controls.MainFrame
{
  /// <summary>
  /// Summary description for HomeControl
  /// </summary>
  public class HomeControl : ActionForm
  {
    private EvmeVioToolBar _toolbar;
    /// <summary>
    /// Placed at y = 70, the toolbar's height, and anchored on all four sides, so it fills the area
    /// under the toolbar as the control is resized.
    /// </summary>
    private System.Windows.Forms.PictureBox _pictureBox;
      private System.ComponentModel.Container components = null;
    
    public HomeControl()
    {
      // Must run first, since _pictureBox is created here and is null until then.
      InitializeComponent();
      // Picks the picture named after the licensed product, e.g. "internal::cockpit_" plus its
      // identifier; without an application instance, or when no such image exists, the "reha"
      // picture is used.
      _pictureBox.Image = ControlExtensions.AutoScaleImage(this, GUITools.GetImage("internal::cockpit_" + (EvmeVioApplication.Instance == null ? "reha" : EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier), false) ?? GUITools.GetImage("internal::cockpit_reha", false), AutoScaleDimensions);
    }

    protected override void Dispose( bool disposing )
    {
      if(disposing)
      {
        if(components != null)
        {
          // Releases only what the designer container holds; child controls are disposed by
          // base.Dispose through the Controls collection.
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Vom Komponenten-Designer generierter Code
    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
	  this._toolbar = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
	  this._pictureBox = new System.Windows.Forms.PictureBox();
	  ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
	  this.SuspendLayout();
	  // 
	  // _toolbar
	  // 
	  this._toolbar.Dock = DockStyle.Top;
	  this._toolbar.DrawBottomLine = false;
	  this._toolbar.Location = new System.Drawing.Point(0, 0);
	  this._toolbar.Name = "_toolbar";
	  this._toolbar.Size = new System.Drawing.Size(1000, 70);
	  this._toolbar.TabIndex = 0;
	  // 
	  // _pictureBox
	  // 
	  this._pictureBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
		| AnchorStyles.Left) 
		| AnchorStyles.Right)));
	  this._pictureBox.Location = new System.Drawing.Point(0, 70);
	  this._pictureBox.Name = "_pictureBox";
	  this._pictureBox.Size = new System.Drawing.Size(1000, 680);
	  this._pictureBox.TabIndex = 1;
	  this._pictureBox.TabStop = false;
	  // 
	  // HomeControl
	  // 
	  this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
	  this.AutoScaleMode = AutoScaleMode.Dpi;
	  this.BackColor = System.Drawing.Color.White;
	  this.Controls.Add(this._pictureBox);
	  this.Controls.Add(this._toolbar);
	  this.Name = "HomeControl";
	  this.Size = new System.Drawing.Size(1000, 750);
	  ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
	  this.ResumeLayout(false);

    }
    #endregion
  }
}
