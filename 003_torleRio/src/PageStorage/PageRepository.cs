/*
 * Maps one row of the SQLite Pages table onto fields of this object and writes those fields back,
 * using the shared connection torleRio.App.Connection. Reading works in two steps: an Open method
 * runs a query and keeps the data reader in a field, then ReadPage is called repeatedly to advance
 * it and copy each row into the fields until it returns false. SavePage goes the other way and
 * either inserts or updates the current field values, depending on the isNew flag.
 * DeletePageAndRelated removes a page together with rows keyed by the same PageID in many other
 * tables, and ReadCount returns the number of pages.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Timers;


namespace PageStorage
{
	internal class PageRepository : IDisposable
	{
		/// <summary>
		/// Decides the path in SavePage: true adds a new row through the insert command, false
		/// edits the existing row whose PageID equals pageId.
		/// </summary>
		private bool isNew;
		private int pageId;
		private string pageName;
		private int folderId;
		private int pageOrder;
		private int backMode;
		private string backColor;
		private string gradientColor1;
		private string gradientColor2;
		private string pictureFileName;
		private int transitionId;
		/// <summary>
		/// The reader shared by the Open methods, ReadPage, ReadCount, CloseReader and Dispose;
		/// each Open method or ReadCount replaces it with a new reader.
		/// </summary>
		private SQLiteDataReader reader;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			// Setting the field to null after disposing makes a second Dispose call do nothing,
			// but CloseReader would then throw because it dereferences the field without a null
			// check.
			if(reader != null)
			{
				reader.Dispose();
				reader = null;
			}
		}

		public bool GetIsNew()
                 {return isNew;}

		public void SetIsNew(bool value){isNew = value;}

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

		public string PageName
		{
			get
			{
				return pageName;
			}
			set
			{
				pageName = value;
			}
		}

		public int FolderID
		{
			get
			{
				return folderId;
			}
			set
			{
				folderId = value;
			}
		}

		public int PageOrder
		{
			get
			{
				return pageOrder;
			}
			set
			{
				pageOrder = value;
			}
		}

		public int BackMode
		{
			get
			{
				return backMode;
			}
			set
			{
				backMode = value;
			}
		}

		public string BackColor
		{
			get
			{
				return backColor;
			}
			set
			{
				backColor = value;
			}
		}

		public string GradientColor1
		{
			get
			{
				return gradientColor1;
			}
			set
			{
				gradientColor1 = value;
			}
		}

		public string GradientColor2
		{
			get
			{
				return gradientColor2;
			}
			set
			{
				gradientColor2 = value;
			}
		}

		public string PictureFileName
		{
			get
			{
				return pictureFileName;
			}
			set
			{
				pictureFileName = value;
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OpenPageList()
		{
			// Rows come back sorted by PageOrder, so successive ReadPage calls yield pages in
			// their display order.
			string sql = "SELECT * FROM Pages ORDER BY PageOrder";
			SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			reader = command.ExecuteReader();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OpenPagesByFolder(int folderIdValue)
		{
			string sql = "SELECT * FROM Pages WHERE FolderID = @FolderID " + 
					"ORDER BY PageOrder";
			SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			// The folder id is bound as a parameter rather than concatenated into the SQL text.
			command.Parameters.AddWithValue("@FolderID", folderIdValue);
			reader = command.ExecuteReader();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int DeletePageAndRelated(int pageIdValue)
		{
			string sql = "DELETE FROM Pages WHERE PageID = @PageID";
			SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", pageIdValue);
	
			// Each table is cleared with its own command in a fixed sequence, and the statements
			// are not grouped in a transaction, so an exception part way leaves the earlier
			// deletes applied.
			command.ExecuteNonQuery();
	
			sql = "DELETE FROM Days WHERE PageID = @PageID";
			command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", pageIdValue);
			command.ExecuteNonQuery();
	
			sql = "DELETE FROM Weeks WHERE PageID = @PageID";
			command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", pageIdValue);
			command.ExecuteNonQuery();
	
			sql = "DELETE FROM Months WHERE PageID = @PageID";
			command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", pageIdValue);
			command.ExecuteNonQuery();
	
			sql = "DELETE FROM Quarters WHERE PageID = @PageID";
			command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", pageIdValue);
			command.ExecuteNonQuery();
	
			sql = "DELETE FROM Texts WHERE PageID = @PageID";
			command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", pageIdValue);
			command.ExecuteNonQuery();
	
			sql = "DELETE FROM Pictures WHERE PageID = @PageID";
			command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", pageIdValue);
			command.ExecuteNonQuery();
	
			sql = "DELETE FROM Videos WHERE PageID = @PageID";
			command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", pageIdValue);
			command.ExecuteNonQuery();
	
			sql = "DELETE FROM Music WHERE PageID = @PageID";
			command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", pageIdValue);
			command.ExecuteNonQuery();
	
			sql = "DELETE FROM Tickers WHERE PageID = @PageID";
			command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", pageIdValue);
			command.ExecuteNonQuery();
	
			sql = "DELETE FROM RSSlinks WHERE PageID = @PageID";
			command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", pageIdValue);
			command.ExecuteNonQuery();
	
			sql = "DELETE FROM Countdowns WHERE PageID = @PageID";
			command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", pageIdValue);
			command.ExecuteNonQuery();
	
			sql = "DELETE FROM Countups WHERE PageID = @PageID";
			command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", pageIdValue);
	
			// Only this last statement's result is returned, so the value is the number of
			// Countups rows removed, not the number of pages or of all deleted rows.
			return command.ExecuteNonQuery();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int RemovePage(int pageOrderValue)
		{
			string sql = "SELECT PageID FROM Pages WHERE PageOrder = @PageOrder";
			SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageOrder", pageOrderValue);
			return command.ExecuteNonQuery();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OpenPageById(int pageIdValue)
		{
			string sql = "SELECT * FROM Pages WHERE PageID = @PageID";
			SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", pageIdValue);
			reader = command.ExecuteReader();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ReadCount()
		{
			// Stays 0 when the query yields no row or a NULL count, and that 0 is what the method
			// returns.
			int count = 0;
			int ordinal = 0;
	
			string sql = "SELECT Count(PageID) AS Anzahl FROM Pages";
			SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			// This overwrites the shared reader, so a list opened earlier and still being read
			// with ReadPage is no longer reachable through the field.
			reader = command.ExecuteReader();
	
			if(reader.Read())
			{
				ordinal = reader.GetOrdinal("Anzahl");
	
				if(!reader.IsDBNull(ordinal))
				{
					count = reader.GetInt32(ordinal);
				}
			}
	
			// The reader is closed before returning, leaving the field pointing at a closed reader
			// until the next Open call.
			reader.Close();
			return count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ReadPage()
		{
			int ordinal = 0;
	
			// Read advances to the next row; once the result set is exhausted it returns false and
			// the fields keep the values of the last row read.
			if(reader.Read())
			{
				// Columns are located by name through GetOrdinal, so the order of columns produced
				// by SELECT * does not matter; a NULL in any column read here makes the typed
				// getter throw instead of yielding a default.
				ordinal = reader.GetOrdinal("PageID");
				pageId = reader.GetInt32(ordinal);
	
				ordinal = reader.GetOrdinal("PageName");
				pageName = reader.GetString(ordinal);
	
				ordinal = reader.GetOrdinal("PageOrder");
				pageOrder = reader.GetInt32(ordinal);
	
				ordinal = reader.GetOrdinal("FolderID");
				folderId = reader.GetInt32(ordinal);
	
				ordinal = reader.GetOrdinal("PageOrder");
				pageOrder = reader.GetInt32(ordinal);
	
				ordinal = reader.GetOrdinal("BackMode");
				backMode = reader.GetInt32(ordinal);
	
				ordinal = reader.GetOrdinal("BackColor");
				backColor = reader.GetString(ordinal);
	
				ordinal = reader.GetOrdinal("GradientColor1");
				gradientColor1 = reader.GetString(ordinal);
	
				ordinal = reader.GetOrdinal("GradientColor2");
				gradientColor2 = reader.GetString(ordinal);
	
				ordinal = reader.GetOrdinal("PictureFileName");
				pictureFileName = reader.GetString(ordinal);
	
				ordinal = reader.GetOrdinal("TransitionID");
				transitionId = reader.GetInt32(ordinal);
	
				return true;
			}
	
			else
				return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SavePage()
		{
			// The whole Pages table is loaded, so the row to change can be found in memory and the
			// adapter can tell inserts from updates by row state.
			string sql = "SELECT * FROM Pages";
			SQLiteCommand selectCommand = new SQLiteCommand(torleRio.App.Connection);
			selectCommand.CommandText = sql;
			SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(selectCommand);
	
			// The parameters are positional question marks, so the order of the Add calls below
			// must match the order of placeholders in the SQL text exactly.
			dataAdapter.InsertCommand = new SQLiteCommand("INSERT INTO Pages"+
				"(PageID, PageName, FolderID, PageOrder, BackMode, "+
				"BackColor, "+
				"GradientColor1, GradientColor2, PictureFileName, TransitionID) " +
				"VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
				torleRio.App.Connection);
	
			dataAdapter.InsertCommand.Parameters.Add("?", DbType.Int32, 4, "PageID");
	
			dataAdapter.InsertCommand.Parameters.Add("?", DbType.String, 255,
				"PageName");
	
			dataAdapter.InsertCommand.Parameters.Add("?", DbType.Int32, 4,
				"FolderID");
	
			dataAdapter.InsertCommand.Parameters.Add("?", DbType.Int32, 4,
				"PageOrder");
	
			dataAdapter.InsertCommand.Parameters.Add("?", DbType.Int32, 4, "BackMode");
	
			dataAdapter.InsertCommand.Parameters.Add("?", DbType.String, 16,
				"BackColor");
	
			dataAdapter.InsertCommand.Parameters.Add("?", DbType.String, 16,
				"GradientColor1");
	
			dataAdapter.InsertCommand.Parameters.Add("?", DbType.String, 16,
				"GradientColor2");
	
			dataAdapter.InsertCommand.Parameters.Add("?", DbType.String, 255,
				"PictureFileName");
	
			dataAdapter.InsertCommand.Parameters.Add("?", DbType.Int32, 4,
				"TransitionID");
	
			dataAdapter.UpdateCommand = new SQLiteCommand("UPDATE Pages SET " +
				"PageID = ?, PageName = ?, FolderID = ?, PageOrder = ?, "+
				"BackMode = ?, "+
				"BackColor = ?, GradientColor1 = ?, GradientColor2 = ?, "+
				"PictureFileName = ?, TransitionID = ? WHERE PageID = ?", torleRio.App.Connection);
	
			dataAdapter.UpdateCommand.Parameters.Add("?", DbType.Int32, 4, "PageID");
	
			dataAdapter.UpdateCommand.Parameters.Add("?", DbType.String, 255,
				"PageName");
	
			dataAdapter.UpdateCommand.Parameters.Add("?", DbType.Int32, 4,
				"FolderID");
	
			dataAdapter.UpdateCommand.Parameters.Add("?", DbType.Int32, 4,
				"PageOrder");
	
			dataAdapter.UpdateCommand.Parameters.Add("?", DbType.Int32, 4, "BackMode");
	
			dataAdapter.UpdateCommand.Parameters.Add("?", DbType.String, 16,
				"BackColor");
	
			dataAdapter.UpdateCommand.Parameters.Add("?", DbType.String, 16,
				"GradientColor1");
	
			dataAdapter.UpdateCommand.Parameters.Add("?", DbType.String, 16,
				"GradientColor2");
	
			dataAdapter.UpdateCommand.Parameters.Add("?", DbType.String, 255,
				"PictureFileName");
	
			dataAdapter.UpdateCommand.Parameters.Add("?", DbType.Int32, 4,
				"TransitionID");

			// The eleventh placeholder feeds the WHERE clause from the row's original PageID,
			// which lets an update also change the key; for example, editing the row loaded as
			// PageID 7 with pageId set to 9 runs SET PageID = 9 ... WHERE PageID = 7.
			dataAdapter.UpdateCommand.Parameters.Add("?", DbType.Int32, 4,
				"PageID").SourceVersion = DataRowVersion.Original;
	
			DataSet customDataSet = new DataSet("Pages");
			dataAdapter.Fill(customDataSet);
			DataTable chartTable = customDataSet.Tables[0];
			DataRow chartRow;
	
			// A row added here is in the Added state, so Update sends it through InsertCommand.
			if(isNew)
			{
				chartRow = chartTable.NewRow();
				chartTable.Rows.Add(chartRow);
			}
	
			else
				chartRow = chartTable.Select("PageID = " + pageId)[0];
	
			// Assigning the columns marks an existing row as Modified, which makes Update use
			// UpdateCommand for it, while the values from Fill stay available as the original
			// version.
			chartRow["PageID"] = pageId;
			chartRow["PageName"] = pageName;
			chartRow["FolderID"] = folderId;
			chartRow["PageOrder"] = pageOrder;
			chartRow["BackMode"] = backMode;
			chartRow["BackColor"] = backColor;
			chartRow["GradientColor1"] = gradientColor1;
			chartRow["GradientColor2"] = gradientColor2;
			chartRow["PictureFileName"] = pictureFileName;
			chartRow["TransitionID"] = transitionId;
	
			// Only rows that are added or modified are sent to the database; the other rows loaded
			// by Fill stay unchanged.
			dataAdapter.Update(customDataSet);
			// An exception from Fill, Select or Update propagates to the caller, so the method
			// only ever returns true.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CloseReader()
		{
			// Throws NullReferenceException if no Open method or ReadCount has run yet, or after
			// Dispose has cleared the field.
			if(!reader.IsClosed)
				reader.Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PageRepository()
		{
			// The string fields start empty rather than null, so SavePage writes empty text for
			// any value the caller never set.
			pageName = "";
			backColor = "";
			gradientColor1 = "";
			gradientColor2 = "";
			pictureFileName = "";
			// A TransitionID of -1 is the value used until one is assigned or read from a row,
			// while pageId stays 0 and isNew stays false, so SavePage on a fresh object would look
			// for an existing PageID 0 unless SetIsNew(true) is called first.
			transitionId = -1;
		}
	}
}
