/*
 * Reads, writes and deletes picture rows keyed by a gallery module and a page, using the SQLite
 * database on App.Connection. OpenPictureReader opens the shared reader field. LoadFromReader then
 * copies one row per call into the properties, in PictureOrder order, and CloseIfOpen or Dispose
 * releases the reader. FindPictureId reuses that same field and closes it. Save inserts the
 * property values into PageImages, while reading and deleting use tblpicturegallery.
 */
using System;
using System.Data;
using System.Data.SQLite;
using torleRio;

namespace PictureGallery.Data
{
	internal class PicturePageRecord : IDisposable
	{
		public PicturePageRecord()
		{
			this.pictureFileName = "";
		}

		public void Dispose()
		{
			// Clearing the field after disposal makes a repeated call do nothing.
			if (this.reader != null)
			{
				this.reader.Dispose();
			}
			this.reader = null;
		}

		public bool IsNewRecord
		{
			get
			{
				return this.isNewRecord;
			}
			set
			{
				this.isNewRecord = value;
			}
		}

		public int PictureGalleryModuleID
		{
			get
			{
				return this.pictureGalleryModuleId;
			}
			set
			{
				this.pictureGalleryModuleId = value;
			}
		}

		public int PageID
		{
			get
			{
				return this.pageId;
			}
			set
			{
				this.pageId = value;
			}
		}

		public string PictureFileName
		{
			get
			{
				return this.pictureFileName;
			}
			set
			{
				this.pictureFileName = value;
			}
		}

		public int PictureOrder
		{
			get
			{
				return this.pictureOrder;
			}
			set
			{
				this.pictureOrder = value;
			}
		}

		public void OpenPictureReader(int moduleId, int pageId)
		{
			// The ids are ints, so their text holds only digits and an optional minus sign. ORDER
			// BY makes LoadFromReader return pictures by ascending PictureOrder.
			string text = string.Concat(new string[]
			{
				"SELECT * FROM [tblpicturegallery] Where [PictureGalleryModuleID]=",
				moduleId.ToString(),
				" AND [PageID]=",
				pageId.ToString(),
				" ORDER BY [PictureOrder]"
			});
			// The reader stays open on the shared connection until CloseIfOpen or Dispose closes
			// it.
			SQLiteCommand command = App.Connection.CreateCommand();
			command.CommandText = text;
			this.reader = command.ExecuteReader();
		}

		/// <summary>
		/// Returns PictureOrder from the first matching PageImages row, or 0 when no row matches or
		/// the value is NULL. For example, a row with PictureOrder 3 yields 3.
		/// </summary>
		public int FindPictureId(int moduleId, int pageId)
		{
			int result = 0;
			string commandText = string.Concat(new string[]
			{
				"SELECT * FROM [PageImages] Where [PictureGalleryModuleID]=",
				moduleId.ToString(),
				" AND [PageID]=",
				pageId.ToString()
			});
			SQLiteCommand command = App.Connection.CreateCommand();
			command.CommandText = commandText;
			this.reader = command.ExecuteReader();
			if (this.reader.Read())
			{
				int ordinal = this.reader.GetOrdinal("PictureOrder");
				if (!this.reader.IsDBNull(ordinal))
				{
					result = this.reader.GetInt32(ordinal);
				}
			}
			// The reader is closed here, so it cannot be continued with LoadFromReader.
			this.reader.Close();
			return result;
		}

		public int DeletePictures(int moduleId, int pageId)
		{
			string commandText = string.Concat(new string[]
			{
				"DELETE FROM [tblpicturegallery] Where [PictureGalleryModuleID]=",
				moduleId.ToString(),
				" AND [PageID]=",
				pageId.ToString()
			});
			SQLiteCommand command = App.Connection.CreateCommand();
			command.CommandText = commandText;
			// Returns the number of rows deleted, or 0 when none matched.
			return command.ExecuteNonQuery();
		}

		public int DeletePagePictures(int pageId)
		{
			// Matches on page only, so pictures of every module on that page are removed.
			string commandText = "DELETE FROM [tblpicturegallery] Where [PageID]=" + pageId.ToString();
			SQLiteCommand command = App.Connection.CreateCommand();
			command.CommandText = commandText;
			return command.ExecuteNonQuery();
		}

		public bool LoadFromReader()
		{
			// Needs OpenPictureReader first. Returns false once the rows run out, leaving the
			// properties as the last row set them.
			if (!this.reader.Read())
			{
				return false;
			}
			int ordinal = this.reader.GetOrdinal("PictureGalleryModuleID");
			this.pictureGalleryModuleId = this.reader.GetInt32(ordinal);
			ordinal = this.reader.GetOrdinal("PageID");
			this.pageId = this.reader.GetInt32(ordinal);
			ordinal = this.reader.GetOrdinal("PictureFileName");
			this.pictureFileName = this.reader.GetString(ordinal);
			ordinal = this.reader.GetOrdinal("PictureOrder");
			this.pictureOrder = this.reader.GetInt32(ordinal);
			return true;
		}

		public bool Save()
		{
			// Because no row matches, Fill loads only the column layout of PageImages and the
			// table starts empty.
			string commandText = "SELECT * FROM [PageImages] WHERE 1=0";
			SQLiteCommand command = new SQLiteCommand(App.Connection);
			command.CommandText = commandText;
			SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter(command);
			// Each parameter is tied to a source column, so Update takes the inserted values from
			// the DataRow.
			sqliteDataAdapter.InsertCommand = new SQLiteCommand("insert into PageImages([PictureGalleryModuleID],[PageID],[PictureFile],[PictureOrder]) values(:B2Xy4wZsbeQ,:SSVBlrxH29,:DjTAXZanEW,:B31LVoKM6S)", App.Connection);
			sqliteDataAdapter.InsertCommand.Parameters.Add("B2Xy4wZsbeQ", DbType.Int32, 4, "PictureGalleryModuleID");
			sqliteDataAdapter.InsertCommand.Parameters.Add("SSVBlrxH29", DbType.Int32, 4, "PageID");
			sqliteDataAdapter.InsertCommand.Parameters.Add("DjTAXZanEW", DbType.String, 255, "PictureFile");
			sqliteDataAdapter.InsertCommand.Parameters.Add("B31LVoKM6S", DbType.Int32, 4, "PictureOrder");
			DataSet dataSet = new DataSet("newDataSet");
			sqliteDataAdapter.Fill(dataSet);
			DataRow dataRow;
			if (this.isNewRecord)
			{
				dataRow = dataSet.Tables[0].NewRow();
				dataSet.Tables[0].Rows.Add(dataRow);
			}
			else
			{
				dataRow = dataSet.Tables[0].Rows[0];
			}
			dataRow["PictureGalleryModuleID"] = this.pictureGalleryModuleId;
			dataRow["PageID"] = this.pageId;
			dataRow["PictureFile"] = this.pictureFileName;
			dataRow["PictureOrder"] = this.pictureOrder;
			// Rows in the Added state go through InsertCommand.
			sqliteDataAdapter.Update(dataSet);
			return true;
		}

		public void CloseIfOpen()
		{
			// Closing without disposing keeps the field set, so Dispose still releases the reader.
			if (!this.reader.IsClosed)
			{
				this.reader.Close();
			}
		}

		private bool isNewRecord;

		private int pictureGalleryModuleId;

		private int pageId;

		private string pictureFileName;

		private int pictureOrder;

		private SQLiteDataReader reader;
	}
}
