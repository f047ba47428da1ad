using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.DataObjects;
using System.Xml;
using EvmeVio.Application.Broker;

namespace EvmeVio.Application.Modules
{
	/// <summary>
	/// Controller for a module.
	/// </summary>
	internal class ModuleController : IModuleController
	{
		/// <summary>
		/// Key under which this instance is reset; passed to the UI together with the module info.
		/// </summary>
		private readonly string _id;
		private readonly ModuleInfo _info;
		private readonly IModuleUI _ui;

		public IUserConfigurable ConfigElement;

		/// <summary>
		/// -1 means no sort position has been assigned yet.
		/// </summary>
		private int _sort = -1;

		public int Sort
		{
			get { return _sort; }
			set { _sort = value; }
		}

		public event ModuleSelectedEventHandler ModuleSelected;
        public event EventHandler ModuleResized;

        /// <summary>
		/// Creates a controller instance.
		/// </summary>
		/// <param name="ui">UIController for Module.</param>
		/// <param name="dataController">ModuleDataController for this ModuleController.</param>
		/// <param name="info">ModuleInfo for the Module-Instance.</param>
		/// <param name="id">Id of the Module-Instance.</param>
		/// <param name="configElement">UserConfigurable for this instance.</param>
		internal ModuleController(IModuleUI ui, ModuleDataController dataController, ModuleInfo info, String id, IUserConfigurable configElement)
		{
			_id = id;
			_ui = ui;
			if (_ui == null)
			{
				throw new ArgumentNullException("ui");
			}
            // UI events are forwarded so listeners subscribe to the controller, never to the UI
            // directly; the controller raises them with itself as sender.
            _ui.ModuleSelected += _ui_ModuleSelected;
            _ui.ModuleResized += _ui_ModuleResized;
			_info = info;
			DataController = dataController;
            ConfigElement = configElement;
		}

        public bool OnScreen { get; set; } = false;

        public ModuleDataController DataController { get; }

        protected String CurrentCustomerId { get; private set; }

        private void _ui_ModuleResized(object sender, EventArgs e)
        {
            this.ModuleResized?.Invoke(this, e);
        }

        private void _ui_ModuleSelected(string module)
        {
            this.ModuleSelected?.Invoke(module);
        }

        /// <summary>
        /// Sets the user interface to its default state.
        /// </summary>
        /// <returns><b>true</b>, if operation has succeed.</returns>
        public bool Reset()
		{
            OnScreen = false;

            bool result = false;
            // Each UI call runs inside a delegate invoked synchronously on the calling thread; the
            // result is read only after the call returns.
            new Action(() =>
            {
                result = _ui.Reset(_id, _info);
            }).Invoke();
            
            return result;
        }

        public Control GetControl()
        {
            return _ui.GetControl();
        }

        /// <summary>
        /// Gets the configuration element with user settings for this module.
        /// </summary>
        public IUserConfigurable GetUserConfigurationElement()
        {
            return ConfigElement;
        }

        /// <summary>
        /// Moves the focus on a module to the first element.
        /// </summary>
        /// <returns><b>true</b> if focus can be setting anywhere.</returns>
        public bool FocusFirstElement()
		{
            bool result = false;
            new Action(() =>
            {
                result = _ui.FocusFirstElement();
            }).Invoke();
            return result;
		}

        /// <summary>
        /// Moves the focus on a module to the current element.
        /// </summary>
        /// <returns><b>true</b>, if focus can be settings anywhere.</returns>
        public bool FocusCurrentElement()
        {
            bool result = false;
            new Action(() =>
            {
                result = _ui.FocusCurrentElement();
            }).Invoke();
            return result;
        }

        /// <summary>
        /// Writes check data from a module for current customer.
        /// </summary>
        /// <returns>Result of the write operation.</returns>
        public WriteCheckDataResponse WriteCheckDataForCurrentCustomer()
		{
            WriteCheckDataResponse resp = WriteCheckDataResponse.OK;
            // Nothing is shown until ShowCheckDataForCustomer has set a customer, so there is
            // nothing to write.
            if (CurrentCustomerId == null)
			{
				return WriteCheckDataResponse.CustomerIdIsNull;				
			}

            // A failed validation is reported, but the data is still collected below; callers that
            // need valid data must check the returned value.
            if (!_ui.CheckDataValid())
            {
                resp = WriteCheckDataResponse.CheckDataValidFailed;
            }
            
            new Action(() =>
            {
                _ui.CollectData(GetDataSet(CurrentCustomerId));
            }).Invoke();
            
            return resp;
		}

