using System;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Interfaces.InBody.Controls
{
	public class InBodyUserConfigControl : UserConfigurationControl
	{
		#region Fields

		private bool _isInitialized;

		#endregion

		#region Constructors and Destructors

		public InBodyUserConfigControl()
		{
			this.InitializeComponent();

			this.Initialize();

			this._isInitialized = true;
		}

		#endregion

		#region Methods

		protected override void OnLoad(EventArgs e)
		{
			if(EvmeVioApplication.Instance != null)
			{
				EvmeVio.Application.ApplicationHelperTools.ProcessURLPath(System.IO.Path.Combine(System.IO.Path.Combine("$APPLICATION_URL", "help"), "interface_InBody.htm"));
				this._browser.ShowUrl("interface_InBody.htm");
			}
			base.OnLoad(e);
		}

		private void Initialize()
		{
			if(this.DesignMode || EvmeVioApplication.Instance == null)
			{
				return;
			}

			this.SuspendLayout();

			this.BackColor = GUITools.GetColor(EvmeVioColors.Background);

			this.checkBoxActivate.Text = Globalization.GlobalizationManager.Instance.GetString(typeof(InBodyUserConfigControl), "activate");

			if(EvmeVio.Application.EvmeVioApplication.Instance.UserManager.GetCurrentLicense().VersionType == Dongle.VersionType.Professional)
			{
				this.checkBoxActivate.Enabled = false;
				this.checkBoxActivate.Checked = true;
			}
			else
			{
				this.checkBoxActivate.Checked = false;
				this.checkBoxActivate.Enabled = false;
			}

			if(EvmeVioApplication.Instance != null)
			{
				this.labelInbodyOff.Text = EvmeVio.Localization.Application.Inbody_OldInterfaceOff;
			}

			this.labelInbodyOff.Visible = !this.checkBoxActivate.Checked;

			this.ResumeLayout(true);
		}

		public override string GetConfiguration()
		{
			return new InBodyUserConfig { IsActive = this.checkBoxActivate.Checked }.ToXml();
		}

		public override void SetConfiguration(string xml)
		{
			this._isInitialized = false;

			this.checkBoxActivate.Checked = false;

			if(String.IsNullOrEmpty(xml))
			{
				return;
			}

			var config = InBodyUserConfig.FromXml(xml);

			this.CheckForProVersionAndSetCheckboxIsActive(config);

			this._isInitialized = true;

			this.labelInbodyOff.Visible = !this.checkBoxActivate.Checked;
		}

		private void CheckForProVersionAndSetCheckboxIsActive(InBodyUserConfig config)
		{
			if(EvmeVioApplication.Instance.UserManager.GetCurrentLicense().VersionType == Dongle.VersionType.Professional)
			{
				this.checkBoxActivate.Checked = config.IsActive;
				this.checkBoxActivate.Enabled = false;
			}
			else
			{
				this.checkBoxActivate.Enabled = false;
				this.checkBoxActivate.Checked = false;
			}
		}

		private void CheckBoxActivateCheckedChanged(object sender, EventArgs e)
		{
			if(this._isInitialized && this.checkBoxActivate.Checked)
			{
				try
				{
					//Test if there is a problem with this dependency
					axDataCompatiable1 = new global::AxDataCompatiableLib.AxDataCompatiable();
					((global::System.ComponentModel.ISupportInitialize)(axDataCompatiable1)).BeginInit();

					axDataCompatiable1.Dispose();
				}

				catch(Exception)
				{
					this.checkBoxActivate.Checked = false;

					EvmeVioUI.Instance.ShowWarning(Globalization.GlobalizationManager.Instance.GetString(typeof(InBodyUserConfigControl), "warningLookinBody"), Globalization.GlobalizationManager.Instance.GetString(typeof(InBodyUserConfigControl), "warningLookinBodyDescription"), true);
				}
			}

			this.labelInbodyOff.Visible = !this.checkBoxActivate.Checked;
		}

		#endregion

		#region Disposed Events

		protected override void Dispose(bool disposing)
		{
			if(disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox checkBoxActivate;
		private AxDataCompatiableLib.AxDataCompatiable axDataCompatiable1;
		private GUI.Controls.Common.InformationBrowserView _browser;
		private GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
		private System.Windows.Forms.Label labelInbodyOff;

		private void InitializeComponent()
		{
			this.checkBoxActivate = new System.Windows.Forms.CheckBox();
			this._browser = new GUI.Controls.Common.InformationBrowserView();
			this._evmeVioToolPanel = new GUI.Style.Controls.Toolbar.EvmeVioToolBar();
			this.labelInbodyOff = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// checkBoxActivate
			// 
			this.checkBoxActivate.AutoSize = true;
			this.checkBoxActivate.Enabled = false;
			this.checkBoxActivate.Location = new System.Drawing.Point(29, 70);
			this.checkBoxActivate.Name = "checkBoxActivate";
			this.checkBoxActivate.Size = new System.Drawing.Size(161, 17);
			this.checkBoxActivate.TabIndex = 5;
			this.checkBoxActivate.Text = "InBody Schnittstelle ist aktiv";
			this.checkBoxActivate.UseVisualStyleBackColor = true;
			this.checkBoxActivate.CheckedChanged += new System.EventHandler(this.CheckBoxActivateCheckedChanged);
			// 
			// _browser
			// 
			this._browser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right));
			this._browser.Location = new System.Drawing.Point(400, 50);
			this._browser.MaximumSize = new System.Drawing.Size(800, 0);
			this._browser.Name = "_browser";
			this._browser.Padding = new System.Windows.Forms.Padding(30);
			this._browser.Size = new System.Drawing.Size(500, 376);
			this._browser.TabIndex = 32;
			// 
			// _EvmeVioToolPanel
			// 
			this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._evmeVioToolPanel.DrawBackground = true;
			this._evmeVioToolPanel.DrawBottomLine = false;
			this._evmeVioToolPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
			this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
			this._evmeVioToolPanel.Size = new System.Drawing.Size(906, 60);
			this._evmeVioToolPanel.TabIndex = 44;
			// 
			// labelInbodyOff
			// 
			this.labelInbodyOff.Location = new System.Drawing.Point(26, 103);
			this.labelInbodyOff.Name = "labelInbodyOff";
			this.labelInbodyOff.Size = new System.Drawing.Size(324, 131);
			this.labelInbodyOff.TabIndex = 45;
			this.labelInbodyOff.Text = "DIe InBody Schnittstelle ist derzeit nur unter Windows XP und dadurch nicht mit m" +
				"edo.check-Versionen nach 4.2.0 ntuzbar.";
			// 
			// InBodyUserConfigControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.labelInbodyOff);
			this.Controls.Add(this._browser);
			this.Controls.Add(this._evmeVioToolPanel);
			this.Controls.Add(this.checkBoxActivate);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "InBodyUserConfigControl";
			this.Size = new System.Drawing.Size(906, 440);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
