using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SolviLixServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Broadcastr.Tests
{
    /// <summary>
    /// Runs the program's UI code from a test: pumps its messages while waiting, answers the modal
    /// dialogs it shows so that no test waits on a person, and reaches the forms' private parts.
    /// </summary>
    internal static class Ui
    {
        /// <summary>The stand-ins' work dir (stubs/with-standins.sh).</summary>
        public static readonly string StandIn = Environment.GetEnvironmentVariable("STANDIN_DIR") ?? "/tmp/broadcastr-standins";

        static Ui()
        {
            // The settings file is named relative to the current folder; the tests keep theirs
            // beside the test assembly.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>Settings start again from their defaults.</summary>
        public static void FreshSettings()
        {
            File.Delete("DrariNexSettings.xml");
        }

        /// <summary>
        /// Pumps this thread's messages until done. Now and then an FTP send or stop takes the
        /// Transmitter's 25 s timeout, so the default allows well over that.
        /// </summary>
        public static bool WaitFor(Func<bool> done, int ms = 90000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>
        /// Runs action and closes each dialog it shows with the given answer; gives the caption and
        /// text of every dialog answered.
        /// </summary>
        public static List<string> Answering(DialogResult answer, Action action)
        {
            List<string> seen = new List<string>();
            HashSet<Form> known = new HashSet<Form>(FormsNow());
            bool running = true;
            Thread closer = new Thread(() =>
            {
                while (running)
                {
                    Thread.Sleep(200);
                    foreach (Form f in FormsNow())
                    {
                        if (f.Modal && f.Visible && !known.Contains(f))
                        {
                            string text;
                            try
                            {
                                text = f.Text + ": " + TextOf(f);
                            }
                            catch (Exception)
                            {
                                // read from this thread while the dialog is still being built;
                                // the next look reads it
                                continue;
                            }
                            known.Add(f);
                            lock (seen)
                            {
                                seen.Add(text);
                            }
                            f.BeginInvoke(new Action(() => f.DialogResult = answer));
                        }
                    }
                }
            });
            closer.IsBackground = true;
            closer.Start();
            try
            {
                action();
            }
            finally
            {
                running = false;
                closer.Join();
            }
            return seen;
        }

        private static List<Form> FormsNow()
        {
            List<Form> forms = new List<Form>();
            try
            {
                foreach (Form f in Application.OpenForms)
                {
                    forms.Add(f);
                }
            }
            catch (InvalidOperationException)
            {
                // the list changed meanwhile; the next look finds the form
            }
            return forms;
        }

        private static string TextOf(Form f)
        {
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (field != null)
            {
                return (string)field.GetValue(f);
            }
            string text = "";
            foreach (Control c in f.Controls)
            {
                text += c.Text + " ";
            }
            return text;
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>Clicks a control's handler as the form wires it.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// A main window as the program builds it, on settings that start from their defaults, with
        /// the window handles made, so that other threads marshal to this one as they do to the
        /// shown window, but not shown (showing it runs the start-up).
        /// </summary>
        public static mainForm NewMain()
        {
            FreshSettings();
            mainForm main = new mainForm();
            CreateHandles(main);
            return main;
        }

        private static void CreateHandles(Control control)
        {
            IntPtr handle = control.Handle;
            foreach (Control child in control.Controls)
            {
                CreateHandles(child);
            }
        }

        /// <summary>Loads an event through "Load new event" as the user does it.</summary>
        public static List<string> LoadEvent(mainForm main, string user, string pass, int index)
        {
            Click(main, "btnWeb_Click");
            Form web = Get<Form>(main, "webSettings");
            Get<TextBox>(web, "txtUser").Text = user;
            Get<TextBox>(web, "txtPass").Text = pass;
            List<string> seen = Answering(DialogResult.OK, () => Click(web, "btnLogin_Click"));
            if (seen.Count == 0)
            {
                Get<ListBox>(web, "listEvents").SelectedIndex = index;
                seen = Answering(DialogResult.OK, () => Click(web, "btnLoad_Click"));
            }
            return seen;
        }

        /// <summary>
        /// A StatCrew basketball stats file, in a folder of the calling test's own, so that no
        /// other test's file watcher sees it change.
        /// </summary>
        public static string StatsFile(string gameid, int homeScore, [System.Runtime.CompilerServices.CallerMemberName] string test = "")
        {
            string dir = Path.Combine(Path.GetTempPath(), "broadcastr-tests", test);
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "game.xml");
            File.WriteAllText(file, "<?xml version=\"1.0\"?>\n<bbgame>\n  <venue gameid=\"" + gameid + "\" date=\"2/17/2024\"/>\n"
                + "  <team vh=\"V\" code=\"RT\" name=\"River Tech\"><linescore score=\"20\"/></team>\n"
                + "  <team vh=\"H\" code=\"VS\" name=\"Valley State\"><linescore score=\"" + homeScore + "\"/></team>\n</bbgame>\n");
            return file;
        }

        public static string ReadOrEmpty(string file)
        {
            try
            {
                return File.ReadAllText(file);
            }
            catch (IOException)
            {
                return "";
            }
        }
    }
}
