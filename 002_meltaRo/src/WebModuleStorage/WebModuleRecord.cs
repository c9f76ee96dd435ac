/*
 * Holds the fields of one web-module row and moves them between the database and the app over the
 * shared SQLite connection `meltaRo.App.Connection`. Reading works in steps: `OpenPageReader` or
 * `OpenWebModuleReader` stores a data reader in `reader`, each `ReadFromReader` call copies the
 * next row into the fields, and `CloseReader` or `Dispose` ends the read. `SaveToDatabase` writes
 * the fields back through a data adapter: it adds a new row when `isNew` is set and otherwise
 * overwrites the first row the select returns. All SQL text, column names and parameter names are
 * fetched by numeric id through `LookupString`, and the small static helpers wrap each ADO.NET
 * call behind `object`-typed arguments.
 */
namespace WebModuleStorage
{
    internal partial class WebModuleRecord : System.IDisposable
    {
        /// <summary>
        /// Decides in `SaveToDatabase` whether a new row is added (which leads to an insert) or the
        /// first filled row is edited (which leads to an update). Nothing in this class sets it, so
        /// the caller must.
        /// </summary>
        private bool isNew;
        private int webModuleId;
        private int pageId;
        /// <summary>
        /// Typed as `object` but only ever given strings. The `WebModuleName` getter casts it back,
        /// and `SaveToDatabase` writes it to the string column.
        /// </summary>
        private object webModuleName;
        private int webModuleLeft;
        private int webModuleTop;
        private int webId;
        private int homeButtonId;
        private int goBackButtonId;
        private int goForwardButtonId;
        private int refreshButtonId;
        private int scrollUpButtonId;
        private int scrollDownButtonId;
        private int keyboardButtonId;
        private int transitionId;
        /// <summary>
        /// The open reader that links the Open methods, `ReadFromReader`, `CloseReader` and
        /// `Dispose`. It is null until an Open method runs and again after `Dispose`.
        /// </summary>
        private object reader;

        /// <summary>
        /// Disposing the reader also closes it. `Dispose` does nothing when no reader was opened.
        /// </summary>
        public void Dispose()
        {
            if (reader != null)
            {
                DisposeReader(reader);
                // Clearing the field makes a second `Dispose` call do nothing instead of disposing
                // the same reader twice.
                reader = null;
            }
        }

        public bool IsNew
        {
            get
            {
                return isNew;
            }
            set
            {
                isNew = value;
            }
        }

        public int WebModuleID
        {
            get
            {
                return webModuleId;
            }
            set
            {
                webModuleId = value;
            }
        }

        public int PageID
        {
            get
            {
                return pageId;
            }
            set
            {
                pageId = value;
            }
        }

        /// <summary>
        /// A plain cast: a null field would come back as null, and a non-string value would throw
        /// `InvalidCastException`.
        /// </summary>
        public string WebModuleName
        {
            get
            {
                return (string)webModuleName;
            }
            set
            {
                webModuleName = value;
            }
        }

        public int WebModuleLeft
        {
            get
            {
                return webModuleLeft;
            }
            set
            {
                webModuleLeft = value;
            }
        }

        public int WebModuleTop
        {
            get
            {
                return webModuleTop;
            }
            set
            {
                webModuleTop = value;
            }
        }

        public int WebID
        {
            get
            {
                return webId;
            }
            set
            {
                webId = value;
            }
        }

        public int HomeButtonID
        {
            get
            {
                return homeButtonId;
            }
            set
            {
                homeButtonId = value;
            }
        }

        public int GoBackButtonID
        {
            get
            {
                return goBackButtonId;
            }
            set
            {
                goBackButtonId = value;
            }
        }

        public int GoForwardButtonID
        {
            get
            {
                return goForwardButtonId;
            }
            set
            {
                goForwardButtonId = value;
            }
        }

        public int RefreshButtonID
        {
            get
            {
                return refreshButtonId;
            }
            set
            {
                refreshButtonId = value;
            }
        }

        public int ScrollUpButtonID
        {
            get
            {
                return scrollUpButtonId;
            }
            set
            {
                scrollUpButtonId = value;
            }
        }

        public int ScrollDownButtonID
        {
            get
            {
                return scrollDownButtonId;
            }
            set
            {
                scrollDownButtonId = value;
            }
        }

        public int KeyboardButtonID
        {
            get
            {
                return keyboardButtonId;
            }
            set
            {
                keyboardButtonId = value;
            }
        }

