/*
 * Holds the fields of one picture gallery module row and moves them to and from SQLite over the
 * shared torleRio.App.Connection. To read, call OpenReader or OpenReaderWithPair, which store a
 * data reader, then call LoadFromReader once per row, then CloseReader or Dispose. To write, Save
 * fills a DataSet from a looked-up select and either adds a row or edits the first one, depending
 * on isNew, and the adapter then runs its insert or update command. Every SQL fragment, column
 * name and parameter name comes from LookupString by numeric id.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace PictureGallery.Persistence
{
	class PictureGalleryRecord : IDisposable
	{
		/// <summary>
		/// Read only by Save: true adds a new row, false overwrites the first row the select
		/// returned. It starts false and changes only through SetIsNew.
		/// </summary>
		private bool isNew;
		private int pictureGalleryModuleId;
		private int pageId;
		/// <summary>
		/// Declared as object, but the constructor, the setter and LoadFromReader only ever store
		/// strings, so the cast in the getter holds.
		/// </summary>
		private object pictureGalleryModuleName;
		private int pictureGalleryModuleLeft;
		private int pictureGalleryModuleTop;
		private int pictureId;
		private int firstButtonId;
		private int nextButtonId;
		private int previousButtonId;
		private int lastButtonId;
		private int transitionId;
		/// <summary>
		/// Shared reading state: the Open methods assign it, LoadFromReader consumes it, and
		/// CloseReader or Dispose release it.
		/// </summary>
		private System.Data.SQLite.SQLiteDataReader reader;

		/// <summary>
		/// Setting the field to null after disposing makes a second Dispose call do nothing.
		/// </summary>
		public void Dispose()
		{
			if (reader != null)
			{
				reader.Dispose();
				reader = null;
			}
		}

		public bool GetIsNew()
		{
			return isNew;
		}

		public void SetIsNew(bool value)
		{
			isNew = value;
		}

		public int PictureGalleryModuleID
		{
			get { return pictureGalleryModuleId; }
			set { pictureGalleryModuleId = value; }
		}

		public int PageID
		{
			get { return pageId; }
			set { pageId = value; }
		}

		public string PictureGalleryModuleName
		{
			get { return (System.String) pictureGalleryModuleName; }
			set { pictureGalleryModuleName = value; }
		}

		public int PictureGalleryModuleLeft
		{
			get { return pictureGalleryModuleLeft; }
			set { pictureGalleryModuleLeft = value; }
		}

		public int PictureGalleryModuleTop
		{
			get { return pictureGalleryModuleTop; }
			set { pictureGalleryModuleTop = value; }
		}

		public int PictureID
		{
			get { return pictureId; }
			set { pictureId = value; }
		}

		public int FirstButtonID
		{
			get { return firstButtonId; }
			set { firstButtonId = value; }
		}

		public int NextButtonID
		{
			get { return nextButtonId; }
			set { nextButtonId = value; }
		}

		public int PreviousButtonID
		{
			get { return previousButtonId; }
			set { previousButtonId = value; }
		}

		public int LastButtonID
		{
			get { return lastButtonId; }
			set { lastButtonId = value; }
		}

		public int TransitionID
		{
			get { return transitionId; }
			set { transitionId = value; }
		}

		/// <summary>
		/// The command text is the looked-up fragment with the id's decimal digits appended, so id
		/// 42 appends "42". Read the resulting rows with LoadFromReader.
		/// </summary>
		public void OpenReader(int id)
		{
			System.String selectQuery = LookupString(40926) + id.ToString();
			System.Data.SQLite.SQLiteCommand cmd_select = new System.Data.SQLite.SQLiteCommand(torleRio.App.Connection);

			cmd_select.CommandText = selectQuery;

			reader = cmd_select.ExecuteReader();
		}

		/// <summary>
		/// The two ids are joined by the fragment with id 260, the same joiner UpdateWithPair uses.
		/// For example, ids 3 and 9 give fragment, "3", joiner, "9".
		/// </summary>
		public void OpenReaderWithPair(int firstId, int secondId)
		{
			System.String selectQuery = LookupString(41032) + firstId.ToString() + LookupString(260) + secondId.ToString();
			System.Data.SQLite.SQLiteCommand cmd_select = new System.Data.SQLite.SQLiteCommand(torleRio.App.Connection);

			cmd_select.CommandText = selectQuery;

			reader = cmd_select.ExecuteReader();
		}

		/// <summary>
		/// Builds its text the same way as OpenReaderWithPair but runs it as a non-query, returning
		/// ExecuteNonQuery's count of affected rows.
		/// </summary>
		public int UpdateWithPair(int firstId, int secondId)
		{
			System.String query = LookupString(41170) + firstId.ToString() + LookupString(260) + secondId.ToString();
			System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(torleRio.App.Connection);

			cmd.CommandText = query;

			return cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// Returns ExecuteNonQuery's count of affected rows for text built from the fragment plus
		/// the id.
		/// </summary>
		public int RunCommandForId(int id)
		{
			System.String query = LookupString(41304) + id.ToString();
			System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(torleRio.App.Connection);

			cmd.CommandText = query;

			return cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// Needs an Open method to have run first, or reader is null. Each call advances exactly
		/// one row, and columns are found by name through GetOrdinal, so their order in the query
		/// does not matter.
		/// </summary>
		public bool LoadFromReader()
		{
			System.Int32 ColumnIndex = 0;

			// When no rows remain it returns false, and the fields keep whatever values they held
			// before.
			if (!reader.Read()) return false;

			ColumnIndex = reader.GetOrdinal(LookupString(12634));
			pictureGalleryModuleId = reader.GetInt32(ColumnIndex);
			// This column name is a literal, while Save addresses the page column through
			// LookupString(614).
			ColumnIndex = reader.GetOrdinal("Catalog_PagesID");
			pageId = reader.GetInt32(ColumnIndex);
			ColumnIndex = reader.GetOrdinal(LookupString(41406));
			pictureGalleryModuleName = reader.GetString(ColumnIndex);
			ColumnIndex = reader.GetOrdinal(LookupString(41458));
			pictureGalleryModuleLeft = reader.GetInt32(ColumnIndex);
			ColumnIndex = reader.GetOrdinal(LookupString(41510));
			pictureGalleryModuleTop = reader.GetInt32(ColumnIndex);
			ColumnIndex = reader.GetOrdinal(LookupString(37326));
			pictureId = reader.GetInt32(ColumnIndex);
			ColumnIndex = reader.GetOrdinal(LookupString(33612));
			firstButtonId = reader.GetInt32(ColumnIndex);
			ColumnIndex = reader.GetOrdinal(LookupString(33642));
			nextButtonId = reader.GetInt32(ColumnIndex);
			ColumnIndex = reader.GetOrdinal(LookupString(33670));
			previousButtonId = reader.GetInt32(ColumnIndex);
			ColumnIndex = reader.GetOrdinal(LookupString(33706));
			lastButtonId = reader.GetInt32(ColumnIndex);
			ColumnIndex = reader.GetOrdinal(LookupString(1602));
			transitionId = reader.GetInt32(ColumnIndex);

			return true;
		}

		/// <summary>
		/// Always returns true, so a failure shows up only as an exception from Fill or Update.
		/// </summary>
		public bool Save()
		{
			System.String sql_select = LookupString(41560);
			System.Data.SQLite.SQLiteCommand cmd_select = new System.Data.SQLite.SQLiteCommand(torleRio.App.Connection);
			cmd_select.CommandText = sql_select;

			System.Data.SQLite.SQLiteDataAdapter ad_create = new System.Data.SQLite.SQLiteDataAdapter(cmd_select);

			// Each parameter gets a name, a DbType, a size (4 for integers, 255 for the string)
			// and a source column. At Update time the adapter copies the row's value for that
			// column into the parameter.
			ad_create.InsertCommand = new System.Data.SQLite.SQLiteCommand(LookupString(41638), torleRio.App.Connection);

			ad_create.InsertCommand.Parameters.Add(LookupString(13116), System.Data.DbType.Int32, 4, LookupString(12634));
			ad_create.InsertCommand.Parameters.Add(LookupString(4060), System.Data.DbType.Int32, 4, LookupString(614));
			ad_create.InsertCommand.Parameters.Add(LookupString(42532), System.Data.DbType.String, 255, LookupString(41406));
			ad_create.InsertCommand.Parameters.Add(LookupString(42586), System.Data.DbType.Int32, 4, LookupString(41458));
			ad_create.InsertCommand.Parameters.Add(LookupString(42640), System.Data.DbType.Int32, 4, LookupString(41510));
			ad_create.InsertCommand.Parameters.Add(LookupString(39160), System.Data.DbType.Int32, 4, LookupString(37326));
			ad_create.InsertCommand.Parameters.Add(LookupString(35252), System.Data.DbType.Int32, 4, LookupString(33612));
			ad_create.InsertCommand.Parameters.Add(LookupString(35284), System.Data.DbType.Int32, 4, LookupString(33642));
			ad_create.InsertCommand.Parameters.Add(LookupString(35314), System.Data.DbType.Int32, 4, LookupString(33670));
			ad_create.InsertCommand.Parameters.Add(LookupString(35352), System.Data.DbType.Int32, 4, LookupString(33706));
			ad_create.InsertCommand.Parameters.Add(LookupString(5114), System.Data.DbType.Int32, 4, LookupString(1602));

			// Uses the same eleven parameter names and source columns as the insert command, so
			// both statements bind the same set.
			ad_create.UpdateCommand = new System.Data.SQLite.SQLiteCommand(LookupString(42692), torleRio.App.Connection);

			ad_create.UpdateCommand.Parameters.Add(LookupString(13116), System.Data.DbType.Int32, 4, LookupString(12634));
			ad_create.UpdateCommand.Parameters.Add(LookupString(4060), System.Data.DbType.Int32, 4, LookupString(614));
			ad_create.UpdateCommand.Parameters.Add(LookupString(42532), System.Data.DbType.String, 255, LookupString(41406));
			ad_create.UpdateCommand.Parameters.Add(LookupString(42586), System.Data.DbType.Int32, 4, LookupString(41458));
			ad_create.UpdateCommand.Parameters.Add(LookupString(42640), System.Data.DbType.Int32, 4, LookupString(41510));
			ad_create.UpdateCommand.Parameters.Add(LookupString(39160), System.Data.DbType.Int32, 4, LookupString(37326));
			ad_create.UpdateCommand.Parameters.Add(LookupString(35252), System.Data.DbType.Int32, 4, LookupString(33612));
			ad_create.UpdateCommand.Parameters.Add(LookupString(35284), System.Data.DbType.Int32, 4, LookupString(33642));
			ad_create.UpdateCommand.Parameters.Add(LookupString(35314), System.Data.DbType.Int32, 4, LookupString(33670));
			ad_create.UpdateCommand.Parameters.Add(LookupString(35352), System.Data.DbType.Int32, 4, LookupString(33706));
			ad_create.UpdateCommand.Parameters.Add(LookupString(5114), System.Data.DbType.Int32, 4, LookupString(1602));

			System.Data.DataSet myDataSet = new System.Data.DataSet(LookupString(43558));
			// Fill creates the result table as Tables[0] and loads every row the select returns.
			ad_create.Fill(myDataSet);

			System.Data.DataRow drDataRow;
			System.Data.DataTable myDataTable = myDataSet.Tables[0];

			// A new row gets the Added state and goes through InsertCommand. An existing row gets
			// the Modified state once its values are assigned and goes through UpdateCommand. In
			// the existing-row case the select must return at least one row, or Rows[0] throws.
			if (isNew)
			{
				drDataRow = myDataTable.NewRow();
				myDataTable.Rows.Add(drDataRow);
			}
			else
			{
				drDataRow = myDataTable.Rows[0];
			}

			drDataRow[LookupString(12634)] = pictureGalleryModuleId;
			drDataRow[LookupString(614)] = pageId;
			drDataRow[LookupString(41406)] = pictureGalleryModuleName;
			drDataRow[LookupString(41458)] = pictureGalleryModuleLeft;
			drDataRow[LookupString(41510)] = pictureGalleryModuleTop;
			drDataRow[LookupString(37326)] = pictureId;
			drDataRow[LookupString(33612)] = firstButtonId;
			drDataRow[LookupString(33642)] = nextButtonId;
			drDataRow[LookupString(33670)] = previousButtonId;
			drDataRow[LookupString(33706)] = lastButtonId;
			drDataRow[LookupString(1602)] = transitionId;

			// The adapter sends only rows whose state changed, which here is the single row filled
			// in above.
			ad_create.Update(myDataSet);

			return true;
		}

		/// <summary>
		/// Assumes a reader was opened. Unlike Dispose, this closes the reader without nulling the
		/// field.
		/// </summary>
		public void CloseReader()
		{
			if (reader.IsClosed == false)
			{
				reader.Close();
			}
		}

		/// <summary>
		/// Defaults are an empty name, transitionId of -1, and 0 for every other integer field.
		/// </summary>
		public PictureGalleryRecord()
		{
			pictureGalleryModuleName = "";
			transitionId = -1;
		}

		/// <summary>
		/// Returns the text that torleRio.StringBlob.Get holds for the given id; every lookup in
		/// this class goes through here.
		/// </summary>
		private static string LookupString(int id)
		{
			return torleRio.StringBlob.Get(id);
		}
	}
}
