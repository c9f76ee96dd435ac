/*
 * Maps one message board module row between a SQLite table and twelve in-memory fields. Callers
 * open a reader with OpenPageReader or OpenPageReaderForModule, then call LoadFromReader once per
 * row; it advances the shared reader and copies each column into the fields, and CloseReaderIfOpen
 * or Dispose ends that reader. SaveToDatabase goes the other way: it fills a DataSet, writes the
 * fields into either a new row or the first existing row depending on the new-record flag, and
 * lets the data adapter send the insert or update. UpdateByIds and DeleteByPage run single
 * statements and return affected-row counts. All SQL text and column names come from LookupString.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Runtime.CompilerServices;

namespace MessageBoard;

internal class MessageBoardModuleStore : IDisposable
{
	/// <summary>
	/// Chooses the path in SaveToDatabase: true appends a new DataRow, which is sent as an insert,
	/// and false overwrites the first filled row, which is sent as an update. It defaults to false,
	/// so a new record needs SetIsNewRecord(true) before saving.
	/// </summary>
	private bool isNewRecord;

	private int messageBoardModuleID;

	private int pageID;

	private string messageBoardModuleName;

	private int messageBoardModuleLeft;

	private int messageBoardModuleTop;

	private int messageBoardID;

	private int undoButtonID;

	private int redoButtonID;

	private int clearButtonID;

	private int saveButtonID;

	private int colorButtonID;

	private int transitionID;

	/// <summary>
	/// Shared by the Open methods, LoadFromReader and CloseReaderIfOpen; it is null until an Open
	/// method runs and again after Dispose.
	/// </summary>
	private SQLiteDataReader reader;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Dispose()
	{
		if (reader != null)
		{
			reader.Dispose();
			// Nulling the field after disposal makes a second Dispose call a no-op.
			reader = null;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool GetIsNewRecord()
	{
		return isNewRecord;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetIsNewRecord(bool value)
	{
		isNewRecord = value;
	}

	public int MessageBoardModuleID
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return messageBoardModuleID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			messageBoardModuleID = value;
		}
	}

	public int PageID
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return pageID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			pageID = value;
		}
	}

	public string MessageBoardModuleName
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return messageBoardModuleName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			messageBoardModuleName = value;
		}
	}

	public int MessageBoardModuleLeft
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return messageBoardModuleLeft;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			messageBoardModuleLeft = value;
		}
	}

	public int MessageBoardModuleTop
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return messageBoardModuleTop;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			messageBoardModuleTop = value;
		}
	}

	public int MessageBoardID
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return messageBoardID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			messageBoardID = value;
		}
	}

	public int UndoButtonID
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return undoButtonID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			undoButtonID = value;
		}
	}

	public int RedoButtonID
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return redoButtonID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			redoButtonID = value;
		}
	}

	public int ClearButtonID
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return clearButtonID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			clearButtonID = value;
		}
	}

	public int SaveButtonID
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return saveButtonID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			saveButtonID = value;
		}
	}

	public int ColorButtonID
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return colorButtonID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			colorButtonID = value;
		}
	}

	public int TransitionID
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return transitionID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			transitionID = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OpenPageReader(int pageID)
	{
		// The page id is appended as decimal text to a looked-up statement; the result set must
		// expose every column that LoadFromReader asks for by name.
		string text = LookupString(41042) + pageID.ToString();
		SQLiteCommand sQLiteCommand = new SQLiteCommand(meltaRo.App.Connection);
		sQLiteCommand.CommandText = text;
		reader = sQLiteCommand.ExecuteReader();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OpenPageReaderForModule(int firstID, int secondID)
	{
		// The same looked-up piece (id 514) joins the two ids here and in UpdateByIds; for example
		// firstID 3 and secondID 7 give the first prefix, then "3", then that piece, then "7".
		string text = LookupString(41144) + firstID.ToString() + LookupString(514) + secondID.ToString();
		SQLiteCommand sQLiteCommand = new SQLiteCommand(meltaRo.App.Connection);
		sQLiteCommand.CommandText = text;
		reader = sQLiteCommand.ExecuteReader();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public int UpdateByIds(int firstID, int secondID)
	{
		string text = LookupString(41274) + firstID.ToString() + LookupString(514) + secondID.ToString();
		SQLiteCommand sQLiteCommand = new SQLiteCommand(meltaRo.App.Connection);
		sQLiteCommand.CommandText = text;
		// Returns the number of rows the statement changed, so zero means it changed nothing.
		return sQLiteCommand.ExecuteNonQuery();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public int DeleteByPage(int pageId)
	{
		string text = LookupString(41400) + pageId.ToString();
		SQLiteCommand sQLiteCommand = new SQLiteCommand(meltaRo.App.Connection);
		sQLiteCommand.CommandText = text;
		// Returns the affected-row count from ExecuteNonQuery, which is zero when nothing was
		// removed.
		return sQLiteCommand.ExecuteNonQuery();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool LoadFromReader()
	{
		// Requires an Open method to have run first. Each call moves to the next row; false means
		// the rows are exhausted, and the fields keep the previous row's values.
		if (!reader.Read())
		{
			return false;
		}
		// Columns are found by name, not position, so the query's column order does not matter,
		// but all twelve names must be present. The same lookup ids name the columns in
		// SaveToDatabase's parameters and row writes, so renaming a column means changing all
		// three places.
		int num = reader.GetOrdinal(LookupString(41498));
		messageBoardModuleID = reader.GetInt32(num);
		num = reader.GetOrdinal(LookupString(1084));
		pageID = reader.GetInt32(num);
		num = reader.GetOrdinal(LookupString(41542));
		messageBoardModuleName = reader.GetString(num);
		num = reader.GetOrdinal(LookupString(41590));
		messageBoardModuleLeft = reader.GetInt32(num);
		num = reader.GetOrdinal(LookupString(41638));
		messageBoardModuleTop = reader.GetInt32(num);
		num = reader.GetOrdinal(LookupString(34172));
		messageBoardID = reader.GetInt32(num);
		num = reader.GetOrdinal(LookupString(41684));
		undoButtonID = reader.GetInt32(num);
		num = reader.GetOrdinal(LookupString(41712));
		redoButtonID = reader.GetInt32(num);
		num = reader.GetOrdinal(LookupString(41740));
		clearButtonID = reader.GetInt32(num);
		num = reader.GetOrdinal(LookupString(41770));
		saveButtonID = reader.GetInt32(num);
		num = reader.GetOrdinal(LookupString(41798));
		colorButtonID = reader.GetInt32(num);
		num = reader.GetOrdinal(LookupString(2072));
		transitionID = reader.GetInt32(num);
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool SaveToDatabase()
	{
		// This command becomes the adapter's select command; its result supplies the schema and
		// rows that Fill loads.
		string text = LookupString(41828);
		SQLiteCommand sQLiteCommand = new SQLiteCommand(meltaRo.App.Connection);
		sQLiteCommand.CommandText = text;
		SQLiteDataAdapter sQLiteDataAdapter = new SQLiteDataAdapter(sQLiteCommand);
		sQLiteDataAdapter.InsertCommand = new SQLiteCommand(LookupString(41902), meltaRo.App.Connection);
		// Each parameter takes its value from the DataRow column named in the last argument, so
		// the row writes below feed these parameters when Update runs. The name is a string of
		// size 255 and the rest are 4-byte integers.
		sQLiteDataAdapter.InsertCommand.Parameters.Add(LookupString(42826), DbType.Int32, 4, LookupString(41498));
		sQLiteDataAdapter.InsertCommand.Parameters.Add(LookupString(4530), DbType.Int32, 4, LookupString(1084));
		sQLiteDataAdapter.InsertCommand.Parameters.Add(LookupString(42872), DbType.String, 255, LookupString(41542));
		sQLiteDataAdapter.InsertCommand.Parameters.Add(LookupString(42922), DbType.Int32, 4, LookupString(41590));
		sQLiteDataAdapter.InsertCommand.Parameters.Add(LookupString(42972), DbType.Int32, 4, LookupString(41638));
		sQLiteDataAdapter.InsertCommand.Parameters.Add(LookupString(37776), DbType.Int32, 4, LookupString(34172));
		sQLiteDataAdapter.InsertCommand.Parameters.Add(LookupString(43020), DbType.Int32, 4, LookupString(41684));
		sQLiteDataAdapter.InsertCommand.Parameters.Add(LookupString(43050), DbType.Int32, 4, LookupString(41712));
		sQLiteDataAdapter.InsertCommand.Parameters.Add(LookupString(43080), DbType.Int32, 4, LookupString(41740));
		sQLiteDataAdapter.InsertCommand.Parameters.Add(LookupString(43112), DbType.Int32, 4, LookupString(41770));
		sQLiteDataAdapter.InsertCommand.Parameters.Add(LookupString(43142), DbType.Int32, 4, LookupString(41798));
		sQLiteDataAdapter.InsertCommand.Parameters.Add(LookupString(5584), DbType.Int32, 4, LookupString(2072));
		// The update command binds the same twelve parameter-to-column pairs as the insert
		// command.
		sQLiteDataAdapter.UpdateCommand = new SQLiteCommand(LookupString(43174), meltaRo.App.Connection);
		sQLiteDataAdapter.UpdateCommand.Parameters.Add(LookupString(42826), DbType.Int32, 4, LookupString(41498));
		sQLiteDataAdapter.UpdateCommand.Parameters.Add(LookupString(4530), DbType.Int32, 4, LookupString(1084));
		sQLiteDataAdapter.UpdateCommand.Parameters.Add(LookupString(42872), DbType.String, 255, LookupString(41542));
		sQLiteDataAdapter.UpdateCommand.Parameters.Add(LookupString(42922), DbType.Int32, 4, LookupString(41590));
		sQLiteDataAdapter.UpdateCommand.Parameters.Add(LookupString(42972), DbType.Int32, 4, LookupString(41638));
		sQLiteDataAdapter.UpdateCommand.Parameters.Add(LookupString(37776), DbType.Int32, 4, LookupString(34172));
		sQLiteDataAdapter.UpdateCommand.Parameters.Add(LookupString(43020), DbType.Int32, 4, LookupString(41684));
		sQLiteDataAdapter.UpdateCommand.Parameters.Add(LookupString(43050), DbType.Int32, 4, LookupString(41712));
		sQLiteDataAdapter.UpdateCommand.Parameters.Add(LookupString(43080), DbType.Int32, 4, LookupString(41740));
		sQLiteDataAdapter.UpdateCommand.Parameters.Add(LookupString(43112), DbType.Int32, 4, LookupString(41770));
		sQLiteDataAdapter.UpdateCommand.Parameters.Add(LookupString(43142), DbType.Int32, 4, LookupString(41798));
		sQLiteDataAdapter.UpdateCommand.Parameters.Add(LookupString(5584), DbType.Int32, 4, LookupString(2072));
		DataSet dataSet = new DataSet(LookupString(44012));
		sQLiteDataAdapter.Fill(dataSet);
		// Only the first filled table is used.
		DataTable dataTable = dataSet.Tables[0];
		DataRow row;
		if (isNewRecord)
		{
			row = dataTable.NewRow();
			dataTable.Rows.Add(row);
		}
		else
		{
			// Throws if the fill returned no rows; if there are several rows, only the first is
			// overwritten.
			row = dataTable.Rows[0];
		}
		// Values are written after the row is added, so a new row stays in the Added state and an
		// existing row becomes Modified; Update picks the insert or update command from that
		// state.
		row[LookupString(41498)] = messageBoardModuleID;
		row[LookupString(1084)] = pageID;
		row[LookupString(41542)] = messageBoardModuleName;
		row[LookupString(41590)] = messageBoardModuleLeft;
		row[LookupString(41638)] = messageBoardModuleTop;
		row[LookupString(34172)] = messageBoardID;
		row[LookupString(41684)] = undoButtonID;
		row[LookupString(41712)] = redoButtonID;
		row[LookupString(41740)] = clearButtonID;
		row[LookupString(41770)] = saveButtonID;
		row[LookupString(41798)] = colorButtonID;
		row[LookupString(2072)] = transitionID;
		sQLiteDataAdapter.Update(dataSet);
		// Any failure surfaces as an exception from Fill or Update; the method itself returns true
		// whenever it completes.
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CloseReaderIfOpen()
	{
		// Uses the reader field directly, so an Open method must have run before this call.
		if (!reader.IsClosed)
		{
			reader.Close();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public MessageBoardModuleStore()
	{
		// Defaults are an empty name and a transition id of -1, which SaveToDatabase writes as
		// they are unless a caller changes them.
		messageBoardModuleName = "";
		transitionID = -1;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string LookupString(int id)
	{
		// Every SQL fragment and column name in the class goes through this single lookup by
		// numeric id.
		return Resources2.StringTable.Lookup(id);
	}
}