        public int TransitionID
        {
            get
            {
                return transitionId;
            }
            set
            {
                transitionId = value;
            }
        }

        /// <summary>
        /// Replaces `reader` with the result of a query whose text is a resource fragment followed
        /// by the page id. Call `ReadFromReader` afterwards to step through the rows.
        /// </summary>
        public void OpenPageReader(int pageId)
        {
            // The id is appended as decimal text. For example, `pageId` 7 adds "7" to the end of
            // the fetched fragment.
            string sql = (string)ConcatStrings(LookupString(63612), pageId.ToString());
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
            SetCommandText(command, sql);
            reader = ExecuteCommandReader(command);
        }

        /// <summary>
        /// Same as `OpenPageReader`, but the query text joins two ids. The fragment fetched between
        /// them (id 514) is also used by `ExecuteNonQueryByIds`.
        /// </summary>
        public void OpenWebModuleReader(int firstId, int secondId)
        {
            string sql = (string)ConcatFourStrings(LookupString(63696), firstId.ToString(), LookupString(514), secondId.ToString());
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
            SetCommandText(command, sql);
            reader = ExecuteCommandReader(command);
        }

        /// <summary>
        /// Builds its text the same way as `OpenWebModuleReader` but runs it without a reader. It
        /// returns the affected-row count that `ExecuteNonQuery` reports.
        /// </summary>
        public int ExecuteNonQueryByIds(int firstId, int secondId)
        {
            string sql = (string)ConcatFourStrings(LookupString(63790), firstId.ToString(), LookupString(514), secondId.ToString());
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
            SetCommandText(command, sql);
            return ExecuteCommandNonQuery(command);
        }

        /// <summary>
        /// Runs a one-id statement and returns its affected-row count. It does not touch `reader`
        /// or the fields.
        /// </summary>
        public int ExecuteNonQueryById(int id)
        {
            string sql = (string)ConcatStrings(LookupString(63880), id.ToString());
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
            SetCommandText(command, sql);
            return ExecuteCommandNonQuery(command);
        }

        /// <summary>
        /// Advances the shared reader one row and copies every column into the fields. It returns
        /// false once the rows run out, and the fields then keep the last row's values. An Open
        /// method must run first; with `reader` null, the cast helper throws.
        /// </summary>
        public bool ReadFromReader()
        {
            int ordinal;
            // `Read` must succeed before any column is read; the ordinal lookups below only apply
            // to the current row.
            if (!ReaderRead(reader))
            {
                return false;
            }
            // Each column is found by name, so the column order of the select does not matter. A
            // SQL NULL in any column makes `GetInt32` or `GetString` throw rather than yield a
            // default.
            ordinal = GetColumnOrdinal(reader, LookupString(63960));
            webModuleId = GetReaderInt(reader, ordinal);
            ordinal = GetColumnOrdinal(reader, LookupString(1084));
            pageId = GetReaderInt(reader, ordinal);
            ordinal = GetColumnOrdinal(reader, LookupString(63986));
            // The only string column. All others are read as 32-bit integers.
            webModuleName = GetReaderString(reader, ordinal);
            ordinal = GetColumnOrdinal(reader, LookupString(64016));
            webModuleLeft = GetReaderInt(reader, ordinal);
            ordinal = GetColumnOrdinal(reader, LookupString(64046));
            webModuleTop = GetReaderInt(reader, ordinal);
            ordinal = GetColumnOrdinal(reader, LookupString(60398));
            webId = GetReaderInt(reader, ordinal);
            ordinal = GetColumnOrdinal(reader, LookupString(64074));
            homeButtonId = GetReaderInt(reader, ordinal);
            ordinal = GetColumnOrdinal(reader, LookupString(64102));
            goBackButtonId = GetReaderInt(reader, ordinal);
            ordinal = GetColumnOrdinal(reader, LookupString(64134));
            goForwardButtonId = GetReaderInt(reader, ordinal);
            ordinal = GetColumnOrdinal(reader, LookupString(64172));
            refreshButtonId = GetReaderInt(reader, ordinal);
            ordinal = GetColumnOrdinal(reader, LookupString(27764));
            scrollUpButtonId = GetReaderInt(reader, ordinal);
            ordinal = GetColumnOrdinal(reader, LookupString(27800));
            scrollDownButtonId = GetReaderInt(reader, ordinal);
            ordinal = GetColumnOrdinal(reader, LookupString(64206));
            keyboardButtonId = GetReaderInt(reader, ordinal);
            ordinal = GetColumnOrdinal(reader, LookupString(2072));
            transitionId = GetReaderInt(reader, ordinal);
            return true;
        }

