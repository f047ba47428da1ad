/*
 * Static helpers for reminder lists: sort items by display type and then by their relevant date,
 * build a label from the item's status, and rate urgency from the due date.
 */
using System;
using System.Collections.Generic;

namespace EvmeVio.Application.Reminder
{
  public static class ReminderItemHelper
  {
    public static void SortReminderItemsList(List<IJournaledReminderItem> items)
    {
      items.Sort(
        (a, b) =>
        {
          // Sort by condition 1. Overdue, 2. Today, 3. All others Each by due date
          var conditionCompare = b.GetDisplayType().CompareTo(a.GetDisplayType());
          if (conditionCompare != 0)
          {
            return conditionCompare;
          }
          // Follow-up and appointment items sort by FollowUpDate, all others by DueDate,
          // ascending.
          var dateA = (a.Status == (int)ReminderItemStatus.FollowUp) || (a.Status == (int)ReminderItemStatus.AppointmentGiven) ? a.FollowUpDate : a.DueDate;
          var dateB = (b.Status == (int)ReminderItemStatus.FollowUp) || (b.Status == (int)ReminderItemStatus.AppointmentGiven) ? b.FollowUpDate : b.DueDate;
          return dateA.CompareTo(dateB);
        });
    }

    public static string GetItemDisplayName(IJournaledReminderItem item)
    {
      var displayName = item.ItemName;

      // Replace item name for special items
      if (item.Status == (int)ReminderItemStatus.FollowUp)
      {
        // The status prefix goes on its own line above the item name.
        displayName = string.Format("{0}\r\n{1}", Localization.Application.Appointment_Resubmission, displayName);
      }
      if (item.Status == (int)ReminderItemStatus.AppointmentGiven)
      {
        displayName = string.Format("{0}\r\n{1}", Localization.Application.Appointment_Date, displayName);
      }
      return displayName;
    }

    public static int GetItemLevel(IReminderItem item)
    {
      if (item == null) return -1;

      // Gives 1 when due today, 2 when overdue, 0 when due later, comparing dates only; a null
      // item gives -1.
      return item.DueDate.Date == DateTime.Now.Date ? 1 : item.DueDate.Date < DateTime.Now.Date ? 2 : 0;
    }
  }
}
