/*
 * Turns a measurement id into an AerolutionResult by locating "<id>.json", "<id>.pdf" and
 * "<id>.png" in the output folder and parsing the JSON. It returns null when any path would leave
 * that folder, when the JSON is absent or when reading fails. A read failure also deletes all
 * three files.
 */
#region Usings

using System;
using System.IO;
using log4net;

#endregion

namespace EvmeVio.Application.Interfaces.Aerolution
{
    /// <summary>
    /// Builds AerolutionResults from given result files (see <see cref="AerolutionResultBuilder.GetMeasurementResult"/> method).
    /// </summary>
    public class AerolutionResultBuilder
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AerolutionResultBuilder));

        /// <summary>
        /// Gets the measurement result.
        /// </summary>
        /// <param name="measurementId">The measurement id.</param>
        /// <param name="outputPath">The output path.</param>
        /// <param name="mode">Aerolution application mode</param>
        internal static AerolutionResult GetMeasurementResult(String measurementId, String outputPath,
            AerolutionMode mode)
        {
            var jsonFile = Path.Combine(outputPath, measurementId + ".json");
            var pdfFile = Path.Combine(outputPath, measurementId + ".pdf");
            var pngFile = Path.Combine(outputPath, measurementId + ".png");

            // Stops ids that contain ".." or a rooted path: with output folder C:\t, the id ..\x
            // resolves to C:\x.json, which lies outside, so null is returned.
            if (!IsInsideFolder(jsonFile, outputPath) || !IsInsideFolder(pdfFile, outputPath) ||
                !IsInsideFolder(pngFile, outputPath))
            {
                Logger.Warn("Measurement id does not denote a file in the output path: " + measurementId);
                return null;
            }
            
            AerolutionResult result = null;
            try
            {
                result = TryReadData(jsonFile, pdfFile, pngFile, mode);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // File.Delete does not throw for a missing file, so a partial set of files is
                // removed without error.
                File.Delete(jsonFile);
                File.Delete(pdfFile);
                File.Delete(pngFile);
            }

            return result;
        }

        private static bool IsInsideFolder(String file, String folder)
        {
            // A separator is appended so that C:\temp2 does not count as inside C:\temp. An empty
            // folder means the current directory, and the comparison ignores case.
            var folderPath = Path.GetFullPath(String.IsNullOrEmpty(folder) ? "." : folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(file).StartsWith(folderPath, StringComparison.OrdinalIgnoreCase);
        }

        private static AerolutionResult TryReadData(String jsonFile, String pdfFile, String pngFile, AerolutionMode mode)
        {
            // Only the JSON is required; the pdf and png paths go to AerolutionResult without any
            // check that those files exist.
            if (!File.Exists(jsonFile))
            {
                return null;
            }

            AerolutionResult result;
            using (var readStream = File.OpenRead(jsonFile))
            {
                var aerolutionData = AerolutionData.FromJSON(readStream);
                result = new AerolutionResult(aerolutionData, pdfFile, jsonFile, pngFile, mode);
            }

            return result;
        }
    }
}