        /// <summary>
        /// Writes the fields to the database in four steps: it fills a `DataSet` through an
        /// adapter, picks or creates one row, copies every field into it, and lets the adapter push
        /// the change. It returns true whenever it finishes; failures arrive as exceptions, such as
        /// a `DBConcurrencyException` from `Update` when no row is affected.
        /// </summary>
        public bool SaveToDatabase()
        {
            string selectSql = (string)LookupString(64242);
            System.Data.SQLite.SQLiteCommand selectCommand = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
            SetCommandText(selectCommand, selectSql);
            // The adapter's select command only decides which rows `Fill` loads. The insert and
            // update commands set next tell `Update` how to write them.
            System.Data.SQLite.SQLiteDataAdapter adapter = new System.Data.SQLite.SQLiteDataAdapter(selectCommand);

            // Each insert parameter names a source column, so at `Update` time the adapter takes
            // that parameter's value from the same-named column of the added row.
            SetInsertCommand(adapter, new System.Data.SQLite.SQLiteCommand((string)LookupString(64298), meltaRo.App.Connection));
            object insertParameters = GetParameters(GetInsertCommand(adapter));
            // The arguments are parameter name, type, size and source column. Integer columns use
            // size 4, and the name column uses `String` with size 255.
            AddParameter(insertParameters, LookupString(65228), System.Data.DbType.Int32, 4, LookupString(63960));
            AddParameter(insertParameters, LookupString(4530), System.Data.DbType.Int32, 4, LookupString(1084));
            AddParameter(insertParameters, LookupString(65256), System.Data.DbType.String, 255, LookupString(63986));
            AddParameter(insertParameters, LookupString(65288), System.Data.DbType.Int32, 4, LookupString(64016));
            AddParameter(insertParameters, LookupString(65320), System.Data.DbType.Int32, 4, LookupString(64046));
            AddParameter(insertParameters, LookupString(62044), System.Data.DbType.Int32, 4, LookupString(60398));
            AddParameter(insertParameters, LookupString(65350), System.Data.DbType.Int32, 4, LookupString(64074));
            AddParameter(insertParameters, LookupString(65380), System.Data.DbType.Int32, 4, LookupString(64102));
            AddParameter(insertParameters, LookupString(65414), System.Data.DbType.Int32, 4, LookupString(64134));
            AddParameter(insertParameters, LookupString(65454), System.Data.DbType.Int32, 4, LookupString(64172));
            AddParameter(insertParameters, LookupString(29412), System.Data.DbType.Int32, 4, LookupString(27764));
            AddParameter(insertParameters, LookupString(29450), System.Data.DbType.Int32, 4, LookupString(27800));
            AddParameter(insertParameters, LookupString(65490), System.Data.DbType.Int32, 4, LookupString(64206));
            AddParameter(insertParameters, LookupString(5584), System.Data.DbType.Int32, 4, LookupString(2072));

            // The update command uses the same parameter list as the insert command, bound to the
            // same source columns, so both commands read the row's values identically.
            SetUpdateCommand(adapter, new System.Data.SQLite.SQLiteCommand((string)LookupString(65528), meltaRo.App.Connection));
            object updateParameters = GetParameters(GetUpdateCommand(adapter));
            AddParameter(updateParameters, LookupString(65228), System.Data.DbType.Int32, 4, LookupString(63960));
            AddParameter(updateParameters, LookupString(4530), System.Data.DbType.Int32, 4, LookupString(1084));
            AddParameter(updateParameters, LookupString(65256), System.Data.DbType.String, 255, LookupString(63986));
            AddParameter(updateParameters, LookupString(65288), System.Data.DbType.Int32, 4, LookupString(64016));
            AddParameter(updateParameters, LookupString(65320), System.Data.DbType.Int32, 4, LookupString(64046));
            AddParameter(updateParameters, LookupString(62044), System.Data.DbType.Int32, 4, LookupString(60398));
            AddParameter(updateParameters, LookupString(65350), System.Data.DbType.Int32, 4, LookupString(64074));
            AddParameter(updateParameters, LookupString(65380), System.Data.DbType.Int32, 4, LookupString(64102));
            AddParameter(updateParameters, LookupString(65414), System.Data.DbType.Int32, 4, LookupString(64134));
            AddParameter(updateParameters, LookupString(65454), System.Data.DbType.Int32, 4, LookupString(64172));
            AddParameter(updateParameters, LookupString(29412), System.Data.DbType.Int32, 4, LookupString(27764));
            AddParameter(updateParameters, LookupString(29450), System.Data.DbType.Int32, 4, LookupString(27800));
            AddParameter(updateParameters, LookupString(65490), System.Data.DbType.Int32, 4, LookupString(64206));
            AddParameter(updateParameters, LookupString(5584), System.Data.DbType.Int32, 4, LookupString(2072));

            System.Data.DataSet dataSet = new System.Data.DataSet((string)LookupString(66424));
            // `Fill` creates the table it loads into as the first table of the `DataSet`, which is
            // why index 0 is read next. The returned row count is ignored.
            FillDataSet(adapter, dataSet);
            System.Data.DataTable table = (System.Data.DataTable)GetTableAt(GetTables(dataSet), 0);
            System.Data.DataRow row;
            // `DataAdapter.Update` chooses the command by row state: a row added here is Added and
            // is sent through the insert command, while an edited existing row is Modified and
            // goes through the update command.
            if (isNew)
            {
                row = (System.Data.DataRow)CreateRow(table);
                AddRow(GetRows(table), row);
            }
            else
            {
                // Assumes the select returned at least one row. On an empty table, index 0 throws.
                row = (System.Data.DataRow)GetRowAt(GetRows(table), 0);
            }
            // Every field is written, including the id columns, so the row ends up as an exact
            // copy of this record.
            SetColumnValue(row, LookupString(63960), webModuleId);
            SetColumnValue(row, LookupString(1084), pageId);
            SetColumnValue(row, LookupString(63986), webModuleName);
            SetColumnValue(row, LookupString(64016), webModuleLeft);
            SetColumnValue(row, LookupString(64046), webModuleTop);
            SetColumnValue(row, LookupString(60398), webId);
            SetColumnValue(row, LookupString(64074), homeButtonId);
            SetColumnValue(row, LookupString(64102), goBackButtonId);
            SetColumnValue(row, LookupString(64134), goForwardButtonId);
            SetColumnValue(row, LookupString(64172), refreshButtonId);
            SetColumnValue(row, LookupString(27764), scrollUpButtonId);
            SetColumnValue(row, LookupString(27800), scrollDownButtonId);
            SetColumnValue(row, LookupString(64206), keyboardButtonId);
            SetColumnValue(row, LookupString(2072), transitionId);
            // Sends only the changed rows. Here that is the single row chosen above.
            UpdateDataSet(adapter, dataSet);
            return true;
        }

