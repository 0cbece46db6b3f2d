/*
 * The typed DataSet behind DataManager: accounts, their keyword tags and the URLs indexed for each
 * tag, plus Urls1 (the URLs of one tag) and AccountTags (the tags of one account), which are
 * filled on demand. The table adapters read and write these tables in the SQLite file through one
 * shared connection, with parameterized SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace PribeLix
{
    public class dsMain : DataSet
    {
        /// <summary>
        /// Each table is created once with the data set. The tables must have distinct names, which
        /// is why Urls1 and AccountTags pass their own names while reusing the Urls and Tags
        /// columns.
        /// </summary>
        public AccountsDataTable Accounts { get; } = new AccountsDataTable();
        public TagsDataTable Tags { get; } = new TagsDataTable("Tags");
        public UrlsDataTable Urls { get; } = new UrlsDataTable("Urls");
        public Urls1DataTable Urls1 { get; } = new Urls1DataTable();
        public AccountTagsDataTable AccountTags { get; } = new AccountTagsDataTable();

        public dsMain()
        {
            DataSetName = "dsMain";
            Tables.AddRange(new DataTable[] { Accounts, Tags, Urls, Urls1, AccountTags });
        }

        /// <summary>
        /// A table of typed rows keyed by a long id; new rows get negative temporary ids until the
        /// database's rowid replaces them.
        /// </summary>
        public class Table<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Every table gets its id column first. Column order is therefore id followed by the
            /// subclass's columns, and AddRow's positional values must follow that order.
            /// </summary>
            protected Table(string name) : base(name)
            {
                DataColumn id = Columns.Add("id", typeof(long));
                id.AutoIncrement = true;
                // A seed of -1 and a step of -1 number new rows -1, -2, -3 and so on, which keeps
                // them apart from the positive ids SQLite normally assigns.
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                // The primary key is what makes Rows.Find work. Adding a row whose id is already
                // in the table throws ConstraintException.
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// Returns null when no row has the given id.
            /// </summary>
            public TRow FindByid(long id)
            {
                return (TRow)Rows.Find(id);
            }

            /// <summary>
            /// A null in the id slot lets AutoIncrement assign the id. A null in any other slot
            /// stores the column's default, which is DBNull unless a DefaultValue is set.
            /// </summary>
            protected TRow AddRow(params object[] values)
            {
                return (TRow)Rows.Add(values);
            }

            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            /// <summary>
            /// Together with GetRowType, this makes NewRow and Fill create TRow instances, so the
            /// casts to TRow succeed. TRow needs a public constructor taking a DataRowBuilder, or
            /// Activator throws at the first row created.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return (TRow)Activator.CreateInstance(typeof(TRow), builder);
            }

            /// <summary>
            /// Rows are yielded in Rows order, including rows that have been deleted but not yet
            /// accepted; reading fields of such a row throws.
            /// </summary>
            public IEnumerator<TRow> GetEnumerator()
            {
                foreach (TRow row in Rows)
                    yield return row;
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        public class Row : DataRow
        {
            public Row(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Every typed getter in the row classes casts the stored value directly, so reading a
            /// column that holds DBNull throws InvalidCastException.
            /// </summary>
            public long id { get { return (long)this["id"]; } set { this["id"] = value; } }
        }

        public class AccountsDataTable : Table<AccountsRow>
        {
            public AccountsDataTable() : base("Accounts")
            {
                Columns.Add("email", typeof(string));
                Columns.Add("password", typeof(string));
                Columns.Add("proxy", typeof(string));
                Columns.Add("active", typeof(int));
                Columns.Add("quantity", typeof(long));
                Columns.Add("lastdate", typeof(DateTime));
                Columns.Add("message", typeof(string));
                Columns.Add("cookies", typeof(string));
                Columns.Add("name", typeof(string));
                // ch has no typed property and is not in AccountsTableAdapter's SELECT. Fill
                // therefore leaves it at false, and the generated write commands never include it.
                Columns.Add("ch", typeof(bool)).DefaultValue = false;
            }

            public AccountsRow AddAccountsRow(string email, string password, string proxy, int active, long quantity,
                DateTime lastdate, string message, string cookies, string name, bool ch)
            {
                // The leading null fills the id slot; the arguments after it must match the column
                // order above, ending with ch.
                return AddRow(null, email, password, proxy, active, quantity, lastdate, message, cookies, name, ch);
            }
        }

        public class AccountsRow : Row
        {
            public AccountsRow(DataRowBuilder builder) : base(builder) { }

            public string email { get { return (string)this["email"]; } set { this["email"] = value; } }
            public string password { get { return (string)this["password"]; } set { this["password"] = value; } }
            public string proxy { get { return (string)this["proxy"]; } set { this["proxy"] = value; } }
            public int active { get { return (int)this["active"]; } set { this["active"] = value; } }
            public long quantity { get { return (long)this["quantity"]; } set { this["quantity"] = value; } }
            public DateTime lastdate { get { return (DateTime)this["lastdate"]; } set { this["lastdate"] = value; } }
            public string message { get { return (string)this["message"]; } set { this["message"] = value; } }
            public string cookies { get { return (string)this["cookies"]; } set { this["cookies"] = value; } }
            public string name { get { return (string)this["name"]; } set { this["name"] = value; } }
        }

        public class TagsDataTable : Table<TagsRow>
        {
            public TagsDataTable(string name) : base(name)
            {
                Columns.Add("name", typeof(string));
                Columns.Add("active", typeof(long));
                Columns.Add("quantity", typeof(long));
                Columns.Add("nextrun", typeof(DateTime));
                Columns.Add("account_id", typeof(long));
            }

            public TagsRow AddTagsRow(string name, long active, long quantity, DateTime nextrun, AccountsRow parentAccountsRow)
            {
                // With a null parent row, account_id is stored as DBNull, and the account_id
                // getter then throws.
                return AddRow(null, name, active, quantity, nextrun, parentAccountsRow?.id);
            }
        }

        /// <summary>
        /// AccountTags shares the Tags columns under its own name, so it can sit beside Tags in the
        /// data set and hold just the rows its adapter filters by account.
        /// </summary>
        public class AccountTagsDataTable : TagsDataTable
        {
            public AccountTagsDataTable() : base("AccountTags") { }
        }

        public class TagsRow : Row
        {
            public TagsRow(DataRowBuilder builder) : base(builder) { }

            public string name { get { return (string)this["name"]; } set { this["name"] = value; } }
            public long active { get { return (long)this["active"]; } set { this["active"] = value; } }
            public long quantity { get { return (long)this["quantity"]; } set { this["quantity"] = value; } }
            public DateTime nextrun { get { return (DateTime)this["nextrun"]; } set { this["nextrun"] = value; } }
            public long account_id { get { return (long)this["account_id"]; } set { this["account_id"] = value; } }
        }

        public class UrlsDataTable : Table<UrlsRow>
        {
            public UrlsDataTable(string name) : base(name)
            {
                Columns.Add("url", typeof(string));
                Columns.Add("dateindexed", typeof(DateTime));
                Columns.Add("tag_id", typeof(long));
                Columns.Add("blogname", typeof(string));
            }

            public UrlsRow AddUrlsRow(string url, DateTime dateindexed, TagsRow parentTagsRow, string blogname)
            {
                // With a null parent row, tag_id is stored as DBNull, and the tag_id getter then
                // throws.
                return AddRow(null, url, dateindexed, parentTagsRow?.id, blogname);
            }
        }

        public class Urls1DataTable : UrlsDataTable
        {
            public Urls1DataTable() : base("Urls1") { }
        }

        public class UrlsRow : Row
        {
            public UrlsRow(DataRowBuilder builder) : base(builder) { }

            public string url { get { return (string)this["url"]; } set { this["url"] = value; } }
            public DateTime dateindexed { get { return (DateTime)this["dateindexed"]; } set { this["dateindexed"] = value; } }
            public long tag_id { get { return (long)this["tag_id"]; } set { this["tag_id"] = value; } }
            public string blogname { get { return (string)this["blogname"]; } set { this["blogname"] = value; } }
        }
    }
}

namespace PribeLix.dsMainTableAdapters
{
    /// <summary>
    /// Fills a table from one SELECT and writes its changes back with the INSERT, UPDATE and
    /// DELETE commands that SQLiteCommandBuilder derives from that SELECT, keyed on id.
    /// </summary>
    public class TableAdapter
    {
        /// <summary>
        /// This SELECT is the only SQL an adapter holds. Fill runs it, and Update derives its write
        /// commands from it, so a column left out of it is neither read nor written.
        /// </summary>
        private readonly string select;

        protected TableAdapter(string select)
        {
            this.select = select;
        }

        /// <summary>
        /// The connection must be assigned before any Fill or Update; neither method creates it.
        /// </summary>
        public SQLiteConnection Connection { get; set; }
        /// <summary>
        /// With the default of true, each Fill empties the table first, so the table holds only one
        /// query's rows. With false, fetched rows are merged into existing rows by primary key.
        /// </summary>
        public bool ClearBeforeFill { get; set; } = true;

        protected int FillTable(DataTable table, params SQLiteParameter[] parameters)
        {
            // Clear also discards pending changes, so Update must run before a refill or unsaved
            // edits are lost.
            if (ClearBeforeFill)
                table.Clear();
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(select, Connection))
            {
                adapter.SelectCommand.Parameters.AddRange(parameters);
                // The return value is the number of rows added or refreshed from the query.
                return adapter.Fill(table);
            }
        }

        protected int UpdateTable(DataTable table)
        {
            // A fresh adapter and command builder are made on every call. Only rows in the Added,
            // Modified or Deleted state are sent to the file.
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(select, Connection))
            using (SQLiteCommandBuilder builder = new SQLiteCommandBuilder(adapter))
            {
                // OverwriteChanges makes UPDATE and DELETE match on the key alone rather than on
                // every original value. A row changed in the file since it was filled is therefore
                // overwritten instead of raising a concurrency error.
                builder.ConflictOption = ConflictOption.OverwriteChanges;
                return adapter.Update(table);
            }
        }
    }

    public class AccountsTableAdapter : TableAdapter
    {
        /// <summary>
        /// Fill maps result columns to table columns by name.
        /// </summary>
        public AccountsTableAdapter() : base("SELECT id, email, password, proxy, active, quantity, lastdate, message, cookies, name FROM Accounts") { }
        public int Fill(dsMain.AccountsDataTable table) { return FillTable(table); }
        public int Update(dsMain.AccountsDataTable table) { return UpdateTable(table); }
    }

    public class TagsTableAdapter : TableAdapter
    {
        public TagsTableAdapter() : base("SELECT id, name, active, quantity, nextrun, account_id FROM Tags") { }
        public int Fill(dsMain.TagsDataTable table) { return FillTable(table); }
        public int Update(dsMain.TagsDataTable table) { return UpdateTable(table); }
    }

    public class UrlsTableAdapter : TableAdapter
    {
        public UrlsTableAdapter() : base("SELECT id, url, dateindexed, tag_id, blogname FROM Urls") { }
        public int Fill(dsMain.UrlsDataTable table) { return FillTable(table); }
        public int Update(dsMain.UrlsDataTable table) { return UpdateTable(table); }
    }

    public class Urls1TableAdapter : TableAdapter
    {
        /// <summary>
        /// Urls1 and AccountTags have no Update method, so their tables are only read through these
        /// adapters.
        /// </summary>
        public Urls1TableAdapter() : base("SELECT id, url, dateindexed, tag_id, blogname FROM Urls WHERE tag_id = @tag_id") { }
        /// <summary>
        /// The tag id is taken as int, so only ids up to Int32.MaxValue can be selected, even
        /// though tag ids are long elsewhere.
        /// </summary>
        public int Fill(dsMain.Urls1DataTable table, int tag_id) { return FillTable(table, new SQLiteParameter("@tag_id", tag_id)); }
    }

    public class AccountTagsTableAdapter : TableAdapter
    {
        public AccountTagsTableAdapter() : base("SELECT id, name, active, quantity, nextrun, account_id FROM Tags WHERE account_id = @account_id") { }
        /// <summary>
        /// Because ClearBeforeFill is true by default, each call replaces the previous account's
        /// tags, and the table holds one account at a time.
        /// </summary>
        public int Fill(dsMain.AccountTagsDataTable table, long account_id) { return FillTable(table, new SQLiteParameter("@account_id", account_id)); }
    }
}
