/*
 * Covers start-up. Program.Setup on an empty data folder creates the three tables. The main window
 * opens with its main buttons disabled, and the licence check and registration both fail and leave
 * them so. Running the executable's Main in a separate AppDomain opens the titled main window,
 * where ProgramInfo gives the assembly's Guid attribute.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using DevComponents.DotNetBar;
using PribeLix;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void SetupOnEmptyFolder_CreatesTables_AndMainWindowOpensWithButtonsDisabled()
        {
            Ui.FreshStart();
            using (var db = new SQLiteConnection("data source=" + Ui.DataFolder + "/db.sqlite"))
            {
                db.Open();
                // The subquery sorts the table names, so group_concat joins them in a fixed order.
                var tables = new SQLiteCommand("SELECT group_concat(name) FROM (SELECT name FROM sqlite_master WHERE type='table' ORDER BY name)", db).ExecuteScalar();
                Assert.Equal("Accounts,Tags,Urls", tables);
            }
            using (var form = new Form1())
            {
                form.Show();
                foreach (string button in new[] { "buttonAccounts", "buttonAddTags", "buttonLikes" })
                    Assert.False(Ui.Get<ButtonItem>(form, button).Enabled);
            }
        }

        [Fact]
        public void LicenceCheckAndRegister_AreRefused_AndButtonsStayDisabled()
        {
            Ui.FreshStart();
            using (var form = new Form1())
            {
                Globals.mainform = form;
                form.Show();
                Assert.False(Globals.GetLicense());
                Ui.Get<System.Windows.Forms.TextBox>(form, "tbEmail").Text = "buyer@example.com";
                // Pressing Register opens no modal form at all.
                Assert.Empty(Ui.Answer(() => Ui.Get<System.Windows.Forms.Button>(form, "btnRegister").PerformClick()));
                Assert.False(Globals.Register("buyer@example.com"));
                Assert.Equal("", Globals.email);
                Assert.False(Ui.Get<ButtonItem>(form, "buttonAccounts").Enabled);
                // Cleared so that later tests do not find this window in Globals.
                Globals.mainform = null;
            }
        }

        [Fact]
        public void Main_OpensMainWindow_WhereProgramInfoGivesTheProgramsGuid()
        {
            string exe = typeof(Form1).Assembly.Location;
            // A separate domain gives Main its own static Globals and can be unloaded afterwards.
            // Its base folder is the executable's folder, so the program's references resolve.
            AppDomain domain = AppDomain.CreateDomain("start", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(exe) });
            // Starts the watcher thread inside the new domain first, because ExecuteAssembly does
            // not return until Main does, which happens only once the window is closed.
            domain.DoCallBack(CloseMainWindowOnceShown);
            domain.ExecuteAssembly(exe);
            Assert.Equal("PribeLix", domain.GetData("title"));
            Assert.Equal(typeof(Form1).Assembly.GetCustomAttribute<GuidAttribute>().Value, domain.GetData("guid"));
            AppDomain.Unload(domain);
        }

        static void CloseMainWindowOnceShown()
        {
            new Thread(() =>
            {
                // Waits for a visible window with a handle, since BeginInvoke needs that handle.
                while (Globals.mainform == null || !Globals.mainform.IsHandleCreated || !Globals.mainform.Visible)
                    Thread.Sleep(50);
                // Runs on the window's own thread. Values stored with SetData are read back by the
                // test after Main returns.
                Globals.mainform.BeginInvoke((Action)(() =>
                {
                    AppDomain.CurrentDomain.SetData("title", Globals.mainform.Text);
                    AppDomain.CurrentDomain.SetData("guid", ProgramInfo.AssemblyGuid);
                    Globals.mainform.Close();
                }));
            }) { IsBackground = true }.Start();
        }
    }
}
