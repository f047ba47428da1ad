/*
 * Hosts a replaceable content control in a fixed-border window with a thin colored top band and a
 * bottom button bar. The content decides which buttons appear. A control implementing
 * IDialogContainer gets buttons built from its ButtonDeclaration list by UpdateButtons and is then
 * handed the dialog through Initialize; any other control gets the designer Ok and Cancel buttons
 * back. Ok raises BeforeSubmit and closes only if no handler set Cancel, while generated buttons
 * run their declaration's click actions and close only when CloseOnClick is set. SetContentHeight
 * keeps the content panel sized to the space the visible bars leave.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Tools;
using EvmeVio.Localization;
using EvmeVio.Application;

namespace EvmeVio.GUI.Controls
{

    /// <summary>
    /// Every BeforeSubmit handler of one Ok click receives the same instance, so any handler that
    /// sets Cancel to true keeps the dialog open.
    /// </summary>
    public class SubmitEventArgs
    {
        public bool Cancel = false;
    }

    /// <summary>
    /// Main container dialog for EvmeVio window.
    /// </summary>
    public class EvmeVioDialog : Form, IWizzardDialog
    {
        private IContainer components = null;
        private Panel _content;
        private BottomPanel _bottomPanel;
        private EvmeVioToolbarButton _buttonCancel;
        private EvmeVioToolbarButton _buttonOk;
        private Panel _topPanel;

        /// <summary>
        /// A per-dialog key/value store that content can reach through the dialog reference;
        /// nothing in this class reads or writes it.
        /// </summary>
        public Dictionary<string, object> Context { get; } = new Dictionary<string, object>();

        public event EvmeVioDialogSubmitEventHandler BeforeSubmit;

        /// <summary>
        /// Initializes a new instance of the <see cref="EvmeVioDialog"/> class.
        /// </summary>
        public EvmeVioDialog()
        {
            // This call must come first because it creates the panels and buttons used below; the
            // localized captions then overwrite its placeholder texts.
            InitializeComponent();

            _topPanel.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Saturated);
            _buttonOk.Text = EvmeVio.Localization.Common.Ok;
            _buttonCancel.Text = EvmeVio.Localization.Common.Cancel;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Ok button is visible.
        /// </summary>
        /// <value><c>true</c> if ok button is visible; otherwise, <c>false</c>.</value>
        public bool OkVisible
        {
            get { return _buttonOk.Visible; }
            set { _buttonOk.Visible = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether bottom panel is visible.
        /// </summary>
        /// <value><c>true</c> if [show button bar]; otherwise, <c>false</c>.</value>
        public bool ShowButtonBar
        {
            get { return _bottomPanel.Visible; }
            set
            {
                // The content height depends on whether the bar is visible, so it is recomputed
                // right after the bar is toggled.
                _bottomPanel.Visible = value;
                SetContentHeight();
            }
        }

        /// <summary>
        /// Gets or sets the content control of the dialog.
        /// </summary>
        public Control Content
        {
            // Only the first child of the content panel counts as the content.
            get { return _content.Controls.Count > 0 ? _content.Controls[0] : null; }
            set
            {
                // The previous content is removed before any check, so assigning null just empties
                // the panel and leaves the current buttons in place.
                _content.Controls.ClearAndDispose();

                if (value != null)
                {
                    if (value.Dock == DockStyle.None)
                    {
                        value.Dock = DockStyle.Fill;
                    }

                    value.Width = _content.Width;
                    
                    _content.Controls.Add(value);
                    _content.AutoScroll = true;

                    IDialogContainer dia = value as IDialogContainer;
                    if (dia != null)
                    {
                        // Buttons are built before Initialize runs, so the container already finds
                        // its declared buttons in the bar when it receives the dialog.
                        UpdateButtons();
                        dia.Initialize(this);
                    }
                    else
                    {
                        // Plain content uses the designer Ok and Cancel buttons again.
                        List<Control> oldButtons = _bottomPanel.Controls.Cast<Control>().ToList();
                        _bottomPanel.Controls.Clear();
                        _bottomPanel.Controls.Add(_buttonCancel);
                        _bottomPanel.Controls.Add(_buttonOk);
                        foreach (Control c in oldButtons)
                        {
                            if (c != _buttonCancel && c != _buttonOk)
                            {
                                c.Dispose();
                            }
                        }

                        // The accept button may have been one of the generated buttons just
                        // disposed, so it is cleared and the form no longer refers to a disposed
                        // control.
                        Control accept = AcceptButton as Control;
                        if (accept != null && accept.IsDisposed)
                        {
                            AcceptButton = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the headline of the window.
        /// </summary>
        public string Headline
        {
            get { return Text; }
            // Every assignment adds the product prefix, and the getter returns the full title:
            // setting "Test" and then reading gives "evmevio® - Test".
            set { Text = @"evmevio® - " + value; }
        }

        /// <summary>
        /// Unlike assigning Content, this ignores null and keeps the current content.
        /// </summary>
        public void ChangeContentControl(Control content)
        {
            if (content != null)
            {
                Content = content;
            }
        }

        #region Private methods
        /// <summary>
        /// Builds one toolbar button per declaration and lays them out right to left from the bar's
        /// right edge, in ascending Index order.
        /// </summary>
        private void UpdateButtons()
        {
            IDialogContainer dia = _content.Controls[0] as IDialogContainer;
            if (dia == null)
            {
                return;
            }

            List<ButtonDeclaration> buttons = dia.GetButtons();
            // List.Sort is not stable, so declarations with equal Index may end up in any order;
            // the list returned by GetButtons is sorted in place.
            buttons.Sort((ButtonDeclaration b1, ButtonDeclaration b2) =>
            {
                return b1.Index.CompareTo(b2.Index);
            });

            // This also takes the designer Ok and Cancel buttons out of the panel. Until plain
            // content is set again, OkVisible and BeforeSubmit no longer affect what the user sees.
            _bottomPanel.Controls.Clear();

            int startX = 20;
            foreach (ButtonDeclaration b in buttons)
            {
                var btn = new EvmeVioToolbarButton();
                btn.Text = b.Text;
                btn.IsSelected = b.Default;
                btn.ButtonStyle = b.ButtonStyle;
                btn.ImageId = b.IconId;

                btn.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                // The width is 71 px plus the measured width of the text in the bold button font.
                btn.Width = (int)(71f + btn.CreateGraphics().MeasureString(b.Text, btn.Font).Width);
                btn.Height = 40;
                btn.Tag = b;
                // The click first runs the declaration's actions. Only when CloseOnClick is set
                // does it also copy DialogResult and close; otherwise the dialog stays open.
                btn.Click += (object s, EventArgs a) =>
                    {
                        b.OnClickInvoke();

                        if (b.CloseOnClick)
                        {
                            DialogResult = b.DialogResult;
                            Close();
                        }
                    };

                _bottomPanel.Controls.Add(btn);
                // If more than one declaration is marked default, the last one in sorted order
                // becomes AcceptButton.
                if (b.Default)
                {
                    AcceptButton = btn;
                }

                // Trace with an 864 px bar: a 121 px first button sits at x = 864 - 121 - 20 = 723
                // and startX becomes 151. A 100 px second button then sits at 864 - 100 - 151 =
                // 613, 10 px to its left.
                btn.Location = new Point(_bottomPanel.Width - btn.Width - startX, 10);
                startX = startX + btn.Width + 10;
            }
        }

        private void EvmeVioDialogLoad(object sender, EventArgs e)
        {
            SetContentHeight();
        }

        /// <summary>
        /// With the bar visible, the height is form Height minus content top, bar height and 30, so
        /// a 620 px form gives 620 - 10 - 60 - 30 = 520. With the bar hidden, it is client height
        /// minus 10.
        /// </summary>
        private void SetContentHeight()
        {
            if (_bottomPanel.Visible)
            {
                _content.Height = Height - _content.Top - _bottomPanel.Height - 30;
            }
            else
            {
                _content.Height = ClientRectangle.Height - 10;
            }

            if (Content?.Dock == DockStyle.None)
            {
                Content.Dock = DockStyle.Fill;
            }
        }

        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void _buttonOk_Click(object sender, EventArgs e)
        {
            // Each click gets a fresh args object. The early return leaves DialogResult unchanged
            // and the dialog open.
            SubmitEventArgs args = new SubmitEventArgs();
            BeforeSubmit?.Invoke(this, args);

            if (args.Cancel)
            {
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Resize"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnResize(EventArgs e)
        {
            // A size larger than the primary screen in either dimension switches to maximized;
            // otherwise the state is set back to normal on every resize.
            base.OnResize(e);
            int width = Screen.PrimaryScreen.Bounds.Width;
            int height = Screen.PrimaryScreen.Bounds.Height;
            if (Width > width || Height > height)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 10 px top band, the content panel at y = 10, and a 60 px bottom bar
        /// holding Cancel at x = 624 and Ok at x = 754, both anchored right. The captions set here
        /// are replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EvmeVioDialog));
            _content = new Panel();
            _topPanel = new Panel();
            _bottomPanel = new BottomPanel();
            _buttonCancel = new EvmeVioToolbarButton();
            _buttonOk = new EvmeVioToolbarButton();
            _bottomPanel.SuspendLayout();
            SuspendLayout();

            // _content
            _content.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _content.Location = new Point(0, 10);
            _content.Name = "_content";
            _content.Size = new Size(863, 513);
            _content.TabIndex = 0;

            // _topPanel
            _topPanel.Dock = DockStyle.Top;
            _topPanel.Location = new Point(0, 0);
            _topPanel.Name = "_topPanel";
            _topPanel.Size = new Size(864, 10);
            _topPanel.TabIndex = 31;

            // _bottomPanel
            _bottomPanel.Controls.Add(_buttonCancel);
            _bottomPanel.Controls.Add(_buttonOk);
            _bottomPanel.Dock = DockStyle.Bottom;
            _bottomPanel.Location = new Point(0, 528);
            _bottomPanel.Name = "_bottomPanel";
            _bottomPanel.Size = new Size(864, 60);
            _bottomPanel.TabIndex = 30;

            // _buttonCancel
            _buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _buttonCancel.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonCancel.ButtonStyle = EvmeVioButtonStyle.Cancel;
            _buttonCancel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            _buttonCancel.GlobalShortCut = Keys.None;
            _buttonCancel.Image = (Image)resources.GetObject("_buttonCancel.Image");
            _buttonCancel.ImageId = "icon_cancel";
            _buttonCancel.IsSelected = false;
            _buttonCancel.Location = new Point(624, 10);
            _buttonCancel.Name = "_buttonCancel";
            _buttonCancel.ProcessGlobalKeyEvents = true;
            _buttonCancel.Size = new Size(120, 40);
            _buttonCancel.TabIndex = 30;
            _buttonCancel.Text = "Abbrechen";
            _buttonCancel.UseVisualStyleBackColor = true;
            _buttonCancel.Click += new EventHandler(_buttonCancel_Click);

            // _buttonOk
            _buttonOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _buttonOk.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonOk.ButtonStyle = EvmeVioButtonStyle.Permit;
            _buttonOk.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            _buttonOk.GlobalShortCut = Keys.None;
            _buttonOk.Image = (Image)resources.GetObject("_buttonOk.Image");
            _buttonOk.ImageId = "icon_okay";
            _buttonOk.IsSelected = false;
            _buttonOk.Location = new Point(754, 10);
            _buttonOk.Name = "_buttonOk";
            _buttonOk.ProcessGlobalKeyEvents = true;
            _buttonOk.Size = new Size(90, 40);
            _buttonOk.TabIndex = 29;
            _buttonOk.Text = "Ok";
            _buttonOk.UseVisualStyleBackColor = true;
            _buttonOk.Click += new EventHandler(_buttonOk_Click);

            // EvmeVioDialog
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.White;
            ClientSize = new Size(864, 588);
            ControlBox = false;
            Controls.Add(_topPanel);
            Controls.Add(_bottomPanel);
            Controls.Add(_content);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EvmeVioDialog";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "EvmeVioDialog";
            Load += new EventHandler(EvmeVioDialogLoad);
            _bottomPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
