/*
 * Maps one row of a SQLite table into fourteen fields and back, using the application's shared
 * connection. Loading takes two steps. LoadById or LoadByWebAndPage runs a query and keeps the
 * open reader in a field. Each ReadFromReader call then advances that reader one row and copies
 * the row's columns into the fields, so callers loop until it returns false and then call
 * CloseReader or Dispose. SaveRecord works apart from the reader: it fills a DataSet through an
 * adapter, writes the fields into a row and lets the adapter send the change back, with SQL text
 * and column names taken from a string table by numeric key.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace WebModuleStorage
{
	internal partial class WebModuleRecord : IDisposable
	{
		/// <summary>
		/// Selects which row SaveRecord writes into; it starts false and changes only through
		/// SetIsUpdate.
		/// </summary>
		private bool isUpdate;
		private int webModuleID;
		private int pageID;
		private string webModuleName;
		private int webModuleLeft;
		private int webModuleTop;
		private int webID;
		private int homeButtonID;
		private int goBackButtonID;
		private int goForwardButtonID;
		private int refreshButtonID;
		private int scrollUpButtonID;
		private int scrollDownButtonID;
		private int keyboardButtonID;
		private int transitionID;
		/// <summary>
		/// Open reader shared by the two Load methods, ReadFromReader, CloseReader and Dispose; it
		/// is null until a Load call runs and again after Dispose.
		/// </summary>
		private DbDataReader reader;

		/// <summary>
		/// Disposes the reader and clears the field, so a second Dispose does nothing and a record
		/// that never loaded has nothing to release.
		/// </summary>
		public void Dispose()
		{
			if (this.reader != null)
			{
				DisposeReader(this.reader);
				this.reader = null;
			}
		}

		public bool GetIsUpdate()
		{
			return this.isUpdate;
		}

		public void SetIsUpdate(bool value)
		{
			this.isUpdate = value;
		}

		public int WebModuleID
		{
			get
			{
				return this.webModuleID;
			}
			set
			{
				this.webModuleID = value;
			}
		}

		public int PageID
		{
			get
			{
				return this.pageID;
			}
			set
			{
				this.pageID = value;
			}
		}

		public string WebModuleName
		{
			get
			{
				return this.webModuleName;
			}
			set
			{
				this.webModuleName = value;
			}
		}

		public int WebModuleLeft
		{
			get
			{
				return this.webModuleLeft;
			}
			set
			{
				this.webModuleLeft = value;
			}
		}

		public int WebModuleTop
		{
			get
			{
				return this.webModuleTop;
			}
			set
			{
				this.webModuleTop = value;
			}
		}

		public int WebID
		{
			get
			{
				return this.webID;
			}
			set
			{
				this.webID = value;
			}
		}

		public int HomeButtonID
		{
			get
			{
				return this.homeButtonID;
			}
			set
			{
				this.homeButtonID = value;
			}
		}

		public int GoBackButtonID
		{
			get
			{
				return this.goBackButtonID;
			}
			set
			{
				this.goBackButtonID = value;
			}
		}

		public int GoForwardButtonID
		{
			get
			{
				return this.goForwardButtonID;
			}
			set
			{
				this.goForwardButtonID = value;
			}
		}

		public int RefreshButtonID
		{
			get
			{
				return this.refreshButtonID;
			}
			set
			{
				this.refreshButtonID = value;
			}
		}

		public int ScrollUpButtonID
		{
			get
			{
				return this.scrollUpButtonID;
			}
			set
			{
				this.scrollUpButtonID = value;
			}
		}

		public int ScrollDownButtonID
		{
			get
			{
				return this.scrollDownButtonID;
			}
			set
			{
				this.scrollDownButtonID = value;
			}
		}

		public int KeyboardButtonID
		{
			get
			{
				return this.keyboardButtonID;
			}
			set
			{
				this.keyboardButtonID = value;
			}
		}

		public int TransitionID
		{
			get
			{
				return this.transitionID;
			}
			set
			{
				this.transitionID = value;
			}
		}

		/// <summary>
		/// Builds the query by appending the id's text to a stored prefix and keeps the reader
		/// open; no row has been read yet, so ReadFromReader must follow before the fields hold
		/// anything from the database.
		/// </summary>
		public void LoadById(int id)
		{
			string commandText = (string)JoinStrings(LookupString(58286), id.ToString());
			SQLiteCommand sqLiteCommand = new SQLiteCommand(torleRio.App.Connection);
			sqLiteCommand.CommandText = commandText;
			this.reader = (SQLiteDataReader)sqLiteCommand.ExecuteReader();
		}

		public void LoadByWebAndPage(int webID, int pageID)
		{
			// Key 260 supplies the text placed between the two values, so webID 3 and pageID 7
			// give prefix, "3", that text, then "7".
			string commandText = (string)JoinFourStrings(LookupString(58370), webID.ToString(), LookupString(260), pageID.ToString());
			SQLiteCommand sqLiteCommand = new SQLiteCommand(torleRio.App.Connection);
			sqLiteCommand.CommandText = commandText;
			this.reader = (SQLiteDataReader)sqLiteCommand.ExecuteReader();
		}

		/// <summary>
		/// Runs at once and returns the count of affected rows, 0 when nothing matched; it leaves
		/// the reader and the fields untouched.
		/// </summary>
		public int DeleteByWebAndPage(int webID, int pageID)
		{
			string commandText = (string)JoinFourStrings(LookupString(58464), webID.ToString(), LookupString(260), pageID.ToString());
			SQLiteCommand sqLiteCommand = new SQLiteCommand(torleRio.App.Connection);
			sqLiteCommand.CommandText = commandText;
			return sqLiteCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Same pattern as DeleteByWebAndPage with a single value appended, returning the affected
		/// row count.
		/// </summary>
		public int DeleteByWebId(int webID)
		{
			string commandText = (string)JoinStrings(LookupString(58554), webID.ToString());
			SQLiteCommand sqLiteCommand = new SQLiteCommand(torleRio.App.Connection);
			sqLiteCommand.CommandText = commandText;
			return sqLiteCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Needs a prior Load call because it advances the stored reader; false means no row was
		/// left and the fields keep their earlier values.
		/// </summary>
		public bool ReadFromReader()
		{
			int ordinal;
			if (!ReadNext(this.reader))
			{
				return false;
			}
			// Each column is found by name on every row, so its position in the result set does
			// not matter; if a name is missing, GetOrdinal throws and fields assigned earlier in
			// this call keep their new values.
			ordinal = GetOrdinal(this.reader, LookupString(58634));
			this.webModuleID = GetInt(this.reader, ordinal);
			ordinal = GetOrdinal(this.reader, LookupString(614));
			this.pageID = GetInt(this.reader, ordinal);
			ordinal = GetOrdinal(this.reader, LookupString(58660));
			// The name is the only column read as text; every other column is read as a 32-bit
			// integer.
			this.webModuleName = (string)GetText(this.reader, ordinal);
			ordinal = GetOrdinal(this.reader, LookupString(58690));
			this.webModuleLeft = GetInt(this.reader, ordinal);
			ordinal = GetOrdinal(this.reader, LookupString(58720));
			this.webModuleTop = GetInt(this.reader, ordinal);
			ordinal = GetOrdinal(this.reader, LookupString(55072));
			this.webID = GetInt(this.reader, ordinal);
			ordinal = GetOrdinal(this.reader, LookupString(58748));
			this.homeButtonID = GetInt(this.reader, ordinal);
			ordinal = GetOrdinal(this.reader, LookupString(58776));
			this.goBackButtonID = GetInt(this.reader, ordinal);
			ordinal = GetOrdinal(this.reader, LookupString(58808));
			this.goForwardButtonID = GetInt(this.reader, ordinal);
			ordinal = GetOrdinal(this.reader, LookupString(58846));
			this.refreshButtonID = GetInt(this.reader, ordinal);
			ordinal = GetOrdinal(this.reader, LookupString(33734));
			this.scrollUpButtonID = GetInt(this.reader, ordinal);
			ordinal = GetOrdinal(this.reader, LookupString(33770));
			this.scrollDownButtonID = GetInt(this.reader, ordinal);
			ordinal = GetOrdinal(this.reader, LookupString(58880));
			this.keyboardButtonID = GetInt(this.reader, ordinal);
			ordinal = GetOrdinal(this.reader, LookupString(1602));
			this.transitionID = GetInt(this.reader, ordinal);
			return true;
		}

		/// <summary>
		/// Returns true once the adapter's Update call completes; any database error propagates as
		/// an exception instead of a false result.
		/// </summary>
		public bool SaveRecord()
		{
			string selectCommandText = (string)LookupString(58916);
			SQLiteCommand sqLiteCommand21 = new SQLiteCommand(torleRio.App.Connection);
			sqLiteCommand21.CommandText = selectCommandText;
			SQLiteDataAdapter sqLiteDataAdapter = new SQLiteDataAdapter(sqLiteCommand21);
			// Each parameter is named by one string key and bound by a second key to a source
			// column, so the adapter copies that column of a changed row into the parameter;
			// integers are declared with size 4 and the name with size 255.
			sqLiteDataAdapter.InsertCommand = new SQLiteCommand((string)LookupString(58972), torleRio.App.Connection);
			sqLiteDataAdapter.InsertCommand.Parameters.Add((string)LookupString(59902), DbType.Int32, 4, (string)LookupString(58634));
			sqLiteDataAdapter.InsertCommand.Parameters.Add((string)LookupString(4060), DbType.Int32, 4, (string)LookupString(614));
			sqLiteDataAdapter.InsertCommand.Parameters.Add((string)LookupString(59930), DbType.String, 255, (string)LookupString(58660));
			sqLiteDataAdapter.InsertCommand.Parameters.Add((string)LookupString(59962), DbType.Int32, 4, (string)LookupString(58690));
			sqLiteDataAdapter.InsertCommand.Parameters.Add((string)LookupString(59994), DbType.Int32, 4, (string)LookupString(58720));
			sqLiteDataAdapter.InsertCommand.Parameters.Add((string)LookupString(56718), DbType.Int32, 4, (string)LookupString(55072));
			sqLiteDataAdapter.InsertCommand.Parameters.Add((string)LookupString(60024), DbType.Int32, 4, (string)LookupString(58748));
			sqLiteDataAdapter.InsertCommand.Parameters.Add((string)LookupString(60054), DbType.Int32, 4, (string)LookupString(58776));
			sqLiteDataAdapter.InsertCommand.Parameters.Add((string)LookupString(60088), DbType.Int32, 4, (string)LookupString(58808));
			sqLiteDataAdapter.InsertCommand.Parameters.Add((string)LookupString(60128), DbType.Int32, 4, (string)LookupString(58846));
			sqLiteDataAdapter.InsertCommand.Parameters.Add((string)LookupString(35382), DbType.Int32, 4, (string)LookupString(33734));
			sqLiteDataAdapter.InsertCommand.Parameters.Add((string)LookupString(35420), DbType.Int32, 4, (string)LookupString(33770));
			sqLiteDataAdapter.InsertCommand.Parameters.Add((string)LookupString(60164), DbType.Int32, 4, (string)LookupString(58880));
			sqLiteDataAdapter.InsertCommand.Parameters.Add((string)LookupString(5114), DbType.Int32, 4, (string)LookupString(1602));
			// The update command uses the same fourteen parameter and column pairs as the insert
			// command, so both draw their values from the same row columns.
			sqLiteDataAdapter.UpdateCommand = new SQLiteCommand((string)LookupString(60202), torleRio.App.Connection);
			sqLiteDataAdapter.UpdateCommand.Parameters.Add((string)LookupString(59902), DbType.Int32, 4, (string)LookupString(58634));
			sqLiteDataAdapter.UpdateCommand.Parameters.Add((string)LookupString(4060), DbType.Int32, 4, (string)LookupString(614));
			sqLiteDataAdapter.UpdateCommand.Parameters.Add((string)LookupString(59930), DbType.String, 255, (string)LookupString(58660));
			sqLiteDataAdapter.UpdateCommand.Parameters.Add((string)LookupString(59962), DbType.Int32, 4, (string)LookupString(58690));
			sqLiteDataAdapter.UpdateCommand.Parameters.Add((string)LookupString(59994), DbType.Int32, 4, (string)LookupString(58720));
			sqLiteDataAdapter.UpdateCommand.Parameters.Add((string)LookupString(56718), DbType.Int32, 4, (string)LookupString(55072));
			sqLiteDataAdapter.UpdateCommand.Parameters.Add((string)LookupString(60024), DbType.Int32, 4, (string)LookupString(58748));
			sqLiteDataAdapter.UpdateCommand.Parameters.Add((string)LookupString(60054), DbType.Int32, 4, (string)LookupString(58776));
			sqLiteDataAdapter.UpdateCommand.Parameters.Add((string)LookupString(60088), DbType.Int32, 4, (string)LookupString(58808));
			sqLiteDataAdapter.UpdateCommand.Parameters.Add((string)LookupString(60128), DbType.Int32, 4, (string)LookupString(58846));
			sqLiteDataAdapter.UpdateCommand.Parameters.Add((string)LookupString(35382), DbType.Int32, 4, (string)LookupString(33734));
			sqLiteDataAdapter.UpdateCommand.Parameters.Add((string)LookupString(35420), DbType.Int32, 4, (string)LookupString(33770));
			sqLiteDataAdapter.UpdateCommand.Parameters.Add((string)LookupString(60164), DbType.Int32, 4, (string)LookupString(58880));
			sqLiteDataAdapter.UpdateCommand.Parameters.Add((string)LookupString(5114), DbType.Int32, 4, (string)LookupString(1602));
			// Fill builds Tables[0] from the result set of the select command, which is why later
			// steps index the first table.
			DataSet dataSet = new DataSet((string)LookupString(61098));
			sqLiteDataAdapter.Fill(dataSet);
			DataRow dataRow;
			// A row created with NewRow and added is in the Added state, so Update sends it
			// through InsertCommand; assigning values to a filled row marks it Modified, so it
			// goes through UpdateCommand. Rows[0] needs the select to have returned at least one
			// row.
			if (this.isUpdate)
			{
				dataRow = dataSet.Tables[0].NewRow();
				dataSet.Tables[0].Rows.Add(dataRow);
			}
			else
			{
				dataRow = dataSet.Tables[0].Rows[0];
			}
			// All fourteen columns are written from the fields whichever row was chosen, so the
			// saved row always reflects the current field values.
			dataRow[(string)LookupString(58634)] = this.webModuleID;
			dataRow[(string)LookupString(614)] = this.pageID;
			dataRow[(string)LookupString(58660)] = this.webModuleName;
			dataRow[(string)LookupString(58690)] = this.webModuleLeft;
			dataRow[(string)LookupString(58720)] = this.webModuleTop;
			dataRow[(string)LookupString(55072)] = this.webID;
			dataRow[(string)LookupString(58748)] = this.homeButtonID;
			dataRow[(string)LookupString(58776)] = this.goBackButtonID;
			dataRow[(string)LookupString(58808)] = this.goForwardButtonID;
			dataRow[(string)LookupString(58846)] = this.refreshButtonID;
			dataRow[(string)LookupString(33734)] = this.scrollUpButtonID;
			dataRow[(string)LookupString(33770)] = this.scrollDownButtonID;
			dataRow[(string)LookupString(58880)] = this.keyboardButtonID;
			dataRow[(string)LookupString(1602)] = this.transitionID;
			// The adapter runs the insert or update command for each changed row in the set,
			// filling parameters from the columns bound above.
			sqLiteDataAdapter.Update(dataSet);
			return true;
		}

		/// <summary>
		/// Closes the reader without clearing the field, so a later Dispose still disposes it; the
		/// IsClosed check lets this be called more than once.
		/// </summary>
		public void CloseReader()
		{
			if (!IsReaderClosed(this.reader))
			{
				CloseDataReader(this.reader);
			}
		}

		/// <summary>
		/// InitializeApp runs before any field is set; the name starts non-null, TransitionID
		/// starts at -1, and the other integers start at 0 with isUpdate false.
		/// </summary>
		public WebModuleRecord()
		{
			InitializeApp();
			this.WebModuleName = "";
			this.transitionID = -1;
			nTi4ewSXdhAZKk9G37f(this);
		}

		/// <summary>
		/// Casts its argument to DbDataReader before disposing, so it accepts any reader type this
		/// class stores.
		/// </summary>
		internal static void DisposeReader(object object_0)
		{
			((DbDataReader)object_0).Dispose();
		}

		/// <summary>
		/// Returns the entry from the string table as object; every caller casts the result to
		/// string before using it as SQL text, a column name or a parameter name.
		/// </summary>
		internal static object LookupString(int int_0)
		{
			return Resources.StringTable.E0QyuXs0xX(int_0);
		}

		/// <summary>
		/// Casts both arguments to string before joining them, so passing a value of another type
		/// throws InvalidCastException instead of being formatted.
		/// </summary>
		internal static object JoinStrings(object object_0, object object_1)
		{
			return (string)object_0 + (string)object_1;
		}

		internal static void SetCommandText(object object_0, object object_1)
		{
			((DbCommand)object_0).CommandText = (string)object_1;
		}

		internal static object ExecuteReader2(object object_0)
		{
			return ((SQLiteCommand)object_0).ExecuteReader();
		}

		/// <summary>
		/// Concatenates the four pieces in argument order; LoadByWebAndPage and DeleteByWebAndPage
		/// pass a prefix, the first id, a separator and the second id.
		/// </summary>
		internal static object JoinFourStrings(object object_0, object object_1, object object_2, object object_3)
		{
			return (string)object_0 + (string)object_1 + (string)object_2 + (string)object_3;
		}

		/// <summary>
		/// Returns the provider's count of affected rows, the same value the delete methods return.
		/// </summary>
		internal static int ExecuteNonQuery2(object object_0)
		{
			return ((DbCommand)object_0).ExecuteNonQuery();
		}

		/// <summary>
		/// Wraps Read, which returns false once the result set has no more rows; ReadFromReader
		/// relies on that to stop.
		/// </summary>
		internal static bool ReadNext(object object_0)
		{
			return ((DbDataReader)object_0).Read();
		}

		/// <summary>
		/// Resolves a column name to its position in the current result set for the typed getters
		/// below.
		/// </summary>
		internal static int GetOrdinal(object object_0, object object_1)
		{
			return ((DbDataReader)object_0).GetOrdinal((string)object_1);
		}

		internal static int GetInt(object object_0, int int_0)
		{
			return ((DbDataReader)object_0).GetInt32(int_0);
		}

		internal static object GetText(object object_0, int int_0)
		{
			return ((DbDataReader)object_0).GetString(int_0);
		}

		internal static void SetInsertCommand(object object_0, object object_1)
		{
			((SQLiteDataAdapter)object_0).InsertCommand = (SQLiteCommand)object_1;
		}

		internal static object GetInsertCommand(object object_0)
		{
			return ((SQLiteDataAdapter)object_0).InsertCommand;
		}

		internal static object GetParameters(object object_0)
		{
			return ((SQLiteCommand)object_0).Parameters;
		}

		/// <summary>
		/// Takes its arguments in the same order as the inline Add calls in SaveRecord: parameter
		/// name, database type, size and source column.
		/// </summary>
		internal static object AddParameter(object object_0, object object_1, DbType dbType_0, int int_0, object object_2)
		{
			return ((SQLiteParameterCollection)object_0).Add((string)object_1, dbType_0, int_0, (string)object_2);
		}

		internal static void SetUpdateCommand(object object_0, object object_1)
		{
			((SQLiteDataAdapter)object_0).UpdateCommand = (SQLiteCommand)object_1;
		}

		internal static object GetUpdateCommand(object object_0)
		{
			return ((SQLiteDataAdapter)object_0).UpdateCommand;
		}

		/// <summary>
		/// Returns the number of rows Fill added to the data set.
		/// </summary>
		internal static int FillDataSet(object object_0, object object_1)
		{
			return ((DataAdapter)object_0).Fill((DataSet)object_1);
		}

		internal static object GetTables(object object_0)
		{
			return ((DataSet)object_0).Tables;
		}

		internal static object GetTable(object object_0, int int_0)
		{
			// Indexes the table collection by position; index 0 is the first table Fill created.
			return ((DataTableCollection)object_0)[int_0];
		}

		internal static object NewRow2(object object_0)
		{
			return ((DataTable)object_0).NewRow();
		}

		internal static object GetRows(object object_0)
		{
			return ((DataTable)object_0).Rows;
		}

		internal static void AddRow(object object_0, object object_1)
		{
			((DataRowCollection)object_0).Add((DataRow)object_1);
		}

		/// <summary>
		/// Indexes rows by position and throws if the table has fewer rows than the index needs.
		/// </summary>
		internal static object GetRow(object object_0, int int_0)
		{
			return ((DataRowCollection)object_0)[int_0];
		}

		internal static void SetColumnValue(object object_0, object object_1, object object_2)
		{
			((DataRow)object_0)[(string)object_1] = object_2;
		}

		/// <summary>
		/// Returns the number of rows the adapter wrote back.
		/// </summary>
		internal static int UpdateDataSet(object object_0, object object_1)
		{
			return ((DataAdapter)object_0).Update((DataSet)object_1);
		}

		/// <summary>
		/// Reports whether Close has already run, which CloseReader uses to skip a second close.
		/// </summary>
		internal static bool IsReaderClosed(object object_0)
		{
			return ((DbDataReader)object_0).IsClosed;
		}

		internal static void CloseDataReader(object object_0)
		{
			((DbDataReader)object_0).Close();
		}

		/// <summary>
		/// Called first in the constructor so this startup call runs before any record field is
		/// set.
		/// </summary>
		internal static void InitializeApp()
		{
			Bootstrap.Startup.a9eHLoUz3DrlI();
		}
	}
}
