/*
 * Reads and writes picture gallery rows in SQLite through the shared App.Connection, with each
 * command text or name fetched by numeric id through ResolveString. A typical read opens a reader
 * with OpenPictureReader, calls LoadPicture until it returns false to copy one row at a time into
 * the properties, then closes it with CloseReaderIfOpen or Dispose. SavePicture writes the
 * properties back, and SetIsNew decides whether it adds a row or edits an existing one.
 * ReadPictureId and ExistsByName also store their reader in the same field, so they should not be
 * called while a LoadPicture loop is in progress.
 */
using System;
using System.Data;
using System.Data.SQLite;
using meltaRo;


namespace PictureGalleryData
{
  using App = meltaRo.App;
  class PictureGalleryItem : IDisposable
  {
    #region Members...

    /// <summary>
    /// These four properties match the columns LoadPicture reads and SavePicture writes.
    /// </summary>
    public int PictureGalleryModuleID { get; set; }
    public int PageID { get; set; }
    public string PictureFileName { get; set; }
    public int PictureOrder { get; set; }

    /// <summary>
    /// Kept as object and cast to SQLiteDataReader at each use; it holds whichever reader was
    /// opened most recently.
    /// </summary>
    private object parameterReader;

    /// <summary>
    /// Stays false unless SetIsNew is called, so SavePicture edits an existing row by default.
    /// </summary>
    private bool isNew;

    #endregion

    public PictureGalleryItem()
    {
      // Starts empty rather than null, so SavePicture can store a file name before one is set.
      PictureFileName = String.Empty;
    }

    #region Functions...

    public bool GetIsNew()
    {
      return isNew;
    }

    public void SetIsNew(bool value)
    {
      isNew = value;
    }

    /// <summary>
    /// The reader is left open in parameterReader for LoadPicture to step through.
    /// </summary>
    public void OpenPictureReader(int pageID, int moduleID)
    {
      string cmdString;

      SQLiteCommand command = new SQLiteCommand(App.Connection);
      cmdString = ResolveString(13890) + pageID.ToString() + ResolveString(514) + moduleID.ToString() + ResolveString(14016);
      command.CommandText = cmdString;

      parameterReader = command.ExecuteReader();
    }

    /// <summary>
    /// Only the first result row is read; the method returns 0 when no row comes back or the column
    /// is null.
    /// </summary>
    public int ReadPictureId(int pageID, int moduleID)
    {
      string cmdString;
      int pictureID = 0;
      int ordinal = 0;

      using (SQLiteCommand command = new SQLiteCommand(App.Connection))
      {
        cmdString = ResolveString(14064) + pageID.ToString() + ResolveString(514) + moduleID.ToString();
        command.CommandText = cmdString;

        parameterReader = command.ExecuteReader();
        SQLiteDataReader reader = (SQLiteDataReader)parameterReader;

        if (reader.Read())
        {
          ordinal = reader.GetOrdinal(ResolveString(14232));

          if (!reader.IsDBNull(ordinal))
            pictureID = reader.GetInt32(ordinal);
        }

        reader.Close();
      }
      return pictureID;
    }

    /// <summary>
    /// The name is lowercased and each single quote doubled before it goes into the command text,
    /// e.g. "Ann's.JPG" becomes "ann''s.jpg"; the method returns true when the count in the first
    /// row is above zero.
    /// </summary>
    public bool ExistsByName(string pictureFileName)
    {
      string cmdString;
      int recordCount = 0;
      int ordinal = 0;

      using (SQLiteCommand command = new SQLiteCommand(App.Connection))
      {
        cmdString = ResolveString(14256) + pictureFileName.ToLower().Replace("'", "''") + ResolveString(726);
        command.CommandText = cmdString;

        parameterReader = command.ExecuteReader();
        SQLiteDataReader reader = (SQLiteDataReader)parameterReader;

        if (reader.Read())
        {
          ordinal = reader.GetOrdinal(ResolveString(732));

          if (!reader.IsDBNull(ordinal))
            recordCount = reader.GetInt32(ordinal);
        }

        reader.Close();
      }

      return recordCount > 0;
    }

    /// <summary>
    /// Returns the affected-row count from ExecuteNonQuery.
    /// </summary>
    public int UpdatePageOrder(int firstID, int secondID)
    {
      string cmdString;

      using (SQLiteCommand command = new SQLiteCommand(App.Connection))
      {
        cmdString = ResolveString(14456) + firstID.ToString() + ResolveString(514) + secondID.ToString();
        command.CommandText = cmdString;
        return command.ExecuteNonQuery();
      }
    }

