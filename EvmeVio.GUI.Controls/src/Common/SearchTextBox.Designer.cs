using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application.Extensions;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ActionBar;

namespace EvmeVio.GUI.Controls.Common
{
    public class SearchTextBox : UserControl
    {

        private readonly System.Threading.Timer _timer;

        public SearchTextBox()
        {
            DueTime = 1000;
            TextLength = 1;

            InitializeComponent();
            if (DesignMode)
                return;

            _timer = new System.Threading.Timer(obj =>
            {
                OnSearchTextChanged();
            }, null, 0, Timeout.Infinite);
        }

		public int DueTime { get; set; }

		public int TextLength { get; set; }

        private System.Drawing.Image _addImage = null;

        public System.Drawing.Image AddImage
        {
            get
            {
                return _addImage;
            }
            set
            {
                _addImage = value;
                CreateAddButton();
            }
        }

        private string _addText = "";

        public string AddText
        {
            get
            {
                return _addText;
            }
            set
            {
                _addText = value;
                CreateAddButton();
            }
        }

        public Action AddAction { get; set; }

        public string SearchText
        {
            get
            {
                return _textbox.Text;
            }
            set
            {
                _textbox.Text = value;
            }
        }

        private void CreateAddButton()
        {
            _actionBar.Reset();
            _actionBar.AddAction(_addText ?? string.Empty, AddImage, AddClicked);
        }

        private void AddClicked()
        {
            if (AddAction != null)
            {
                AddAction();
            }
        }

        #region add the ability to focus the inner view

        protected override void OnGotFocus(EventArgs e)
        {
            _textbox.Focus();
        }

        #endregion

        private string _defaultText = "";

        public string DefaultText
        {
            get
            {
                return _defaultText;
            }
            set
            {
                _defaultText = value ?? string.Empty;

                try
                {
                    GUITools.SendMessage(new System.Runtime.InteropServices.HandleRef(_textbox, _textbox.Handle), SearchList.SearchBoxConstants.EM_SETCUEBANNER, IntPtr.Zero, _defaultText);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.ToString());
                }
            }
        }

        public bool ShowAddButton
        {
            get
            {
                return _actionBar.Visible;
            }
            set
            {
                _actionBar.Visible = value;
            }
        }

        public event SearchTextChangedEventHandler SearchTextChanged;

        private void OnSearchTextChanged()
        {
            if (InvokeRequired)
            {
                this.InvokeSafe(OnSearchTextChanged);
                return;
            }

            // wenn weniger als X Zeichen oder ...
            if (_textbox.Text != "%" && _textbox.Text.Length > 0 && _textbox.Text.Length < TextLength)
            {
                return;
            }

            // text can have several tokens joined by comma (,)
            // another comma-joined token could have several searchTexts joined by space character
            // result looks like this: { { searchText1-1, searchText1-2 }, { searchText2-1 }, {...} }
            var tokens = _textbox.Text.Split(",".ToCharArray());
            var searchtexts = tokens
                .Select(token =>
                {
                    // trim token...
                    return token.Trim();
                })
                .Select(item =>
                {
                    // ... and split item by " " (space) because the user can type more than one searchText
                    return item.Split(" ".ToCharArray());
                })
                .Select(items =>
                {
                    return items
                        // trim token
                        .Select(searchText => searchText.Trim())
                        // ignore empty items
                        .Where(s => !string.IsNullOrEmpty(s))
                        .ToArray();
                });

            if (SearchTextChanged != null)
                SearchTextChanged(this, searchtexts.ToArray());
        }

        private void textbox_TextChanged(object sender, EventArgs e)
        {
            _timer.Change(DueTime, Timeout.Infinite);
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            _textbox.Text = string.Empty;
        }

		internal void Reset()
		{
			_textbox.Text = string.Empty;
		}

        #region draw pen

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new System.Drawing.Pen(EvmeVioStyle.Gray_20))
            {
                e.Graphics.DrawLine(pen, 0, 0, this.Width, 0);
                e.Graphics.DrawLine(pen, 0, this.Height - 1, this.Width, this.Height - 1);
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing); ;
        }

        #endregion

        #region Vom Windows Form-Designer generierter Code





        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchTextBox));
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this._actionBar = new EvmeVioActionBar();
			this._textbox = new TouchControls.OskTextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox2
			// 
			this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.pictureBox2.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox2.Image = global::EvmeVio.GUI.Controls.Properties.Resources.x;
			this.pictureBox2.Location = new System.Drawing.Point(740, 1);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(40, 38);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox2.TabIndex = 5;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
			// 
			// _actionBar
			// 
			this._actionBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this._actionBar.Location = new System.Drawing.Point(740, 1);
			this._actionBar.Name = "_actionBar";
			this._actionBar.Size = new System.Drawing.Size(40, 38);
			this._actionBar.TabIndex = 2;
			this._actionBar.Visible = false;
			// 
			// _textbox
			// 
			this._textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._textbox.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this._textbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._textbox.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._textbox.Location = new System.Drawing.Point(50, 12);
			this._textbox.Name = "_textbox";
			this._textbox.Size = new System.Drawing.Size(680, 16);
			this._textbox.TabIndex = 1;
			this._textbox.TextChanged += new System.EventHandler(this.textbox_TextChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 1);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(40, 38);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// SearchTextBox
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this._actionBar);
			this.Controls.Add(this._textbox);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "SearchTextBox";
			this.Size = new System.Drawing.Size(780, 40);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private EvmeVioActionBar _actionBar;
        private TouchControls.OskTextBox _textbox;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
	}
}
