/*
 * Lists external appointment services that can be linked to a calendar category and records the
 * one the user picks. The constructor stores the category and the current service id. Init then
 * fetches the services inside a database session, drops those already linked to categories, puts a
 * select-none entry first and preselects the current service. A later selection change stores the
 * picked service in SelectedService and runs CloseAction if one is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Database;
using EvmeVio.Application.SyncServices;
using EvmeVio.Application.SyncServices.ApiConnector;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
    public partial class SelectExternalServiceControl : UserControl
    {
        #region Properties

        public Category CurrentCategory { get; internal set; }

        public Guid SelectedServiceId { get; internal set; }

        #endregion Properties

        #region Variables

        public ServiceDTO SelectedService;
        public Action CloseAction = null;
        /// <summary>
        /// First list entry; it carries no service and also stands in for null services delivered
        /// by the interface.
        /// </summary>
        private SmallListItem SelectNoneItem;
        /// <summary>
        /// True while Init fills the list, so preselecting the current service is not handled as a
        /// user choice.
        /// </summary>
        private bool _initializing;

        #endregion Variables

        #region Construction

        public SelectExternalServiceControl(Category currentCategory, Guid selectedServiceId)
        {
            this.SelectedServiceId = selectedServiceId;
            this.CurrentCategory = currentCategory;

            InitializeComponent();

            Init();
        }


        #endregion Construction

        #region Methods

        private void Init()
        {
            _initializing = true;
            using (DatabaseSession session = new DatabaseSession())
            {
                IEnumerable<ServiceDTO> list = SyncApiService.Instance.GetAvailableAppointmentServices(session.SessionId);
                
                FilterServicesInUse(ref list);

                SelectNoneItem = new SmallListItem(Localization.Common.SelectNone, null);
                _evmeVioListBoxServiceList.Items.Add(SelectNoneItem);
                foreach (var service in list)
                {
                    var item = CreateServiceItem(service);
                    _evmeVioListBoxServiceList.Items.Add(item);
                    // A null service never matches. If no service has the stored id, nothing is
                    // preselected, not even the none entry.
                    if ((service?.Id) == this.SelectedServiceId)
                        _evmeVioListBoxServiceList.SelectedItem = item;
                }
            }
            _initializing = false;
        }

        private void FilterServicesInUse(ref IEnumerable<ServiceDTO> services)
        {
            // Prüfe ob Service schon in Gebrauch
            var appointmentCategories = AppointmentTypeConfiguration.StaticInstance.Categories;

            var currentSelected = services.FirstOrDefault(s => s != null && s.Id == this.SelectedServiceId);
            // Keeps null entries and every service whose Id is not the ExternalServiceId of any
            // configured category.
            var freeServices = services.Where(s => s == null || !appointmentCategories.Any(a => a.ExternalServiceId == s.Id)).ToList();
            // If the stored service was filtered out for being in use, it is added back at the end
            // of the list, but only when a category is given, so the current link stays
            // selectable.
            if (currentSelected != null && this.CurrentCategory != null &&
                !freeServices.Any(s => s != null && s.Id == this.SelectedServiceId))
            {
                freeServices.Add(currentSelected);
            }

            services = freeServices;
        }

        private SmallListItem CreateServiceItem(ServiceDTO service)
        {
            if (service == null)
            {
                LogManager.GetLogger(typeof(SelectExternalServiceControl)).Error("A service with value null was delivered from the interface.");
                // Logs the null and returns the shared none item instead of building an entry
                // without a service.
                return SelectNoneItem;
            }
            
            return new SmallListItem(service.Title, service);
        }

        #endregion Methods

        #region Events

        private void _evmeVioListBoxCalendarList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_initializing)
                return;

            // Any SmallListItem counts, including the none entry. SelectedService then holds
            // whatever that item carries, and CloseAction runs through Invoke on this control's
            // thread.
            if (_evmeVioListBoxServiceList.SelectedItem != null && _evmeVioListBoxServiceList.SelectedItem is SmallListItem)
            {
                SelectedService = SmallListItem.GetObject<ServiceDTO>(_evmeVioListBoxServiceList.SelectedItem);
                if (CloseAction != null)
                    this.Invoke(CloseAction);
            }
            else
            {
                SelectedService = null;
            }
        }

        #endregion Events
    }
}
