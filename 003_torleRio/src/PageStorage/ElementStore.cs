/*
 * Reads and writes page element records (page, element type, element id and z-order) over the
 * SQLite connection held in torleRio.App.Connection. OpenPageReader runs a query for one page and
 * keeps the data reader in a field. Each ReadElement call then advances that reader one row and
 * copies four integer columns into fields exposed as properties, and CloseReader or Dispose
 * releases the reader. SaveElement works independently of the reader: it loads rows through a data
 * adapter, writes the four fields into either a new row or the first loaded row, and lets the
 * adapter insert or update it. The static helpers wrap single ADO.NET calls behind object-typed
 * parameters.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace PageStorage
{
	internal partial class ElementStore : IDisposable
	{
		/// <summary>
		/// The reader is cleared after disposal, so a second Dispose call finds null and does
		/// nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			if (this.reader != null)
			{
				ElementStore.DisposeReader(this.reader);
				this.reader = null;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public bool IsModified()
		{
			return this.modified;
		}

		/// <summary>
		/// The flag set here decides in SaveElement whether a new row is appended (true) or the
		/// first loaded row is overwritten (false).
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetModified(bool value)
		{
			this.modified = value;
		}

        /// <summary>
        /// These four properties expose the fields that ReadElement fills from the current row and
        /// that SaveElement writes back.
        /// </summary>
        public int PageID
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.pageId;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.pageId = value;
			}
		}

        /// <summary>
        /// Stored as an integer column and cast to the enum, and C# does not check that the integer
        /// matches a defined enum member.
        /// </summary>
        public torleRio.ElementTypes ElementType
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.elementType;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.elementType = value;
			}
		}

        public int ElementID
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.elementId;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.elementId = value;
			}
		}

        public int ElementZOrder
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.elementZOrder;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.elementZOrder = value;
			}
		}

		/// <summary>
		/// The page number is appended as text to the looked-up query text. The reader stays open
		/// on the shared connection until CloseReader or Dispose.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OpenPageReader(int pageNumber)
		{
			string text = (string)ElementStore.ConcatStrings(ElementStore.LookupString(7398), pageNumber.ToString());
			SQLiteCommand sqliteCommand = new SQLiteCommand(torleRio.App.Connection);
			ElementStore.SetCommandText(sqliteCommand, text);
			this.reader = ElementStore.ExecuteReader(sqliteCommand);
		}

		/// <summary>
		/// Returns ExecuteNonQuery's result, which for SQLite is the number of rows the statement
		/// changed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int DeletePage(int n)
		{
			string text = (string)ElementStore.ConcatStrings(ElementStore.LookupString(7490), n.ToString());
			SQLiteCommand sqliteCommand = new SQLiteCommand(torleRio.App.Connection);
			ElementStore.SetCommandText(sqliteCommand, text);
			return ElementStore.ExecuteNonQuery(sqliteCommand);
		}

		/// <summary>
		/// Needs OpenPageReader first, since a null reader fails the cast-and-call in ReadRecord.
		/// At the end of the rows it returns false and the fields keep the previous row's values.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ReadElement()
		{
			int ordinal = 0;
			if (!ElementStore.ReadRecord(this.reader))
			{
				return false;
			}
			// Each column's ordinal is looked up by name on every row. GetOrdinal throws if the
			// query result lacks that column.
			ordinal = ElementStore.GetColumnOrdinal(this.reader, (string)ElementStore.LookupString(614));
			this.pageId = ElementStore.GetInt32(this.reader, ordinal);
			ordinal = ElementStore.GetColumnOrdinal(this.reader, (string)ElementStore.LookupString(7578));
			this.elementType = (torleRio.ElementTypes)ElementStore.GetInt32(this.reader, ordinal);
			ordinal = ElementStore.GetColumnOrdinal(this.reader, (string)ElementStore.LookupString(7604));
			this.elementId = ElementStore.GetInt32(this.reader, ordinal);
			ordinal = ElementStore.GetColumnOrdinal(this.reader, (string)ElementStore.LookupString(7626));
			this.elementZOrder = ElementStore.GetInt32(this.reader, ordinal);
			return true;
		}

		/// <summary>
		/// The adapter gets a select text for Fill plus insert and update commands. Each parameter
		/// is bound to a source column, so Update reads its values from the matching DataRow
		/// columns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool SaveElement()
		{
            string commandText = (string)ElementStore.LookupString(7656);
			SQLiteCommand sqliteCommand = new SQLiteCommand(torleRio.App.Connection);
			ElementStore.SetCommandText(sqliteCommand, commandText);
			SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter(sqliteCommand);
            ElementStore.SetInsertCommand(sqliteDataAdapter, new SQLiteCommand((string)ElementStore.LookupString(7720), torleRio.App.Connection));
			ElementStore.AddParameter(ElementStore.GetParameters(ElementStore.GetInsertCommand(sqliteDataAdapter)), (string)ElementStore.LookupString(4060), DbType.Int32, 4, (string)ElementStore.LookupString(614));
			ElementStore.AddParameter(ElementStore.GetParameters(ElementStore.GetInsertCommand(sqliteDataAdapter)), (string)ElementStore.LookupString(7994), DbType.Int32, 4, (string)ElementStore.LookupString(7578));
			ElementStore.AddParameter(ElementStore.GetParameters(ElementStore.GetInsertCommand(sqliteDataAdapter)), (string)ElementStore.LookupString(8022), DbType.Int32, 4, (string)ElementStore.LookupString(7604));
			ElementStore.AddParameter(ElementStore.GetParameters(ElementStore.GetInsertCommand(sqliteDataAdapter)), (string)ElementStore.LookupString(8046), DbType.Int32, 4, (string)ElementStore.LookupString(7626));
			// Only the z-order changes. Parameters default to the row's current values, so the
			// WHERE clause matches on the key values this call writes into the row, not the ones
			// fetched.
			sqliteDataAdapter.UpdateCommand = new SQLiteCommand("UPDATE tblelementzorder SET ElementZOrder=@ElementZOrder WHERE PageID=@PageID AND ElementType=@ElementType AND ElementID=@ElementID", torleRio.App.Connection);
			ElementStore.AddParameter(ElementStore.GetParameters(sqliteDataAdapter.UpdateCommand), (string)ElementStore.LookupString(4060), DbType.Int32, 4, (string)ElementStore.LookupString(614));
			ElementStore.AddParameter(ElementStore.GetParameters(sqliteDataAdapter.UpdateCommand), (string)ElementStore.LookupString(7994), DbType.Int32, 4, (string)ElementStore.LookupString(7578));
			ElementStore.AddParameter(ElementStore.GetParameters(sqliteDataAdapter.UpdateCommand), (string)ElementStore.LookupString(8022), DbType.Int32, 4, (string)ElementStore.LookupString(7604));
			ElementStore.AddParameter(ElementStore.GetParameters(sqliteDataAdapter.UpdateCommand), (string)ElementStore.LookupString(8046), DbType.Int32, 4, (string)ElementStore.LookupString(7626));
			DataSet dataSet = new DataSet((string)ElementStore.LookupString(8078));
			// Fill loads the selected rows into a new table, which GetTable then reads back at
			// index 0.
			ElementStore.FillDataSet(sqliteDataAdapter, dataSet);
			DataTable dataTable = (DataTable)ElementStore.GetTable(ElementStore.GetTables(dataSet), 0);
			DataRow dataRow;
			// A new row added to the table is in the Added state, so Update runs InsertCommand for
			// it. A loaded row whose columns are then assigned goes to Modified, so Update runs
			// UpdateCommand.
			if (this.modified)
			{
				dataRow = (DataRow)ElementStore.NewRow(dataTable);
				ElementStore.AddRow(ElementStore.GetRows(dataTable), dataRow);
			}
			else
			{
				// This branch requires Fill to have returned at least one row. Row 0 of an empty
				// collection throws.
				dataRow = (DataRow)ElementStore.GetRow(ElementStore.GetRows(dataTable), 0);
			}
            ElementStore.SetColumnValue(dataRow, (string)ElementStore.LookupString(614), this.pageId);
            ElementStore.SetColumnValue(dataRow, (string)ElementStore.LookupString(7578), (int)this.elementType);
            ElementStore.SetColumnValue(dataRow, (string)ElementStore.LookupString(7604), this.elementId);
            ElementStore.SetColumnValue(dataRow, (string)ElementStore.LookupString(7626), this.elementZOrder);
            // Update's row count is discarded, and the method returns true whenever nothing threw.
            ElementStore.UpdateDataSet(sqliteDataAdapter, dataSet);
			return true;
		}

		/// <summary>
		/// Requires a reader from OpenPageReader. The field is not cleared here, so a later Dispose
		/// still disposes the closed reader.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CloseReader()
		{
			if (!ElementStore.IsReaderClosed(this.reader))
			{
				ElementStore.CloseDataReader(this.reader);
			}
		}

		/// <summary>
		/// Every construction runs the bootstrap warmup. InitializeInstance has an empty body.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ElementStore()
		{
			ElementStore.InitializeDependencies();
			ElementStore.InitializeInstance(this);
		}

		/// <summary>
		/// Each static helper casts its object arguments to the concrete ADO.NET type, and an
		/// argument of another type throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeReader(object reader)
		{
            ((SQLiteDataReader)reader).Dispose();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// Returns the entry from torleRio.StringBlob as object, and callers cast it to string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object LookupString(int id)
		{
			return torleRio.StringBlob.Get(id);
		}

		/// <summary>
		/// In C#, string concatenation treats a null operand as empty, so "abc" with null yields
		/// "abc".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return (string)first + (string)second;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCommandText(object command, object text)
		{
            ((SQLiteCommand)command).CommandText = (string)text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ExecuteReader(object command)
		{
            return ((SQLiteCommand)command).ExecuteReader();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ExecuteNonQuery(object command)
		{
            return ((SQLiteCommand)command).ExecuteNonQuery();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ReadRecord(object reader)
		{
			return ((SQLiteDataReader)reader).Read();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetColumnOrdinal(object reader, object name)
		{
			return ((SQLiteDataReader)reader).GetOrdinal((string)name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetInt32(object reader, int ordinal)
		{
			return ((SQLiteDataReader)reader).GetInt32(ordinal);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetInsertCommand(object adapter, object command)
		{
            ((SQLiteDataAdapter)adapter).InsertCommand = (SQLiteCommand)command;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetInsertCommand(object adapter)
		{
            return ((SQLiteDataAdapter)adapter).InsertCommand;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetParameters(object command)
		{
            return ((SQLiteCommand)command).Parameters;
		}

		/// <summary>
		/// Size 4 matches the four bytes of an Int32. The source column links the parameter to a
		/// DataRow column for adapter updates.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object AddParameter(object parameters, object name, DbType dbType, int size, object sourceColumn)
		{
            return ((SQLiteParameterCollection)parameters).Add((string)name, dbType, size, (string)sourceColumn);
		}

		/// <summary>
		/// Returns the number of rows Fill added to the DataSet.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int FillDataSet(object adapter, object dataSet)
		{
			return ((DataAdapter)adapter).Fill((DataSet)dataSet);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTables(object dataSet)
		{
			return ((DataSet)dataSet).Tables;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTable(object tables, int index)
		{
			return ((DataTableCollection)tables)[index];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object NewRow(object table)
		{
			return ((DataTable)table).NewRow();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRows(object table)
		{
            return ((DataTable)table).Rows;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddRow(object rows, object row)
		{
			((DataRowCollection)rows).Add((DataRow)row);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRow(object rows, int index)
		{
			return ((DataRowCollection)rows)[index];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColumnValue(object row, object column, object value)
		{
			((DataRow)row)[(string)column] = value;
		}

		/// <summary>
		/// Update sends each changed row to the command matching its row state and returns how many
		/// rows it applied.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int UpdateDataSet(object adapter, object dataSet)
		{
			return ((DataAdapter)adapter).Update((DataSet)dataSet);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsReaderClosed(object reader)
		{
			return ((SQLiteDataReader)reader).IsClosed;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CloseDataReader(object reader)
		{
			((SQLiteDataReader)reader).Close();
		}

		/// <summary>
		/// Called from the constructor, so Warmup runs once per new ElementStore.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeDependencies()
		{
            Bootstrap.Bootstrapper.Warmup();
		}

		internal static void InitializeInstance(object instance)
		{
		}

        /// <summary>
        /// Chooses between SaveElement's insert path (true) and its update path (false).
        /// </summary>
        private bool modified;

        private int pageId;

        private torleRio.ElementTypes elementType;

        private int elementId;

        private int elementZOrder;

        /// <summary>
        /// Holds the SQLiteDataReader from OpenPageReader. It is null before the first open and
        /// after Dispose.
        /// </summary>
        private object reader;
	}
}
