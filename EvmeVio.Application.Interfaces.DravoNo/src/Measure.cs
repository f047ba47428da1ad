using System;
using System.IO;
using System.Threading;
using log4net;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.DravoNo
{
    /// <summary>
    /// The base for one external measurement: it writes the exchange file, starts the caller
    /// program, watches for a result XML next to the exchange file, and then cleans up.
    /// </summary>
    public abstract class Measure
    {
        /// <summary>
        /// log4net logger
        /// </summary>
        protected static readonly ILog Logger = LogManager.GetLogger(typeof(Measure));

        /// <summary>
        /// is , used to raise the finished event
        /// </summary>
        protected Action<string> OnFinished;

        /// <summary>
        /// the id of the customer
        /// </summary>
        protected string CustomerId { get; set; }

        /// <summary>
        /// the thedex file name
        /// </summary>
        protected string ThedexFilename;

        /// <summary>
        /// filesystem watcher to be able to react on the existence of new files
        /// </summary>
        private FileSystemWatcher _fsWatcher;

        #region optional override

        /// <inheritdoc />
        protected abstract void OnMeasureStartet();

        /// <inheritdoc />
        protected abstract void OnMeasureFinished();

        /// <inheritdoc />
        protected abstract void OnMeasureDataRecevied(Stream stream, string pdfFilename);

        #endregion
        #region real measure methodes

        /// <summary>
        /// call the measurement
        /// </summary>
        /// <param name="configuration">the configuration</param>
        /// <param name="moduleIdentifier">the identifier of the modul to startup</param>
        /// <param name="filename">the name of the data file</param>
        protected void CallMeasurement(SellazoConfiguration configuration, string moduleIdentifier, string filename)
        {
            // A missing or unset caller path returns silently, with no watcher and no finish
            // callback, so the measure stays registered with its owner.
            var mobeExe = configuration.SellazoCallerExe ?? string.Empty;
            if (!File.Exists(mobeExe)) {
                return;
            }

            var file = new FileInfo(filename);
            // The argument is one token: directory, separator, then _evmevio_{file
            // name}_evmevio_{module}_. For example, C:\t\42.tdx with backcheck gives
            // "C:\t_evmevio_42.tdx_evmevio_backcheck_".
            var arguments = string.Format("{0}{1}_evmevio_{2}_evmevio_{3}_", file.DirectoryName, Path.DirectorySeparatorChar, file.Name, moduleIdentifier);
            try {
                var startInfo = new System.Diagnostics.ProcessStartInfo(mobeExe, arguments) {
                    CreateNoWindow = true,
                    WorkingDirectory = Path.GetDirectoryName(mobeExe)
                };
                System.Diagnostics.Process.Start(startInfo);
                OnMeasureStartet();

                // The watcher is attached after the process has started, so a result written
                // before this point raises no Created event.
                _fsWatcher = new FileSystemWatcher(file.DirectoryName, "*.xml");

                // The handler runs on a thread-pool thread, not on the UI thread.
                _fsWatcher.Created += (s, args) => { ProcessResult(configuration, filename, args, file); };
                _fsWatcher.EnableRaisingEvents = true;
            }
            catch (Exception e) {
                Logger.Error(e);
                EvmeVioUI.Instance.ShowError(EvmeVio.Localization.Application.mebooFit_SellazoImportError, e.Message, e, true);
            }
        }

        /// <summary>
        /// finish the measurement
        /// </summary>
        protected void FinishMeasure()
        {
            // The owner's callback runs first, which removes the measure from its map, and only
            // then is the listener told.
            OnFinished?.Invoke(CustomerId);
            OnMeasureFinished();
        }

        /// <summary>
        /// called when user dialog is canceled
        /// </summary>
        internal void CancelMeasure()
        {
            // The watcher may already have been disposed by ProcessResult, and disposing it again
            // does no harm.
            if (_fsWatcher != null) {
                _fsWatcher.EnableRaisingEvents = false;
                _fsWatcher.Dispose();
            }

            // delete thedex file
            if (!string.IsNullOrEmpty(ThedexFilename)) {
                try {
                    var thedFileInfo = new FileInfo(ThedexFilename);
                    // These masks are file names plus wildcards, and File.Exists does not expand
                    // wildcards, so these checks only match a file literally named with the
                    // asterisk.
                    var thedMask = thedFileInfo.Name.Substring(0, thedFileInfo.Name.Length - thedFileInfo.Extension.Length) + "*.xml";
                    var pdfMask = thedFileInfo.Name.Substring(0, thedFileInfo.Name.Length - thedFileInfo.Extension.Length) + "*.pdf";
                    if (File.Exists(ThedexFilename)) {
                        File.Delete(ThedexFilename);
                    }

                    if (File.Exists(thedMask)) {
                        File.Delete(thedMask);
                    }

                    if (File.Exists(pdfMask)) {
                        File.Delete(pdfMask);
                    }
                }
                catch (Exception e) {
                    Logger.Error(e);

                }
                
            }

            // Finish runs even when deleting fails, so the owner always releases the measure.
            FinishMeasure();
        }

        /// <summary>
        /// process the filnal data if measurement is complete
        /// </summary>
        /// <param name="filename">the orginal thedex filename</param>
        /// <param name="xmlFileName">the xml result filename</param>
        /// <param name="pdfFileName">the pdf result filename</param>
        protected void ProcessMeasureData(string filename, string xmlFileName, string pdfFileName)
        {
            // The stream is closed before the files are deleted. Deleting a file that is still
            // open would fail.
            try {
                using (var stream = new FileStream(xmlFileName, FileMode.Open, FileAccess.Read)) {
                    // create the medofit object for further processing in the client
                    OnMeasureDataRecevied(stream, pdfFileName);
                }

                File.Delete(filename);
                File.Delete(xmlFileName);
                if (pdfFileName != null) {
                    File.Delete(pdfFileName);
                }
            }
            catch (Exception e) {
                Logger.Error(e);
                EvmeVioUI.Instance.ShowError(EvmeVio.Localization.Application.mebooFit_SellazoImportError, e.Message, e, true);
            }

            // Finish is called whether parsing succeeded or failed. After a successful run, the
            // listener therefore gets the data first and then (null, null).
            FinishMeasure();
        }

        /// <summary>
        /// result receipt Hanle
        /// test if xml or pdf result file is available for us, then process all data
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="filename">the orginal thedex filename</param>
        /// <param name="args">arguments of the file system watcher, the only useful information is the file name</param>
        /// <param name="info">result file information of the thedex file</param>
        protected void ProcessResult(SellazoConfiguration configuration, string filename, FileSystemEventArgs args, FileInfo info)
        {
            // fire if the result file does somehow already exists
            if (args.FullPath.StartsWith(info.FullName.Substring(0, info.FullName.Length - 4))) {
                // be sure the result file is saved finaly
                Thread.Sleep(1000);
                // Raising is stopped first so that later XML files, such as ones created during
                // the sleep, do not start a second processing run.
                _fsWatcher.EnableRaisingEvents = false;
                _fsWatcher.Dispose();

                // find result file
                var xmlResultFile = args.FullPath;

                // The value stays null when documents are off or no PDF turns up, and null tells
                // the listener there is no report.
                string pdfFile = null;
                // serach for the result pdf file, pdf is outside of the result pattern
                if (configuration.ProcessDocuments) {
                    pdfFile = ProcssPDFFileResult(configuration, info, pdfFile);
                }

                // process data -> create an medofitData object from the result file
                ProcessMeasureData(filename, xmlResultFile, pdfFile);
            }
        }

        /// <summary>
        /// makes all neccessary checks and operations to the pdf file arrives
        /// </summary>
        /// <param name="configuration">the configuration</param>
        /// <param name="info">info object to the thedex result file</param>
        /// <param name="pdfFileName">the name of the pdf file</param>
        /// <returns>result, null means n/a</returns>
        private static string ProcssPDFFileResult(SellazoConfiguration configuration, FileInfo info, string pdfFileName)
        {
            // WaitForPdfFile counts polls about one second apart, so the default of 10 waits at
            // most about 10 seconds. Zero or a negative value skips the search.
            try {
                // if doc is export too, we take a seconds to be sure path is free
                var seconds = configuration.WaitForPdfFile;
                while (seconds > 0)
                {
                    // The prefix is the exchange file name minus four characters, so with a .tdx
                    // name it matches files such as 42*.pdf.
                    var pdfFiles = info.Directory.GetFiles(info.Name.Substring(0, info.Name.Length - 4) + "*.pdf");
                    pdfFileName = pdfFiles?.Length > 0 ? pdfFiles[0].FullName : null;
                    if (pdfFileName != null)
                    {
                        // Once a PDF is found, the extra two seconds give the writer time to
                        // finish before the file is read.
                        Thread.Sleep(2000);
                        break;
                    }

                    Thread.Sleep(1000);
                    seconds--;
                }

            }
            catch (Exception e)
            {
                Logger.Error(e);
                EvmeVioUI.Instance.ShowError(EvmeVio.Localization.Application.dravoNo_PDFImportError, e.Message, e, true);
            }

            // An error here is shown to the user but does not stop the XML processing. The PDF is
            // then reported as missing.
            return pdfFileName;
        }

        #endregion
    }
}
