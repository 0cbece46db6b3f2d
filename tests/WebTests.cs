/*
 * Drives the Likes form and the tag dialog through their controls, then checks grid cells,
 * collected message texts, vendor records and the saved database. Search and OpenAddTag build a
 * form after Ui.UseWebStub, and Search first runs Ui.FreshStart and sets a new random
 * Globals.email, so vendor records looked up by email start empty in each test. Click and
 * Ui.Answer return the texts gathered while a press runs; tests expect them empty or equal to a
 * given message. Three tests point PRIBELIX_HTTP_BASE at a local address before a press and then
 * expect the failure path.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PribeLix;
using Xunit;

namespace Tests
{
    /// <summary>The Likes screen and the tag dialog against the web services' stand-in.</summary>
    public class WebTests
    {
        /// <summary>
        /// The GUID in "N" format is 32 hex digits with no hyphens, which keeps the email unique
        /// per call. The domain only fills the search box; nothing is fetched until buttonItem1 is
        /// pressed.
        /// </summary>
        static LikesForm Search(string domain)
        {
            Ui.FreshStart();
            Ui.UseWebStub();
            Globals.email = Guid.NewGuid().ToString("N") + "@example.com";
            var form = new LikesForm();
            form.Show();
            Ui.Get<TextBoxItem>(form, "textBoxItem1").Text = domain;
            return form;
        }

        static string Vendor(string query)
        {
            // The query string is appended without escaping, so callers put extra parameters such
            // as siteid and postid inside it after "&".
            return new MyHTTP().http.QuickGetStr("https://vendor.example/pribelix?email=" + Globals.email + "&operation=" + query);
        }

        static System.Collections.Generic.List<string> Click(Form form, string item)
        {
            return Ui.Answer(() => Ui.Press(Ui.Get<ToolStripItem>(form, item)));
        }

        static object[] Column(LikesForm form, string column)
        {
            // Reads one cell per row in grid order and gives an empty array when the grid has no
            // rows.
            return Ui.Get<DataGridViewX>(form, "dataGridViewX1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value).ToArray();
        }

        static void SelectRow(LikesForm form, int row)
        {
            DataGridViewX grid = Ui.Get<DataGridViewX>(form, "dataGridViewX1");
            // Setting CurrentCell makes this row the grid's current row, and Selected adds it to
            // SelectedRows, so either way of reading the chosen row finds it.
            grid.CurrentCell = grid.Rows[row].Cells["URLColumn"];
            grid.Rows[row].Selected = true;
        }

        [Fact]
        public void Search_FillsTheGridWithTheSitesPosts_AndPostsLikedBeforeShowActive()
        {
            LikesForm form = Search("cooking.example.com");
            // Records a like for post 12 of site 4101 before the search, so the grid is expected
            // to show state 1 for that post's row and 0 for the rest.
            Vendor("setlikes&siteid=4101&postid=12");
            Assert.Empty(Click(form, "buttonItem1"));
            Assert.Equal(new object[] { "Bread & butter at home", "Quick tomato soup", "Garden herbs for the kitchen" }, Column(form, "URLColumn"));
            Assert.Equal(new object[] { 0, 1, 0 }, Column(form, "StateColumn"));
            Assert.Equal(new object[] { 4101, 4101, 4101 }, Column(form, "siteid"));
        }

        [Fact]
        public void Search_ShowsTheJetpackMessages_ForAnUnknownBlog_AndADisabledApi_AndDropsThePreviousPosts()
        {
            LikesForm form = Search("cooking.example.com");
            // A first good search fills the grid, so the empty id column at the end shows that the
            // failed searches cleared the earlier rows.
            Click(form, "buttonItem1");
            Ui.Get<TextBoxItem>(form, "textBoxItem1").Text = "nowhere.example.com";
            Assert.StartsWith("Please make sure that you have JetPack plugin installed", Click(form, "buttonItem1").Single());
            Ui.Get<TextBoxItem>(form, "textBoxItem1").Text = "closed.example.com";
            Assert.StartsWith("There is Error in Jetpack Settings.", Click(form, "buttonItem1").Single());
            Assert.Empty(Column(form, "id"));
        }

        [Fact]
        public void LikeThisPost_IsRecordedAndTurnsTheRowActive_AndASecondTryIsRefusedHere()
        {
            LikesForm form = Search("travel.example.com");
            Click(form, "buttonItem1");
            SelectRow(form, 1);
            Assert.Empty(Click(form, "buttonItem2"));
            Assert.Equal(new object[] { 0, 1 }, Column(form, "StateColumn"));
            // Selecting row 1 and liking it is expected to add site 4102, post 22 to the vendor's
            // myposts list for this email.
            Assert.Contains("\"site_id\": 4102, \"post_id\": 22", Vendor("myposts"));
            Assert.Equal(new[] { "Your are not able to request likes to same post twice!" }, Click(form, "buttonItem2"));
        }

        [Fact]
        public void LikeThisPost_ShowsTheServicesRefusal_AndNoAnswer()
        {
            LikesForm form = Search("travel.example.com");
            Click(form, "buttonItem1");
            // Ten likes on site 1, posts 1 to 10, use up the monthly allowance, so the form's next
            // like is refused with the count message.
            for (int post = 1; post <= 10; post++)
                Vendor("setlikes&siteid=1&postid=" + post);
            SelectRow(form, 0);
            Assert.Equal(new[] { "You have used your 10 likes for this month" }, Click(form, "buttonItem2"));
            // From here requests go to a local address. The test expects the general failure
            // message, and both rows stay in state 0.
            Environment.SetEnvironmentVariable("PRIBELIX_HTTP_BASE", "http://127.0.0.1:9");
            Assert.Equal(new[] { "Unable to process request. Please try later" }, Click(form, "buttonItem2"));
            Assert.Equal(new object[] { 0, 0 }, Column(form, "StateColumn"));
        }

        [Fact]
        public void Search_WithNoAnswer_LogsTheErrorToTzLog()
        {
            LikesForm form = Search("cooking.example.com");
            // Set before the first search, so the grid stays empty and the error is expected in
            // tz.log under Ui.DataFolder.
            Environment.SetEnvironmentVariable("PRIBELIX_HTTP_BASE", "http://127.0.0.1:9");
            Click(form, "buttonItem1");
            Assert.Empty(Column(form, "id"));
            Assert.Contains("Tribe Error:", System.IO.File.ReadAllText(Ui.DataFolder + "/tz.log"));
        }

        static AddTag OpenAddTag(string text)
        {
            Ui.UseWebStub();
            // AccountName holds the dialog's text. This helper does not call Ui.FreshStart.
            var form = new AddTag { AccountName = text };
            form.Show();
            return form;
        }

        [Fact]
        public void SuggestTags_ReplacesTheKeywordWithTheFoldedTagNamesOfMatchingPosts()
        {
            // The spaces and the trailing line break are expected to be trimmed. The result is
            // sorted because the order of the tags is not checked.
            AddTag form = OpenAddTag(" bread \r\n");
            Assert.Empty(Ui.Answer(() => Ui.Get<Button>(form, "button3").PerformClick()));
            Assert.Equal(new[] { "bread", "home baking", "travel" }, form.Lines().OrderBy(t => t));
        }

        [Fact]
        public void SuggestTags_AsksForOneKeyword_AndShowsAFailedSearch()
        {
            AddTag form = OpenAddTag("  ");
            // Spaces alone count as no keyword, and two lines count as two keywords. After a
            // failed request the typed text is left unchanged.
            Assert.Equal(new[] { "Please enter keyword" }, Ui.Answer(() => Ui.Get<Button>(form, "button3").PerformClick()));
            form.AccountName = "bread\r\nsoup";
            Assert.Equal(new[] { "You can enter just one keyword" }, Ui.Answer(() => Ui.Get<Button>(form, "button3").PerformClick()));
            form.AccountName = "bread";
            Environment.SetEnvironmentVariable("PRIBELIX_HTTP_BASE", "http://127.0.0.1:9");
            Assert.Equal(new[] { "Unable to process request. Please try later" }, Ui.Answer(() => Ui.Get<Button>(form, "button3").PerformClick()));
            Assert.Equal("bread", form.AccountName);
        }

        [Fact]
        public void AddTagsSave_AddsEachLineAsATagOfTheAccountChosenInTheMainWindow()
        {
            Ui.FreshStart();
            foreach (string name in new[] { "ann", "tom" })
                Globals.datamanager.AddAccount(new Account { email = name + "@example.com", password = "pw", proxy = "", name = name });
            var main = new Form1();
            main.Show();
            // Index 1 is the second account added. Selecting it is expected to set Globals.account
            // and write its id to the registry value "Account".
            Ui.Get<ComboBox>(main, "cbAccount").SelectedIndex = 1;
            Assert.Equal("tom", Globals.account.name);
            Assert.Equal(Globals.account.account_id.ToString(), MyRegistry.GetValue("Account"));

            main.MainFormEnableButtons();
            // The callback gets the opened dialog, fills in text with a blank middle line, and
            // returns OK. Only the two non-blank lines are expected as tags.
            Ui.Answer(() => Ui.Press(Ui.Get<ButtonItem>(main, "buttonAddTags")), dialog =>
            {
                ((AddTag)dialog).AccountName = "bread\r\n\r\nsoup";
                return DialogResult.OK;
            });
            // A new DataManager reloaded from storage shows the tags were saved and not only held
            // in memory. The first account is expected to have none.
            var fresh = new DataManager();
            fresh.LoadDB();
            Assert.Equal(new[] { "bread", "soup" }, fresh.GetTagList(Globals.account.account_id).Select(t => t.name));
            Assert.Empty(fresh.GetTagList(fresh.GetAccountList()[0].account_id));
        }
    }
}
