/*
 * Shows a dialog where the user types one or more keyword tags, one per line, and can replace a
 * single keyword with related tags taken from a public blog search. The caller reads the entered
 * text through AccountName or Lines after the Save button closes the dialog with DialogResult.OK.
 * Suggest Tags runs synchronously on the UI thread. It fetches up to 20 posts for the keyword,
 * collects each post's tag display names, folds duplicates together and writes the result back
 * into the same text box, one tag per line.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;

namespace PribeLix
{
    public class AddTag : Office2007Form
    {
        private TextBox tbName;
        private Label label4;
        private Button button2;
        private Button button1;
        private Button button3;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        /// <summary>
        /// HTTP helper used by the suggestion handler; its requests block the form until they
        /// return.
        /// </summary>
        private MyHTTP mh = new MyHTTP();
        private System.ComponentModel.IContainer components = null;

        public AddTag()
        {
            InitializeComponent();
        }

        public string AccountName
        {
            get { return tbName.Text; }
            set { tbName.Text = value; }
        }

        /// <summary>
        /// Returns each line of the box as a separate entry, so a caller can add one tag per line;
        /// a blank line in the middle comes back as an empty string.
        /// </summary>
        public string[] Lines()
        {
            return tbName.Lines;
        }

        #region "Suggested Tags"
        private void button3_Click(object sender, EventArgs e)
        {
            // Trimming first removes leading and trailing spaces and blank lines, so only the
            // keyword lines themselves are counted and sent.
            tbName.Text = tbName.Text.Trim();
            if (tbName.Lines.Length == 0)
            {
                MessageBox.Show("Please enter keyword");
                return;
            }
            if (tbName.Lines.Length > 1)
            {
                MessageBox.Show("You can enter just one keyword");
                return;
            }
            string url;
            string html;
            string query = tbName.Text;
            // The keyword becomes the q parameter, so it is URL-encoded; for example "home decor"
            // is sent as "home+decor".
            string final = HttpUtility.UrlEncode(query);
            var response = mh.http.QuickGetStr("https://public-api.wordpress.com/wp-admin/rest-proxy/?v=2.0");
            // Asks for the first 20 matching posts (offset 0), sorted by relevance, with site
            // metadata; below, only each post's tags are read.
            url = "https://public-api.wordpress.com/rest/v1.2/read/search?http_envelope=1&orderBy=date&number=20&meta=site&offset=0&q="+final+"&sort=relevance&content_width=100";
            html = mh.http.QuickGetStr(url);

            // The response is mapped onto the SitePosts shape, whose body.posts array holds the
            // returned posts.
            PribeLixJson.SitePosts results = null;
            try
            {
                results = (PribeLixJson.SitePosts)JsonConvert.DeserializeObject(html, typeof(PribeLixJson.SitePosts));
            }
            catch
            {
            }
            if (results == null || results.body == null || results.body.posts == null)
            {
                MessageBox.Show("Unable to process request. Please try later");
                return;
            }
            PribeLixJson.Post[] posts = results.body.posts;
            Hashtable suggested = new Hashtable();
            foreach (PribeLixJson.Post p in posts)
            {

                // A post's tags arrive as a JSON object whose values are tag objects carrying
                // display_name; posts whose tags are not a JSON object are skipped.
                Newtonsoft.Json.Linq.JObject jo = p.tags as JObject;
                if (jo != null)
                    foreach (var pair in jo)
                    {
                        var v = pair.Value as JObject;

                        if (v != null)
                        {
                            string tg = v["display_name"].ToString();
                            // Names are normalized before the duplicate check, so
                            // "Home-Decor" and "home decor" both become "home decor" and
                            // are kept once, with the normalized name as the Hashtable
                            // key.
                            tg = tg.Replace("-", " ").ToLower();
                            if (!suggested.ContainsKey(tg))
                                suggested.Add(tg, tg);
                        }

                    }



            }
           
            // Tags are joined with CRLF so each lands on its own line of the multiline box;
            // Hashtable enumeration order is unspecified, so the list follows neither search nor
            // alphabetical order.
            string tags = "";
           
            foreach (DictionaryEntry entry in suggested)
            {
                if (tags == "")
                    tags += entry.Key.ToString();
                else
                    tags += "\r\n" + entry.Key.ToString();

            }

            // Overwrites the keyword with the suggestions; if no post had tags, the box ends up
            // empty.
            tbName.Text = tags;
        }
        

        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddTag));
            this.tbName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.SuspendLayout();
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(54, 78);
            this.tbName.Multiline = true;
            this.tbName.Name = "tbName";
            this.tbName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbName.Size = new System.Drawing.Size(271, 116);
            this.tbName.TabIndex = 17;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Name";
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Location = new System.Drawing.Point(166, 200);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 19;
            this.button2.Text = "Save";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(248, 200);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 18;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(6, 200);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(111, 23);
            this.button3.TabIndex = 21;
            this.button3.Text = "Suggest Tags";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panelEx1.Location = new System.Drawing.Point(0, 1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(362, 71);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 22;
            this.panelEx1.Text = "If you have some entries there then please update the entries by pressing Apply Mo" +
    "difications\r\n*Important: In Free TCE mode Keyword will be used only to title of " +
    "the page.";
            // 
            // AddTag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 233);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label4);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddTag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AddTag";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
    /// <summary>
    /// Shape of a tag record with name, slug, description, post count, display name and link
    /// metadata, usable as a JSON deserialization target.
    /// </summary>
    public class SuggestTags
    {
        public SuggestTag[] tags { get; set; }
    }
    public class SuggestTag
    {
        public int ID { get; set; }
        public string name { get; set; }
        public string slug { get; set; }
        public string description { get; set; }
        public int post_count { get; set; }
        public SuggestMeta meta { get; set; }
        public string display_name { get; set; }
    }
    public class SuggestMeta
    {
        public SuggestLinks links { get; set; }
    }
    public class SuggestLinks
    {
        public string self { get; set; }
        public string help { get; set; }
        public string site { get; set; }
    }
}
