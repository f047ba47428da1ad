// Starts the desktop program for a screen test as DesktopCore's DesktopStart does (SQLite database in a
// temp folder), then behind the licence check (DesktopCore's BehindLicenceCheck: the check stays in
// force, no user is licensed; the licence reads a licence file without a valid checksum, so the licence
// data the screens read exists), with the customer relations, reminder and calendar managers the start
// makes next (the calendar manager holds the appointment categories).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Controls;
using EvmeVio.Tests.DesktopCore;

namespace EvmeVio.Tests.GuiControls
{
    public static class ScreenStart
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public static EvmeVioApplication Start(string dataFolder)
        {
            // A machine with German regional settings, for which the program's language data (de) ships.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            var application = (EvmeVioApplication)DesktopStart.CreateApplication(dataFolder, new StartResult());
            BehindLicenceCheck.Enter(application);
            BehindLicenceCheck.ReadLicenceFile(application, dataFolder);
            typeof(EvmeVioApplication).GetField("_crmManager", Members).SetValue(application, new EvmeVio.Application.CustomerRelationManagement.CRMManager());
            typeof(EvmeVioApplication).GetField("_reminder", Members).SetValue(application, Activator.CreateInstance(
                typeof(EvmeVio.Application.Reminder.ReminderManager), Members, null, new object[] { application }, null));
            typeof(EvmeVioApplication).GetProperty("CalendarManager").SetValue(application, new EvmeVio.Application.Calendar.CalendarManager());
            // The main window's control (whose constructor makes the WPF login screen, which Mono
            // cannot) sets EvmeVioUI.Instance; here it is an EvmeVioUI around that control built as a
            // plain user control only (its own constructor not run), through which the screens raise
            // their status event and which owns the questions and messages they show.
            var ui = FormatterServices.GetUninitializedObject(typeof(EvmeVioUI));
            var appControl = FormatterServices.GetUninitializedObject(typeof(EvmeVioApplicationControl));
            typeof(UserControl).GetConstructor(Type.EmptyTypes).Invoke(appControl, null);
            typeof(EvmeVioUI).GetField("_appControl", Members).SetValue(ui, appControl);
            typeof(EvmeVioUI).GetProperty("Instance", Members).SetValue(null, ui);
            return application;
        }

        /// <summary>
        /// Acts as the user at dialogs the screens open (for example a question or a warning): notes
        /// their texts in <paramref name="seen"/> and closes them, unless <paramref name="answer"/> (run on the
        /// dialog's thread) answers the dialog itself and says so. Stops when the returned object is disposed.
        /// </summary>
        public static IDisposable AnswerDialogs(List<string> seen, Func<Form, bool> answer = null)
        {
            var stop = new CancellationTokenSource();
            var watcher = new Thread(() =>
            {
                while (!stop.IsCancellationRequested)
                {
                    foreach (var dialog in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
                    {
                        dialog.Invoke(new Action(() =>
                        {
                            lock (seen) seen.Add(dialog.GetType().Name + ": " + Texts(dialog).Trim());
                            if (answer == null || !answer(dialog)) dialog.Close();
                        }));
                    }
                    Thread.Sleep(200);
                }
            }) { IsBackground = true };
            watcher.Start();
            return new Stopper(stop);
        }

        private sealed class Stopper : IDisposable
        {
            private readonly CancellationTokenSource _stop;
            public Stopper(CancellationTokenSource stop) { _stop = stop; }
            public void Dispose() { _stop.Cancel(); }
        }

        private static string Texts(Control control)
        {
            var texts = new StringBuilder(control.Text).Append(' ');
            foreach (Control child in control.Controls) texts.Append(Texts(child));
            return texts.ToString();
        }

        /// <summary>Runs the window messages (a worker's completion comes back through them) until <paramref name="done"/>.</summary>
        public static bool Pump(Func<bool> done, int seconds = 30, List<string> errors = null)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < until)
            {
                try
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                catch (Exception ex) when (errors != null)
                {
                    errors.Add(ex.GetType().Name + " " + ex.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
                }
                Thread.Sleep(20);
            }
            return done();
        }

        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, Members);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var m = type.GetMethod(method, Members);
                if (m != null) return m.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, method);
        }
    }
}
