/*
 * Shows the customers whose birthday matches SelectedDate as a list of image-and-text items.
 * Setting SelectedDate outside design mode and the Load event both rebuild the list through
 * FillBirthdayList. FillBirthdayList resets CurrentBirthdayCount, adds one item per customer and
 * then raises BirthdaysLoaded. The constructor sets SelectedDate only after InitializeComponent,
 * so the list box exists before the first fill. Errors in the constructor and in Load are logged
 * instead of being rethrown.
 */
using System;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Controls.ListBox;
using log4net;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public partial class BirthdayList : UserControl
    {
        private DateTime _selectedDate;

        public BirthdayList()
        {
            try
            {
                InitializeComponent();
                SelectedDate = DateTime.Now;
                Init();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
        }

        private void Init()
        {
            _groupMembers.Text = Localization.Application.BirthdayList_Title;
        }

        public event EventHandler BirthdaysLoaded;

        /// <summary>
        /// Gets or sets the SelectedDate.
        /// </summary>
        public DateTime SelectedDate
        {
            get
            {
                return _selectedDate;
            }
            set
            {
                // The value is stored before the design-mode check, so the designer keeps it
                // without querying customers.
                _selectedDate = value;
                if (DesignMode)
                    return;
                try
                {
                    FillBirthdayList();
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the count of birthday.
        /// </summary>
        public int CurrentBirthdayCount { get; private set; }

        private void BirthdayListLoad(object sender, EventArgs e)
        {
            try
            {
                FillBirthdayList();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
        }

        private void FillBirthdayList()
        {
            // The count is reset before the application check, so with no application instance the
            // count is 0. The list is then left untouched and BirthdaysLoaded is not raised.
            CurrentBirthdayCount = 0;
            if (EvmeVioApplication.Instance == null)
                return;
            _customerList.Items.Clear();
            foreach (global::EvmeVio.Application.DataObjects.Customer customer in global::EvmeVio.Application.DataObjects.Customer.GetCustomersByBirthday(SelectedDate, -1))
            {
                // Each row carries the thumbnail, given name and name, and the birthday as "*"
                // plus the short date of the current culture. The customer object is attached to
                // the row, and the row cannot be selected.
                _customerList.Items.Add(new ImageTextListItem(customer.Thumbnail, customer.GivenName + " " + customer.Name, "*" + customer.Birthday.ToShortDateString(), customer) { IsSelectable = false });
                CurrentBirthdayCount++;
            }
            if (BirthdaysLoaded != null)
                BirthdaysLoaded(this, new EventArgs());
        }
    }
}