    /// <summary>
    /// Returns the affected-row count, or 0 when nothing matched.
    /// </summary>
    public int DeletePage(int pageID)
    {
      string cmdString;

      using (SQLiteCommand command = new SQLiteCommand(App.Connection))
      {
        cmdString = ResolveString(14578) + pageID.ToString();
        command.CommandText = cmdString;
        return command.ExecuteNonQuery();
      }
    }

    /// <summary>
    /// Each call advances the reader one row and returns false once rows run out; OpenPictureReader
    /// must run first, or the null reader throws.
    /// </summary>
    public bool LoadPicture()
    {
      SQLiteDataReader reader = (SQLiteDataReader)parameterReader;
      int ordinal = 0;

      if (!reader.Read())
        return false;

      ordinal = reader.GetOrdinal("PictureGalleryModuleID");
      PictureGalleryModuleID = reader.GetInt32(ordinal);

      ordinal = reader.GetOrdinal("PageID");
      PageID = reader.GetInt32(ordinal);

      ordinal = reader.GetOrdinal("PictureFileName");
      PictureFileName = reader.GetString(ordinal);

      ordinal = reader.GetOrdinal("PictureOrder");
      PictureOrder = reader.GetInt32(ordinal);

      return true;
    }

    /// <summary>
    /// Update sends the new row through InsertCommand and the changed row through UpdateCommand,
    /// which matches on module, page and order and changes only the file name. When isNew is false
    /// and the fill returns no rows, Rows[0] throws. The method returns true unless an exception is
    /// thrown.
    /// </summary>
    public bool SavePicture()
    {
      string cmdString = ResolveString(14744);

      SQLiteCommand command = new SQLiteCommand(App.Connection);
      command.CommandText = cmdString;

      SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
      adapter.InsertCommand = new SQLiteCommand(ResolveString(14810), App.Connection);

      adapter.InsertCommand.Parameters.Add("@PictureGalleryModuleID", System.Data.DbType.Int32, 4, "PictureGalleryModuleID");
      adapter.InsertCommand.Parameters.Add("@PageID", System.Data.DbType.Int32, 4, "PageID");
      adapter.InsertCommand.Parameters.Add("@PictureFileName", System.Data.DbType.String, 255, "PictureFileName");
      adapter.InsertCommand.Parameters.Add(ResolveString(15200), System.Data.DbType.Int32, 4, "PictureOrder");
      adapter.UpdateCommand = new SQLiteCommand("update tblpicturegallery set PictureFileName=@PictureFileName where PictureGalleryModuleID=@PictureGalleryModuleID and PageID=@PageID and PictureOrder=@PictureOrder", App.Connection);
      adapter.UpdateCommand.Parameters.Add("@PictureGalleryModuleID", System.Data.DbType.Int32, 4, "PictureGalleryModuleID");
      adapter.UpdateCommand.Parameters.Add("@PageID", System.Data.DbType.Int32, 4, "PageID");
      adapter.UpdateCommand.Parameters.Add("@PictureFileName", System.Data.DbType.String, 255, "PictureFileName");
      adapter.UpdateCommand.Parameters.Add(ResolveString(15200), System.Data.DbType.Int32, 4, "PictureOrder");

      DataSet dataSet = new DataSet(ResolveString(15230));
      adapter.Fill(dataSet);

      DataTable table = dataSet.Tables[0];
      DataRow row;

      if (isNew)
      {
        row = table.NewRow();
        table.Rows.Add(row);
      }
      else
      {
        row = table.Rows[0];
      }

      row["PictureGalleryModuleID"] = PictureGalleryModuleID;
      row["PageID"] = PageID;
      row["PictureFileName"] = PictureFileName;
      row["PictureOrder"] = PictureOrder;

      adapter.Update(dataSet);

      return true;
    }

    /// <summary>
    /// Throws if no reader has been stored yet, since the cast of null leaves nothing to test.
    /// </summary>
    public void CloseReaderIfOpen()
    {
      if (!((SQLiteDataReader)parameterReader).IsClosed)
        ((SQLiteDataReader)parameterReader).Close();
    }

    /// <summary>
    /// Ids are reused across commands, e.g. 514 sits between the two ids in several queries.
    /// </summary>
    private static string ResolveString(int id)
    {
      return Resources2.StringTable.Get(id);
    }

    #region Dispose...

    /// <summary>
    /// Clearing the field makes a second call do nothing.
    /// </summary>
    public void Dispose()
    {
      if (parameterReader != null)
      {
        ((SQLiteDataReader)parameterReader).Dispose();
        parameterReader = null;
      }
    }
    #endregion

    #endregion
  }
}
