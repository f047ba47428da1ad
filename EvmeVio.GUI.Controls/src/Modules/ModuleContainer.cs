using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Localization;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Style.Controls.Tabbing;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls.Modules {
    using Customer = EvmeVio.Application.DataObjects.Customer;

	/// <summary>
	/// Container for single modules
	/// </summary>
	public class ModuleContainer : UserControl {

		#region Events

		/// <summary>
		/// Occurs when a module is selected
		/// </summary>
		public event ModuleSelectedEventHandler ModuleSelected;

		#endregion

		#region Fields

		private readonly EventHandler _resizedHandler;
		private readonly ModuleSelectedEventHandler _selectedHandler;

		private Customer _currentCustomer;
		private ModuleStructureDisplayType _displayType;
		private bool isInitializing = false;
		private IModule _focusedModule;

		private ModuleGroup _group;
		private IModule[] _modules;
		private string _templateId;

		#region Components

		private System.ComponentModel.IContainer components;
		private Panel _modulePanel;
		private EvmeVioTabControl _tabControl;
		#endregion

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public ModuleContainer() {
			InitializeComponent();

			_selectedHandler = new ModuleSelectedEventHandler(Controller_ModuleSelected);
			_resizedHandler = new EventHandler(Controller_ModuleResized);
		}

		#endregion

		#region Accessors

		/// <summary>
		/// Gets the module instances
		/// </summary>
		public IModule[] Modules {
			get {
				return _modules;
			}
		}

		#endregion

		#region Logic

		/// <summary>
		/// Gives the focus to the first element in the current layout
		/// </summary>
		/// <returns>True if the first element can recieve the focus, otherwise False</returns>
		internal bool FocusFirstElement() {
			return _modules == null || _modules.Length == 0 ? false : _modules[0].Controller.FocusFirstElement();
		}

		/// <summary>
		/// Gives the focus to the current focused module
		/// </summary>
		/// <returns>True if the current focused module can recieve the focus, otherwise False</returns>
		internal bool FocusCurrentElement() {
			if(_focusedModule == null) {
				return false;
			}

			return _focusedModule.Controller.FocusCurrentElement();
		}

		/// <summary>
		/// Mark all current modules as not on the screen
		/// </summary>
		private void UnmarkCurrentModules() {
			if(_modules != null) {
				foreach(var module in _modules) {
					module.Controller.OnScreen = false;
				}
			}
		}

		/// <summary>
		/// Mark all current modules as on the screen
		/// </summary>
		private void MarkCurrentModules() {
			if(_modules != null) {
				foreach(var module in _modules) {
					module.Controller.OnScreen = true;
				}
			}
		}

		/// <summary>
		/// Event handler for module selection events
		/// </summary>
		/// <param name="moduleId">The selected module's id</param>
		private void Controller_ModuleSelected(string moduleId) {
			// The loop has no null check on the array; it runs only for modules this container has
			// subscribed to, which happens after the array is set.
			foreach(var module in _modules) {
				if(module.ID == moduleId) {
					_focusedModule = module;
					break;
				}
			}

			// The event is raised even when no module matches the id, in which case the focused
			// module stays unchanged.
			if(ModuleSelected != null) {
				ModuleSelected(moduleId);
			}
		}

		/// <summary>
		/// Write the modules check data
		/// </summary>
		/// <returns></returns>
		internal bool WriteCheckDataForCurrentCustomer() {
			// Every module is written even after a failure, so the user sees one warning per
			// failing module and the result is true only if all saved completely.
			var allsuccess = true;
			if(_modules != null) {
				foreach(var module in _modules) {
					var response = module.Controller.WriteCheckDataForCurrentCustomer();
					if(response != WriteCheckDataResponse.CheckDataCompleteSaved) {
						allsuccess = false;

						// Any response other than these two only turns the result false, without a
						// warning.
						if(response == WriteCheckDataResponse.CurrentCustomerIsEmpty) {
							//Display an error message to the user
							EvmeVioUI.Instance.ShowWarning(SystemStrings.ModuleContainer_ErrorCustomerNullHeadline, SystemStrings.ModuleContainer_ErrorCustomerNullText, true);
						}

						if(response == WriteCheckDataResponse.InvalidData) {
							EvmeVioUI.Instance.ShowWarning(SystemStrings.ModuleContainer_ErrorInvalidDataHeadline, string.Format(SystemStrings.ModuleContainer_ErrorInvalidDataText, module.Info.DisplayName), true);
						}
					}
				}
			}

			return allsuccess;
		}

		/// <summary>
		/// Refresh the check data
		/// </summary>
		/// <param name="customer">The current customer</param>
		/// <returns>True if the new check data were displayed, otherwise False</returns>
		internal bool RefreshData(Customer customer) {
			var allsuccess = true;
			// This loop assumes the module array and the customer are set; both are null before
			// the first ShowModules call.
			foreach(var module in _modules) {
				if(!module.Controller.ShowCheckDataForCustomer(customer.Internal.InternalId)) {
					allsuccess = false;

					//Display an error message to the user
					EvmeVioUI.Instance.ShowWarning(SystemStrings.ModuleContainer_ErrorLoadingModuleDataHeadline, string.Format(SystemStrings.ModuleContainer_ErrorLoadingModuleDataText, module.Info.DisplayName), true);
				}
			}
			return allsuccess;
		}

		/// <summary>
		/// Switch to another customer
		/// </summary>
		/// <param name="customer">The new customer</param>
		/// <returns>True if the check can be switched to the new customer, otherwise False</returns>
		internal bool SwitchCustomer(Customer customer) {
			// The previous customer is kept so it can be restored if saving or loading fails for
			// any module.
			var mb = ModuleBroker.Instance;
			var oldCustomer = mb.CurrentCustomer;

			var allsuccess = true;
			if(_modules != null) {
				foreach(var module in _modules) {
					// Every module is asked to save even after one fails, so each failure raises
					// its own warning; one failure is enough to block the switch.
					var response = module.Controller.WriteCheckDataForCurrentCustomer();
					if(response != WriteCheckDataResponse.CheckDataCompleteSaved) {
						allsuccess = false;

						if(response == WriteCheckDataResponse.CurrentCustomerIsEmpty) {
							//Display an error message to the user
							EvmeVioUI.Instance.ShowWarning(SystemStrings.ModuleContainer_ErrorCustomerNullHeadline, SystemStrings.ModuleContainer_ErrorCustomerNullText, true);
						}

						if(response == WriteCheckDataResponse.InvalidData) {
							//Display an error message to the user
							EvmeVioUI.Instance.ShowWarning(SystemStrings.ModuleContainer_ErrorInvalidDataHeadline, string.Format(SystemStrings.ModuleContainer_ErrorInvalidDataText, module.Info.DisplayName), true);
						}
					}
				}
			}

			if(allsuccess) {
				// The broker's customer is set before loading, so modules that read it while
				// showing data see the new customer.
				mb.CurrentCustomer = customer;

				foreach(var module in _modules ?? new IModule[0]) {
					// Loading continues past a failed module so every module that could not load
					// raises its own warning.
					if(!module.Controller.ShowCheckDataForCustomer(customer.Internal.InternalId)) {
						allsuccess = false;

						//Display an error message to the user
						EvmeVioUI.Instance.ShowWarning(SystemStrings.ModuleContainer_ErrorLoadingModuleDataHeadline, string.Format(SystemStrings.ModuleContainer_ErrorLoadingModuleDataText, module.Info.DisplayName), true);
					}
				}
			}

			//Check if and error occured and the customer is not allowed to switch
			if(!allsuccess) {
				mb.CurrentCustomer = oldCustomer;
			}

			return allsuccess;
		}

		/// <summary>
		/// Check wether the current modules are valid
		/// </summary>
		/// <returns>True if all modules are in a valid state, otherwise False</returns>
		public bool CheckInputValid() {
			bool valid = true;
			if(_modules != null) {
				foreach(var module in _modules) {
					// The &= operator always calls every module's check, even after one returned
					// false, so each module can mark its own invalid input.
					valid &= module.Controller.CheckCurrentInput();
				}
			}

			return valid;
		}

		/// <summary>
		/// Check wether the current modules are valid
		/// </summary>
		/// <returns>True if all modules are in a valid state, otherwise False</returns>
		private bool CheckRequiredFields() {
			bool valid = true;
			foreach(var module in _modules) {
				valid &= module.Controller.CheckRequiredFields();
			}

			return valid;
		}

		/// <summary>
		/// Show the given modules and display them in the given template
		/// </summary>
		/// <param name="modules">The modules to display</param>
		/// <param name="templateId">The ID of the template to display</param>
		/// <param name="group">The group the modules belong to</param>
		/// <param name="currentCustomer">The current customer</param>
		/// <param name="displayType">The type how the module structure should be displayed</param>
		/// <param name="navInfo">Navigation information for the display</param>
		public void ShowModules(IModule[] modules, string templateId, ModuleGroup group, Customer currentCustomer, ModuleStructureDisplayType displayType, CheckUpNavigationInfo navInfo) {
			// Old modules are unmarked and unsubscribed before the fields change; after the
			// assignment the old handlers could no longer be removed.
			UnmarkCurrentModules();

			if(_modules != null) {
				// Subscriptions are removed here and again in ClearContainer; removing a handler
				// that is not attached has no effect, so this is harmless.
				foreach(var module in this.Modules) {
					module.Controller.ModuleSelected -= _selectedHandler;
					module.Controller.ModuleResized -= _resizedHandler;
				}
			}

			_modules = modules;
			_templateId = templateId;
			_group = group;
			_currentCustomer = currentCustomer;

			InitModules(displayType, navInfo);
			MarkCurrentModules();
		}

		private void InitModules(ModuleStructureDisplayType displayType, CheckUpNavigationInfo navInfo) {
			// This flag makes Controller_ModuleResized ignore resizes caused while the controls
			// are placed, and the layout code positions them itself.
			isInitializing = true;
			_displayType = displayType;

			ClearContainer();

			//Don't use tabpages if there's only one module
			if(_modules.Length <= 1) {
				_displayType = ModuleStructureDisplayType.List;
			}

			if(_displayType == ModuleStructureDisplayType.TabPages) {
				_modulePanel.Visible = true;
				_tabControl.Visible = false;
				InitListPageLayoutForFormerTab(navInfo);
			}
			else {
				_modulePanel.Visible = true;
				_tabControl.Visible = false;
				InitListPageLayout();
			}

			isInitializing = false;
		}

		/// <summary>
		/// Initializes the layout arangement for the former TabPages layout,
		/// loading only the modules that belong to the given tab index.
		/// </summary>
		private void InitListPageLayoutForFormerTab(CheckUpNavigationInfo navInfo) {
			SuspendLayout();
			_focusedModule = null;
			_modulePanel.Controls.Clear();
			int top = 0;
			int tabIndex = 0;
			if(_modules != null) {
				var structure = EvmeVioApplication.Instance.Modules.GetStructureInfoForGroup(_templateId, _group);
				foreach(var module in _modules) {
					try {
						if(module == null)
							continue;

						// Every module loads data and gets a selection handler, even one skipped
						// below for another tab; only shown modules get a resize handler.
						module.Controller.ShowCheckDataForCustomer(_currentCustomer.Internal.InternalId);
						module.Controller.ModuleSelected += _selectedHandler;
						var c = module.Controller.GetControl();

						// A module with no structure entry makes GetTabIndexForModule return null,
						// so it is treated as tab id -1.
						var tabEntry = GetTabIndexForModule(module, structure);
						if((tabEntry == null ? -1 : tabEntry.TabId) != navInfo.TabId)
							continue;

						c.Parent = null;
						_modulePanel.Controls.Add(c);
						c.Left = 0;
						c.Top = top;
						c.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
						c.Width = _modulePanel.Width;
						// Controls are stacked by height, for example heights 120 and 80 give tops
						// 0 and 120 and a panel height of 200.
						top += c.Height;
						tabIndex++;
						// Tab order starts at 1 and follows the stacking order.
						c.TabIndex = tabIndex;
						module.Controller.ModuleResized += _resizedHandler;
					}
					catch(Exception ex) {
						MessageBox.Show("Module: " + module.ID + "\r\n" + ex);
					}
				}
			}

			_modulePanel.Height = top;
			if(_modules != null && _modules.Length > 0) {
				// Focus goes to the first module in the array, even if it was skipped here for
				// another tab.
				_modules[0].Controller.FocusFirstElement();
			}
			ResumeLayout(true);
			//This hack is since the DirtyRectangle does not contain the correct region, workaround for
			//a huge performance hit
			AutoScrollPosition = new Point(0, 0);
		}

		/// <summary>
		/// Initializes the layout arangement for the ListPage layout,
		/// loading all modules and positioning them one below the other.
		/// </summary>
		private void InitListPageLayout() {
			SuspendLayout();
			_focusedModule = null;
			_modulePanel.Controls.Clear();
			int top = 0;
			int tabIndex = 0;
			if(_modules != null) {
				foreach(var module in _modules) {
					try {
						if(module != null) {
							module.Controller.ShowCheckDataForCustomer(_currentCustomer.Internal.InternalId);
							module.Controller.ModuleSelected += _selectedHandler;
							var c = module.Controller.GetControl();
							c.Parent = null;
							_modulePanel.Controls.Add(c);
							c.Left = 0;
							c.Top = top;
							c.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
							c.Width = _modulePanel.Width;
							top += c.Height;
							tabIndex++;
							c.TabIndex = tabIndex;
							module.Controller.ModuleResized += _resizedHandler;
						}
					}
					catch(Exception ex) {
						MessageBox.Show("Module: " + module.ID + "\r\n" + ex);
					}
				}
			}
			_modulePanel.Height = top;
			if(_modules != null && _modules.Length > 0) {
				_modules[0].Controller.FocusFirstElement();
			}
			ResumeLayout(true);
			//This hack is since the DirtyRectangle does not contain the correct region, workaround for
			//a huge performance hit
			AutoScrollPosition = new Point(0, 0);
		}

		private void InitTabPageLayout(CheckUpNavigationInfo navInfo) {
			//This hack is since the DirtyRectangle does not contain the correct region, workaround for
			//a huge performance hit
			AutoScrollPosition = new Point(0, 0);

			var structure = EvmeVioApplication.Instance.Modules.GetStructureInfoForGroup(_templateId, _group);

			if(_modules == null)
				return;

			var top = new Dictionary<TabPage, int>();
			foreach(var module in _modules) {
				try {
					if(module == null)
						continue;

					module.Controller.ShowCheckDataForCustomer(_currentCustomer.Internal.InternalId);
					module.Controller.ModuleSelected += _selectedHandler;
					var c = module.Controller.GetControl();
					c.Parent = null;
					string headline = null;
					var tabEntry = GetTabIndexForModule(module, structure);
					var tabId = -1;
					if(tabEntry != null) {
						tabId = tabEntry.TabId;
						headline = tabEntry.Headline;
					}

					// Tab ids are positions in the tab collection, so a module opens a new page
					// when its id is unknown or no page exists yet at that position.
					if(tabId == -1 || tabId >= _tabControl.TabPages.Count) {
						var tp = new TabPage(module.Info.DisplayName);
						_tabControl.TabPages.Add(tp);
						if(headline != null)
							tp.Text = headline;

						tp.BackColor = GUITools.GetColor(EvmeVioColors.Background);
						tp.Padding = new Padding(0, 20, 0, 0);

						var scrollPanel = new Panel();
						tp.Controls.Add(scrollPanel);
						scrollPanel.Dock = DockStyle.Fill;
						scrollPanel.AutoScroll = true;

						scrollPanel.Controls.Add(c);

						c.Top = 0;
						c.Left = 0;
						c.Width = tp.Width;
						c.Font = this.Font;

						c.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
						top.Add(tp, c.Height);
					}
					else {
						var tp = _tabControl.TabPages[tabId];
						// The first module of a page fills the height table and each later module
						// is placed below the one before it.
						int pos = top[tp];
						tp.Controls[0].Controls.Add(c);
						c.Top = pos;
						tp.BackColor = GUITools.GetColor(EvmeVioColors.Background);
						if(headline != null)
							tp.Text = headline;
						c.Left = 0;
						c.Width = tp.Width;
						c.Font = this.Font;

						c.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
						pos += c.Height;
						top[tp] = pos;
					}
					module.Controller.ModuleResized += _resizedHandler;
				}
				catch(Exception ex) {
					MessageBox.Show("Module: " + module.ID + "\r\n" + ex);
				}
			}

			foreach(TabPage tp in _tabControl.TabPages) {
				foreach(Control c in tp.Controls) {
					var rect = tp.ClientRectangle;
					c.Width = rect.Width - 5;
				}
			}
		}

		/// <summary>
		/// Gets the modules tab index
		/// </summary>
		/// <param name="module">The module to get the tab index for</param>
		/// <returns>The modules structure entry or null if unknown</returns>
		private ModuleStructureEntry GetTabIndexForModule(IModule module, ModuleStructureEntry[] moduleStructure) {
			for(var i = 0; i < moduleStructure.Length; i++) {
				if(moduleStructure[i].ModuleId == module.ID)
					return moduleStructure[i];
			}
			return null;
		}

		/// <summary>
		/// Removes all modules from the container
		/// </summary>
		public void ClearContainer() {
			UnmarkCurrentModules();

			if(_modules != null) {
				foreach(var module in this.Modules) {
					module.Controller.ModuleSelected -= _selectedHandler;
					module.Controller.ModuleResized -= _resizedHandler;
				}
			}

			// Tops are reset before the controls are removed, so a later stacking pass starts at
			// zero.
			foreach(Control c in _modulePanel.Controls) {
				c.Top = 0;
			}

			_modulePanel.Controls.Clear();
			foreach(TabPage tp in _tabControl.TabPages) {
				foreach(Control c in tp.Controls[0].Controls) {
					c.Top = 0;
				}
				// Each tab page is expected to hold a single scroll panel as its first child, as
				// InitTabPageLayout builds it.
				tp.Controls[0].Controls.Clear();
				tp.Controls.Clear();
			}

			// Errors while clearing the tab pages or hiding the controls are swallowed so that
			// clearing always completes.
			try {
				_tabControl.TabPages.Clear();
				_modulePanel.Visible = false;
				_tabControl.Visible = false;
			}
			catch(Exception) {
				//Ignore for the moment ...
			}
		}

		private void Controller_ModuleResized(object sender, EventArgs args) {
			if(isInitializing) {
				return;
			}
			
			// The list layout stacks again only the controls still on the module panel, in array
			// order, and sets the panel height to their sum.
			if(_displayType == ModuleStructureDisplayType.List) {
				int top = 0;
				if(_modules != null) {
					foreach(var module in _modules) {
						if(module != null) {
							var c = module.Controller.GetControl();
							if(c.Parent == _modulePanel) {
								c.Top = top;
								top += c.Height;
							}
						}
					}

					_modulePanel.Height = top;
				}
			}

			if(_displayType == ModuleStructureDisplayType.TabPages) {
				// In the tab layout only the siblings of the resized control are stacked again.
				var c = ((IModuleController)sender).GetControl();
				if(c.Parent == null) {
					return;
				}

				int top = 0;
				foreach(Control control in c.Parent.Controls) {
					control.Top = top;
					top += control.Height;
				}

				if(c.Parent == _modulePanel) {
					_modulePanel.Height = top;
				}
			}
		}

		#endregion

		#region Graphics

		/// <summary>
		/// Resize event
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected override void OnResize(EventArgs e) {
			if(_displayType == ModuleStructureDisplayType.TabPages) {
				ResizeModuleTabs();
			}
			else {
				ResizeModuleList();
			}

			base.OnResize(e);
		}

		private void ResizeModuleTabs() {
		}

		private void ResizeModuleList() {
			foreach(Control c in _modulePanel.Controls) {
				// The 10 pixels leave room beside the modules, for example a width of 550 gives
				// modules 540 pixels wide.
				c.Width = _modulePanel.Width - 10;
			}
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Bereinigung aller verwendeten Ressourcen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				// The components container is not disposed here.
				if(components != null) {
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			this._modulePanel = new System.Windows.Forms.Panel();
			this._tabControl = new EvmeVioTabControl();
			this.SuspendLayout();
			// 
			// _modulePanel
			// 
			this._modulePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._modulePanel.Location = new System.Drawing.Point(0, 0);
			this._modulePanel.Name = "_modulePanel";
			this._modulePanel.Size = new System.Drawing.Size(550, 73);
			this._modulePanel.TabIndex = 0;
			this._modulePanel.Visible = false;
			// 
			// _tabControl
			// 
			this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tabControl.ItemSize = new System.Drawing.Size(0, 35);
			this._tabControl.Location = new System.Drawing.Point(0, 73);
			this._tabControl.Name = "_tabControl";
			this._tabControl.SelectedIndex = 0;
			this._tabControl.Size = new System.Drawing.Size(550, 296);
			this._tabControl.TabIndex = 1;
			this._tabControl.Visible = false;
			// 
			// ModuleContainer
			// 
			this.AutoScroll = true;
			this.AutoScrollMargin = new System.Drawing.Size(5, 5);
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this._tabControl);
			this.Controls.Add(this._modulePanel);
			this.Name = "ModuleContainer";
			this.Size = new System.Drawing.Size(550, 369);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
