using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using PribeLix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Test helpers: a fresh start's set-up, the forms' private members, answers to the dialogs a
    /// click opens, and the web services' stand-in started once for the run.
    /// </summary>
    public static class Ui
    {
        public static readonly string DataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/PribeLix";

        /// <summary>An empty data folder and registry key, then the start's own set-up.</summary>
        public static void FreshStart()
        {
            if (Directory.Exists(DataFolder))
                Directory.Delete(DataFolder, true);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\PribeLix", false);
            Globals.account = null;
            Globals.email = "";
            Globals.isbasic = true;
            Globals.likesenabled = false;
            Program.Setup();
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Presses an item as a user does: a bar button by a click on its hosted button, a menu item
        /// by a mouse click on it in its opened context menu.
        /// </summary>
        public static void Press(ToolStripItem item)
        {
            var button = item as ButtonItem;
            if (button != null)
            {
                ((Button)button.Control).PerformClick();
                return;
            }
            var menu = (ContextMenuStrip)item.Owner;
            menu.Show(Point.Empty);
            int at = (item.Bounds.Y + item.Bounds.Height / 2) << 16 | item.Bounds.X + 5;
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (int message in new[] { 0x200, 0x201, 0x202 }) // mouse move, left button down, left button up
                wndProc.Invoke(menu, new object[] { Message.Create(menu.Handle, message, (IntPtr)(message == 0x200 ? 0 : 1), (IntPtr)at) });
        }

        public static Func<Form, DialogResult> Reply(DialogResult result)
        {
            return form => result;
        }

        /// <summary>
        /// Runs the action; each modal form it opens (a dialog or a message box, on any thread) is
        /// answered by the next step in turn, or cancelled when the steps are used up. Returns the
        /// text each one showed: a message box's message, else the form's title. A step may work in
        /// its form, answering that form's own dialogs with another Answer.
        /// </summary>
        public static List<string> Answer(Action action, params Func<Form, DialogResult>[] steps)
        {
            var shown = new List<string>();
            var handled = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Modal || !form.Visible || !handled.Add(form))
                        continue;
                    FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    shown.Add(message != null ? (string)message.GetValue(form) : form.Text);
                    Func<Form, DialogResult> step = shown.Count <= steps.Length ? steps[shown.Count - 1] : Reply(DialogResult.Cancel);
                    form.BeginInvoke((Action)(() =>
                    {
                        timer.Stop();
                        form.DialogResult = step(form);
                        timer.Start();
                    }));
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return shown;
        }

        static string stubBase;

        /// <summary>Starts stubs/webstub.py once and points the program's HTTP at it.</summary>
        public static void UseWebStub()
        {
            if (stubBase == null)
            {
                string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Ui).Assembly.Location), "../../../.."));
                var stub = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs/webstub.py") + "\" 0")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                });
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stub.Kill();
                stubBase = "http://127.0.0.1:" + stub.StandardOutput.ReadLine().Split(' ')[1];
            }
            Environment.SetEnvironmentVariable("PRIBELIX_HTTP_BASE", stubBase);
        }
    }
}
