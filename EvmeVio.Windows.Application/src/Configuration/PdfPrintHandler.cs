/*
 * Asks for a target file in a SaveFileDialog and turns the browser's print job into a PDF export.
 * OnPrint queues the dialog onto the dispatcher and blocks on a ManualResetEvent until it closes.
 * The chosen path and the accepted flag are captured by the lambda and read after the wait.
 */
using System;
using System.Threading;
using System.Windows;
using DotNetBrowser;
using Microsoft.Win32;

namespace EvmeVio.Windows.Application.Configuration
{
    public class PdfPrintHandler : PrintHandler
    {
        public PrintStatus OnPrint(PrintJob printJob)
        {
            var waitEvent = new ManualResetEvent(false);
            SaveFileDialog dialog = null;
            bool accepted = false;
            PrintSettings settings = printJob.PrintSettings;
            System.Windows.Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
                                                                     {
                                                                         dialog = new SaveFileDialog();
                                                                         // Suggests document.pdf and limits the dialog to PDF
                                                                         // files.
                                                                         dialog.FileName = "document"; 
                                                                         dialog.DefaultExt = ".pdf"; 
                                                                         dialog.Filter = "PDF documents (.pdf)|*.pdf";
                                                                         dialog.Title = "Save page as PDF document";
                                                                         bool? print = dialog.ShowDialog();
                                                                         if (print.HasValue && print.Value)
                                                                         {
                                                                             settings.PDFFilePath = dialog.FileName;
                                                                             accepted = true;
                                                                         }
                                                                         // Signalled after either answer, so the waiting
                                                                         // thread resumes.
                                                                         waitEvent.Set();
                                                                     }));


            waitEvent.WaitOne();
            // When the dialog is cancelled, the print job is cancelled.
            if (!accepted)
            {
                return PrintStatus.CANCEL;
            }
            // The PDF options are applied only after the user accepted a file name.
            settings.PrintToPDF = true;
            settings.DisplayHeaderFooter = false;
            settings.PrintBackgrounds = true;
            settings.PageMargins = new PageMargins(20,40,40,20);
            return PrintStatus.CONTINUE;
        }
    }
}
