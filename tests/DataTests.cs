/*
 * Checks DataManager against the SQLite file by reloading the file into a second manager. A new
 * account reaches the file at once, but account edits and deletes wait for Save, while deletes of
 * tags and urls are written immediately. Other tests cover NULL text columns, refilling the
 * accounts adapter, settings kept in the registry, proc files that can be read only once, and
 * proxy parsing. Every test except the proxy one starts from Ui.FreshStart.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using PribeLix;
using Xunit;

namespace Tests
{
    public class DataTests
    {
        static DataManager Reloaded()
        {
            var fresh = new DataManager();
            fresh.LoadDB();
            return fresh;
        }

        static Account NewAccount(string email)
        {
            return new Account { email = email, password = "secret", proxy = "10.0.0.1:3128", name = email.Split('@')[0] };
        }

        [Fact]
        public void Accounts_AddEditDelete_ReachTheFile_AndDeleteWaitsForSave()
        {
            Ui.FreshStart();
            DataManager dm = Globals.datamanager;
            long id = dm.AddAccount(NewAccount("ann@example.com")).id;
            Assert.True(id > 0);
            // The new account is in the file without a call to Save.
            Assert.Equal("ann@example.com", Reloaded().GetAccount(id).email);

            Account acc = dm.GetAccount(id);
            acc.name = "Ann B";
            acc.isactive = 0;
            acc.message = "checked";
            dm.EditAccount(acc);
            // Before Save, the file still holds the old name "ann".
            Assert.Equal("ann", Reloaded().GetAccount(id).name);
            dm.Save();
            Account saved = Reloaded().GetAccount(id);
            Assert.Equal(new object[] { "Ann B", 0, "checked", "10.0.0.1:3128" }, new object[] { saved.name, saved.isactive, saved.message, saved.proxy });

            dm.DeleteAccount(id);
            // The delete stays in memory until Save, so the reloaded file still has the row.
            Assert.NotNull(Reloaded().GetAccount(id));
            dm.Save();
            Assert.Null(Reloaded().GetAccount(id));
            Assert.Empty(Reloaded().GetAccountList());
        }

        [Fact]
        public void TagsAndUrls_AddEditDelete_DeletesReachTheFileAtOnce()
        {
            Ui.FreshStart();
            DataManager dm = Globals.datamanager;
            long accountId = dm.AddAccount(NewAccount("tom@example.com")).id;
            long tagId = dm.AddTag(new Tag { name = "bread", account_id = accountId, nextrun = DateTime.Now }).id;
            long urlId = dm.AddUrl(new Url { url = "http://a.example/1", blogname = "a", tag_id = tagId, dateindexed = DateTime.Now }).id;

            Tag tag = dm.GetTag(tagId);
            tag.name = "sourdough";
            tag.quantity = 3;
            dm.EditTag(tag);
            Url url = dm.GetUrl(urlId);
            url.blogname = "b";
            dm.EditUrl(url);
            dm.Save();

            DataManager reloaded = Reloaded();
            // quantity comes back as a long, so the expected value is 3L. An int 3 would not equal
            // the boxed long.
            Assert.Equal(new object[] { "sourdough", 3L, accountId }, new object[] { reloaded.GetTag(tagId).name, reloaded.GetTag(tagId).quantity, reloaded.GetTag(tagId).account_id });
            Assert.Equal(new object[] { "b", tagId }, new object[] { reloaded.GetUrl(urlId).blogname, reloaded.GetUrl(urlId).tag_id });

            // These deletes run without a Save, yet the reload just below no longer finds the url
            // or the tag.
            dm.DeleteUrl(urlId);
            dm.DeleteTag(tagId);
            reloaded = Reloaded();
            Assert.Null(reloaded.GetUrl(urlId));
            Assert.Null(reloaded.GetTag(tagId));
            Assert.Empty(reloaded.GetUrlList());
        }

        [Fact]
        public void Save_WritesEditsMadeBeforeAnotherRowsDelete_AndAFailedSaveThrows()
        {
            Ui.FreshStart();
            DataManager dm = Globals.datamanager;
            long accountId = dm.AddAccount(NewAccount("tom@example.com")).id;
            long[] tags = { dm.AddTag(new Tag { name = "bread", account_id = accountId, nextrun = DateTime.Now }).id, dm.AddTag(new Tag { name = "soup", account_id = accountId, nextrun = DateTime.Now }).id };
            // Two urls and two tags on one account. For each table, one row is edited and then the
            // other is deleted before a single Save, which checks that the edit still reaches the
            // file.
            long[] urls = { dm.AddUrl(new Url { url = "http://a.example/1", blogname = "a", tag_id = tags[0], dateindexed = DateTime.Now }).id, dm.AddUrl(new Url { url = "http://a.example/2", blogname = "a", tag_id = tags[0], dateindexed = DateTime.Now }).id };
            Url url = dm.GetUrl(urls[0]);
            url.blogname = "b";
            dm.EditUrl(url);
            dm.DeleteUrl(urls[1]);
            Tag tag = dm.GetTag(tags[0]);
            tag.name = "sourdough";
            dm.EditTag(tag);
            dm.DeleteTag(tags[1]);
            dm.Save();
            DataManager reloaded = Reloaded();
            Assert.Equal(new[] { "b", "sourdough" }, new[] { reloaded.GetUrl(urls[0]).blogname, reloaded.GetTag(tags[0]).name });

            Account acc = dm.GetAccount(accountId);
            acc.name = "gone";
            dm.EditAccount(acc);
            // The account row is deleted behind the manager's back, so the pending update to it
            // matches no row in the file.
            using (var db = new SQLiteConnection("data source=" + Ui.DataFolder + "/db.sqlite"))
            {
                db.Open();
                new SQLiteCommand("DELETE FROM Accounts", db).ExecuteNonQuery();
            }
            // The adapter reports an update that touched no rows as a DBConcurrencyException, and
            // Save passes it on. Afterwards the manager no longer finds the account.
            Assert.Throws<System.Data.DBConcurrencyException>(() => dm.Save());
            Assert.Null(dm.GetAccount(accountId));
        }

        [Fact]
        public void TagsByAccount_AndUrlsByTag_HoldOnlyTheirOwnRows()
        {
            Ui.FreshStart();
            DataManager dm = Globals.datamanager;
            long ann = dm.AddAccount(NewAccount("ann@example.com")).id;
            long tom = dm.AddAccount(NewAccount("tom@example.com")).id;
            long annTag = dm.AddTag(new Tag { name = "bread", account_id = ann, nextrun = DateTime.Now }).id;
            long tomTag = dm.AddTag(new Tag { name = "soup", account_id = tom, nextrun = DateTime.Now }).id;
            dm.AddUrl(new Url { url = "http://a.example/1", blogname = "a", tag_id = annTag, dateindexed = DateTime.Now });
            dm.AddUrl(new Url { url = "http://b.example/1", blogname = "b", tag_id = tomTag, dateindexed = DateTime.Now });

            Assert.Equal(new[] { "soup" }, dm.GetTagsByAccount(tom).Select(r => r.name));
            // GetUrlsbyTag takes an int, hence the cast from the long id.
            Assert.Equal(new[] { "http://a.example/1" }, dm.GetUrlsbyTag((int)annTag).Select(r => r.url));
            Assert.Equal(new[] { "bread" }, dm.GetTagList(ann).Select(t => t.name));
            // An account id with no tags gives an empty list, not null.
            Assert.Empty(dm.GetTagList(9999));
            Assert.Equal(2, dm.GetUrlList().Count);
        }

        [Fact]
        public void AccountTextColumnsHoldingNull_ReadAsEmpty_AndAccountsAdapterFillDropsUnsavedEdits()
        {
            Ui.FreshStart();
            using (var db = new SQLiteConnection("data source=" + Ui.DataFolder + "/db.sqlite"))
            {
                db.Open();
                // name, message and cookies are left NULL, and lastdate is given as text.
                new SQLiteCommand("INSERT INTO Accounts (email, password, proxy, active, quantity, lastdate) VALUES ('old@example.com', 'pw', '', 1, 0, '2026-01-02 03:04:05')", db).ExecuteNonQuery();
            }
            DataManager dm = Reloaded();
            Account acc = dm.GetAccount(1);
            // NULL text columns read back as empty strings, both from GetAccount and from
            // GetAccountList.
            Assert.Equal(new[] { "", "", "" }, new[] { acc.name, acc.message, acc.cookies });
            Assert.Equal("", dm.GetAccountList().Single().cookies);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), acc.lastdate);

            acc.name = "unsaved";
            dm.EditAccount(acc);
            // Refilling from the file drops the unsaved name, which reads as "" again because the
            // column is still NULL.
            dm.AccountsAdapterFill();
            Assert.Equal("", dm.GetAccount(acc.account_id).name);
        }

        [Fact]
        public void Settings_RoundTripThroughTheRegistry_WithTheSelectedAccount()
        {
            Ui.FreshStart();
            // No user name exists in the cleared registry key yet.
            Assert.Null(Globals.GetUserName());
            Globals.account = Globals.datamanager.GetAccount(Globals.datamanager.AddAccount(NewAccount("ann@example.com")).id);
            Globals.email = "buyer@example.com";
            Globals.Delay = 42;
            Globals.IndexerStarted = true;
            Globals.SaveConfiguration();
            MyRegistry.SetValue("user", "ann");

            // Everything is reset before loading, so the assertions can only pass if
            // LoadConfiguration brings the values back from the registry, the selected account
            // included.
            Globals.account = null;
            Globals.email = "";
            Globals.Delay = 0;
            Globals.IndexerStarted = false;
            Globals.LoadConfiguration();
            Assert.Equal("ann@example.com", Globals.account.email);
            Assert.Equal(new object[] { "buyer@example.com", 42, true }, new object[] { Globals.email, Globals.Delay, Globals.IndexerStarted });
            Assert.Equal("ann", Globals.GetUserName());
        }

        [Fact]
        public void ProcFiles_AreReadOnce()
        {
            Ui.FreshStart();
            string proc = Ui.DataFolder + "/proc/";
            // Serialize takes a bare file name, and the file is then read from the proc folder
            // under the data folder.
            Url.Serialize("url.json", new Url { url = "http://a.example/1", tag_id = 7 });
            Assert.Equal("http://a.example/1", Url.DeSerialize(proc + "url.json").url);
            // A second read of the same file gives null.
            Assert.Null(Url.DeSerialize(proc + "url.json"));

            Tag.Serialize("tag.json", new Tag { name = "bread", account_id = 3 });
            Assert.Equal("bread", Tag.DeSerialize(proc + "tag.json").name);
            Assert.Null(Tag.DeSerialize(proc + "tag.json"));
        }

        [Fact]
        public void Proxy_KeepsIpPortForms_AndLocalIp_AndClearsOtherText()
        {
            var acc = new Account { proxy = "10.1.2.3:8080:user:pw" };
            // Colon-separated parts map to ip, port, user and password in that order. A missing
            // user reads as "".
            Assert.Equal(new[] { "10.1.2.3", "8080", "user", "pw" }, new[] { acc.ProxyIP, acc.ProxyPORT, acc.ProxyUSER, acc.ProxyPASSWORD });
            acc.proxy = "10.1.2.3:8080";
            Assert.Equal(new[] { "8080", "" }, new[] { acc.ProxyPORT, acc.ProxyUSER });
            acc.proxy = "proxyhost:8080";
            // A host name is not kept, so the whole value becomes "".
            Assert.Equal("", acc.proxy);
            acc.proxy = Globals.LOCALIP;
            // Globals.LOCALIP reads back as "Local IP".
            Assert.Equal("Local IP", acc.proxy);
        }
    }
}
