// Plain stand-in for the Stresspilot HRV program: "/hrvtest <folder>" measures the person in
// <folder>/user.txt (given name, name, birthday ddMMyyyy, gender) and leaves Result.txt
// ("name;value;unit;percent" lines) and report_standard.pdf / report_extended.pdf in the folder.
// The measured RSA is STRESSPILOT_STANDIN_RSA ("value;unit;percent", e.g. "12.5;ms;64");
// without it the measurement is cancelled and nothing is written.
using System;
using System.IO;

namespace Stresspilot
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2 || args[0] != "/hrvtest")
            {
                Console.Error.WriteLine("usage: Stresspilot /hrvtest <folder>");
                return 1;
            }

            var folder = args[1];
            var userFile = Path.Combine(folder, "user.txt");
            if (!File.Exists(userFile))
            {
                Console.Error.WriteLine("Stresspilot: no user file in " + folder);
                return 2;
            }

            var user = File.ReadAllLines(userFile);
            var rsa = Environment.GetEnvironmentVariable("STRESSPILOT_STANDIN_RSA");
            if (string.IsNullOrEmpty(rsa))
            {
                return 0;
            }

            File.WriteAllLines(Path.Combine(folder, "Result.txt"), new[]
            {
                "Name;" + string.Join(" ", user, 0, Math.Min(2, user.Length)) + ";;",
                "Resp. Sinusarrhythmie (RSA);" + rsa
            });
            WriteReport(Path.Combine(folder, "report_standard.pdf"), "HRV report (standard)");
            WriteReport(Path.Combine(folder, "report_extended.pdf"), "HRV report (extended)");
            return 0;
        }

        /// <summary>
        /// A one-page PDF holding only the title.
        /// </summary>
        private static void WriteReport(string file, string title)
        {
            var content = "BT /F1 18 Tf 72 720 Td (" + title + ") Tj ET";
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            using (var writer = new StreamWriter(file, false, new System.Text.ASCIIEncoding()) { NewLine = "\n" })
            {
                var offsets = new long[objects.Length];
                writer.Write("%PDF-1.4\n");
                writer.Flush();
                for (int i = 0; i < objects.Length; i++)
                {
                    offsets[i] = writer.BaseStream.Position;
                    writer.Write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                    writer.Flush();
                }

                var xref = writer.BaseStream.Position;
                writer.Write("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
                foreach (var offset in offsets)
                {
                    writer.Write(offset.ToString("0000000000") + " 00000 n \n");
                }

                writer.Write("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
        }
    }
}