        /// <summary>
        /// Closes without disposing and leaves `reader` set. It needs an opened reader, because a
        /// null one throws when `IsClosed` is read.
        /// </summary>
        public void CloseReader()
        {
            if (!IsReaderClosed(reader))
            {
                CloseDataReader(reader);
            }
        }

        /// <summary>
        /// Runs `InitializeLookup` first, before any field setup. The field defaults that follow
        /// differ from the zero values the remaining integer fields start with.
        /// </summary>
        public WebModuleRecord()
        {
            InitializeLookup();
            // Starting with a string rather than null means the getter and `SaveToDatabase` see a
            // string even before any read.
            webModuleName = "";
            // The only integer field that does not start at zero.
            transitionId = -1;
            InitializeInstance(this);
        }

        internal static void DisposeReader(object dataReader)
        {
            ((System.Data.Common.DbDataReader)dataReader).Dispose();
        }

        /// <summary>
        /// Every SQL fragment, column name and parameter name in this class comes through here by
        /// id. Callers cast the returned `object` to `string`.
        /// </summary>
        internal static object LookupString(int id)
        {
            return StringResources.ResourceTable.Get(id);
        }

        /// <summary>
        /// `string.Concat` treats a null part as empty. A part that is not a string makes the cast
        /// throw.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void SetCommandText(object command, object text)
        {
            ((System.Data.Common.DbCommand)command).CommandText = (string)text;
        }

        internal static object ExecuteCommandReader(object command)
        {
            return ((System.Data.SQLite.SQLiteCommand)command).ExecuteReader();
        }

        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static int ExecuteCommandNonQuery(object command)
        {
            return ((System.Data.Common.DbCommand)command).ExecuteNonQuery();
        }

