using System.Windows.Forms;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Actions
{
	public sealed class ActionPreparingForm : ActionForm
	{

        #region Creator

        public ActionPreparingForm()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                BackColor = GUITools.GetColor(EvmeVioColors.Background);

                _labelHeadline.ForeColor = GUITools.GetColor(EvmeVioColors.LightText);
            }
        }

        public ActionPreparingForm(string headline, string description)
            : this()
        {
            Headline = headline;
            Description = description;
        }

        #endregion

        #region Properties

        public string Headline
        {
            get
            {
                return _labelHeadline.Text;
            }
            set
            {
                _labelHeadline.Text = value;
                _labelHeadline.Refresh();
            }
        }

        private delegate void SetTextDelegate(Control tb, string value);

        private static void DoSetText(Control tb, string value)
        {
            tb.Text = value;
            tb.Invalidate();
        }

        public string Description
        {
            get
            {
                return _waitAnimation.Text;
            }
            set
            {
                if (_waitAnimation.InvokeRequired)
                {
                    _waitAnimation.Invoke(new SetTextDelegate(ActionPreparingForm.DoSetText), _waitAnimation, value);
                    return;
                }
                DoSetText(_waitAnimation, value);
            }
        }

        #endregion

        #region Delegates

        public delegate void NextStepDelegate();

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this._labelHeadline = new System.Windows.Forms.Label();
            this._waitAnimation = new EvmeVio.GUI.Controls.Common.WaitAnimation();
            this._toolbar = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // _labelHeadline
            // 
            this._labelHeadline.AutoSize = true;
            this._labelHeadline.BackColor = System.Drawing.Color.Transparent;
            this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHeadline.Location = new System.Drawing.Point(20, 30);
            this._labelHeadline.Name = "_labelHeadline";
            this._labelHeadline.Size = new System.Drawing.Size(140, 19);
            this._labelHeadline.TabIndex = 28;
            this._labelHeadline.Text = "Aktion vorbereiten";
            // 
            // _waitAnimation
            // 
            this._waitAnimation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._waitAnimation.Bordered = false;
            this._waitAnimation.IsSmallAnimation = false;
            this._waitAnimation.Location = new System.Drawing.Point(0, 60);
            this._waitAnimation.Name = "_waitAnimation";
            this._waitAnimation.Size = new System.Drawing.Size(670, 390);
            this._waitAnimation.TabIndex = 29;
            // 
            // _toolbar
            // 
            this._toolbar.Controls.Add(this._labelHeadline);
            this._toolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this._toolbar.DrawBottomLine = false;
            this._toolbar.Location = new System.Drawing.Point(0, 0);
            this._toolbar.Name = "_toolbar";
            this._toolbar.Size = new System.Drawing.Size(668, 60);
            this._toolbar.TabIndex = 30;
            // 
            // ActionPreparingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Controls.Add(this._toolbar);
            this.Controls.Add(this._waitAnimation);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ActionPreparingForm";
            this.Size = new System.Drawing.Size(668, 448);
            this._toolbar.ResumeLayout(false);
            this._toolbar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Label _labelHeadline;
        private Common.WaitAnimation _waitAnimation;
        private EvmeVioToolBar _toolbar;
	}
}
