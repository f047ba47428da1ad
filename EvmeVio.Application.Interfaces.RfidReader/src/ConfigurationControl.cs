/*
 * Edits the RFID reader settings in a WinForms panel. SetConfiguration parses the XML, sets the
 * two check boxes and fills the device list from the readers the PC/SC layer currently reports.
 * GetConfiguration reads the controls back into XML. The active check box controls whether the
 * other inputs are enabled, through CbActiveCheckedChanged. Reading the selected device can itself
 * uncheck the active box when no real device is chosen, so the produced XML never pairs IsActive
 * with an empty name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Extensions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.RfidReader
{
    public class ConfigurationControl :  UserConfigurationControl
	{
		private delegate string GetConfigurationDelegate();
        private System.ComponentModel.IContainer components;
        private EvmeVio.GUI.Controls.Common.FilledGroupBox _groupSignature;
        private System.Windows.Forms.ComboBox _cbDeviceName;
        private System.Windows.Forms.CheckBox _cbActive;
        private System.Windows.Forms.Label _labelDevice;
        private EvmeVio.GUI.Controls.Common.InformationBrowserView _infoBrowser;
        private System.Windows.Forms.CheckBox _cbBeep;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;

        

		/// <summary>
		/// Labels get localized texts only after the designer has set its default captions, so Init
		/// must run after InitializeComponent.
		/// </summary>
		public ConfigurationControl()
        {
	        InitializeComponent();
            Init();
        }

        private void Init()
        {
            _cbActive.Text = EvmeVio.Localization.Application.UserConfig_RfidActivate;
            _labelDevice.Text = EvmeVio.Localization.Application.UserConfig_RfidDevice;
            _cbBeep.Text = EvmeVio.Localization.Application.UserConfig_RfidBeep;
        }
		
        
        
        
        
		/// <summary>
		/// Rebuilds the device list from scratch and discards the designer's sample entries. A
		/// saved name that no reader reports is kept as the first item with a "* " prefix and is
		/// selected: saved "X" with readers {"A","B"} gives "* X", "A", "B", with "* X" selected.
		/// With no readers and no saved name, a localized placeholder carrying an empty value is
		/// added and activation is switched off.
		/// </summary>
		private void GetAvailableReadersForCBDeviceName(UserConfiguration config)
		{
			// ListReaders returns an empty array instead of throwing when the smart card layer
			// fails.
			string[] rfidReaders = RFIDReaderInterface.ListReaders();

			_cbDeviceName.Items.Clear();
			if (!string.IsNullOrEmpty(config.DeviceName) && !rfidReaders.Any(r => r == config.DeviceName))
			{
				var item = new SimpleTextListItem("* " + config.DeviceName, config.DeviceName);
				_cbDeviceName.Items.Add(item);
				_cbDeviceName.SelectedItem = item;
			}

			if (rfidReaders != null)
			{
				foreach (string rfidReader in rfidReaders)
				{
					var item = new SimpleTextListItem(rfidReader, rfidReader);
					_cbDeviceName.Items.Add(item);
					if (rfidReader == config.DeviceName)
					{
						_cbDeviceName.SelectedItem = item;
					}
				}
			}

			if (_cbDeviceName.Items.Count == 0)
			{
				// The empty value marks this entry as not a device, and GetSelectedDeviceName
				// treats it that way.
				_cbDeviceName.Items.Add(new SimpleTextListItem(EvmeVio.Localization.Application.UserConfig_RFIDNoDevice, string.Empty));
                _cbActive.Checked = false;
			}
		}

	    /// <summary>
	    /// Loads the help page into the side browser before the base load logic runs.
	    /// </summary>
	    protected override void OnLoad(EventArgs e)
	    {
            _infoBrowser.ShowUrl("interface_rfidreader.htm");
            base.OnLoad(e);
	    }

	    public override void SetConfiguration(string xml)
        {
            UserConfiguration config = UserConfiguration.FromXml(xml);
            _cbActive.Checked = config.IsActive;
            _cbBeep.Checked = config.Beep;
            GetAvailableReadersForCBDeviceName(config);
        }

		/// <summary>
		/// When called off the UI thread, the method runs itself again through InvokeSafe and
		/// returns the string the lambda stored in result.
		/// </summary>
		public override string GetConfiguration()
		{
			if (InvokeRequired)
			{
			    string result = string.Empty;
			    this.InvokeSafe(() => {result = GetConfiguration(); });
                return result;
			}
            // DeviceName is evaluated first in the initializer. GetSelectedDeviceName may uncheck
            // _cbActive, so IsActive is read after that change.
            UserConfiguration config = new UserConfiguration
            {
                DeviceName = GetSelectedDeviceName(),
                IsActive = _cbActive.Checked,
                Beep = _cbBeep.Checked
            };
            return config.ToXml();
        }

        /// <summary>
        /// Returns the chosen device's stored value. It returns empty when nothing is selected,
        /// when the item is not a list item, or when the placeholder is selected. In those cases it
        /// also unchecks activation, which disables the device inputs through
        /// CbActiveCheckedChanged.
        /// </summary>
        private string GetSelectedDeviceName()
		{
			if (_cbDeviceName.Items.Count == 0 || _cbDeviceName.SelectedItem == null || !(_cbDeviceName.SelectedItem is SimpleTextListItem))
			{
				_cbActive.Checked = false;
				return string.Empty;
			}
			SimpleTextListItem itemObject = (SimpleTextListItem)_cbDeviceName.SelectedItem;
			if (string.IsNullOrEmpty((string)itemObject.DataObject))
			{
                _cbActive.Checked = false;
				return string.Empty;
			}
			return (string)itemObject.DataObject;
		}

	    /// <summary>
	    /// Keeps the device label, the list and the beep option enabled only while the reader is
	    /// activated.
	    /// </summary>
	    private void CbActiveCheckedChanged(object sender, EventArgs e)
	    {
	        _labelDevice.Enabled = _cbDeviceName.Enabled = _cbBeep.Enabled =  _cbActive.Checked;
	    }

            

		private void _buttonSetRegistry_Click(object sender, System.EventArgs e)
		{
		    
		}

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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupSignature = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this._labelDevice = new System.Windows.Forms.Label();
            this._cbBeep = new System.Windows.Forms.CheckBox();
            this._cbDeviceName = new System.Windows.Forms.ComboBox();
            this._cbActive = new System.Windows.Forms.CheckBox();
            this._infoBrowser = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._groupSignature.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupSignature
            // 
            this._groupSignature.Collapsible = false;
            this._groupSignature.Controls.Add(this._labelDevice);
            this._groupSignature.Controls.Add(this._cbBeep);
            this._groupSignature.Controls.Add(this._cbDeviceName);
            this._groupSignature.Controls.Add(this._cbActive);
            this._groupSignature.FillWidth = -1;
            this._groupSignature.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._groupSignature.GroupBackColor = System.Drawing.Color.White;
            this._groupSignature.GroupBackColorLight = System.Drawing.Color.White;
            this._groupSignature.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._groupSignature.IsCollapsed = false;
            this._groupSignature.Location = new System.Drawing.Point(40, 67);
            this._groupSignature.Name = "_groupSignature";
            this._groupSignature.NotCollapsedHeight = 0;
            this._groupSignature.Size = new System.Drawing.Size(354, 215);
            this._groupSignature.TabIndex = 14;
            this._groupSignature.TabStop = false;
            this._groupSignature.Text = "RFID Reader";
            // 
            // _labelDevice
            // 
            this._labelDevice.AutoSize = true;
            this._labelDevice.Enabled = false;
            this._labelDevice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDevice.Location = new System.Drawing.Point(25, 78);
            this._labelDevice.Name = "_labelDevice";
            this._labelDevice.Size = new System.Drawing.Size(38, 13);
            this._labelDevice.TabIndex = 2;
            this._labelDevice.Text = "Gerät:";
            // 
            // _cbBeep
            // 
            this._cbBeep.AutoSize = true;
            this._cbBeep.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbBeep.Location = new System.Drawing.Point(24, 136);
            this._cbBeep.Name = "_cbBeep";
            this._cbBeep.Size = new System.Drawing.Size(151, 17);
            this._cbBeep.TabIndex = 15;
            this._cbBeep.Text = "Ton bei Kundenerkennung";
            this._cbBeep.UseVisualStyleBackColor = true;
            this._cbBeep.Visible = false;
            // 
            // _cbDeviceName
            // 
            this._cbDeviceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbDeviceName.Enabled = false;
            this._cbDeviceName.FormattingEnabled = true;
            this._cbDeviceName.Items.AddRange(new object[] {
            "GAT_Writer_6000F",
            "GAT_Writer_6000_ISO",
            "GAT_Writer_5200",
            "GAT_Writer_5250",
            "GAT_Writer_5300"});
            this._cbDeviceName.Location = new System.Drawing.Point(24, 95);
            this._cbDeviceName.Name = "_cbDeviceName";
            this._cbDeviceName.Size = new System.Drawing.Size(308, 21);
            this._cbDeviceName.TabIndex = 1;
            // 
            // _cbActive
            // 
            this._cbActive.AutoSize = true;
            this._cbActive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbActive.Location = new System.Drawing.Point(24, 42);
            this._cbActive.Name = "_cbActive";
            this._cbActive.Size = new System.Drawing.Size(129, 17);
            this._cbActive.TabIndex = 0;
            this._cbActive.Text = "RFID Leser aktivieren";
            this._cbActive.UseVisualStyleBackColor = true;
            this._cbActive.CheckedChanged += new System.EventHandler(this.CbActiveCheckedChanged);
            // 
            // _infoBrowser
            // 
            this._infoBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._infoBrowser.DocumentText = "";
            this._infoBrowser.Location = new System.Drawing.Point(400, 66);
            this._infoBrowser.Name = "_infoBrowser";
            this._infoBrowser.Padding = new System.Windows.Forms.Padding(30);
            this._infoBrowser.Size = new System.Drawing.Size(603, 374);
            this._infoBrowser.TabIndex = 24;
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(1003, 60);
            this._evmeVioToolPanel.TabIndex = 44;
            // 
            // ConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._infoBrowser);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this._groupSignature);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ConfigurationControl";
            this.Size = new System.Drawing.Size(1003, 440);
            this._groupSignature.ResumeLayout(false);
            this._groupSignature.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
