/*
 * Lets the user pick where customer data is imported from and reports the choice through
 * OnActionFinished. The cancel, health-insurance-card and Theorg buttons only finish the action.
 * The evmevio button loads the importable customers on a background worker and shows a selection
 * dialog. For the chosen entry it fetches the full customer into ImportedCustomer and sets
 * InterfaceId and ExternalId. The completion handler finishes with Ok in every outcome, so callers
 * must check ImportedCustomer for null to tell whether a customer was really imported.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Interfaces.EvmeVioImport;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Controls.Tools;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.Localization;
using log4net;

namespace EvmeVio.GUI.Controls.Customer
{
	public partial class CustomerImportForm : ActionForm
	{
		/// <summary>
		/// Created anew on each evmevio import click; the worker's completion handler fills it with
		/// the loaded list and shows it as a dialog.
		/// </summary>
		private CustomerNameIdSelection _customerSelectionControl;

		public CustomerImportForm()
		{
			this.InitializeComponent();
			// Runs after InitializeComponent so the localized texts replace the literal texts set
			// by the designer.
			this.Init();
		}

		private void Init()
		{
			_buttonCancel.Text = EvmeVio.Localization.Common.Cancel;
			label1.Text = EvmeVio.Localization.Application.CustomerImport_LabelImport;
			contentGroupBox1.Text = EvmeVio.Localization.Application.CustomerImport_Local;

			_buttonImportEvmeVio.Description = EvmeVio.Localization.Application.CustomerImport_ButtonImportDescription;
			_buttonImportEvmeVio.Text = EvmeVio.Localization.Application.CustomerImport_ImportFromMCExport;
			_buttonImportKVK.Description = EvmeVio.Localization.Application.CustomerImport_ImportKVKButtonDescription;
			_buttonImportKVK.Text = EvmeVio.Localization.Application.CustomerImport_ImportKVKButton;

			contentGroupBox2.Text = EvmeVio.Localization.Application.CustomerImport_Network;
			_buttonImportThedexTheorg.Description = EvmeVio.Localization.Application.CustomerImport_ButtonThedex;
		}

		/// <summary>
		/// Set only on the evmevio path when a customer is selected; otherwise these keep any
		/// earlier values.
		/// </summary>
		public string InterfaceId { get; private set; }
        public string ExternalId { get; private set; }
        public EvmeVio.Application.DataObjects.Customer ImportedCustomer { get; private set; }

        /// <summary>
        /// Skipped in design mode because the theme colours come from GUITools at runtime.
        /// </summary>
        protected override void OnLoad(EventArgs e)
		{
			if (!DesignMode)
			{
				this._buttonImportKVK.TextAlign = ContentAlignment.TopLeft;
				this._buttonImportKVK.ForeColor = GUITools.GetColor(EvmeVioColors.ButtonText);
				this._buttonImportKVK.BackColor = GUITools.GetColor(EvmeVioColors.ButtonBack);
				this._buttonImportKVK.BorderColorOver = GUITools.GetColor(EvmeVioColors.Gray);
				this._buttonImportKVK.BorderColorActive = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
				this._buttonImportKVK.FillColorActive = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
				this._buttonImportKVK.FillColorOver = GUITools.GetColor(EvmeVioColors.GrayLightLight);
				this._buttonImportKVK.DescriptionColor = GUITools.GetColor(EvmeVioColors.LightText);

				this._buttonImportThedexTheorg.TextAlign = ContentAlignment.TopLeft;
				this._buttonImportThedexTheorg.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
				this._buttonImportThedexTheorg.BackColor = GUITools.GetColor(EvmeVioColors.Background);
				this._buttonImportThedexTheorg.BorderColorOver = GUITools.GetColor(EvmeVioColors.Gray);
				this._buttonImportThedexTheorg.BorderColorActive = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
				this._buttonImportThedexTheorg.FillColorActive = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
				this._buttonImportThedexTheorg.FillColorOver = GUITools.GetColor(EvmeVioColors.GrayLightLight);
				this._buttonImportThedexTheorg.DescriptionColor = GUITools.GetColor(EvmeVioColors.LightText);

				this._buttonImportEvmeVio.TextAlign = ContentAlignment.TopLeft;
				this._buttonImportEvmeVio.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
				this._buttonImportEvmeVio.BackColor = GUITools.GetColor(EvmeVioColors.Background);
				this._buttonImportEvmeVio.BorderColorOver = GUITools.GetColor(EvmeVioColors.Gray);
				this._buttonImportEvmeVio.BorderColorActive = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
				this._buttonImportEvmeVio.FillColorActive = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
				this._buttonImportEvmeVio.FillColorOver = GUITools.GetColor(EvmeVioColors.GrayLightLight);
				this._buttonImportEvmeVio.DescriptionColor = GUITools.GetColor(EvmeVioColors.LightText);

				this.BackColor = GUITools.GetColor(EvmeVioColors.Background);

				// The evmevio import button stays disabled unless EvmeVioInterface reports itself
				// active.
				this._buttonImportEvmeVio.Enabled = EvmeVioInterface.IsActive;
			}
		}

		/// <summary>
		/// Reports Ok without setting ImportedCustomer, as the Theorg handler does.
		/// </summary>
		private void ButtonImportKvkClick(object sender, EventArgs e)
		{
			OnActionFinished(GUI.Controls.Actions.ActionFormResult.Ok);
		}

		private void ButtonCancelClick(object sender, EventArgs e)
		{
			OnActionFinished(GUI.Controls.Actions.ActionFormResult.Cancel);
		}

		private void ImportThedexTheorgClick(object sender, EventArgs e)
		{
			OnActionFinished(GUI.Controls.Actions.ActionFormResult.Ok);
		}

		private void ButtonImportEvmeVioClick(object sender, EventArgs e)
		{
			_customerSelectionControl = new CustomerNameIdSelection();
			// BackgroundWorker throws if RunWorkerAsync is called while it is still running, so a
			// repeated click during loading starts nothing new.
			if (!_backgroundWorkerEvmeVioList.IsBusy)
			{
				ActionPreparingForm form = new ActionPreparingForm("Lade evmevio Importdatei", "Lade evmevio Importdatei und suche nach Kunden...");
				// Replaces this form with a progress view while loading; the completion handler
				// puts this form back.
				EvmeVioUI.Instance.SetActionControl(form);
				this._backgroundWorkerEvmeVioList.RunWorkerAsync();
			}
		}

		private void BackgroundWorkerEvmeVioListDoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on a worker thread; an exception thrown here arrives in the completion handler
			// as e.Error.
			e.Result = EvmeVioInterface.GetImportCustomers();
		}

		private void BackgroundWorkerEvmeVioListRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Error is checked first because reading e.Result after a failed run throws; a failure
			// or a null result both leave no imported customer.
			if (e.Error == null && e.Result != null)
			{
				// The "as" cast gives null if the result is not a CustomerInfo array.
				this._customerSelectionControl.SetCustomerData(e.Result as EvmeVio.Application.DataObjects.CustomerInfo[]);
				if (EvmeVioUI.Instance.ShowDialog(this._customerSelectionControl, "Kundenauswahl", 400, 500, true, true) == DialogResult.OK)
				{
					if (this._customerSelectionControl.SelectedCustomer != null)
					{
						this.ImportedCustomer = EvmeVioInterface.GetCustomer(this._customerSelectionControl.SelectedCustomer);
						this.InterfaceId = "OldEvmeVioImport";
						this.ExternalId = this._customerSelectionControl.SelectedCustomer.Id;
					}
				}
				else
				{
					this.ImportedCustomer = null;
				}
			}
			else
			{
				this.ImportedCustomer = null;
			}
			// Restores this form as the action control before finishing, whatever the outcome
			// above.
			EvmeVioUI.Instance.SetActionControl(this);
			OnActionFinished(GUI.Controls.Actions.ActionFormResult.Ok);
		}
	}
}
