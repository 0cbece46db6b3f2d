/*
 * Keeps an in-memory typed DataSet of accounts, tags and indexed URLs in step with a SQLite file
 * under the common application data folder. LoadDB must run first: it sets up logging, creates one
 * shared connection for the table adapters and fills the three main tables. Adds are inserted
 * straight into the database, and the returned rowid becomes the row's key. URL and tag deletes
 * also go straight to the file, while account deletes and all edits only reach it at the next
 * Save. Table operations take the static locker, so calls from different threads run one at a
 * time.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Data.SQLite;
using PribeLix.dsMainTableAdapters;

namespace PribeLix
{
   public class DataManager
    {
        /// <summary>
        /// Shared typed DataSet; GetUrlsbyTag and GetTagsByAccount return tables inside it, so a
        /// caller's table is refilled by the next such call.
        /// </summary>
        public dsMain dsdata;
       private SQLiteConnection connection;
       private AccountsTableAdapter AccountsAdapter;
       private UrlsTableAdapter UrlsAdapter;
       private TagsTableAdapter TagsAdapter;
       private Urls1TableAdapter UrlbyTagAdapter;
       private AccountTagsTableAdapter AccountTagsAdapter;

       /// <summary>
       /// Static, so every DataManager instance shares one monitor around the DataSet and the
       /// connection.
       /// </summary>
       public static object locker = new object();

       public void LoadDB()
       {
           // log4net is configured from inline XML: a rolling file tz.log in the PribeLix data
           // folder, DEBUG and above, rolled by size at 10MB with up to 10 backups, and minimal
           // locking so the file is held only while writing.
           string xml = @"<log4net>
            <root>
             <level value='DEBUG' />
             <appender-ref ref='LogFileAppender' />
 
            </root>
            <appender name='LogFileAppender' type='log4net.Appender.RollingFileAppender' >
             <param name='File' value='" + Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\PribeLix\tz.log' />
             <lockingModel type='log4net.Appender.FileAppender+MinimalLock' />  
             <param name='AppendToFile' value='true' />
             <rollingStyle value='Size' />
             <maxSizeRollBackups value='10' />
             <maximumFileSize value='10MB' />
             <staticLogFileName value='true' />
             <layout type='log4net.Layout.PatternLayout'>
             <param name='ConversionPattern' value='%-5p%d{yyyy-MM-dd HH:mm:ss} – %m%n' />
             </layout>
            </appender>
            </log4net>
            ";
           System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
           doc.LoadXml(xml);
           log4net.Config.XmlConfigurator.Configure(doc.DocumentElement);
           // Globals.log is assigned here, so logging through it only works after LoadDB has run.
           Globals.log = log4net.LogManager.GetLogger(typeof(Globals));
           dsdata = new dsMain();
           // The adapters share this one connection; the insert and delete methods open it on
           // first use and leave it open for reuse. cache_size sets SQLite's page cache size in
           // pages.
           connection = new SQLiteConnection("data source="+Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\PribeLix\db.sqlite;" + ";Version=3;" + "cache_size =1000000;");
           AccountsAdapter = new AccountsTableAdapter();
           UrlsAdapter = new UrlsTableAdapter();
           TagsAdapter = new TagsTableAdapter();
           UrlbyTagAdapter = new Urls1TableAdapter();
           AccountTagsAdapter = new AccountTagsTableAdapter();
           // The shipped schema creates the tables that are absent, so a first start works on an
           // empty data folder.
           connection.Open();
           new SQLiteCommand(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(DataManager).Assembly.Location), "schema.sql")), connection).ExecuteNonQuery();
           AccountsAdapter.Connection = connection;
           UrlsAdapter.Connection = connection;
           TagsAdapter.Connection = connection;
           UrlbyTagAdapter.Connection = connection;
           AccountTagsAdapter.Connection = connection;

           // ClearBeforeFill empties each table before a fill, so Save's recovery path and later
           // refills replace rows instead of appending duplicates.
           AccountsAdapter.ClearBeforeFill = true;
           UrlsAdapter.ClearBeforeFill = true;
           TagsAdapter.ClearBeforeFill = true;
           UrlbyTagAdapter.ClearBeforeFill = true;

           // Only these three tables are loaded at start; Urls1 and AccountTags are filled on
           // demand.
           AccountsAdapter.Fill(dsdata.Accounts);
           UrlsAdapter.Fill(dsdata.Urls);
           TagsAdapter.Fill(dsdata.Tags);
       }


       /// <summary>
       /// Pushes pending changes of the three tables to the file in the order Accounts, Urls, Tags.
       /// These are mainly account deletes and the edits made by the Edit methods, since adds are
       /// already accepted when inserted.
       /// </summary>
       public void Save()
       {
           lock (locker)
           {
               try
               {
                   AccountsAdapter.Update(dsdata.Accounts);
                   UrlsAdapter.Update(dsdata.Urls);
                   TagsAdapter.Update(dsdata.Tags);

               }
               catch (Exception)
               {
                   // If any update fails, all three tables are reloaded from the file, discarding
                   // every unsaved change in memory, and the exception goes on to the caller;
                   // tables updated before the failure keep their changes in the file.
                   AccountsAdapter.Fill(dsdata.Accounts);
                   UrlsAdapter.Fill(dsdata.Urls);
                   TagsAdapter.Fill(dsdata.Tags);
                   throw;

               }
           }
       }
       /// <summary>
       /// Reloads the accounts from the file, replacing the in-memory table and any unsaved account
       /// changes.
       /// </summary>
       public void AccountsAdapterFill()
       {
           lock (locker)
           {
               AccountsAdapter.Fill(dsdata.Accounts);
           }
       }
       /// <summary>
       /// Adds the account to the DataSet and inserts it into the database at once, without waiting
       /// for Save; quantity starts at 0 and lastdate at the current time in both places.
       /// </summary>
       public dsMain.AccountsRow AddAccount(Account o)
       {
           lock (locker)
           {
               dsMain.AccountsRow row;

               // The row first takes whatever key the DataSet assigns; that key is replaced below
               // by the rowid SQLite gives the inserted record.
               row = dsdata.Accounts.AddAccountsRow(o.email, o.password, o.proxy, o.isactive, 0, DateTime.Now, "", o.cookies, o.name,false);

               SQLiteCommand command = connection.CreateCommand();
               if (connection.State == ConnectionState.Closed)
                   connection.Open();

               // The INSERT and SELECT last_insert_rowid() run as one batch on this connection, so
               // ExecuteScalar returns the new record's id, such as "42", which is parsed to long.
               command.CommandText = "INSERT INTO [Accounts] ([email],[password],[proxy],[active],[cookies],[quantity],[lastdate],[message],[name]) VALUES (@email,@password,@proxy,@active,@cookies,@quantity,@lastdate,@message,@name);SELECT last_insert_rowid() AS [ID]";


               System.Data.Common.DbParameter param = command.CreateParameter();
               command.Parameters.Add(param);
               param.ParameterName = "email";
               param.Value = o.email;

               System.Data.Common.DbParameter param2 = command.CreateParameter();
               command.Parameters.Add(param2);
               param2.ParameterName = "password";
               param2.Value = o.password;

               System.Data.Common.DbParameter param3 = command.CreateParameter();
               command.Parameters.Add(param3);
               param3.ParameterName = "proxy";
               param3.Value = o.proxy;

               System.Data.Common.DbParameter param34 = command.CreateParameter();
               command.Parameters.Add(param34);
               param34.ParameterName = "quantity";
               param34.Value = 0;

               System.Data.Common.DbParameter param36 = command.CreateParameter();
               command.Parameters.Add(param36);
               param36.ParameterName = "lastdate";
               param36.Value = DateTime.Now;

               System.Data.Common.DbParameter param4 = command.CreateParameter();
               command.Parameters.Add(param4);
               param4.ParameterName = "active";
               param4.Value = o.isactive;

               System.Data.Common.DbParameter param5 = command.CreateParameter();
               command.Parameters.Add(param5);
               param5.ParameterName = "message";
               param5.Value = o.message;

               System.Data.Common.DbParameter param6 = command.CreateParameter();
               command.Parameters.Add(param6);
               param6.ParameterName = "cookies";
               param6.Value = o.cookies;

               System.Data.Common.DbParameter param7 = command.CreateParameter();
               command.Parameters.Add(param7);
               param7.ParameterName = "name";
               param7.Value = o.name;

               string result = command.ExecuteScalar().ToString();
               row.id = Convert.ToInt64(result);
               // AcceptChanges marks the row Unchanged, so the next Save does not insert it a
               // second time.
               row.AcceptChanges();

               return row;
           }
       }


       /// <summary>
       /// Returns a detached copy of the account, or null when the id is not loaded; changes to the
       /// copy reach the table only through EditAccount.
       /// </summary>
       public Account GetAccount(long id)
       {
           lock (locker)
           {

               dsMain.AccountsRow r = dsdata.Accounts.FindByid(id);
               if (r == null) return null;
               Account o = new Account();
               o.account_id = r.id;
               o.email = r.email;
               o.password = r.password;
               o.proxy = r.proxy;
               o.isactive = r.active;
               // Nullable text columns are read through the indexer, and DBNull becomes an empty
               // string, because the typed property throws on DBNull.
               o.cookies = r["cookies"] == DBNull.Value ? "" : (string)r["cookies"];
               o.quantity = (int)r.quantity;
               o.lastdate = r.lastdate;
               o.message = r["message"] == DBNull.Value ? "" : (string)r["message"];
               o.name = r["name"] == DBNull.Value ? "" : (string)r["name"];

               return o;
           }
       }

       /// <summary>
       /// Marks the account row Deleted; the DELETE reaches the file only at the next Save. Returns
       /// true even when no row had that id.
       /// </summary>
       public bool DeleteAccount(long id)
       {
           lock (locker)
           {
               dsMain.AccountsRow row = dsdata.Accounts.FindByid(id);
               if (row != null)
               {
                   row.Delete();
               }
               return true;
           }
       }

       /// <summary>
       /// Copies every field of o onto the loaded row with the same account_id and ignores an
       /// unknown id; the changes are written at the next Save.
       /// </summary>
       public void EditAccount(Account o)
       {
           lock (locker)
           {
               dsMain.AccountsRow row = dsdata.Accounts.FindByid(o.account_id);
               if (row != null)
               {
                   row.id = o.account_id;
                   row.email = o.email;
                   row.password = o.password;
                   row.proxy = o.proxy;
                   row.active = o.isactive;
                   row.cookies = o.cookies;
                   row.quantity = o.quantity;
                   row.lastdate = o.lastdate;
                   row.message = o.message;
                   row.name = o.name;
               }
           }
       }


       /// <summary>
       /// Builds a new list of Account copies from the loaded account rows, using the same DBNull
       /// handling as GetAccount.
       /// </summary>
       public List<Account> GetAccountList()
       {
           lock (locker)
           {
               List<Account> items = new List<Account>();
               foreach (dsMain.AccountsRow row in dsdata.Accounts)
               {
                   Account o = new Account();
                   o.account_id = row.id;
                   o.email = row.email;
                   o.password = row.password;
                   o.proxy = row.proxy;
                   o.isactive = row.active;
                   o.cookies = row["cookies"] == DBNull.Value ? "" : (string)row["cookies"];
                   o.quantity = (int)row.quantity;
                   o.lastdate = row.lastdate;
                   o.message = row["message"] == DBNull.Value ? "" : (string)row["message"];
                   o.name = row["name"] == DBNull.Value ? "" : (string)row["name"];
                   items.Add(o);
               }
               return items;
           }
       }

       /// <summary>
       /// Runs the Urls1 query for one tag into the shared Urls1 table and returns that table; each
       /// call replaces the previous result, so copy the rows if URLs for two tags are needed at
       /// once.
       /// </summary>
       public  dsMain.Urls1DataTable GetUrlsbyTag(int tag_id)
       {
           lock (locker)
           {
               UrlbyTagAdapter.Fill(dsdata.Urls1, tag_id);
               return dsdata.Urls1;
           }
       }

       /// <summary>
       /// Fills the shared AccountTags table for one account and returns it, so a later call for
       /// another account changes the table a caller already holds.
       /// </summary>
       public dsMain.AccountTagsDataTable GetTagsByAccount(long account_id)
       {
           lock (locker)
           {
               AccountTagsAdapter.Fill(dsdata.AccountTags, account_id);

               return dsdata.AccountTags;
           }
       }

       /// <summary>
       /// Looks up a loaded tag by key without taking the lock; AddUrl calls it while already
       /// holding the lock. Returns null when the id is not loaded.
       /// </summary>
       public dsMain.TagsRow GetTagRow(long rowid)
       {
           dsMain.TagsRow row;

           row = dsdata.Tags.FindByid(rowid);
           return row;
       }

       /// <summary>
       /// Inserts a URL at once, both into the DataSet under its parent tag row and into the
       /// database, then adopts the database rowid as the row's key and accepts the row.
       /// </summary>
       public dsMain.UrlsRow AddUrl(Url o)
       {
           lock (locker)
           {
               // The parent tag comes from the loaded Tags table; a tag_id that is not loaded
               // gives a null parent.
               dsMain.TagsRow tag = this.GetTagRow(o.tag_id);
               dsMain.UrlsRow row;

               row = dsdata.Urls.AddUrlsRow(o.url, o.dateindexed, tag, o.blogname);





               SQLiteCommand command = connection.CreateCommand();
               if (connection.State == ConnectionState.Closed)
                   connection.Open();

               command.CommandText = "INSERT INTO Urls (url, blogname, dateindexed, tag_id) VALUES (@url, @blogname, @dateindexed, @tag_id);SELECT last_insert_rowid() AS [ID]";

               System.Data.Common.DbParameter param2 = command.CreateParameter();
               command.Parameters.Add(param2);
               param2.ParameterName = "url";
               param2.Value = o.url;

               System.Data.Common.DbParameter param3 = command.CreateParameter();
               command.Parameters.Add(param3);
               param3.ParameterName = "blogname";
               param3.Value = o.blogname;

               System.Data.Common.DbParameter param4 = command.CreateParameter();
               command.Parameters.Add(param4);
               param4.ParameterName = "dateindexed";
               param4.Value = o.dateindexed;

               System.Data.Common.DbParameter param5 = command.CreateParameter();
               command.Parameters.Add(param5);
               param5.ParameterName = "tag_id";
               // tag_id is narrowed to int for the parameter, as EditUrl does for the row's
               // column.
               param5.Value = (int)o.tag_id;

               string result = command.ExecuteScalar().ToString();
               row.id = Convert.ToInt64(result);
               row.AcceptChanges();

               return row;
           }
       }
       /// <summary>
       /// Returns a copy of the URL row, or null if the id is not loaded.
       /// </summary>
       public Url GetUrl(long id)
       {
           lock (locker)
           {

               dsMain.UrlsRow r = dsdata.Urls.FindByid(id);
               if (r == null) return null;
               Url o = new Url();
               o.url_id = r.id;
               o.url = r.url;
               o.blogname = r.blogname;
               o.dateindexed = r.dateindexed;
               o.tag_id = r.tag_id;

               return o;
           }
       }

       /// <summary>
       /// Removes the URL from the DataSet and the file at once. AcceptChanges right after Delete
       /// drops the row from the table entirely, so Save will not try to delete it again; the
       /// explicit DELETE is what removes it from the file.
       /// </summary>
       public bool DeleteUrl(long id)
       {
           lock (locker)
           {
               dsMain.UrlsRow row = dsdata.Urls.FindByid(id);
               if (row != null)
               {
                   row.Delete();
                   row.AcceptChanges();

                   SQLiteCommand command = connection.CreateCommand();
                   if (connection.State == ConnectionState.Closed)
                       connection.Open();

                   command.CommandText = "delete from Urls where id=@id";
                   System.Data.Common.DbParameter param = command.CreateParameter();
                   command.Parameters.Add(param);
                   param.ParameterName = "id";
                   param.Value = id;
                   command.ExecuteNonQuery();

               }
               return true;
           }
       }

       /// <summary>
       /// Edits the loaded URL row in place and ignores an unknown id; the file is updated at the
       /// next Save.
       /// </summary>
       public void EditUrl(Url o)
       {
           lock (locker)
           {
               dsMain.UrlsRow row = dsdata.Urls.FindByid(o.url_id);
               if (row != null)
               {
                   row.id = o.url_id;
                   row.url = o.url;
                   row.blogname = o.blogname;
                   row.dateindexed = o.dateindexed;
                   row.tag_id = (int)o.tag_id;
               }
           }
       }


       /// <summary>
       /// Returns copies of all loaded URL rows, regardless of tag.
       /// </summary>
       public List<Url> GetUrlList()
       {
           lock (locker)
           {
               List<Url> items = new List<Url>();
               foreach (dsMain.UrlsRow row in dsdata.Urls)
               {
                   Url o = new Url();
                   o.url_id = row.id;
                   o.url = row.url;
                   o.blogname = row.blogname;
                   o.dateindexed = row.dateindexed;
                   o.tag_id = row.tag_id;
                   items.Add(o);
               }
               return items;
           }
       }
       /// <summary>
       /// Lookup without the lock, used by AddTag to find the parent account row; null when the id
       /// is not loaded.
       /// </summary>
       public dsMain.AccountsRow GetAccountRow(long rowid)
       {
           dsMain.AccountsRow row;

           row = dsdata.Accounts.FindByid(rowid);
           return row;
       }

       /// <summary>
       /// Inserts a tag under its account into both the DataSet and the database, then adopts the
       /// database rowid as the key, the same pattern as AddAccount and AddUrl.
       /// </summary>
       public dsMain.TagsRow AddTag(Tag o)
       {
           lock (locker)
           {
               dsMain.AccountsRow user = this.GetAccountRow(o.account_id);
               dsMain.TagsRow row;

               row = dsdata.Tags.AddTagsRow(o.name, o.active, o.quantity, o.nextrun, user);





               SQLiteCommand command = connection.CreateCommand();
               if (connection.State == ConnectionState.Closed)
                   connection.Open();

               command.CommandText = "INSERT INTO Tags (name, active, quantity, nextrun,account_id) VALUES (@name, @active, @quantity, @nextrun,@account_id);SELECT last_insert_rowid() AS [ID]";

               System.Data.Common.DbParameter param2 = command.CreateParameter();
               command.Parameters.Add(param2);
               param2.ParameterName = "name";
               param2.Value = o.name;

               System.Data.Common.DbParameter param3 = command.CreateParameter();
               command.Parameters.Add(param3);
               param3.ParameterName = "active";
               param3.Value = o.active;

               System.Data.Common.DbParameter param4 = command.CreateParameter();
               command.Parameters.Add(param4);
               param4.ParameterName = "quantity";
               param4.Value = o.quantity;

               System.Data.Common.DbParameter param5 = command.CreateParameter();
               command.Parameters.Add(param5);
               param5.ParameterName = "nextrun";
               param5.Value = o.nextrun;

               System.Data.Common.DbParameter param6 = command.CreateParameter();
               command.Parameters.Add(param6);
               param6.ParameterName = "account_id";
               param6.Value = o.account_id;

               string result = command.ExecuteScalar().ToString();
               row.id = Convert.ToInt64(result);
               row.AcceptChanges();


               return row;
           }
       }
       /// <summary>
       /// Returns a copy of one tag, or null when the id is not loaded.
       /// </summary>
       public Tag GetTag(long id)
       {
           lock (locker)
           {
               dsMain.TagsRow r = dsdata.Tags.FindByid(id);
               if (r == null) return null;
               Tag o = new Tag();
               o.id = r.id;
               o.name = r.name;
               o.nextrun = r.nextrun;
               o.quantity = r.quantity;
               o.account_id = r.account_id;
               o.active = r.active;
               return o;
           }
       }

       /// <summary>
       /// The same immediate delete as DeleteUrl: the row leaves the DataSet through Delete plus
       /// AcceptChanges, and leaves the file through an explicit DELETE, so Save has nothing left
       /// to do for it.
       /// </summary>
       public bool DeleteTag(long id)
       {
           lock (locker)
           {
               dsMain.TagsRow row = dsdata.Tags.FindByid(id);
               if (row != null)
               {
                   row.Delete();
                   row.AcceptChanges();

                   SQLiteCommand command = connection.CreateCommand();
                   if (connection.State == ConnectionState.Closed)
                       connection.Open();

                   command.CommandText = "delete from Tags where id=@id";
                   System.Data.Common.DbParameter param = command.CreateParameter();
                   command.Parameters.Add(param);
                   param.ParameterName = "id";
                   param.Value = id;
                   command.ExecuteNonQuery();
               }
               return true;
           }
       }

       /// <summary>
       /// Edits the tag row in place; changing account_id moves the tag to another account once
       /// saved.
       /// </summary>
       public void EditTag(Tag o)
       {
           lock (locker)
           {
               dsMain.TagsRow row = dsdata.Tags.FindByid(o.id);
               if (row != null)
               {
                   row.id = o.id;
                   row.name = o.name;
                   row.nextrun = o.nextrun;
                   row.quantity = o.quantity;
                   row.account_id = o.account_id;
                   row.active = o.active;
               }
           }
       }


       /// <summary>
       /// Scans every loaded tag and copies those whose account_id matches; an account with no
       /// tags, or an unknown id, gives an empty list.
       /// </summary>
       public List<Tag> GetTagList(long account_id)
       {
           lock (locker)
           {
               List<Tag> items = new List<Tag>();
               foreach (dsMain.TagsRow row in dsdata.Tags)
               {
                   if (row.account_id == account_id)
                   {
                       Tag o = new Tag();
                       o.id = row.id;
                       o.name = row.name;
                       o.nextrun = row.nextrun;
                       o.quantity = row.quantity;
                       o.account_id = row.account_id;
                       o.active = row.active;
                       items.Add(o);
                   }
               }
               return items;
           }
       }
    }
}
