/*
 * Static entry points that link the booking dialog to unit bookings for the two add-on type ids
 * "CheckIns" and "TrainingUnits". The Test methods show a CRMCheckInBooking dialog preset to one
 * type and report false only when it is cancelled. BookUnit and TestAddonUnitAvailable dispatch on
 * the type id and return false for any other id. BookTrainingUnit opens the dialog only when no
 * training units are open, and asks before every booking.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Customer.Addons
{
    public static class CRMAddonHelper
    {
        #region Public Methods
        
        /// <summary>
        /// Prüft die Check-Ins und zeigt falls notwendig den Buchungsdialog an.
        /// </summary>
        /// <returns>True - the unit could be booked. False - the unit is missing.</returns>
        public static bool TestCheckInUnits(Application.DataObjects.Customer customer)
        {
            // Customer is assigned before SelectedAddonType, whose setter refills and locks the
            // type combo. WarningText replaces the label text that the control's Init sets.
            CRMCheckInBooking bookingControl = 
                new CRMCheckInBooking
                {
                    Dock = DockStyle.Fill, 
                    Customer = customer,
                    SelectedAddonType = "CheckIns",
                    WarningText = Localization.Common.Attention + Environment.NewLine
                     + Localization.Application.BookAddon_NoMoreCheckIns
                };

            // "Continue without booking" closes with Ignore and a finished booking with OK, so
            // both count as true; only Cancel gives false. No owner window is passed here.
            if (EvmeVioUI.Instance.ShowDialogWithoutToolBar(bookingControl, Localization.Application.BookAddon_BookCheckins, 620, 300, null) ==
                DialogResult.Cancel)
                return false;

            return true;
        }

        /// <summary>
        /// Prüft die Trainingseinheiten und zeigt falls notwendig den Buchungsdialog an.
        /// </summary>
        /// <returns>True - the unit could be booked. False - the unit is missing.</returns>
        public static bool TestTrainingUnits(Application.DataObjects.Customer customer, IWin32Window owner = null)
        {
            CRMCheckInBooking bookingControl = 
                new CRMCheckInBooking
                {
                    Dock = DockStyle.Fill, 
                    Customer = customer,
                    SelectedAddonType = "TrainingUnits",
                    WarningText = Localization.Common.Attention + Environment.NewLine
                        +  Localization.Application.BookAddon_NoMoreWorkouts
                };

            if (EvmeVioUI.Instance.ShowDialogWithoutToolBar(bookingControl, Localization.Application.BookAddon_BookWorkouts, 620, 300, owner) ==
                DialogResult.Cancel)
                return false;

            return true;
        }

        /// <summary>
        /// Books one unit of the given type; unknown ids book nothing and return false.
        /// </summary>
        public static bool BookUnit(Application.DataObjects.Customer customer, string addonType, DateTime? bookingDate, IWin32Window owner = null)
        {
            switch (addonType)
            {
                case "CheckIns":
                    return BookCheckIn(customer, bookingDate);
                case "TrainingUnits":
                    return BookTrainingUnit(customer, bookingDate, owner);
            }

            return false;
        }

        /// <summary>
        /// Shows the booking dialog for the given type; unknown ids show nothing and return false.
        /// </summary>
        public static bool TestAddonUnitAvailable(Application.DataObjects.Customer customer, string addonType, IWin32Window owner = null)
        {
            switch (addonType)
            {
                case "CheckIns":
                    return TestCheckInUnits(customer);
                case "TrainingUnits":
                    return TestTrainingUnits(customer, owner);
            }

            return false;
        }

        public static bool BookCheckIn(Application.DataObjects.Customer customer, DateTime? bookingDate)
        {
            // Books one check-in without checking the open count, and always reports success.
            Application.CustomerRelationManagement.CRMAddon.BookUnit(customer, "CheckIns", bookingDate);

            return true;
        }

        public static bool BookTrainingUnit(Application.DataObjects.Customer customer, DateTime? bookingDate, IWin32Window owner = null)
        {
            // The open count decides the path: zero leads through the booking dialog, anything
            // else goes straight to the question.
            int units = CRMAddon.GetOpenUnitCount(customer, "TrainingUnits");

            if (units == 0)
            {
                if (TestTrainingUnits(customer, owner))
                {
                    units = CRMAddon.GetOpenUnitCount(customer, "TrainingUnits");

                    // Still zero after the dialog means the user went on without booking; this
                    // returns true and books nothing.
                    if (units == 0)
                        return true;
                    
                    // The question shows the count left after this booking. Example: 5 open units
                    // displays 4.
                    if (EvmeVioUI.Instance.ShowQuestion(String.Format(Localization.Application.BookAddon_BookWorkoutQuestion, units - 1)) ==
                        DialogResult.No)
                        return false;

                    CRMAddon.BookUnit(customer, "TrainingUnits", bookingDate);
                    return true;
                }
                return false;
            }
 
            // Same question as after the dialog; answering No leaves the units untouched and
            // returns false.
            if (EvmeVioUI.Instance.ShowQuestion(string.Format(Localization.Application.BookAddon_BookWorkoutQuestion, units - 1)) == 
                DialogResult.No)
                return false;

            CRMAddon.BookUnit(customer, "TrainingUnits", bookingDate);
            return true;
        }
        #endregion
    }
}
