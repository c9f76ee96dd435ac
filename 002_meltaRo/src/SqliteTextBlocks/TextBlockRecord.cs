/*
 * Maps one text block row of a SQLite database to and from fields, fetching all SQL text, column
 * names and parameter names by integer key from a string table. The Open methods run a query into
 * the shared reader field, and LoadFromReader then copies the current row into the fields, one row
 * per call. CloseReaderIfOpen or Dispose releases that reader. The lookup helpers such as
 * HasTextBlockNamed and GetNextTextBlockId reuse the same reader field and close it themselves.
 * SaveToDatabase goes the other way: it writes every field into a DataSet row and lets a data
 * adapter insert or update it, choosing between them by the isNewRecord flag.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace SqliteTextBlocks
{
  internal class TextBlockRecord : IDisposable
  {
    /// <summary>
    /// Each Key constant names one column through the string table. The same key is used to read
    /// the column (GetOrdinal), to write it into the DataRow, and as the parameter's SourceColumn,
    /// so changing a key moves all three together.
    /// </summary>
    private const int KeyTextBlockId = 49032;
    private const int KeyTextBlockName = 49058;
    private const int KeyPageId = 1084;
    private const int KeyRtfFileName = 49088;
    private const int KeyLineHeight = 49114;
    private const int KeyBackMode = 1128;
    private const int KeyBackColor = 1148;
    private const int KeyGradientColor1 = 1170;
    private const int KeyGradientColor2 = 1202;
    private const int KeyPictureFileName = 1234;
    private const int KeyBorderColor = 1268;
    private const int KeyBorderThickness = 1294;
    private const int KeyCornerRadius = 1328;
    private const int KeyBorderPadding = 9396;
    private const int KeyBorderShadowEnabled = 1356;
    private const int KeyBorderShadowDepth = 1398;
    private const int KeyBorderShadowDirection = 1436;
    private const int KeyBorderShadowColor = 1482;
    private const int KeyBorderShadowOpacity = 1520;
    private const int KeyBorderShadowBlurRadius = 1562;
    private const int KeyTextShadowEnabled = 1728;
    private const int KeyTextShadowDepth = 1766;
    private const int KeyTextShadowDirection = 1800;
    private const int KeyTextShadowColor = 1842;
    private const int KeyTextShadowOpacity = 1876;
    private const int KeyTextShadowBlurRadius = 1914;
    private const int KeyLeft = 49138;
    private const int KeyTop = 49168;
    private const int KeyWidth = 49196;
    private const int KeyHeight = 49228;
    private const int KeyAngle = 2058;
    private const int KeyTransitionId = 2072;

    /// <summary>
    /// Decides whether SaveToDatabase adds a new row (insert) or edits the first fetched row
    /// (update). It starts false and LoadFromReader never sets it, so callers must set it before
    /// saving a new block.
    /// </summary>
    private bool isNewRecord;
    private int textBlockId;
    private string textBlockName = "";
    private string rtfFileName = "";
    /// <summary>
    /// Defaults apply only to an object that has not loaded a row: 30 for line height, -1 for
    /// transition id, and empty strings for text fields.
    /// </summary>
    private double lineHeight = 30d;
    private int pageId;
    private int backMode;
    private string backColor = "";
    private string gradientColor1 = "";
    private string gradientColor2 = "";
    private string pictureFileName = "";
    private string borderColor = "";
    private int borderThickness;
    private double cornerRadius;
    private double borderPadding;
    private bool borderShadowEnabled;
    private double borderShadowDepth;
    private double borderShadowDirection;
    private string borderShadowColor = "";
    private double borderShadowOpacity;
    private double borderShadowBlurRadius;
    private bool textShadowEnabled;
    private double textShadowDepth;
    private double textShadowDirection;
    private string textShadowColor = "";
    private double textShadowOpacity;
    private double textShadowBlurRadius;
    private int left;
    private int top;
    private int width;
    private int height;
    private double angle;
    private int transitionId = -1;
    /// <summary>
    /// Shared by OpenReader, ReadIntValue and the Read helpers. Each OpenReader call replaces the
    /// reference, so a lookup made while rows are still being loaded leaves LoadFromReader reading
    /// the lookup's closed reader.
    /// </summary>
    private SQLiteDataReader reader;

    public void Dispose()
    {
      // Setting the field to null after disposal makes a second Dispose call do nothing.
      if (reader != null)
      {
        reader.Dispose();
        reader = null;
      }
    }

    public bool GetIsNewRecord() { return isNewRecord; }
    public void SetIsNewRecord(bool value) { isNewRecord = value; }

    public int TextBlockID { get { return textBlockId; } set { textBlockId = value; } }
    public int PageID { get { return pageId; } set { pageId = value; } }
    public string TextBlockName { get { return textBlockName; } set { textBlockName = value; } }
    public string RtfFileName { get { return rtfFileName; } set { rtfFileName = value; } }
    public double LineHeight { get { return lineHeight; } set { lineHeight = value; } }
    public int BackMode { get { return backMode; } set { backMode = value; } }
    public string BackColor { get { return backColor; } set { backColor = value; } }
    public string GradientColor1 { get { return gradientColor1; } set { gradientColor1 = value; } }
    public string GradientColor2 { get { return gradientColor2; } set { gradientColor2 = value; } }
    public string PictureFileName { get { return pictureFileName; } set { pictureFileName = value; } }
    public string BorderColor { get { return borderColor; } set { borderColor = value; } }
    public int BorderThickness { get { return borderThickness; } set { borderThickness = value; } }
    public double CornerRadius { get { return cornerRadius; } set { cornerRadius = value; } }
    public bool BorderShadowEnabled { get { return borderShadowEnabled; } set { borderShadowEnabled = value; } }
    public double BorderShadowDepth { get { return borderShadowDepth; } set { borderShadowDepth = value; } }
    public double BorderShadowDirection { get { return borderShadowDirection; } set { borderShadowDirection = value; } }
    public string BorderShadowColor { get { return borderShadowColor; } set { borderShadowColor = value; } }
    public double BorderShadowOpacity { get { return borderShadowOpacity; } set { borderShadowOpacity = value; } }
    public double BorderShadowBlurRadius { get { return borderShadowBlurRadius; } set { borderShadowBlurRadius = value; } }
    public double BorderPadding { get { return borderPadding; } set { borderPadding = value; } }
    public bool TextShadowEnabled { get { return textShadowEnabled; } set { textShadowEnabled = value; } }
    public double TextShadowDepth { get { return textShadowDepth; } set { textShadowDepth = value; } }
    public double TextShadowDirection { get { return textShadowDirection; } set { textShadowDirection = value; } }
    public string TextShadowColor { get { return textShadowColor; } set { textShadowColor = value; } }
    public double TextShadowOpacity { get { return textShadowOpacity; } set { textShadowOpacity = value; } }
    public double TextShadowBlurRadius { get { return textShadowBlurRadius; } set { textShadowBlurRadius = value; } }
    public int TextBlockLeft { get { return left; } set { left = value; } }
    public int TextBlockTop { get { return top; } set { top = value; } }
    public int TextBlockWidth { get { return width; } set { width = value; } }
    public int TextBlockHeight { get { return height; } set { height = value; } }
    public double Angle { get { return angle; } set { angle = value; } }
    public int TransitionID { get { return transitionId; } set { transitionId = value; } }

    public void OpenTextBlock(int pageId)
    {
      // The query text is the looked-up prefix with the page id appended as decimal digits. The
      // results stay in the reader until LoadFromReader consumes them.
      OpenReader(LookupString(48216) + pageId.ToString());
    }

    public void OpenTextBlockByPage(int textBlockId, int pageId)
    {
      // The filter is built as prefix + text block id + looked-up separator + page id. For
      // example, ids 7 and 3 give prefix + "7" + separator + "3".
      OpenReader(LookupString(48300) + textBlockId.ToString() + LookupString(514) + pageId.ToString());
    }

    public bool HasTextBlockNamed(string name)
    {
      // The name is lowercased, and each apostrophe is doubled before it is spliced between the
      // two looked-up fragments. The result is true only when the integer in the column keyed 732
      // is above zero; no row or a NULL value gives 0 and so false.
      return ReadIntValue(LookupString(48394) + name.ToLower().Replace("'", "''") + LookupString(726), 732) > 0;
    }

    public bool FindTextBlockByName(string name)
    {
      // Matches HasTextBlockNamed except for the query prefix key, so the two answer through
      // different SQL but with the same > 0 test.
      return ReadIntValue(LookupString(48584) + name.ToLower().Replace("'", "''") + LookupString(726), 732) > 0;
    }

    public int DeleteTextBlockAt(int textBlockId, int pageId)
    {
      // Returns the row count that ExecuteNonQuery reports, so 0 means nothing matched the id/page
      // pair.
      return ExecuteNonQuery(LookupString(48758) + textBlockId.ToString() + LookupString(514) + pageId.ToString());
    }

    public int DeleteTextBlock(int pageId)
    {
      // Affects rows matched by page id alone, and returns how many were affected.
      return ExecuteNonQuery(LookupString(48848) + pageId.ToString());
    }

    public int GetNextTextBlockId()
    {
      // Returns the integer in the column keyed 1002 from the first result row, or 0 when there is
      // no row or the value is NULL.
      return ReadIntValue(LookupString(48928), 1002);
    }

    /// <summary>
    /// Requires an Open method to have run first; a null reader throws. Each call advances one row
    /// and returns false once rows are exhausted, which leaves the fields holding the last row
    /// loaded.
    /// </summary>
    public bool LoadFromReader()
    {
      if (!reader.Read())
        return false;

      // The Read helpers do no NULL check, unlike ReadIntValue, so a NULL in any of these columns
      // makes the typed getter fail instead of giving a default.
      textBlockId = ReadInt(KeyTextBlockId);
      textBlockName = ReadString(KeyTextBlockName);
      rtfFileName = ReadString(KeyRtfFileName);
      lineHeight = ReadDouble(KeyLineHeight);
      pageId = ReadInt(KeyPageId);
      backMode = ReadInt(KeyBackMode);
      backColor = ReadString(KeyBackColor);
      gradientColor1 = ReadString(KeyGradientColor1);
      gradientColor2 = ReadString(KeyGradientColor2);
      pictureFileName = ReadString(KeyPictureFileName);
      borderColor = ReadString(KeyBorderColor);
      borderThickness = ReadInt(KeyBorderThickness);
      cornerRadius = ReadDouble(KeyCornerRadius);
      borderPadding = ReadDouble(KeyBorderPadding);
      // Flags are stored as integers: only 1 becomes true, and 0 or any other value becomes false.
      borderShadowEnabled = ReadInt(KeyBorderShadowEnabled) == 1;
      borderShadowDepth = ReadDouble(KeyBorderShadowDepth);
      borderShadowDirection = ReadDouble(KeyBorderShadowDirection);
      borderShadowColor = ReadString(KeyBorderShadowColor);
      borderShadowOpacity = ReadDouble(KeyBorderShadowOpacity);
      borderShadowBlurRadius = ReadDouble(KeyBorderShadowBlurRadius);
      textShadowEnabled = ReadInt(KeyTextShadowEnabled) == 1;
      textShadowDepth = ReadDouble(KeyTextShadowDepth);
      textShadowDirection = ReadDouble(KeyTextShadowDirection);
      textShadowColor = ReadString(KeyTextShadowColor);
      textShadowOpacity = ReadDouble(KeyTextShadowOpacity);
      textShadowBlurRadius = ReadDouble(KeyTextShadowBlurRadius);
      left = ReadInt(KeyLeft);
      top = ReadInt(KeyTop);
      width = ReadInt(KeyWidth);
      height = ReadInt(KeyHeight);
      angle = ReadDouble(KeyAngle);
      transitionId = ReadInt(KeyTransitionId);
      return true;
    }

    public bool SaveToDatabase()
    {
      // The select command fetches the rows the adapter fills into the DataSet. The insert and
      // update commands get identical parameter lists, so both read the same row columns.
      SQLiteCommand selectCommand = new SQLiteCommand(meltaRo.App.Connection);
      selectCommand.CommandText = LookupString(49262);
      SQLiteDataAdapter adapter = new SQLiteDataAdapter(selectCommand);
      adapter.InsertCommand = new SQLiteCommand(LookupString(49318), meltaRo.App.Connection);
      AddParameters(adapter.InsertCommand.Parameters);
      adapter.UpdateCommand = new SQLiteCommand(LookupString(51758), meltaRo.App.Connection);
      AddParameters(adapter.UpdateCommand.Parameters);

      DataSet dataSet = new DataSet(LookupString(53876));
      // Fill puts the selected rows into Tables[0]. The column names used below must exist in that
      // result, because the DataRow indexer looks them up by name.
      adapter.Fill(dataSet);
      DataTable table = dataSet.Tables[0];
      DataRow row;
      if (isNewRecord)
      {
        // A row created with NewRow and added to the table is marked Added, so Update sends it
        // through InsertCommand.
        row = table.NewRow();
        table.Rows.Add(row);
      }
      else
      {
        // Edits only the first fetched row, which Update then sends through UpdateCommand. If the
        // select returned no rows, indexing row 0 throws.
        row = table.Rows[0];
      }

      row[LookupString(KeyTextBlockId)] = textBlockId;
      row[LookupString(KeyTextBlockName)] = textBlockName;
      row[LookupString(KeyPageId)] = pageId;
      row[LookupString(KeyRtfFileName)] = rtfFileName;
      row[LookupString(KeyLineHeight)] = lineHeight;
      row[LookupString(KeyBackMode)] = backMode;
      row[LookupString(KeyBackColor)] = backColor;
      row[LookupString(KeyGradientColor1)] = gradientColor1;
      row[LookupString(KeyGradientColor2)] = gradientColor2;
      row[LookupString(KeyPictureFileName)] = pictureFileName;
      row[LookupString(KeyBorderColor)] = borderColor;
      row[LookupString(KeyBorderThickness)] = borderThickness;
      row[LookupString(KeyCornerRadius)] = cornerRadius;
      row[LookupString(KeyBorderPadding)] = borderPadding;
      // Booleans go into the row as bool, although their parameters are declared Int32.
      row[LookupString(KeyBorderShadowEnabled)] = borderShadowEnabled;
      row[LookupString(KeyBorderShadowDepth)] = borderShadowDepth;
      row[LookupString(KeyBorderShadowDirection)] = borderShadowDirection;
      row[LookupString(KeyBorderShadowColor)] = borderShadowColor;
      row[LookupString(KeyBorderShadowOpacity)] = borderShadowOpacity;
      row[LookupString(KeyBorderShadowBlurRadius)] = borderShadowBlurRadius;
      row[LookupString(KeyTextShadowEnabled)] = textShadowEnabled;
      row[LookupString(KeyTextShadowDepth)] = textShadowDepth;
      row[LookupString(KeyTextShadowDirection)] = textShadowDirection;
      row[LookupString(KeyTextShadowColor)] = textShadowColor;
      row[LookupString(KeyTextShadowOpacity)] = textShadowOpacity;
      row[LookupString(KeyTextShadowBlurRadius)] = textShadowBlurRadius;
      row[LookupString(KeyLeft)] = left;
      row[LookupString(KeyTop)] = top;
      row[LookupString(KeyWidth)] = width;
      row[LookupString(KeyHeight)] = height;
      row[LookupString(KeyAngle)] = angle;
      row[LookupString(KeyTransitionId)] = transitionId;

      // Update runs InsertCommand or UpdateCommand per changed row, filling each parameter from
      // its SourceColumn. No DeleteCommand is set. The method returns true whenever no exception
      // is thrown.
      adapter.Update(dataSet);
      return true;
    }

    public void CloseReaderIfOpen()
    {
      // Assumes an Open method has run; before that the reader is null and this throws.
      if (!reader.IsClosed)
        reader.Close();
    }

    /// <summary>
    /// Each entry pairs a looked-up parameter name with a type, a size (4 for Int32, 8 for Double,
    /// and 16 or 255 for strings) and the source column name. The order follows the column order
    /// used in SaveToDatabase.
    /// </summary>
    private static void AddParameters(SQLiteParameterCollection parameters)
    {
      parameters.Add(LookupString(51512), DbType.Int32, 4, LookupString(KeyTextBlockId));
      parameters.Add(LookupString(51540), DbType.String, 255, LookupString(KeyTextBlockName));
      parameters.Add(LookupString(4530), DbType.Int32, 4, LookupString(KeyPageId));
      parameters.Add(LookupString(51572), DbType.String, 255, LookupString(KeyRtfFileName));
      parameters.Add(LookupString(51600), DbType.Double, 8, LookupString(KeyLineHeight));
      parameters.Add(LookupString(4578), DbType.Int32, 4, LookupString(KeyBackMode));
      parameters.Add(LookupString(4600), DbType.String, 16, LookupString(KeyBackColor));
      parameters.Add(LookupString(4624), DbType.String, 16, LookupString(KeyGradientColor1));
      parameters.Add(LookupString(4658), DbType.String, 16, LookupString(KeyGradientColor2));
      parameters.Add(LookupString(4692), DbType.String, 255, LookupString(KeyPictureFileName));
      parameters.Add(LookupString(4728), DbType.String, 16, LookupString(KeyBorderColor));
      parameters.Add(LookupString(4756), DbType.Int32, 4, LookupString(KeyBorderThickness));
      parameters.Add(LookupString(4792), DbType.Double, 8, LookupString(KeyCornerRadius));
      parameters.Add(LookupString(11218), DbType.Double, 8, LookupString(KeyBorderPadding));
      parameters.Add(LookupString(4822), DbType.Int32, 4, LookupString(KeyBorderShadowEnabled));
      parameters.Add(LookupString(4866), DbType.Double, 8, LookupString(KeyBorderShadowDepth));
      parameters.Add(LookupString(4906), DbType.Double, 8, LookupString(KeyBorderShadowDirection));
      parameters.Add(LookupString(4954), DbType.String, 16, LookupString(KeyBorderShadowColor));
      parameters.Add(LookupString(4994), DbType.Double, 8, LookupString(KeyBorderShadowOpacity));
      parameters.Add(LookupString(5038), DbType.Double, 8, LookupString(KeyBorderShadowBlurRadius));
      parameters.Add(LookupString(5218), DbType.Int32, 4, LookupString(KeyTextShadowEnabled));
      parameters.Add(LookupString(5258), DbType.Double, 8, LookupString(KeyTextShadowDepth));
      parameters.Add(LookupString(5294), DbType.Double, 8, LookupString(KeyTextShadowDirection));
      parameters.Add(LookupString(5338), DbType.String, 16, LookupString(KeyTextShadowColor));
      parameters.Add(LookupString(5374), DbType.Double, 8, LookupString(KeyTextShadowOpacity));
      parameters.Add(LookupString(5414), DbType.Double, 8, LookupString(KeyTextShadowBlurRadius));
      parameters.Add(LookupString(51626), DbType.Int32, 4, LookupString(KeyLeft));
      parameters.Add(LookupString(51658), DbType.Int32, 4, LookupString(KeyTop));
      parameters.Add(LookupString(51688), DbType.Int32, 4, LookupString(KeyWidth));
      parameters.Add(LookupString(51722), DbType.Int32, 4, LookupString(KeyHeight));
      parameters.Add(LookupString(5568), DbType.Double, 8, LookupString(KeyAngle));
      parameters.Add(LookupString(5584), DbType.Int32, 4, LookupString(KeyTransitionId));
    }

    private void OpenReader(string sql)
    {
      SQLiteCommand command = new SQLiteCommand(meltaRo.App.Connection);
      command.CommandText = sql;
      // The reader is left open for the caller. The command itself is not stored or disposed here.
      reader = command.ExecuteReader();
    }

    private int ReadIntValue(string sql, int columnKey)
    {
      int value = 0;
      OpenReader(sql);
      if (reader.Read())
      {
        // Only the first row is read. The column is resolved by name, and its value stays 0 when
        // it is NULL.
        int column = reader.GetOrdinal(LookupString(columnKey));
        if (!reader.IsDBNull(column))
          value = reader.GetInt32(column);
      }
      // Closes the reader here, so after any lookup the reader field holds a closed reader.
      reader.Close();
      return value;
    }

    private static int ExecuteNonQuery(string sql)
    {
      SQLiteCommand command = new SQLiteCommand(meltaRo.App.Connection);
      command.CommandText = sql;
      // Returns the number of rows changed by the statement.
      return command.ExecuteNonQuery();
    }

    private int ReadInt(int columnKey)
    {
      return reader.GetInt32(reader.GetOrdinal(LookupString(columnKey)));
    }

    private double ReadDouble(int columnKey)
    {
      return reader.GetDouble(reader.GetOrdinal(LookupString(columnKey)));
    }

    private string ReadString(int columnKey)
    {
      return reader.GetString(reader.GetOrdinal(LookupString(columnKey)));
    }

    private static string LookupString(int key)
    {
      // All SQL fragments, column names and parameter names come from this table, so the queries
      // and schema names are defined there, not in this class.
      return Resources2.StringTable.Get(key);
    }
  }
}
