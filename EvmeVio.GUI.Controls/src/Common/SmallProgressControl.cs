/*
 * Combines a 50×50 logo picture box, a label and a marquee progress bar into a 298×59 panel. It
 * exposes the picture's Image, the label's Text and the bar's Value as its own properties.
 */
namespace EvmeVio.GUI.Controls.Common
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class SmallProgressControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox _pictureLogo;
		private System.Windows.Forms.Label _text;
		private System.Windows.Forms.ProgressBar _progress;
		
		public SmallProgressControl()
		{
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
		}

		public Image Image 
		{
			get 
			{
				return _pictureLogo.Image;
			}
			set 
			{
				_pictureLogo.Image = value;
			}
		}

		public string LabelText 
		{
			get 
			{
				return _text.Text;
			}
			set 
			{
				_text.Text = value;
			}
		}
		
		/// <summary>
		/// Passes straight through to ProgressBar.Value, which throws ArgumentOutOfRangeException
		/// outside Minimum to Maximum, here the defaults 0 to 100. In Marquee style the bar
		/// animates continuously instead of showing this value.
		/// </summary>
		public int Value 
		{
			get 
			{
				return _progress.Value;
			}
			set 
			{
				_progress.Value = value;
			}
		}

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode muss nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this._pictureLogo = new System.Windows.Forms.PictureBox();
			this._text = new System.Windows.Forms.Label();
			this._progress = new System.Windows.Forms.ProgressBar();
			((System.ComponentModel.ISupportInitialize)(this._pictureLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// _pictureLogo
			// 
			this._pictureLogo.Anchor = (System.Windows.Forms.AnchorStyles.Left);
			this._pictureLogo.Location = new System.Drawing.Point(3, 4);
			this._pictureLogo.Name = "_pictureLogo";
			this._pictureLogo.Size = new System.Drawing.Size(50, 50);
			this._pictureLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._pictureLogo.TabIndex = 0;
			this._pictureLogo.TabStop = false;
			// 
			// _text
			// 
			this._text.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._text.Location = new System.Drawing.Point(59, 10);
			this._text.Name = "_text";
			this._text.Size = new System.Drawing.Size(236, 13);
			this._text.TabIndex = 2;
			this._text.Text = "Fortschritt";
			// 
			// _progress
			// 
			this._progress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._progress.Location = new System.Drawing.Point(61, 26);
			this._progress.MarqueeAnimationSpeed = 10;
			this._progress.Name = "_progress";
			this._progress.Size = new System.Drawing.Size(234, 22);
			this._progress.Step = 1;
			this._progress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this._progress.TabIndex = 3;
			// 
			// SmallProgressControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._progress);
			this.Controls.Add(this._text);
			this.Controls.Add(this._pictureLogo);
			this.Name = "SmallProgressControl";
			this.Size = new System.Drawing.Size(298, 59);
			((System.ComponentModel.ISupportInitialize)(this._pictureLogo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
