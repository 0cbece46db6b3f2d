/*
 * The dialog that AccountsForm opens to create or edit an account: name, email, password and
 * proxy, closed by Save (DialogResult.OK) or Cancel.
 */
using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace PribeLix
{
    public class EditAccount : Office2007Form
    {
        private TextBox tbName;
        private TextBox tbEmail;
        private TextBox tbPassword;
        private TextBox tbProxy;
        private Button button2;
        private Button button1;

        public EditAccount()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These properties read and write the text boxes directly. Values set before ShowDialog
        /// appear in the fields, and values read afterwards are whatever is in the boxes, whether
        /// the dialog closed with Save or Cancel.
        /// </summary>
        public string Accountname
        {
            get { return tbName.Text; }
            set { tbName.Text = value; }
        }

        public string Email
        {
            get { return tbEmail.Text; }
            set { tbEmail.Text = value; }
        }

        public string Password
        {
            get { return tbPassword.Text; }
            set { tbPassword.Text = value; }
        }

        /// <summary>
        /// The proxy text is not checked here; the Account.proxy setter later keeps only a value
        /// containing ip:port.
        /// </summary>
        public string Proxy
        {
            get { return tbProxy.Text; }
            set { tbProxy.Text = value; }
        }

        /// <summary>
        /// Each label sits 3 pixels below its box's top so the text lines up with it. Labels go at
        /// x 13 and boxes at x 80, 243 wide, and the four calls space the rows 28 pixels apart.
        /// </summary>
        private TextBox AddField(string caption, int top)
        {
            Controls.Add(new Label { Text = caption, Location = new System.Drawing.Point(13, top + 3), AutoSize = true });
            TextBox box = new TextBox { Location = new System.Drawing.Point(80, top), Size = new System.Drawing.Size(243, 20) };
            Controls.Add(box);
            return box;
        }

        private void InitializeComponent()
        {
            this.tbName = AddField("Name", 12);
            this.tbEmail = AddField("Email", 40);
            this.tbPassword = AddField("Password", 68);
            this.tbProxy = AddField("Proxy", 96);
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Location = new System.Drawing.Point(166, 130);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.Text = "Save";
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(248, 130);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.Text = "Cancel";
            // 
            // EditAccount
            // 
            this.AcceptButton = this.button2;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(340, 165);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditAccount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EditAccount";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
