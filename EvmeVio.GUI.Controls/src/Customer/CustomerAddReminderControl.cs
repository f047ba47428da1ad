/*
 * Collects a reminder name and a due date and, on confirmation, builds a ProgramReminderObject
 * linked to the current Customer. The toolbar button and the bottom OK button both go through one
 * handler. An empty name shows a message and keeps the control open. Otherwise the handler sets
 * CreatedReminder and Result, then raises CloseWindow, so the host should read both properties in
 * its CloseWindow handler.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls.Customer
{
    public partial class CustomerAddReminderControl : UserControl
    {
        public event EventHandler CloseWindow;

        public ProgramReminderObject CreatedReminder { get; private set; }

        public DialogResult Result { get; private set; }

        public Application.DataObjects.Customer Customer { get; set; }

        public event EventHandler CreateEntryValueChanged;

        public CustomerAddReminderControl()
        {
            InitializeComponent();
            Init();
        }

        public CustomerAddReminderControl(Application.DataObjects.Customer customer)
        {
            InitializeComponent();
            Init();
            // Customer is assigned after Init, which does not use it. The parameterless
            // constructor leaves Customer null until a caller sets it.
            Customer = customer;
        }

        private void Init()
        {
            labelDueDate.Text = Localization.Application.CustomerAddReminderControl_DueDate;
            labelReminderName.Text = Localization.Application.CustomerAddReminderControl_ReminderName;
            _labelTitle.Text = Localization.Application.CustomerAddReminderControl_Title;
            _buttonOk.Text = _buttonCreateReminder.Text = Localization.Application.CustomerAddReminderControl_CreateReminder;

            // The due date defaults to one week ahead at the current time of day: opened on a
            // Monday at 10:00, the picker shows the next Monday at 10:00.
            dateTimePickerDueDate.Value = DateTime.Now.AddDays(7);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        private void ButtonCreateEntryClick(object sender, EventArgs e)
        {
            if(String.IsNullOrEmpty(oskTextBoxReminderName.Text))
            {
                // With an empty name, no reminder is built, Result keeps its earlier value and
                // CloseWindow is not raised.
                EvmeVioUI.Instance.ShowConfirm(Localization.Application.CustomerAddReminderControl_NoReminderNameEntered);
                return;
            }

            // The reminder takes Customer as it is at click time, so a caller can still change
            // Customer after construction.
            CreatedReminder = new ProgramReminderObject(oskTextBoxReminderName.Text,dateTimePickerDueDate.Value, Customer);

            Result = DialogResult.OK;
            CloseWindow(this, new EventArgs());
        }

        private void _buttonNo_Click(object sender, EventArgs e)
        {
            // CreatedReminder is left untouched on cancel, so callers should check Result before
            // using it.
            Result = DialogResult.Cancel;
            CloseWindow(this, new EventArgs());
        }

        private void _buttonOk_Click(object sender, EventArgs e)
        {
            ButtonCreateEntryClick(sender, e);
        }
    }
}
