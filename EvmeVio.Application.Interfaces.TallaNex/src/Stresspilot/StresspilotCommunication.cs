/*
 * Runs one heart rate variability measurement through an external program, using a shared folder
 * as the only channel. First user.txt is written there, then the program is started with /hrvtest
 * and that folder, and the calling thread waits until it exits. Finally Result.txt and two PDF
 * reports are read back from the same folder. The steps must run in that order, since the program
 * reads the user file and the results exist only after it exits.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace EvmeVio.Application.Interfaces.TallaNex.Stresspilot
{
    public class HRVResult
    {
        internal HRVResult(double rsa, String rsaUnit, double percentage, String reportSmall, String reportExt)
        {
            RSA = rsa;
            RSAUnit = rsaUnit;
            Percentage = percentage;
            ReportSmall = reportSmall;
            ReportExt = reportExt;
        }

        public double RSA { get; private set; }
        public String RSAUnit { get; private set; }
        public double Percentage { get; private set; }
        public String ReportSmall { get; private set; }
        public String ReportExt { get; private set; }
    }

    public static class StresspilotCommunication
    {
        internal static HRVResult StartMeasuring(StressPilotCustomer customer, String outputPath, String stresspilotExe)
        {
            CreateUserFile(customer, outputPath);

            // The folder is quoted so a path with spaces reaches the program as one argument, and
            // the working directory is the program's own folder.
            var psi = new ProcessStartInfo(stresspilotExe)
            {
                Arguments = "/hrvtest \"" + outputPath + "\"",
                WorkingDirectory = GetStresspilotPath(stresspilotExe)
            };

            Process process = Process.Start(psi);
            // Blocks with no timeout; if the external program never exits, this call never
            // returns.
            process.WaitForExit();

            return CreateResult(outputPath);
        }

        internal static String GetStresspilotPath(String stresspilotExe)
        {
            var fileInfo = new FileInfo(stresspilotExe);
            return fileInfo.DirectoryName;
        }

        /// <summary>
        /// Splits each line on ';' and takes fields 1 to 3 from the line whose trimmed first field
        /// matches the RSA label. For example, "Resp. Sinusarrhythmie (RSA);12.5;ms;40" gives rsa
        /// 12.5, unit "ms" and percentage 40. Double.Parse uses the current culture. If several
        /// lines match, the last one wins. Without a matching line or a file, rsa and percentage
        /// stay -1 and the unit stays empty.
        /// </summary>
        private static HRVResult CreateResult(String path)
        {
            var filename = Path.Combine(path, "Result.txt");

            double rsa = -1;
            double percentage = -1;
            String rsaUnit = String.Empty;

            if (File.Exists(filename))
            {
                using (var stream = new StreamReader(filename))
                {
                    string line;
                    while ((line = stream.ReadLine()) != null)
                    {
                        String[] parts = line.Split(";".ToCharArray());
                        if (parts[0].Trim() == "Resp. Sinusarrhythmie (RSA)")
                        {
                            rsa = Double.Parse(parts[1]);
                            rsaUnit = parts[2];
                            percentage = Double.Parse(parts[3]);
                        }
                    }
                }
            }

            String reportSmall = Path.Combine(path, "report_standard.pdf");
            String reportExt = Path.Combine(path, "report_extended.pdf");

            // Returns null unless both PDFs exist, even when Result.txt was read. A missing
            // Result.txt alone still gives a result, with the -1 values.
            if(File.Exists(reportSmall) && File.Exists(reportExt))
            {
                var hrvResult = new HRVResult(rsa, rsaUnit, percentage, reportSmall, reportExt);
                return hrvResult;
            }

            return null;
        }

        /// <summary>
        /// Overwrites user.txt with four lines: given name, name, birthday as ddMMyyyy and the
        /// gender number. For example, a woman born 5 March 1980 gives "05031980" and "1".
        /// </summary>
        private static void CreateUserFile(StressPilotCustomer customer, String outputPath)
        {
            using (var outfile = new StreamWriter(Path.Combine(outputPath, "user.txt"), false))
            {
                outfile.WriteLine(customer.GivenName);
                outfile.WriteLine(customer.Name);
                outfile.WriteLine(customer.Birthday.ToString("ddMMyyyy"));
                outfile.WriteLine(((int)customer.Gender).ToString());
            }
        }
    }
}
