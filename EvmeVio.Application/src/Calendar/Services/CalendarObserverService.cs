/*
 * Keeps a process-wide list of calendar controllers and marks them as changed on NotifyChanges,
 * skipping the controller that made the call. Registering the same controller twice adds it once;
 * unregistering an unknown one does nothing. HasChanges is only ever set to true here and never
 * cleared.
 */
using System;
using System.Collections.Generic;

namespace EvmeVio.Application.Calendar.Services
{
    public static class CalendarObserverService
    {
        private static readonly List<IObservableCalendarController> Observers = new List<IObservableCalendarController>();

        public static void RegisterObserver(IObservableCalendarController observer)
        {
            if (Observers.Contains(observer))
                return;

            Observers.Add(observer);
        }

        public static void UnregisterObserver(IObservableCalendarController observer)
        {
            if (!Observers.Contains(observer))
                return;

            Observers.Remove(observer);
        }

        /// <summary>
        /// Comparison with the caller is by reference, since operators can't be overloaded on an
        /// interface. With no caller given, every registered observer is flagged.
        /// </summary>
        public static void NotifyChanges(IObservableCalendarController callingObserver = null)
        {
            foreach (var observer in Observers)
            {
                if (observer != callingObserver)
                    observer.HasChanges = true;
            }
        }
    }
}