        /// <summary>
        /// Gets the module data for a given customer.
        /// </summary>
        /// <param name="customerId">Intenal customer id.</param>
        public List<ModuleDataSet> GetModuleData(string customerId)
        {
            return GetDataSet(customerId);
        }

        /// <summary>
        /// Prepares data for a given customer.
        /// </summary>
        /// <param name="customerId">Intenal customer id.</param>
        public bool PrepareDataForCustomer(string customerId)
        {
            bool result = false;
            new Action(() =>
            {
                result = _ui.PrepareData(GetDataSet(customerId));
            }).Invoke();
            return result;
        }

        /// <summary>
        /// Loads Module-Data from DataController for a given Customer and hand it to _ui.FillData.
        /// </summary>
        /// <param name="customerId">Internal CusomterId.</param>
        /// <returns><b>true</b>, if assignment has succeed.</returns>
        public bool ShowCheckDataForCustomer(String customerId)
        {
                // The customer is switched only after the UI has been reset; if the reset fails,
                // the previous customer stays current and nothing is filled.
                if (_ui.Reset(_id, _info))
                {
                    CurrentCustomerId = customerId;
                    List<ModuleDataSet> dataSet = GetDataSet(CurrentCustomerId);

                    bool result = false;
                    new Action(() =>
                    {
                        result = _ui.FillData(dataSet);
                    }).Invoke();
                    
                    return result;
                }
            return false;
        }

        /// <summary>
        /// Checks current module input.
        /// </summary>
        /// <returns><b>true</b>, if module data is valid.</returns>
        public bool CheckCurrentInput()
		{
            bool result = false;
            new Action(() =>
            {
                result = _ui.CheckDataValid();
            }).Invoke();
            return result;
		}

        /// <summary>
        /// Checks whether all mandatory fields are filled in the current module input.
        /// </summary>
        /// <returns><b>true</b>, if required fields are available.</returns>
        public bool CheckRequiredFields()
        {
            bool result = false;
            new Action(() =>
            {
                result = _ui.CheckRequiredFields();
            }).Invoke();
            return result;
        }

        public bool ImportFromXml(int session, string interfaceId, Customer customer, Check check, XmlNode data)
        {
            // The data controller is reset to this single customer before the data sets are read,
            // so only that customer's data is replaced.
            DataController.Initialize(new Customer[] { customer });
            foreach (var set in GetDataSet(customer.Internal.InternalId))
            {
                var baseObject = DataController.Module.CreateDataObject(set.DataType);
                // Existing entries are cleared first, so a null import leaves the set empty
                // instead of keeping old data.
                set.DataSet.Clear();

                try
                {
                    var d = baseObject.ImportFromXml(
                        DataController.Module,
                        interfaceId,
                        customer,
                        check,
                        data);
                    if (d != null)
                    {
                        set.DataSet.AddRange(d);
                    }
                }
                catch (Exception err)
                {
                    // The first failing data type stops the import; sets already replaced stay
                    // replaced in memory and nothing is written to the database.
                    MessageBox.Show("" + err);
                    return false;
                }
            }

            // Written only after every data type has been imported, in the given database session.
            return DataController.UpdateDatabaseEntry(session, new Dictionary<Customer, Check>() { { customer, check } } );
        }

        /// <summary>
        /// Builds one set per data type known to the data controller, in that order; an empty list
        /// if it knows no types.
        /// </summary>
        private List<ModuleDataSet> GetDataSet(string customer)
        {
            List<ModuleDataSet> r = new List<ModuleDataSet>();
            foreach (Type dataType in DataController.DataModuleTypes)
            {
                r.Add(new ModuleDataSet(dataType, DataController.GetDataSet(customer, dataType)));
            }
            return r;
        }

        public bool SwitchCustomer(string customerId)
        {
            // The current data must be written with an OK result before another customer is shown;
            // a validation failure keeps the current customer.
            if ((WriteCheckDataForCurrentCustomer() == WriteCheckDataResponse.OK) && ShowCheckDataForCustomer(customerId))
            {
                return true;
            }
            return false;
        }
    }
}
