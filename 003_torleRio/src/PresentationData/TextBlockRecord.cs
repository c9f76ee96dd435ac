/*
 * Maps one row of the SQLite TextBlocks table onto an in-memory record and moves it between the
 * database and the program. Reading works in two steps: LoadTextBlock or QueryTextBlocksByPage
 * opens a data reader that is kept in a field, ReadTextBlockRow copies the next row into the
 * fields, and CloseReader or Dispose releases that reader. Writing goes the other way: callers set
 * the properties, the new-record flag chooses between insert and update, and SaveTextBlock sends
 * the field values through a data adapter. The delete methods and ReadNextId run their own
 * commands on the connection held by App.Connection. ReadNextId also reuses the reader field, so
 * it should not run between an open query and the row reads that belong to it.
 */
using System;
using System.Data;
using System.Data.SQLite;//+class SQLiteDataReader used for storing data from a SQLite db
using System.Runtime.CompilerServices;//+class MethodImplAttribute
using torleRio;
namespace PresentationData
{
    /// <summary>
    /// Holds every column of one TextBlocks row as a private field, together with the reader used
    /// to fetch rows. One instance can be loaded, edited and saved repeatedly, but it holds at most
    /// one open reader at a time.
    /// </summary>
    class TextBlockRecord: IDisposable
    {
        /// <summary>
        /// Chooses the path SaveTextBlock takes. When true, a fresh row is added and inserted; when
        /// false, the existing row with textBlockId is updated. It starts false, and SaveTextBlock
        /// never changes it, so while it stays true every save adds another row.
        /// </summary>
        private bool newRecord;
        private int textBlockId;
        private string textBlockName;
        private string rtfFileName;
        /// <summary>
        /// The constructor sets this to 30. Every other numeric field starts at the language
        /// default of zero.
        /// </summary>
        private double lineHeight;
        private int pageId;
        /// <summary>
        /// Stored and saved as a plain integer; nothing in this class interprets its value.
        /// </summary>
        private int backMode;
        private string backColor;
        private string gradientColor1;
        private string gradientColor2;
        private string pictureFileName;
        private string borderColor;
        private int borderThickness;
        private double cornerRadius;
        private double borderPadding;
        /// <summary>
        /// In the database this flag is an integer column. ReadTextBlockRow treats only the value 1
        /// as true, so 2 or -1 read back as false.
        /// </summary>
        private bool borderShadowEnabled;
        private double borderShadowDepth;
        private double borderShadowDirection;
        private string borderShadowColor;
        private double borderShadowOpacity;
        private double borderShadowBlurRadius;
        /// <summary>
        /// Read with the same rule as borderShadowEnabled: the integer column must be exactly 1 for
        /// the flag to be true.
        /// </summary>
        private bool textShadowEnabled;
        private double textShadowDepth;
        private double textShadowDirection;
        private string textShadowColor;
        private double textShadowOpacity;
        private double textShadowBlurRadius;
        private int textBlockLeft;
        private int textBlockTop;
        private int textBlockWidth;
        private int textBlockHeight;
        private double angle;
        /// <summary>
        /// The constructor sets this to -1 rather than 0, so a record that was never loaded carries
        /// -1 here.
        /// </summary>
        private int transitionId;
        /// <summary>
        /// The reader is shared by LoadTextBlock, QueryTextBlocksByPage, ReadNextId,
        /// ReadTextBlockRow, CloseReader and Dispose. Each query method assigns a new reader to
        /// this field and drops the reference it held before. It stays null until the first query
        /// runs.
        /// </summary>
        private SQLiteDataReader reader;

        /// <summary>
        /// Releases the current reader if there is one. Setting the field to null afterwards makes
        /// a second Dispose call skip the release, and it makes ReadTextBlockRow or CloseReader
        /// fail with a null reference until another query opens a reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            if (reader != null) { reader.Dispose(); reader = null; }
        }

