// Plain stand-in for the Aerolution measuring program. Of its arguments it reads
// -mc "<measurement id>;<output folder>;<trigger url>" ('#' stands for a space). When the measurement
// is done it leaves <id>.json (the file AEROLUTION_STANDIN_RESULT names), <id>.png and <id>.pdf in the
// output folder and calls <trigger url>:finished;<id>. Without a result file it reports the error
// <trigger url>:error;<id>;500, as the program does when a measurement is broken off.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;

namespace Aerolution
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var index = Array.IndexOf(args, "-mc");
            if (index < 0 || index + 1 >= args.Length)
            {
                Console.Error.WriteLine("usage: Aerolution ... -mc \"<id>;<output folder>;<trigger url>\" ...");
                return 1;
            }

            var mc = args[index + 1].Split(';');
            if (mc.Length < 3)
            {
                Console.Error.WriteLine("Aerolution: unexpected -mc value " + args[index + 1]);
                return 1;
            }

            var id = mc[0].Replace('#', ' ');
            var folder = mc[1].Replace('#', ' ');
            var trigger = mc[2].Replace('#', ' ');
            var result = Environment.GetEnvironmentVariable("AEROLUTION_STANDIN_RESULT");
            string call;
            if (!string.IsNullOrEmpty(result) && File.Exists(result))
            {
                File.Copy(result, Path.Combine(folder, id + ".json"), true);
                using (var bitmap = new Bitmap(200, 100))
                {
                    using (var graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.Clear(Color.White);
                        graphics.DrawLine(Pens.Blue, 0, 90, 200, 10);
                    }

                    bitmap.Save(Path.Combine(folder, id + ".png"), ImageFormat.Png);
                }

                File.WriteAllText(Path.Combine(folder, id + ".pdf"), "%PDF-1.4\n%%EOF\n");
                call = trigger + ":finished;" + id;
            }
            else
            {
                call = trigger + ":error;" + id + ";500";
            }

            using (var client = new WebClient())
            {
                client.DownloadString(call);
            }

            return 0;
        }
    }
}
