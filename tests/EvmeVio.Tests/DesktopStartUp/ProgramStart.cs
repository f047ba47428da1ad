// Runs the desktop program's Main (EvmeVio.StartUp.Program) in an application domain of its own (made by
// DesktopCore's DesktopStart, which reads the program configuration from configuration/), and acts as the user
// at the error dialog the start shows: notes its texts and closes it, so that Main goes on and returns.
// The messages the start logs are kept (log4net into memory) for the tests of its rules.
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Controls.Dialogs;
using EvmeVio.Tests.DesktopCore;

namespace EvmeVio.Tests.DesktopStartUp
{
    [Serializable]
    public class ProgramStartResult
    {
        public bool MainReturned;
        public string DialogText;
        public int Dialogs;
        public bool QuitRequested;
        public string Log;
    }

    public class ProgramStart : MarshalByRefObject
    {
        public static ProgramStartResult Run(string dataFolder, params string[] arguments)
        {
            return DesktopStart.CreateDomain<ProgramStart>().StartProgram(dataFolder, arguments);
        }

        public ProgramStartResult StartProgram(string dataFolder, string[] arguments)
        {
            var result = new ProgramStartResult();
            var log = new log4net.Appender.MemoryAppender();
            log4net.Config.BasicConfigurator.Configure(log);
            var main = typeof(EvmeVio.StartUp.Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            var args = new[] { "/iniPath=" + dataFolder }.Concat(arguments).ToArray();
            var start = new Thread(() => main.Invoke(null, new object[] { args }));
            start.SetApartmentState(ApartmentState.STA);
            start.Start();

            var until = DateTime.Now.AddSeconds(90);
            while (DateTime.Now < until && start.IsAlive)
            {
                var dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is DialogError && f.Visible);
                if (dialog != null)
                {
                    // Mono shows the dialog before its text boxes are ready to be read: give it a moment.
                    Thread.Sleep(500);
                    dialog.Invoke(new Action(() =>
                    {
                        result.DialogText += Texts(dialog);
                        result.Dialogs++;
                        dialog.Close();
                    }));
                }
                Thread.Sleep(200);
            }
            result.MainReturned = start.Join(TimeSpan.FromSeconds(30));
            result.QuitRequested = EvmeVioApplication.IsInQuitState;
            result.Log = string.Join("\n", log.GetEvents().Select(e => e.RenderedMessage));
            return result;
        }

        private static string Texts(Control control)
        {
            var texts = new StringBuilder(control.Text).AppendLine();
            foreach (Control child in control.Controls) texts.Append(Texts(child));
            return texts.ToString();
        }
    }
}