        internal static bool ReaderRead(object dataReader)
        {
            return ((System.Data.Common.DbDataReader)dataReader).Read();
        }

        /// <summary>
        /// Looks up the column position by name in the reader's current result set. An unknown name
        /// makes the reader throw.
        /// </summary>
        internal static int GetColumnOrdinal(object dataReader, object columnName)
        {
            return ((System.Data.Common.DbDataReader)dataReader).GetOrdinal((string)columnName);
        }

        internal static int GetReaderInt(object dataReader, int ordinal)
        {
            return ((System.Data.Common.DbDataReader)dataReader).GetInt32(ordinal);
        }

        internal static object GetReaderString(object dataReader, int ordinal)
        {
            return ((System.Data.Common.DbDataReader)dataReader).GetString(ordinal);
        }

        internal static void SetInsertCommand(object adapter, object command)
        {
            ((System.Data.SQLite.SQLiteDataAdapter)adapter).InsertCommand = (System.Data.SQLite.SQLiteCommand)command;
        }

        internal static object GetInsertCommand(object adapter)
        {
            return ((System.Data.SQLite.SQLiteDataAdapter)adapter).InsertCommand;
        }

        internal static object GetParameters(object command)
        {
            return ((System.Data.SQLite.SQLiteCommand)command).Parameters;
        }

        /// <summary>
        /// Adds a parameter bound to a source column so the adapter can fill it from a `DataRow`
        /// during `Update`. It returns the new parameter, which callers here ignore.
        /// </summary>
        internal static object AddParameter(object parameters, object parameterName, System.Data.DbType dbType, int size, object sourceColumn)
        {
            return ((System.Data.SQLite.SQLiteParameterCollection)parameters).Add((string)parameterName, dbType, size, (string)sourceColumn);
        }

        internal static void SetUpdateCommand(object adapter, object command)
        {
            ((System.Data.SQLite.SQLiteDataAdapter)adapter).UpdateCommand = (System.Data.SQLite.SQLiteCommand)command;
        }

        internal static object GetUpdateCommand(object adapter)
        {
            return ((System.Data.SQLite.SQLiteDataAdapter)adapter).UpdateCommand;
        }

        /// <summary>
        /// Returns the number of rows loaded. `SaveToDatabase` ignores it and only reads the
        /// resulting table.
        /// </summary>
        internal static int FillDataSet(object adapter, object dataSet)
        {
            return ((System.Data.Common.DataAdapter)adapter).Fill((System.Data.DataSet)dataSet);
        }

        internal static object GetTables(object dataSet)
        {
            return ((System.Data.DataSet)dataSet).Tables;
        }

        internal static object GetTableAt(object tables, int index)
        {
            return ((System.Data.DataTableCollection)tables)[index];
        }

        internal static object CreateRow(object table)
        {
            return ((System.Data.DataTable)table).NewRow();
        }

        internal static object GetRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        internal static void AddRow(object rows, object row)
        {
            ((System.Data.DataRowCollection)rows).Add((System.Data.DataRow)row);
        }

        internal static object GetRowAt(object rows, int index)
        {
            return ((System.Data.DataRowCollection)rows)[index];
        }

        internal static void SetColumnValue(object row, object columnName, object value)
        {
            ((System.Data.DataRow)row)[(string)columnName] = value;
        }

        /// <summary>
        /// Returns how many rows the adapter wrote. `SaveToDatabase` ignores the count and returns
        /// true.
        /// </summary>
        internal static int UpdateDataSet(object adapter, object dataSet)
        {
            return ((System.Data.Common.DataAdapter)adapter).Update((System.Data.DataSet)dataSet);
        }

        /// <summary>
        /// Lets `CloseReader` skip readers that are already closed, for example after a disposal.
        /// </summary>
        internal static bool IsReaderClosed(object dataReader)
        {
            return ((System.Data.Common.DbDataReader)dataReader).IsClosed;
        }

        internal static void CloseDataReader(object dataReader)
        {
            ((System.Data.Common.DbDataReader)dataReader).Close();
        }

        /// <summary>
        /// Called from the constructor before the fields are initialised.
        /// </summary>
        internal static void InitializeLookup()
        {
            Startup.Bootstrapper.WarmUp();
        }
    }
}
