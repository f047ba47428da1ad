using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Modules {

	/// <summary>
	/// Base class for GUI modules with a standard layout
	/// </summary>
	public class ModuleUIBase : UserControl, IModuleUI {

		#region Events

		/// <summary>
		/// Occurs when a module was selected
		/// </summary>
		public event ModuleSelectedEventHandler ModuleSelected;

		public event EventHandler ModuleResized;

		#endregion

		#region Fields

		private Control _currentFocused;
		private string _moduleId;
		private System.ComponentModel.IContainer components;
		private ModuleHeadline _headlinePanel;
		
		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public ModuleUIBase() {
			InitializeComponent();
			Initialize();
		}

		#endregion

		#region Logic

		/// <summary>
		/// Base module initialization
		/// </summary>
		private void Initialize() {
			try {
				// Style colors are skipped in the designer and before the application exists, so
				// the control can still be opened in the designer.
				if(!this.DesignMode && EvmeVioApplication.Instance != null) {
					this.BackColor = GUITools.GetColor(EvmeVioColors.Background);
					this.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
				}
			}
			catch(Exception ex) {
				// Errors here are only logged, so the module is still created with its default
				// colors.
				LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
			}
		}

		protected override void OnControlAdded(ControlEventArgs e) {
			// Only direct children are watched; controls nested inside them do not light up the
			// headline.
			e.Control.GotFocus += Control_GotFocus;
			e.Control.LostFocus += Control_LostFocus;
		}

		protected override void OnControlRemoved(ControlEventArgs e) {
			e.Control.GotFocus -= Control_GotFocus;
			e.Control.LostFocus -= Control_LostFocus;
		}

		private void Control_GotFocus(object sender, EventArgs e) {
			_headlinePanel.IsActive = true;

			var c = sender as Control;
			// The event is raised only when focus moves to another child, not on each repeated
			// focus of the same control.
			if(c != _currentFocused) {
				_currentFocused = c;

				if(ModuleSelected != null) {
					ModuleSelected(_moduleId);
				}

				InternalControlFocused(_currentFocused);
			}
		}

		private void Control_LostFocus(object sender, EventArgs e) {
			// Losing focus clears the remembered child, so FocusCurrentElement returns false until
			// a child gets focus again.
			_currentFocused = null;
			_headlinePanel.IsActive = false;
		}

		protected virtual void InternalControlFocused(Control c) {
			//Base implementation does nothing
		}

		protected override void OnGotFocus(EventArgs e) {
			_headlinePanel.IsActive = true;

			if(ModuleSelected != null) {
				ModuleSelected(_moduleId);
			}
		}

		protected override void OnResize(EventArgs e) {
			if(ModuleResized != null) {
				// The container stacks its modules again on this event, unless it is still placing
				// them.
				ModuleResized(this, e);
			}
			base.OnResize(e);
		}

		protected override void OnLostFocus(EventArgs e) {
			_headlinePanel.IsActive = false;
		}   
        
		private void _headlinePanel_Click(object sender, EventArgs e) {
			FocusFirstElement();
		}

		protected override void OnClick(EventArgs e) {
			FocusFirstElement();
			base.OnClick(e);
		}

		/// <summary>
		/// Prepare the module for the given modul datasets
		/// </summary>
		/// <param name="datasets">The datasets the module can handle</param>
		/// <returns>True if the module sets are prepared, otherwise False</returns>
		public virtual bool PrepareData(List<ModuleDataSet> datasets) {
			return true;
		}

		/// <summary>
		/// Reset the modul to the supplied data
		/// </summary>
		/// <param name="id">The module ID</param>
		/// <param name="info">The module info</param>
		/// <returns>True if the modul could be reseted, False otherwise</returns>
		public virtual bool Reset(string id, ModuleInfo info) {
			// The id is stored for the ModuleSelected events, so the container can find the
			// selected module.
			this._moduleId = id;
			_headlinePanel.Headline = info.DisplayName;
			return true;
		}

		/// <summary>
		/// Fill the supplied module datasets
		/// </summary>
		/// <param name="datasets">The module datasets that have to be filled</param>
		/// <returns>True if the modul datasets are filled, otherwise False</returns>
		public virtual bool FillData(List<ModuleDataSet> datasets) {
			return true;
		}

		/// <summary>
		/// Retrieve the check input data from the user interface
		/// </summary>
		/// <param name="datasets">The datasets to fill</param>
		/// <returns>True if the datasets were filled with information from the user interface, otherwise False</returns>
		public virtual bool CollectData(List<ModuleDataSet> datasets) {
			return true;
		}

		/// <summary>
		/// Perform a validation of the current check datas
		/// </summary>
		/// <returns>True if the check data seems to be valid, otherwise False</returns>
		public virtual bool CheckDataValid() {
			return true;
		}

		/// <summary>
		/// Perform a validation of the current user interface
		/// </summary>
		/// <returns>True if the user interface seems to be valid, otherwise False</returns>
		public virtual bool CheckRequiredFields() {
			return true;
		}

		/// <summary>
		/// Returns the module as control
		/// </summary>
		/// <returns>The module as control</returns>
		public Control GetControl() {
			return this;
		}
		
		/// <summary>
		/// Gives the focus to the modules first element
		/// </summary>
		/// <returns>True if the first element could recieve the focus, otherwiese False</returns>
		public virtual bool FocusFirstElement() {
			return Focus();
		}
		
		/// <summary>
		/// Gives the focus to the current focused module
		/// </summary>
		/// <returns>True if the current focused module can recieve the focus, otherwise False</returns>
		public virtual bool FocusCurrentElement() {
			if(_currentFocused == null) {
				return false;
			}

			return _currentFocused.Focus();
		}

		#endregion

		#region Component Designer generated code

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this._headlinePanel = new EvmeVio.GUI.Controls.Modules.ModuleHeadline();
			this.SuspendLayout();
			this._headlinePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._headlinePanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._headlinePanel.Headline = "Test";
			this._headlinePanel.IsActive = false;
			this._headlinePanel.Location = new System.Drawing.Point(0, 0);
			this._headlinePanel.Name = "_headlinePanel";
			this._headlinePanel.Size = new System.Drawing.Size(690, 20);
			this._headlinePanel.TabIndex = 0;
			this._headlinePanel.Click += new System.EventHandler(this._headlinePanel_Click);
			// 
			// ModuleUIBase
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._headlinePanel);
			this.Name = "ModuleUIBase";
			this.Size = new System.Drawing.Size(690, 300);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
