/*
 * Lets the user pick printer, page range, copies and duplex in a WPF PrintDialog before the
 * browser prints. OnPrint queues the dialog onto the application dispatcher and blocks the calling
 * thread on a ManualResetEvent until the queued lambda signals it. The print settings are changed
 * inside that lambda, and the captured dialog result decides between CONTINUE and CANCEL.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Controls;
using DotNetBrowser;

namespace EvmeVio.Windows.Application.Configuration
{
    public class DialogPrintHandler : PrintHandler
    {
        public PrintStatus OnPrint(PrintJob printJob)
        {
            var waitEvent = new ManualResetEvent(false);
            PrintDialog dialog = null;
            bool? print = false;
            PrintSettings settings = printJob.PrintSettings;
            System.Windows.Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
                                                                     {
                                                                         dialog = new PrintDialog();
                                                                         print = dialog.ShowDialog();
                                                                         if (print.HasValue && print.Value)
                                                                         {
                                                                             settings.PrinterName = dialog.PrintQueue.Name;
                                                                             // Page ranges are set only when the user chose
                                                                             // explicit pages; otherwise the job keeps its own
                                                                             // ranges.
                                                                             if (dialog.PageRangeSelection == PageRangeSelection.UserPages)
                                                                             {
                                                                                 settings.PageRanges = new List<DotNetBrowser.PageRange> { new DotNetBrowser.PageRange(dialog.PageRange.PageFrom, dialog.PageRange.PageTo) };
                                                                             }
                                                                             if (dialog.PrintTicket.CopyCount.HasValue)
                                                                                 settings.Copies = dialog.PrintTicket.CopyCount.Value;
                                                                             if (dialog.PrintTicket.Duplexing.HasValue)
                                                                                 settings.DuplexMode = (DotNetBrowser.DuplexMode)(dialog.PrintTicket.Duplexing.Value) + 1;
                                                                             settings.PrintBackgrounds = true;
                                                                             settings.DisplayHeaderFooter = false;
                                                                         }
                                                                         // Signalled after either answer, so the waiting
                                                                         // thread resumes once the dialog closes.
                                                                         waitEvent.Set();
                                                                     }));


            // Blocks until the lambda above has run on the UI thread.
            waitEvent.WaitOne();

            // A null or false dialog result cancels the job.
            if (!print.HasValue || !print.Value) return PrintStatus.CANCEL;

            return PrintStatus.CONTINUE;
        }
    }
}
