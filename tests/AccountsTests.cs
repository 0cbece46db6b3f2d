/*
 * Drives the accounts screen through its bar buttons and context-menu items the way a user would,
 * and answers every dialog or message box those open through Ui.Answer. Each test starts from
 * Ui.FreshStart with seeded accounts, so no test sees another's data. Results are checked in the
 * grid and in what a fresh DataManager reloads from the database file, so an edit counts only once
 * it has been written. The tick state of a row is read from the in-memory "ch" column of the
 * shared Accounts table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PribeLix;
using Xunit;

namespace Tests
{
    public class AccountsTests
    {
        static readonly DialogResult Yes = DialogResult.Yes, No = DialogResult.No;

        /// <summary>A fresh start with the given accounts (active flags), and the screen open.</summary>
        static AccountsForm Open(params int[] active)
        {
            // Seeding happens before the form is built, so the seeded accounts are already in
            // place when the form is created.
            Seed(active);
            var form = new AccountsForm();
            form.Show();
            // Lets the shown form handle its queued window messages before the test starts driving
            // it.
            Application.DoEvents();
            return form;
        }

        /// <summary>A fresh start with the given accounts (active flags).</summary>
        static void Seed(params int[] active)
        {
            Ui.FreshStart();
            // Index i gives the name and the flag. For example, Seed(1, 0) adds user0 with
            // isactive 1 and user1 with isactive 0, in that order.
            for (int i = 0; i < active.Length; i++)
                Globals.datamanager.AddAccount(new Account { email = "user" + i + "@example.com", password = "pw", proxy = "", name = "user" + i, isactive = active[i] });
        }

        static DataGridViewX Grid(AccountsForm form)
        {
            return Ui.Get<DataGridViewX>(form, "dataGridViewX1");
        }

        static void SelectRows(AccountsForm form, params int[] rows)
        {
            DataGridViewX grid = Grid(form);
            grid.ClearSelection();
            // The current cell is set before any row is marked, because moving the current cell
            // can change which rows are selected. It goes to the first listed row.
            grid.CurrentCell = grid.Rows[rows[0]].Cells["NameColumn"];
            foreach (int row in rows)
                grid.Rows[row].Selected = true;
        }

        static List<string> Click(AccountsForm form, string item, params Func<Form, DialogResult>[] steps)
        {
            // Finds the item by its private field name, presses it, and returns the text of each
            // dialog that opened, answered by the steps in turn.
            return Ui.Answer(() => Ui.Press(Ui.Get<ToolStripItem>(form, item)), steps);
        }

        static List<Account> Saved()
        {
            // A new DataManager loads from the file, so edits still held only in
            // Globals.datamanager do not show up here.
            var fresh = new DataManager();
            fresh.LoadDB();
            return fresh.GetAccountList();
        }

        static string[] Ticked()
        {
            // Reads only the in-memory dataset, because ticks are not saved.
            return Globals.datamanager.dsdata.Accounts.Select("ch=true").Select(r => (string)r["name"]).ToArray();
        }

        static Func<Form, DialogResult> Fill(string name, string email, string proxy)
        {
            // Builds a step that fills in the EditAccount dialog and confirms it with OK.
            return form =>
            {
                var dialog = (EditAccount)form;
                dialog.Accountname = name;
                dialog.Email = email;
                dialog.Password = "pw";
                dialog.Proxy = proxy;
                return DialogResult.OK;
            };
        }

        [Fact]
        public void CreateAccount_CancelAddsNothing_SaveAdds_AndBasicEditionRefusesASecond()
        {
            AccountsForm form = Open();
            // Cancel leaves one dialog shown, the "Add Account" form, and writes nothing.
            Assert.Equal(new[] { "Add Account" }, Click(form, "toolStripButton4", Ui.Reply(DialogResult.Cancel)));
            Assert.Empty(Saved());

            // The ip:port:user:password form of the proxy is kept unchanged.
            Click(form, "toolStripButton4", Fill("Ann", "ann@example.com", "10.0.0.1:3128:u:p"));
            Account saved = Saved().Single();
            Assert.Equal(new[] { "Ann", "ann@example.com", "10.0.0.1:3128:u:p" }, new[] { saved.name, saved.email, saved.proxy });
            Assert.Equal(1, Grid(form).Rows.Count);

            // FreshStart sets Globals.isbasic, so with one account already present the second
            // press shows only this message box. No steps are given, so the box is cancelled and
            // nothing is added.
            Assert.Equal(new[] { "You are not able to add more accounts!\r\nPlease Upgrade To PribeLix PRO" }, Click(form, "toolStripButton4"));
            Assert.Single(Saved());
        }

        [Fact]
        public void EditAccount_ChangesTheSelectedAccount()
        {
            AccountsForm form = Open(1, 1);
            // Selecting row 1 picks user1, which the test confirms through the email the dialog
            // shows prefilled.
            SelectRows(form, 1);
            string prefilled = null;
            Click(form, "toolStripButton2", dialog =>
            {
                prefilled = ((EditAccount)dialog).Email;
                return Fill("Renamed", "new@example.com", "proxyhost:8080")(dialog);
            });
            Assert.Equal("user1@example.com", prefilled);
            Account saved = Saved().Single(a => a.name == "Renamed");
            // "proxyhost:8080" is stored as an empty proxy, because Account.proxy clears text that
            // is not in ip:port form (see DataTests).
            Assert.Equal(new[] { "new@example.com", "" }, new[] { saved.email, saved.proxy });
        }

        [Fact]
        public void DeleteAccount_TickedRowsAfterOneYes_ElseTheSelectedRow_AndNoKeepsIt()
        {
            Seed(1, 1, 1);
            var main = new Form1();
            main.Show();
            // Enables the main window's buttons, so the accounts button opens its dialog. Without
            // steps, the first press's "Accounts List" dialog is just cancelled.
            main.MainFormEnableButtons();
            ToolStripItem accounts = Ui.Get<ButtonItem>(main, "buttonAccounts");
            Assert.Equal(new[] { "Accounts List" }, Ui.Answer(() => Ui.Press(accounts)));
            var seen = new List<string>();
            // This step works inside the modal accounts dialog and presses that dialog's own
            // items. The nested Clicks answer the dialogs those presses open.
            Ui.Answer(() => Ui.Press(accounts), dialog =>
            {
                var form = (AccountsForm)dialog;
                Func<string> state = () => string.Join(",", Saved().Select(a => a.name)) + "|" + string.Join(",", Grid(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NameColumn"].Value));
                SelectRows(form, 0, 2);
                // Ticks rows 0 and 2. The delete that follows removes both ticked rows after a
                // single Yes, leaving user1 in the file and in the grid.
                Click(form, "chooseSelectedToolStripMenuItem");
                // Only this first delete's texts go into seen, so the question is recorded once,
                // even though it covers two accounts.
                seen.AddRange(Click(form, "toolStripButton3", Ui.Reply(Yes)));
                seen.Add(state());
                // With no ticks left, row 0 now holds user1. No keeps it, and the next Yes removes
                // it, leaving both the file and the grid empty ("|").
                SelectRows(form, 0);
                Click(form, "toolStripButton3", Ui.Reply(No));
                seen.Add(state());
                Click(form, "toolStripButton3", Ui.Reply(Yes));
                seen.Add(state());
                // Cancel closes the accounts dialog so the outer press can return.
                return DialogResult.Cancel;
            });
            main.Dispose();
            Assert.Equal(new[] { "Do you want to delete selected Account?", "user1|user1", "user1|user1", "|" }, seen);
        }

        [Fact]
        public void DeactivateAndActivate_BatchOnTickedRows_ElseTheSelectedRow()
        {
            AccountsForm form = Open(1, 1, 0);
            Click(form, "selectAllToolStripMenuItem");
            // A batch over ticked rows asks the plural question. It sets every account to isactive
            // 0 with the message "Deactivated Manually" and then clears all ticks.
            Assert.Equal(new[] { "Do you want to Deactivate selected Accounts?" }, Click(form, "deactivateToolStripMenuItem", Ui.Reply(Yes)));
            Assert.All(Saved(), a => Assert.Equal((0, "Deactivated Manually"), (a.isactive, a.message)));
            Assert.Empty(Ticked());

            SelectRows(form, 1);
            // With nothing ticked, only the selected row is acted on. Activating it also clears
            // its message, which is how the filter picks out user1 alone.
            Assert.Equal(new[] { "Do you want to Activate selected Account?" }, Click(form, "activateDeactivateToolStripMenuItem", Ui.Reply(Yes)));
            Assert.Equal(new[] { "user1" }, Saved().Where(a => a.isactive == 1 && a.message == "").Select(a => a.name));

            SelectRows(form, 1);
            Click(form, "deactivateToolStripMenuItem", Ui.Reply(Yes));
            // Deactivating a single selected row sets isactive to 0 but leaves the message empty,
            // unlike the batch action.
            Assert.Equal((0, ""), Saved().Where(a => a.name == "user1").Select(a => (a.isactive, a.message)).Single());
        }

        [Fact]
        public void Ticks_ChooseSelected_SelectAll_Active_Disabled_AndUnselectAll()
        {
            AccountsForm form = Open(1, 0, 1);
            Assert.Empty(Ticked());
            SelectRows(form, 1, 2);
            Click(form, "chooseSelectedToolStripMenuItem");
            Assert.Equal(new[] { "user1", "user2" }, Ticked());
            Click(form, "selectAllActiveToolStripMenuItem");
            // "Select all active" replaces the ticks rather than adding to them, so user1, ticked
            // before, is unticked.
            Assert.Equal(new[] { "user0", "user2" }, Ticked());
            Click(form, "selectAllDisabledToolStripMenuItem");
            Assert.Equal(new[] { "user1" }, Ticked());
            Click(form, "selectAllToolStripMenuItem");
            Assert.Equal(3, Ticked().Length);
            Click(form, "unSelectAllToolStripMenuItem");
            Assert.Empty(Ticked());
        }

        [Fact]
        public void ResetRunDate_SetsTheSelectedAccountsLastDateToNow()
        {
            AccountsForm form = Open(1, 1);
            foreach (Account acc in Globals.datamanager.GetAccountList())
            {
                acc.lastdate = new DateTime(2020, 1, 1);
                Globals.datamanager.EditAccount(acc);
            }
            Globals.datamanager.Save();
            SelectRows(form, 0);
            Click(form, "resetRunDateToolStripMenuItem");
            // Only row 0's date moves to today; row 1 keeps 2020-01-01. The comparison uses dates
            // only, so the time of the reset does not matter.
            Assert.Equal(new[] { DateTime.Today, new DateTime(2020, 1, 1) }, Saved().Select(a => a.lastdate.Date));
        }

        [Fact]
        public void StateColumn_ShowsTheDeleteImageForInactive_AndTheCheckImageOtherwise()
        {
            // The flags 1, 0 and -1 show that only 0 gets the inactive image; -1 still gets the
            // check image.
            AccountsForm form = Open(1, 0, -1);
            ImageList images = Ui.Get<ImageList>(form, "imageList2");
            images.Images.Clear();
            // Each image the form looks up by key is replaced with a solid-colour square, so one
            // pixel tells which image a cell was given. Blue stands for check2 and black for
            // delete2.
            foreach (var key in new[] { "nonsocket.png", "socket.png", "check2.png", "delete2.png" })
            {
                var bitmap = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(key == "check2.png" ? Color.Blue : key == "delete2.png" ? Color.Black : Color.Red);
                images.Images.Add(key, bitmap);
            }
            var painted = new Dictionary<int, int>();
            DataGridViewLabelXColumn state = Ui.Get<DataGridViewLabelXColumn>(form, "StateColumn");
            // This handler is added after the form's own, and a multicast event calls handlers in
            // the order they were added. So it reads the Image the form's handler has just chosen,
            // keyed by row.
            state.BeforeCellPaint += (s, e) => painted[e.RowIndex] = ((Bitmap)state.Image).GetPixel(8, 8).ToArgb();
            DataGridViewX grid = Grid(form);
            // Drawing the grid to a bitmap paints every cell, which raises BeforeCellPaint for
            // each row.
            grid.DrawToBitmap(new Bitmap(grid.Width, grid.Height), new Rectangle(0, 0, grid.Width, grid.Height));
            Assert.Equal(new[] { Color.Blue.ToArgb(), Color.Black.ToArgb(), Color.Blue.ToArgb() }, Enumerable.Range(0, 3).Select(r => painted[r]));
        }
    }
}
