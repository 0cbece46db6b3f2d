/*
 * Shows the account table held by the global data manager in a grid and lets the user add, edit,
 * delete, activate, deactivate and reset accounts through it. The grid is bound straight to that
 * table, so each action reads row ids from the grid, changes or removes the account through the
 * data manager, and then saves once. Batch actions work on rows whose "ch" column is ticked, and
 * fall back to the first selected row when nothing is ticked. Before any batch action reads the
 * ticks, AcceptChanges must run so that a checkbox the user has just clicked is already in the
 * table.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Rendering;
using DevComponents.Editors;
using DevComponents.AdvTree;
using DevComponents.Editors.DateTimeAdv;
using System.Diagnostics;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Firefox;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using System.Drawing;

namespace PribeLix
{
    public partial class AccountsForm : Office2007Form
    {
        #region init
        public AccountsForm()
        {
            // The designer has to create the grid and its columns before LoadItems binds data and
            // hooks the state column.
            InitializeComponent();

            LoadItems();
        }

        #endregion

        #region grid methods
        void StateColumn_BeforeCellPaint(object sender, BeforeCellPaintEventArgs e)
        {
            // The sender is the column rather than a cell. Text "0" gets the delete image; any
            // other text, including empty, gets the check image. The text is then cleared so
            // that only the icon is drawn.
            DataGridViewLabelXColumn column = sender as DataGridViewLabelXColumn;
            if (column != null)
            {
                if (column.Text == "0")
                {
                    column.Image = imageList2.Images["delete2.png"];
                    column.Text = "";
                }
                else
                {
                    column.Image = imageList2.Images["check2.png"];
                    column.Text = "";
                }
            }
        }

        private void LoadItems()
        {
            // With automatic columns off, only the designer's columns appear, each bound through
            // its DataPropertyName, for example chColumn to "ch" and StateColumn to "active".
            dataGridViewX1.AutoGenerateColumns = false;

            StateColumn.BeforeCellPaint += StateColumn_BeforeCellPaint;

            //Get dataset from manager
            grid_datatable = Globals.datamanager.dsdata.Accounts;

            //populate grid
            dataGridViewX1.DataSource = grid_datatable;

            // Clears every tick at load, so no row starts out as part of a batch action.
            unSelectAllToolStripMenuItem_Click(this, null);
        }
        #endregion

        #region AddAccount
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Basic edition check: with one account already present the count is 1, so the message
            // shows and nothing is added. An empty list still lets the first account through.
            if (Globals.isbasic == true)
            {
                var accs = Globals.datamanager.GetAccountList();
                if (accs.Count > 0)
                {
                    MessageBox.Show("You are not able to add more accounts!\r\nPlease Upgrade To PribeLix PRO");
                    return;
                }
            }

            EditAccount editform = new EditAccount();
            editform.Text = "Add Account";
            // Cancelling the dialog leaves the data untouched. Only OK builds the account, adds it
            // and saves.
            if (editform.ShowDialog() == DialogResult.OK)
            {
                Account info = new Account();
                info.email = editform.Email;
                info.password = editform.Password;
                info.proxy = editform.Proxy;
                info.name = editform.Accountname;
                Globals.datamanager.AddAccount(info);
                Globals.datamanager.Save();
            }
        }
        #endregion

        /// <summary>
        /// EndEdit commits a pending cell edit, such as a checkbox clicked but not yet left. The
        /// current row's tick is then copied into the bound row's "ch" and its row edit is ended,
        /// so that a following Select("ch=true") sees it. Any exception, for example when there is
        /// no current row, gives null; callers ignore the return value.
        /// </summary>
        private DataRowView AcceptChanges()
        {
            try
            {
                dataGridViewX1.EndEdit();
                DataRowView dr = (dataGridViewX1.CurrentRow.DataBoundItem as DataRowView);
                dr.Row["ch"] = dataGridViewX1.CurrentRow.Cells["chColumn"].Value;
                dr.Row.EndEdit();
                return dr;
            }
            catch
            {
                return null;
            }
        }

        #region EditAccount
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (dataGridViewX1.SelectedRows.Count == 0)
            {
                return;
            }
            var selrow = dataGridViewX1.SelectedRows;

            // Only the first selected row is edited. The hidden id cell must hold a long or the
            // cast throws.
            DataGridViewRow drow = selrow[0];
            long account_id = (long)drow.Cells["id"].Value;
            Account info = Globals.datamanager.GetAccount(account_id);

            EditAccount editform = new EditAccount();
            editform.Email = info.email;
            editform.Password = info.password;
            editform.Proxy = info.proxy;
            editform.Accountname = info.name;
            editform.Text = "Edit Account";

            if (editform.ShowDialog() == DialogResult.OK)
            {
                info.email = editform.Email;
                info.password = editform.Password;
                info.proxy = editform.Proxy;
                info.name = editform.Accountname;

                Globals.datamanager.EditAccount(info);
                Globals.datamanager.Save();
            }
        }
        #endregion

        #region Delte Account
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            AcceptChanges();
            // Ticked rows take priority over the grid selection. The confirmation is asked once
            // for the whole batch.
            DataRow[] drows = grid_datatable.Select("ch=true");
            if (drows.Count() == 0)
            {
                if (dataGridViewX1.SelectedRows.Count == 0)
                {
                    return;
                }
                var selrow = dataGridViewX1.SelectedRows;

                DataGridViewRow drow = selrow[0];
                long account_id = (long)drow.Cells["id"].Value;
                if (MessageBox.Show("Do you want to delete selected Account?", "PribeLix", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Globals.datamanager.DeleteAccount(account_id);
                    Globals.datamanager.Save();
                }
            }
            else
            {
                if (MessageBox.Show("Do you want to delete selected Account?", "PribeLix", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (var rowhandle in drows)
                    {
                        Globals.datamanager.DeleteAccount((long)rowhandle["id"]);
                    }
                    // Saves once after all deletions rather than once per row.
                    Globals.datamanager.Save();
                }
            }

        }
        #endregion

        private void labelItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // If starting the page through the shell's default handler throws, the page is
                // opened with an explicit browser executable instead.
                Process.Start("https://buyaccs.com/en/");
            }
            catch
            {
                Process.Start("iexplore.exe", "https://buyaccs.com/en/");
            }
        }

        #region Activate / Deactivate
        private void activateDeactivateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AcceptChanges();
            DataRow[] drows = grid_datatable.Select("ch=true");
            if (drows.Count() == 0)
            {
                if (dataGridViewX1.SelectedRows.Count == 0)
                {
                    return;
                }
                var selrow = dataGridViewX1.SelectedRows;

                DataGridViewRow drow = selrow[0];
                long account_id = (long)drow.Cells["id"].Value;
                if (MessageBox.Show("Do you want to Activate selected Account?", "PribeLix", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Account info = Globals.datamanager.GetAccount(account_id);
                    // Activating also clears the account's message.
                    info.isactive = 1;
                    info.message = "";
                    Globals.datamanager.EditAccount(info);
                    Globals.datamanager.Save();
                }
            }
            else
            {
                if (MessageBox.Show("Do you want to Activate selected Accounts?", "PribeLix", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (var rowhandle in drows)
                    {
                        Account info = Globals.datamanager.GetAccount((long)rowhandle["id"]);
                        info.isactive = 1;
                        info.message = "";
                        Globals.datamanager.EditAccount(info);
                    }
                    Globals.datamanager.Save();
                    // Clears all ticks after a batch, so the same rows are not carried into the
                    // next action.
                    unSelectAllToolStripMenuItem_Click(this, null);
                }
            }
        }
        #endregion

        private void buttonItem1_Click(object sender, EventArgs e)
        {

        }

        #region dataMenu

        private void chooseSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var rowLine = dataGridViewX1.SelectedRows;
            if (rowLine != null)
            {
                if (rowLine.Count > 0)
                {
                    // Ticks every selected row. AcceptChanges then commits the current row into
                    // the table.
                    foreach (DataGridViewRow row in rowLine)
                    {
                        row.Cells["chColumn"].Value = true;
                    }
                }
            }
            AcceptChanges();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each row's AcceptChanges marks it Unchanged, so ticking does not leave pending edits.
            foreach (DataRowView drv in grid_datatable.DefaultView)
            {
                drv["ch"] = true;
                drv.Row.AcceptChanges();
            }
        }

        private void unSelectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataRowView drv in grid_datatable.DefaultView)
            {
                drv["ch"] = false;
                drv.Row.AcceptChanges();
            }
        }

        private void selectAllActiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the old ticks first, so only active rows end up ticked.
            unSelectAllToolStripMenuItem_Click(this, null);
            foreach (DataRowView drv in grid_datatable.DefaultView)
            {
                // Rows whose "active" value converts to an empty string are skipped. Other values
                // are cast to int, so the column must hold Int32. Only a value of 1 ticks the row.
                if (!string.IsNullOrEmpty(drv["active"].ToString()))
                {
                    if ((int)drv["active"] == 1)
                        drv["ch"] = true;
                    drv.EndEdit();
                }
            }
            AcceptChanges();
        }

        private void selectAllDisabledToolStripMenuItem_Click(object sender, EventArgs e)
        {
            unSelectAllToolStripMenuItem_Click(this, null);
            foreach (DataRowView drv in grid_datatable.DefaultView)
            {
                if (!string.IsNullOrEmpty(drv["active"].ToString()))
                {
                    // Same scan as the active case, but a value of 0 ticks the row.
                    if ((int)drv["active"] == 0)
                        drv["ch"] = true;
                    drv.EndEdit();
                }
            }
            AcceptChanges();
        }
        #endregion

        #region DeActivate
        private void deactivateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AcceptChanges();
            DataRow[] drows = grid_datatable.Select("ch=true");
            if (drows.Count() == 0)
            {
                if (dataGridViewX1.SelectedRows.Count == 0)
                {
                    return;
                }
                var selrow = dataGridViewX1.SelectedRows;

                DataGridViewRow drow = selrow[0];
                long account_id = (long)drow.Cells["id"].Value;
                if (MessageBox.Show("Do you want to DeActivate selected Account?", "PribeLix", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Account info = Globals.datamanager.GetAccount(account_id);
                    // A single deactivation clears the message. The batch path below writes
                    // "Deactivated Manually" instead.
                    info.isactive = 0;
                    info.message = "";
                    Globals.datamanager.EditAccount(info);
                    Globals.datamanager.Save();
                }
            }
            else
            {
                if (MessageBox.Show("Do you want to Deactivate selected Accounts?", "PribeLix", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (var rowhandle in drows)
                    {
                        Account info = Globals.datamanager.GetAccount((long)rowhandle["id"]);
                        info.isactive = 0;
                        info.message = "Deactivated Manually";
                        Globals.datamanager.EditAccount(info);
                    }
                    Globals.datamanager.Save();
                    // As with activation, ticks are cleared after a batch so they do not leak into
                    // later actions.
                    unSelectAllToolStripMenuItem_Click(this, null);
                }
            }
        }
        #endregion

        private void buttonItem2_Click(object sender, EventArgs e)
        {

        }

        private void buttonItem3_Click(object sender, EventArgs e)
        {
        }

        #region ResetRunDate
        private void resetRunDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts on the first selected row only, and ignores ticks.
            if (dataGridViewX1.SelectedRows.Count == 0)
            {
                return;
            }
            var selrow = dataGridViewX1.SelectedRows;

            DataGridViewRow drow = selrow[0];
            long account_id = (long)drow.Cells["id"].Value;
            Account info = Globals.datamanager.GetAccount(account_id);

            // Sets lastdate to the current time. The grid shows that field under the "Next Run"
            // header.
            info.lastdate = DateTime.Now;

            Globals.datamanager.EditAccount(info);
            Globals.datamanager.Save();
        }
        #endregion

        /// <summary>
        /// The table behind the grid, set once in LoadItems. All tick filters and tick resets run
        /// against it.
        /// </summary>
        private System.Data.DataTable grid_datatable;
    }
}
