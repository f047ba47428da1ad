/*
 * Carries measurement results from the interface module to subscribed modules.
 * OnTheraBalanceDataChanged packs the values into a TheraBalanceDataEventArgs with read-only
 * properties and raises DataChanged with the watcher as sender.
 */
using System.Drawing;
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.TheraBalance.InterfaceModule
{
    public class TheraBalanceWatcher : IModuleDataWatcher
    {
        public event DataChangedEventHandler DataChanged;

        public void OnTheraBalanceDataChanged(int measureType, int points, int index, double beurteilung, string text, Image img, Image analysis)
        {
            // With no subscriber the result is discarded, and nothing is queued for later
            // listeners.
            if (DataChanged != null)
            {
                var arg = new TheraBalanceDataEventArgs(measureType, points, index, beurteilung, text, img, analysis);
                DataChanged(this, arg);
            }
        }
    }

    /// <summary>
    /// The receiving module casts the generic DataChangeEventArgs to this type and filters on
    /// MeasureType before reading the other values.
    /// </summary>
    public class TheraBalanceDataEventArgs : DataChangeEventArgs
    {
        public System.Drawing.Image ResultImage { get; private set; }

        public int Points { get; private set; }

        public int Index { get; private set; }

        public double Beurteilung { get; private set; }

        public string Text { get; private set; }

        public int MeasureType { get; private set; }

        public System.Drawing.Image AnalysisImage { get; private set; }

        public TheraBalanceDataEventArgs(int measureType, int points, int index, double beurteilung, string text, Image img, Image analysis)
        {
            ResultImage = img;
            Points = points;
            Index = index;
            Beurteilung = beurteilung;
            Text = text;
            MeasureType = measureType;
            AnalysisImage = analysis;
        }
    }
}
