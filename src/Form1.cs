/*
 * The main window: the account to work on, the email to register the licence with, and the
 * buttons that open the Accounts, Add Tags and Likes screens. Those buttons stay disabled until
 * the licence check calls MainFormEnableButtons.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;

namespace PribeLix
{
    public class Form1 : Office2007Form
    {
        private Bar bar1;
        private ButtonItem buttonAccounts;
        private ButtonItem buttonAddTags;
        private ButtonItem buttonLikes;
        private ComboBox cbAccount;
        private TextBox tbEmail;
        private Button btnRegister;

        public Form1()
        {
            InitializeComponent();
            LoadAccounts();
            tbEmail.Text = Globals.email;
        }

        /// <summary>
        /// The combo is rebuilt from GetAccountList, and Globals.account is reselected by matching
        /// account_id rather than by reference. The handler is detached while this happens so that
        /// clearing and reselecting neither overwrite Globals.account nor save the configuration.
        /// </summary>
        private void LoadAccounts()
        {
            cbAccount.SelectedIndexChanged -= cbAccount_SelectedIndexChanged;
            cbAccount.Items.Clear();
            foreach (Account acc in Globals.datamanager.GetAccountList())
            {
                cbAccount.Items.Add(acc);
                // If the saved account is no longer listed, nothing is selected and
                // Globals.account keeps its old value.
                if (Globals.account != null && acc.account_id == Globals.account.account_id)
                    cbAccount.SelectedItem = acc;
            }
            cbAccount.SelectedIndexChanged += cbAccount_SelectedIndexChanged;
        }

        /// <summary>
        /// Accounts and Add Tags are always enabled here. Likes follows Globals.likesenabled as it
        /// is when this is called.
        /// </summary>
        public void MainFormEnableButtons()
        {
            buttonAccounts.Enabled = true;
            buttonAddTags.Enabled = true;
            buttonLikes.Enabled = Globals.likesenabled;
        }

        private void cbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every selection change is saved at once. The as-cast gives null if the selected item
            // is not an Account.
            Globals.account = cbAccount.SelectedItem as Account;
            Globals.SaveConfiguration();
        }

        private void buttonAccounts_Click(object sender, EventArgs e)
        {
            using (AccountsForm accounts = new AccountsForm())
                accounts.ShowDialog();
            // The list is reloaded after the dialog closes so that accounts added, renamed or
            // removed there appear in the combo.
            LoadAccounts();
        }

        private void buttonAddTags_Click(object sender, EventArgs e)
        {
            using (AddTag tagform = new AddTag())
            {
                // Tags are added only on OK and only when an account is selected; otherwise the
                // typed lines are dropped without notice.
                if (tagform.ShowDialog() == DialogResult.OK && Globals.account != null)
                {
                    foreach (string line in tagform.Lines())
                    {
                        // Blank lines are skipped and names are trimmed. Repeated lines are not
                        // filtered here and each reaches AddTag.
                        if (line.Trim() == "")
                            continue;
                        Tag tag = new Tag();
                        tag.name = line.Trim();
                        tag.account_id = Globals.account.account_id;
                        // Each tag starts with nextrun set to now and the Tag defaults of active 1
                        // and quantity 0.
                        tag.nextrun = DateTime.Now;
                        Globals.datamanager.AddTag(tag);
                    }
                }
            }
        }

        private void buttonLikes_Click(object sender, EventArgs e)
        {
            using (LikesForm likes = new LikesForm())
                likes.ShowDialog();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            Globals.Register(tbEmail.Text);
        }

        private void InitializeComponent()
        {
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonAccounts = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAddTags = new DevComponents.DotNetBar.ButtonItem();
            this.buttonLikes = new DevComponents.DotNetBar.ButtonItem();
            this.cbAccount = new System.Windows.Forms.ComboBox();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            Label label1 = new Label { Text = "Account", Location = new System.Drawing.Point(12, 48), AutoSize = true };
            Label label2 = new Label { Text = "Email", Location = new System.Drawing.Point(12, 78), AutoSize = true };
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonAccounts,
            this.buttonAddTags,
            this.buttonLikes});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(420, 33);
            this.bar1.Text = "bar1";
            // 
            // buttonAccounts
            // 
            this.buttonAccounts.Enabled = false;
            this.buttonAccounts.Name = "buttonAccounts";
            this.buttonAccounts.Text = "Accounts";
            this.buttonAccounts.Click += new System.EventHandler(this.buttonAccounts_Click);
            // 
            // buttonAddTags
            // 
            this.buttonAddTags.Enabled = false;
            this.buttonAddTags.Name = "buttonAddTags";
            this.buttonAddTags.Text = "Add Tags";
            this.buttonAddTags.Click += new System.EventHandler(this.buttonAddTags_Click);
            // 
            // buttonLikes
            // 
            this.buttonLikes.Enabled = false;
            this.buttonLikes.Name = "buttonLikes";
            this.buttonLikes.Text = "Likes";
            this.buttonLikes.Click += new System.EventHandler(this.buttonLikes_Click);
            // 
            // cbAccount
            // 
            this.cbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccount.Location = new System.Drawing.Point(70, 45);
            this.cbAccount.Name = "cbAccount";
            this.cbAccount.Size = new System.Drawing.Size(250, 21);
            // 
            // tbEmail
            // 
            this.tbEmail.Location = new System.Drawing.Point(70, 75);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(250, 20);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(330, 73);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(75, 23);
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(420, 110);
            this.Controls.Add(this.bar1);
            this.Controls.Add(label1);
            this.Controls.Add(this.cbAccount);
            this.Controls.Add(label2);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.btnRegister);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PribeLix";
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
