/*
 * Lets the user enter a domain, loads up to 20 of that site's posts from the WordPress.com REST
 * API, and lists them in the grid with a state icon. The search click queues the API call on a
 * pool thread and polls the shared searchfinished flag until the worker has stored its result in
 * posts. It then asks a remote service which posts this user's email has already requested, and
 * marks those rows active. The second button sends a request for the selected row and, when the
 * server returns code "200", marks that row active.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace PribeLix
{
    public partial class LikesForm : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Backs the grid and is created in LikesForm_Load, with id as the primary key, so adding a
        /// second row with the same id throws.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Written by the worker thread and read by the UI loop in buttonItem1_Click, which spins
        /// until it is true, so every path in RunAccountsThread must set it.
        /// </summary>
        bool searchfinished = false;
        /// <summary>
        /// Shared by the worker thread's post fetch and the like request in buttonItem2_Click.
        /// </summary>
        MyHTTP mh = new MyHTTP();
        DataSet dataset = new DataSet("MyDataSet");
        /// <summary>
        /// Set by the worker only when parsing succeeds; otherwise it stays null and the grid stays
        /// empty after a search.
        /// </summary>
        PribeLixJson.Post[] posts = null;

        public LikesForm()
        {
            InitializeComponent();

            // Lets the state column draw an icon in place of the numeric active value.
            this.StateColumn.BeforeCellPaint +=
                new EventHandler<DevComponents.DotNetBar.Controls.BeforeCellPaintEventArgs>(StateColumn_BeforeCellPaint);
        }

        private void LikesForm_Load(object sender, EventArgs e)
        {
            dt = new DataTable();
            dt.Columns.AddRange(new System.Data.DataColumn[] {
            new System.Data.DataColumn("id", typeof(int)),
            new System.Data.DataColumn("name", typeof(string)),
            new System.Data.DataColumn("siteid", typeof(int)),
            new System.Data.DataColumn("active", typeof(int))});
            dt.PrimaryKey = new DataColumn[] { dt.Columns["id"] };

            // With auto-generation off, the grid shows only the designer columns, matched to table
            // columns through their DataPropertyName.
            dataGridViewX1.AutoGenerateColumns = false;

            this.dataset.Tables.Add(dt);

            dataGridViewX1.DataSource = dataset.Tables[0];            
        }
        private void StateColumn_BeforeCellPaint(object sender, DevComponents.DotNetBar.Controls.BeforeCellPaintEventArgs e)
        {
            DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn clmn =
                sender as DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn;
            if (clmn != null)
            {
                // "0" shows the not-requested icon and any other text shows the check icon;
                // clearing the text leaves only the image.
                if (clmn.Text == "0")
                {
                    clmn.Image = imageList2.Images["nonsocket.png"];
                    clmn.Text = "";
                }
                else
                {
                    clmn.Image = imageList2.Images["check2.png"];
                    clmn.Text = "";
                }
            }
        }

        void LoadGrid()
        {
        }

        private void buttonItem1_Click(object sender, EventArgs e)
        {
            // Reset before queuing the worker so that the wait loop cannot exit on the previous
            // search's true value.
            searchfinished = false;
            buttonItem1.Enabled = false;
            textBoxItem1.Enabled = false;
            dt.Rows.Clear();
            posts = null;
            this.Cursor = Cursors.WaitCursor;
            System.Threading.ThreadPool.QueueUserWorkItem(
           new System.Threading.WaitCallback(RunAccountsThread), textBoxItem1.Text);
            // Pumps messages every 100 ms so the form stays responsive, while the disabled button
            // and text box block a second search from starting.
            while (!searchfinished)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }
            this.Cursor = Cursors.Default;
            
            MyHTTP mh1=new MyHTTP();
            // Gets the posts already requested for Globals.email; a null reply or a parse error
            // leaves the set empty, so every row is marked inactive.
            string href = "https://vendor.example/pribelix?email="
            + System.Web.HttpUtility.UrlEncode(Globals.email) + "&operation=myposts";
            
            
            string html = mh1.http.QuickGetStr(href);
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            if (html != null)
            { 
                try
                {
                    PribeLixJson.ZionServerResponse site_response = (PribeLixJson.ZionServerResponse)
                    Newtonsoft.Json.JsonConvert.DeserializeObject(html, typeof(PribeLixJson.ZionServerResponse));
                    foreach (PribeLixJson.ZionPost post in site_response.posts)
                    {
                        // Keys join site and post ids, for example site 12 and post 345 give
                        // "12|345", and must match the format built for each row below.
                        string key = post.site_id + "|" + post.post_id;
                        // Hashtable.Add throws on a duplicate key, so repeated entries are
                        // skipped.
                        if (!ht.ContainsKey(key)) 
                        { 
                            ht.Add(key,key); 
                        }
                    }
                }
                catch
                {
                }
            }
            if (posts != null)
            {
                foreach (PribeLixJson.Post post in posts)
                {
                    System.Data.DataRow dr = dt.NewRow();
                    dr["id"] = post.ID;
                    // Decodes HTML entities so that, for example, "&amp;" shows as "&".
                    dr["name"] = System.Web.HttpUtility.HtmlDecode(post.title);
                    dr["siteid"] = post.site_ID;
                    string key = post.site_ID.ToString() + "|" + post.ID.ToString();
                    if (ht.ContainsKey(key))
                    {
                        dr["active"] = 1;
                    }
                    else
                    {
                        dr["active"] = 0;
                    }
                    dt.Rows.Add(dr);
                }
            }
            buttonItem1.Enabled = true;
            textBoxItem1.Enabled = true;
        }

        void RunAccountsThread(object threadContext)
        {
            // Receives the domain text captured on the UI thread when the work item was queued.
            string txt = threadContext.ToString();

            string url = "https://public-api.wordpress.com/wp-admin/rest-proxy/?v=2.0";
            string buffer = mh.http.QuickGetStr(url);
            // Asks for page 1 with 20 posts whose status is publish or private, where %2C encodes
            // the comma; a null reply becomes "" so that the substring checks below still run.
            buffer = mh.http.QuickGetStr("https://public-api.wordpress.com/rest/v1.2/sites/" + System.Web.HttpUtility.UrlEncode(txt) + "/posts?http_envelope=1&page=1&number=20&author=&search=&status=publish%2Cprivate&type=post");
            if (buffer == null) buffer = "";

            // Known error texts are matched before parsing, and each branch sets searchfinished
            // itself.
            if (buffer.Contains("unknown_blog"))
            {
                MessageBox.Show("Please make sure that you have JetPack plugin installed and connected it to wordpress.com");
                searchfinished = true;
            }
            else if (buffer.Contains("API calls to this blog have been disabled"))
            {
                MessageBox.Show("There is Error in Jetpack Settings. Please follow next steps.\r\n1.login to your blog.\r\n2.Go to Jetpack -> Dashboard and scroll to the bottom\r\n3.Click Debug to open the Jetpack Debugging Center.\r\n4.Click the “Access the full list of Jetpack modules available on your site.” link at the bottom.\r\n5.Find JSON API in the list and click Activate");
                searchfinished = true;
            }
            else
            { 
                try
                {
                    PribeLixJson.SitePosts siteposts = (PribeLixJson.SitePosts)
                     Newtonsoft.Json.JsonConvert.DeserializeObject(buffer, typeof(PribeLixJson.SitePosts));
                    // With http_envelope=1 the posts come back nested under body.
                    posts = siteposts.body.posts;
                }
                catch (Exception ex)
                {
                    // On a parse failure the error is only logged, and posts keeps the null set by
                    // the click handler.
                    Globals.log.Warn("Tribe Error:" + ex.Message);
                    Globals.log.Warn("Tribe Error:" + ex.StackTrace);
                }
                finally
                {
                    // Runs whether or not parsing succeeds, so the UI loop always ends.
                    searchfinished = true;
                }
            }
        }

        private void buttonItem2_Click(object sender, EventArgs e)
        {
            if (dataGridViewX1.SelectedRows.Count == 0)
            {                
                return ;
            }
            DataGridViewSelectedRowCollection drs = this.dataGridViewX1.SelectedRows;
            DataGridViewRow dr = drs[0];
            // These casts rely on the table's int columns; StateColumn is bound to active.
            int item_id = (int)dr.Cells["id"].Value;
            int site_id = (int)dr.Cells["siteid"].Value;
            int active = (int)dr.Cells["StateColumn"].Value;
            // Rows already marked active are refused locally, without calling the server.
            if (active == 1)
            {
                MessageBox.Show("Your are not able to request likes to same post twice!");
                return;
            }

            string buffer = mh.http.QuickGetStr("https://vendor.example/pribelix?email="
            + System.Web.HttpUtility.UrlEncode(Globals.email) + "&operation=setlikes&siteid=" + site_id.ToString() + "&postid=" + item_id.ToString());
            PribeLixJson.ZionServerResponse site_response=null;
            try{
                // A null or malformed reply makes deserialization throw, which leaves
                // site_response null and leads to the message below.
                site_response = (PribeLixJson.ZionServerResponse)
                 Newtonsoft.Json.JsonConvert.DeserializeObject(buffer, typeof(PribeLixJson.ZionServerResponse));
            }
            catch{
            }
            if (site_response == null)
            {
                MessageBox.Show("Unable to process request. Please try later");
                return;
            }
            // Code is compared as text; on success, setting the cell updates the bound row, and
            // the painter then shows the check icon.
            if (site_response.code == "200")
            {
                dr.Cells["StateColumn"].Value = 1;
            }
            else
            {
                MessageBox.Show(site_response.message);
            }
        }
    }
}