        /// <summary>
        /// Reports the flag that makes SaveTextBlock insert rather than update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetNewRecordFlag()
        {
            return newRecord;
        }
        /// <summary>
        /// Callers set this before SaveTextBlock: true for a block that has no row yet, false to
        /// update the row whose TextBlockID equals TextBlockID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNewRecordFlag(bool value)
        {
            newRecord = value;
        }
        /// <summary>
        /// Each property below only reads or writes its backing field, with no range or null
        /// checks. New values reach the database only through SaveTextBlock, and the next
        /// successful ReadTextBlockRow overwrites them all.
        /// </summary>
        public int TextBlockID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textBlockId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textBlockId = value;
            }
        }
        public int PageID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pageId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pageId = value;
            }
        }
        /// <summary>
        /// Holds a string here, but QueryTextBlocksByPage, DeleteByPageAndName and ReadNextId all
        /// treat this column as an integer.
        /// </summary>
        public string TextBlockName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textBlockName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textBlockName = value;
            }
        }
        public string RtfFileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return rtfFileName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                rtfFileName = value;
            }
        }
        public double LineHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lineHeight;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lineHeight = value;
            }
        }
        public int BackMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return backMode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                backMode = value;
            }
        }
        public string BackColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return backColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                backColor = value;
            }
        }
        public string GradientColor1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return gradientColor1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                gradientColor1 = value;
            }
        }
        public string GradientColor2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return gradientColor2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                gradientColor2 = value;
            }
        }
        public string PictureFileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pictureFileName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pictureFileName = value;
            }
        }
        public string BorderColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderColor = value;
            }
        }
        public int BorderThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderThickness;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderThickness = value;
            }
        }
        public double CornerRadius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return cornerRadius;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                cornerRadius = value;
            }
        }
        /// <summary>
        /// Written back to the row as a bool by SaveTextBlock, while the adapter parameter for this
        /// column is declared as Int32.
        /// </summary>
        public bool BorderShadowEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderShadowEnabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderShadowEnabled = value;
            }
        }
        public double BorderShadowDepth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderShadowDepth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderShadowDepth = value;
            }
        }
        public double BorderShadowDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderShadowDirection;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderShadowDirection = value;
            }
        }
        public string BorderShadowColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderShadowColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderShadowColor = value;
            }
        }
        public double BorderShadowOpacity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderShadowOpacity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderShadowOpacity = value;
            }
        }
        public double BorderShadowBlurRadius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderShadowBlurRadius;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderShadowBlurRadius = value;
            }
        }
        public double BorderPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderPadding;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderPadding = value;
            }
        }
        public bool TextShadowEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textShadowEnabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textShadowEnabled = value;
            }
        }
        public double TextShadowDepth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textShadowDepth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textShadowDepth = value;
            }
        }
        public double TextShadowDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textShadowDirection;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textShadowDirection = value;
            }
        }
        public string TextShadowColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textShadowColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textShadowColor = value;
            }
        }
        public double TextShadowOpacity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textShadowOpacity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textShadowOpacity = value;
            }
        }
        public double TextShadowBlurRadius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textShadowBlurRadius;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textShadowBlurRadius = value;
            }
        }
        public int TextBlockLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textBlockLeft;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textBlockLeft = value;
            }
        }
        public int TextBlockTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textBlockTop;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textBlockTop = value;
            }
        }
        public int TextBlockWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textBlockWidth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textBlockWidth = value;
            }
        }
        public int TextBlockHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textBlockHeight;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textBlockHeight = value;
            }
        }
        public double Angle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return angle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                angle = value;
            }
        }
        /// <summary>
        /// Defaults to -1 from the constructor when no row has been read.
        /// </summary>
        public int TransitionID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return transitionId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                transitionId = value;
            }
        }

        /// <summary>
        /// Opens a reader over the rows whose TextBlockID equals id, with the id passed as a bound
        /// parameter. Nothing is copied yet; the caller follows with ReadTextBlockRow, which
        /// returns false if no row matched, and then with CloseReader or Dispose.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadTextBlock(int id)
        {
            string sql = "SELECT * FROM TextBlocks WHERE TextBlockID = @TextBlockID";
            var command = new SQLiteCommand(App.Connection);
            command.CommandText = sql;
            command.Parameters.AddWithValue("@TextBlockID", id);
            // The reader is left open in the field for ReadTextBlockRow. Any reader already stored
            // there is replaced without being closed here.
            reader = command.ExecuteReader();
        }

        /// <summary>
        /// Opens a reader over the blocks on one page that carry a given name, with both values
        /// bound as parameters. The name arrives as an int, so the comparison is made against an
        /// integer parameter. Callers loop on ReadTextBlockRow until it returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void QueryTextBlocksByPage(int page, int name)
        {
            string sql = "SELECT * FROM TextBlocks WHERE PageID = @PageID AND TextBlockName = @TextBlockName";
            var command = new SQLiteCommand(App.Connection);
            command.CommandText = sql;
            command.Parameters.AddWithValue("@PageID", page);
            command.Parameters.AddWithValue("@TextBlockName", name);
            // As in LoadTextBlock, the reader stays open for row reads and must be closed
            // afterwards with CloseReader or Dispose.
            reader = command.ExecuteReader();
        }

        /// <summary>
        /// Deletes the blocks that match both the page and the name, and returns how many rows
        /// SQLite removed. The count is 0 when nothing matched, for example when the name has no
        /// row on that page. The reader field is not touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteByPageAndName(int page, int name)
        {
            string sql = "DELETE FROM TextBlocks WHERE PageID = @PageID AND TextBlockName = @TextBlockName";
            var command = new SQLiteCommand(App.Connection);
            command.CommandText = sql;
            command.Parameters.AddWithValue("@PageID", page);
            command.Parameters.AddWithValue("@TextBlockName", name);
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes every block that belongs to the given page. It returns the affected-row count,
        /// so a page holding four blocks gives 4 and an empty page gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteTextBlock(int page)
        {
            string sql = "DELETE FROM TextBlocks WHERE PageID = @PageID";
            var command = new SQLiteCommand(App.Connection);
            command.CommandText = sql;
            command.Parameters.AddWithValue("@PageID", page);
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the largest TextBlockName value in the whole table, read as an integer, and
        /// returns 0 when the table has no rows. The value is returned as found, with no increment
        /// added. Because this method assigns the reader field, it should not run while a reader
        /// from LoadTextBlock or QueryTextBlocksByPage is still being read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadNextId()
        {
            int result = 0;
            int ordinal = 0;

            // An aggregate without GROUP BY always yields exactly one row. On an empty table that
            // row holds NULL, which is why the IsDBNull check below exists.
            string sql = "SELECT MAX(TextBlockName) FROM TextBlocks";
            var command = new SQLiteCommand(App.Connection);
            command.CommandText = sql;
            reader = command.ExecuteReader();
            if (reader.Read())
            {
                // The query gives the column no alias, so the lookup uses the expression text
                // itself as the column name. Adding an alias to the SQL would require changing
                // this string to match.
                ordinal = reader.GetOrdinal("MAX(TextBlockName)");
                // On an empty table MAX gives NULL, and result keeps its starting value of 0. With
                // stored names 3, 7 and 12, it returns 12.
                if (!reader.IsDBNull(ordinal))
                {
                    result = reader.GetInt32(ordinal);
                }
            }
            // The reader is closed before returning, but the closed reader remains in the field.
            reader.Close();
            return result;
        }

        /// <summary>
        /// Advances the reader opened by LoadTextBlock or QueryTextBlocksByPage by one row and
        /// copies every column into the matching field, then returns true. When no rows remain it
        /// returns false and leaves all fields as they were. Calling it before any query runs
        /// fails, because the reader is still null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadTextBlockRow()
        {
            int ordinal = 0;

            // Each call moves one row forward, so a caller reading several blocks on a page calls
            // this in a loop and reuses the same fields for each row.
            if (reader.Read())
            {
                // Every column is found by name rather than by position, so a change in column
                // order in the table does not break the mapping, but renaming a column does.
                ordinal = reader.GetOrdinal("TextBlockID");
                textBlockId = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("TextBlockName");
                // The typed getters expect each column to hold a value of the requested type. This
                // string read is separate from the integer reads of the same column in ReadNextId
                // and QueryTextBlocksByPage.
                textBlockName = reader.GetString(ordinal);
                ordinal = reader.GetOrdinal("RtfFileName");
                rtfFileName = reader.GetString(ordinal);
                ordinal = reader.GetOrdinal("LineHeight");
                lineHeight = reader.GetDouble(ordinal);
                ordinal = reader.GetOrdinal("PageID");
                pageId = reader.GetInt32(ordinal);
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
                ordinal = reader.GetOrdinal("BorderColor");
                borderColor = reader.GetString(ordinal);
                ordinal = reader.GetOrdinal("BorderThickness");
                borderThickness = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("CornerRadius");
                cornerRadius = reader.GetDouble(ordinal);
                ordinal = reader.GetOrdinal("BorderPadding");
                borderPadding = reader.GetDouble(ordinal);
                ordinal = reader.GetOrdinal("BorderShadowEnabled");
                // Converts the stored integer to a bool by testing for exactly 1. SaveTextBlock
                // writes the flag back as a bool.
                borderShadowEnabled = reader.GetInt32(ordinal) == 1;
                ordinal = reader.GetOrdinal("BorderShadowDepth");
                borderShadowDepth = reader.GetDouble(ordinal);
                ordinal = reader.GetOrdinal("BorderShadowDirection");
                borderShadowDirection = reader.GetDouble(ordinal);
                ordinal = reader.GetOrdinal("BorderShadowColor");
                borderShadowColor = reader.GetString(ordinal);
                ordinal = reader.GetOrdinal("BorderShadowOpacity");
                borderShadowOpacity = reader.GetDouble(ordinal);
                ordinal = reader.GetOrdinal("BorderShadowBlurRadius");
                borderShadowBlurRadius = reader.GetDouble(ordinal);
                ordinal = reader.GetOrdinal("TextShadowEnabled");
                // Uses the same exactly-1 rule as the border shadow flag.
                textShadowEnabled = reader.GetInt32(ordinal) == 1;
                ordinal = reader.GetOrdinal("TextShadowDepth");
                textShadowDepth = reader.GetDouble(ordinal);
                ordinal = reader.GetOrdinal("TextShadowDirection");
                textShadowDirection = reader.GetDouble(ordinal);
                ordinal = reader.GetOrdinal("TextShadowColor");
                textShadowColor = reader.GetString(ordinal);
                ordinal = reader.GetOrdinal("TextShadowOpacity");
                textShadowOpacity = reader.GetDouble(ordinal);
                ordinal = reader.GetOrdinal("TextShadowBlurRadius");
                textShadowBlurRadius = reader.GetDouble(ordinal);
                ordinal = reader.GetOrdinal("TextBlockLeft");
                textBlockLeft = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("TextBlockTop");
                textBlockTop = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("TextBlockWidth");
                textBlockWidth = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("TextBlockHeight");
                textBlockHeight = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("Angle");
                angle = reader.GetDouble(ordinal);
                ordinal = reader.GetOrdinal("TransitionID");
                // newRecord is not changed here, so a caller that read an existing row and then
                // saves needs the flag to be false for an update to happen.
                transitionId = reader.GetInt32(ordinal);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the fields to the database through a data adapter. It loads the whole TextBlocks
        /// table into a DataSet, adds a new row or finds the row with textBlockId, copies every
        /// field into that row, and then lets the adapter send an INSERT or UPDATE. It returns true
        /// whenever it finishes; failures surface as exceptions, not as a false result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveTextBlock()
        {
            // The adapter's select command reads the entire table, so the cost of each save grows
            // with the total number of text blocks, not only with those on one page.
            string sql = "SELECT * FROM TextBlocks";
            var adapter = new SQLiteDataAdapter(new SQLiteCommand(App.Connection) { CommandText = sql });
            // Each parameter is tied to a DataTable column by its source-column name, so the
            // adapter fills it from the added row when Update runs. The number after the DbType is
            // the declared size: 255 for names and file names, 16 for colour strings, 4 for
            // integers and 8 for doubles.
            adapter.InsertCommand = new SQLiteCommand("INSERT INTO TextBlocks ( TextBlockID, TextBlockName, PageID, RtfFileName, LineHeight, BackMode, BackColor, GradientColor1, GradientColor2, PictureFileName, BorderColor, BorderThickness, CornerRadius, BorderPadding, BorderShadowEnabled, BorderShadowDepth, BorderShadowDirection, BorderShadowColor, BorderShadowOpacity, BorderShadowBlurRadius, TextShadowEnabled, TextShadowDepth, TextShadowDirection, TextShadowColor, TextShadowOpacity, TextShadowBlurRadius, TextBlockLeft, TextBlockTop, TextBlockWidth, TextBlockHeight, Angle, TransitionID) VALUES ( @TextBlockID, @TextBlockName, @PageID, @RtfFileName, @LineHeight, @BackMode, @BackColor, @GradientColor1, @GradientColor2, @PictureFileName, @BorderColor, @BorderThickness, @CornerRadius, @BorderPadding, @BorderShadowEnabled, @BorderShadowDepth, @BorderShadowDirection, @BorderShadowColor, @BorderShadowOpacity, @BorderShadowBlurRadius, @TextShadowEnabled, @TextShadowDepth, @TextShadowDirection, @TextShadowColor, @TextShadowOpacity, @TextShadowBlurRadius, @TextBlockLeft, @TextBlockTop, @TextBlockWidth, @TextBlockHeight, @Angle, @TransitionID)", App.Connection);
            adapter.InsertCommand.Parameters.Add("@TextBlockID", DbType.Int32, 4, "TextBlockID");
            adapter.InsertCommand.Parameters.Add("@TextBlockName", DbType.String, 255, "TextBlockName");
            adapter.InsertCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            adapter.InsertCommand.Parameters.Add("@RtfFileName", DbType.String, 255, "RtfFileName");
            adapter.InsertCommand.Parameters.Add("@LineHeight", DbType.Double, 8, "LineHeight");
            adapter.InsertCommand.Parameters.Add("@BackMode", DbType.Int32, 4, "BackMode");
            adapter.InsertCommand.Parameters.Add("@BackColor", DbType.String, 16, "BackColor");
            adapter.InsertCommand.Parameters.Add("@GradientColor1", DbType.String, 16, "GradientColor1");
            adapter.InsertCommand.Parameters.Add("@GradientColor2", DbType.String, 16, "GradientColor2");
            adapter.InsertCommand.Parameters.Add("@PictureFileName", DbType.String, 255, "PictureFileName");
            adapter.InsertCommand.Parameters.Add("@BorderColor", DbType.String, 16, "BorderColor");
            adapter.InsertCommand.Parameters.Add("@BorderThickness", DbType.Int32, 4, "BorderThickness");
            adapter.InsertCommand.Parameters.Add("@CornerRadius", DbType.Double, 8, "CornerRadius");
            adapter.InsertCommand.Parameters.Add("@BorderPadding", DbType.Double, 8, "BorderPadding");
            // The flag is sent through an Int32 parameter, while the row holds a bool value.
            adapter.InsertCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            adapter.InsertCommand.Parameters.Add("@BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            adapter.InsertCommand.Parameters.Add("@BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            adapter.InsertCommand.Parameters.Add("@BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            adapter.InsertCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            adapter.InsertCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            adapter.InsertCommand.Parameters.Add("@TextShadowEnabled", DbType.Int32, 4, "TextShadowEnabled");
            adapter.InsertCommand.Parameters.Add("@TextShadowDepth", DbType.Double, 8, "TextShadowDepth");
            adapter.InsertCommand.Parameters.Add("@TextShadowDirection", DbType.Double, 8, "TextShadowDirection");
            adapter.InsertCommand.Parameters.Add("@TextShadowColor", DbType.String, 16, "TextShadowColor");
            adapter.InsertCommand.Parameters.Add("@TextShadowOpacity", DbType.Double, 8, "TextShadowOpacity");
            adapter.InsertCommand.Parameters.Add("@TextShadowBlurRadius", DbType.Double, 8, "TextShadowBlurRadius");
            adapter.InsertCommand.Parameters.Add("@TextBlockLeft", DbType.Int32, 4, "TextBlockLeft");
            adapter.InsertCommand.Parameters.Add("@TextBlockTop", DbType.Int32, 4, "TextBlockTop");
            adapter.InsertCommand.Parameters.Add("@TextBlockWidth", DbType.Int32, 4, "TextBlockWidth");
            adapter.InsertCommand.Parameters.Add("@TextBlockHeight", DbType.Int32, 4, "TextBlockHeight");
            adapter.InsertCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            adapter.InsertCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");
            // The UPDATE sets every column, including TextBlockID itself, and locates the target
            // row through the separate @Original_TextBlockID parameter.
            adapter.UpdateCommand = new SQLiteCommand("UPDATE TextBlocks SET TextBlockID = @TextBlockID, TextBlockName = @TextBlockName, PageID = @PageID, RtfFileName = @RtfFileName, LineHeight = @LineHeight, BackMode = @BackMode, BackColor = @BackColor, GradientColor1 = @GradientColor1, GradientColor2 = @GradientColor2, PictureFileName = @PictureFileName, BorderColor = @BorderColor, BorderThickness = @BorderThickness, CornerRadius = @CornerRadius, BorderPadding = @BorderPadding, BorderShadowEnabled = @BorderShadowEnabled, BorderShadowDepth = @BorderShadowDepth, BorderShadowDirection = @BorderShadowDirection, BorderShadowColor = @BorderShadowColor, BorderShadowOpacity = @BorderShadowOpacity, BorderShadowBlurRadius = @BorderShadowBlurRadius, TextShadowEnabled = @TextShadowEnabled, TextShadowDepth = @TextShadowDepth, TextShadowDirection = @TextShadowDirection, TextShadowColor = @TextShadowColor, TextShadowOpacity = @TextShadowOpacity, TextShadowBlurRadius = @TextShadowBlurRadius, TextBlockLeft = @TextBlockLeft, TextBlockTop = @TextBlockTop, TextBlockWidth = @TextBlockWidth, TextBlockHeight = @TextBlockHeight, Angle = @Angle, TransitionID = @TransitionID WHERE ( TextBlockID = @Original_TextBlockID )", App.Connection);
            adapter.UpdateCommand.Parameters.Add("@TextBlockID", DbType.Int32, 4, "TextBlockID");
            adapter.UpdateCommand.Parameters.Add("@TextBlockName", DbType.String, 255, "TextBlockName");
            adapter.UpdateCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            adapter.UpdateCommand.Parameters.Add("@RtfFileName", DbType.String, 255, "RtfFileName");
            adapter.UpdateCommand.Parameters.Add("@LineHeight", DbType.Double, 8, "LineHeight");
            adapter.UpdateCommand.Parameters.Add("@BackMode", DbType.Int32, 4, "BackMode");
            adapter.UpdateCommand.Parameters.Add("@BackColor", DbType.String, 16, "BackColor");
            adapter.UpdateCommand.Parameters.Add("@GradientColor1", DbType.String, 16, "GradientColor1");
            adapter.UpdateCommand.Parameters.Add("@GradientColor2", DbType.String, 16, "GradientColor2");
            adapter.UpdateCommand.Parameters.Add("@PictureFileName", DbType.String, 255, "PictureFileName");
            adapter.UpdateCommand.Parameters.Add("@BorderColor", DbType.String, 16, "BorderColor");
            adapter.UpdateCommand.Parameters.Add("@BorderThickness", DbType.Int32, 4, "BorderThickness");
            adapter.UpdateCommand.Parameters.Add("@CornerRadius", DbType.Double, 8, "CornerRadius");
            adapter.UpdateCommand.Parameters.Add("@BorderPadding", DbType.Double, 8, "BorderPadding");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            adapter.UpdateCommand.Parameters.Add("@TextShadowEnabled", DbType.Int32, 4, "TextShadowEnabled");
            adapter.UpdateCommand.Parameters.Add("@TextShadowDepth", DbType.Double, 8, "TextShadowDepth");
            adapter.UpdateCommand.Parameters.Add("@TextShadowDirection", DbType.Double, 8, "TextShadowDirection");
            adapter.UpdateCommand.Parameters.Add("@TextShadowColor", DbType.String, 16, "TextShadowColor");
            adapter.UpdateCommand.Parameters.Add("@TextShadowOpacity", DbType.Double, 8, "TextShadowOpacity");
            adapter.UpdateCommand.Parameters.Add("@TextShadowBlurRadius", DbType.Double, 8, "TextShadowBlurRadius");
            adapter.UpdateCommand.Parameters.Add("@TextBlockLeft", DbType.Int32, 4, "TextBlockLeft");
            adapter.UpdateCommand.Parameters.Add("@TextBlockTop", DbType.Int32, 4, "TextBlockTop");
            adapter.UpdateCommand.Parameters.Add("@TextBlockWidth", DbType.Int32, 4, "TextBlockWidth");
            adapter.UpdateCommand.Parameters.Add("@TextBlockHeight", DbType.Int32, 4, "TextBlockHeight");
            adapter.UpdateCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            adapter.UpdateCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");
            // This key parameter maps to the same TextBlockID source column. Because the row was
            // found by textBlockId and the same id is written back, the value matches the stored
            // row.
            adapter.UpdateCommand.Parameters.Add("@Original_TextBlockID", DbType.Int32, 4, "TextBlockID");
            DataSet dataSet = new DataSet("TextBlocks");
            // Fill creates the table schema from the query result and loads all rows, so the
            // column names used below come from the database table.
            adapter.Fill(dataSet);
            DataTable table = dataSet.Tables[0]; DataRow row;
            // A row created by NewRow and added to the table is marked Added, and Update turns it
            // into the INSERT. A row taken from Select and then changed is marked Modified and
            // produces the UPDATE.
            if (newRecord)
            {
                row = table.NewRow();
                table.Rows.Add(row);
            }
            else
            {
                // The filter text is built from the integer id; for id 7 it reads "TextBlockID =
                // 7". If no row has that id, Select returns an empty array and indexing [0]
                // throws, so an update requires the row to exist already.
                row = table.Select("TextBlockID = " + textBlockId)[0];
            }
            // The id is written in both branches. For a new row, the caller must already have set
            // TextBlockID, for example from a value computed with ReadNextId, because the INSERT
            // sends this value explicitly.
            row["TextBlockID"] = textBlockId;
            row["TextBlockName"] = textBlockName;
            row["PageID"] = pageId;
            row["RtfFileName"] = rtfFileName;
            row["LineHeight"] = lineHeight;
            row["BackMode"] = backMode;
            row["BackColor"] = backColor;
            row["GradientColor1"] = gradientColor1;
            row["GradientColor2"] = gradientColor2;
            row["PictureFileName"] = pictureFileName;
            row["BorderColor"] = borderColor;
            row["BorderThickness"] = borderThickness;
            row["CornerRadius"] = cornerRadius;
            row["BorderPadding"] = borderPadding;
            // Both shadow flags are stored into the row as bool values here, not converted to 1 or
            // 0 in this method.
            row["BorderShadowEnabled"] = borderShadowEnabled;
            row["BorderShadowDepth"] = borderShadowDepth;
            row["BorderShadowDirection"] = borderShadowDirection;
            row["BorderShadowColor"] = borderShadowColor;
            row["BorderShadowOpacity"] = borderShadowOpacity;
            row["BorderShadowBlurRadius"] = borderShadowBlurRadius;
            row["TextShadowEnabled"] = textShadowEnabled;
            row["TextShadowDepth"] = textShadowDepth;
            row["TextShadowDirection"] = textShadowDirection;
            row["TextShadowColor"] = textShadowColor;
            row["TextShadowOpacity"] = textShadowOpacity;
            row["TextShadowBlurRadius"] = textShadowBlurRadius;
            row["TextBlockLeft"] = textBlockLeft;
            row["TextBlockTop"] = textBlockTop;
            row["TextBlockWidth"] = textBlockWidth;
            row["TextBlockHeight"] = textBlockHeight;
            row["Angle"] = angle;
            row["TransitionID"] = transitionId;
            // Update runs the INSERT or UPDATE for each row whose state changed. Since only one
            // row was touched, at most one statement runs.
            adapter.Update(dataSet);
            return true;
        }

        /// <summary>
        /// Closes the current reader if it is still open, but keeps the reference in the field. It
        /// throws if no query has run yet, because the reader is still null; Dispose, by contrast,
        /// checks for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseReader()
        {
            if (!reader.IsClosed) { reader.Close(); }
        }

        /// <summary>
        /// Starts an empty record. All string fields are set to empty strings instead of null, so
        /// saving a record that was never loaded writes empty text rather than nulls for those
        /// columns. The line height defaults to 30 and the transition id to -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextBlockRecord()
        {
            textBlockName = "";
            rtfFileName = "";
            lineHeight = 30;
            backColor = "";
            gradientColor1 = "";
            gradientColor2 = "";
            pictureFileName = "";
            borderColor = "";
            borderShadowColor = "";
            textShadowColor = "";
            // The remaining ints, doubles and bools keep the default value of zero or false, and
            // newRecord stays false until SetNewRecordFlag changes it.
            transitionId = -1;
        }
    }
}
