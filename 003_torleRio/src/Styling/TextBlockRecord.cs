/*
 * Maps one text-block row of a SQLite table to an object that holds its layout, colors, border and
 * shadow settings, and writes it back to the table. The query methods run on the application's
 * shared connection and store their data reader in one field. LoadFromReader then moves that
 * reader forward one row per call and copies the columns into the backing fields, so a query must
 * run first and loading repeats until it returns false. SaveToDatabase fills a DataSet with the
 * rows whose ID matches the current text block id, then either adds a row or edits the first one,
 * and a data adapter issues the INSERT or UPDATE. Dispose or CloseReaderIfOpen releases the reader
 * afterwards.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using System.Windows;

namespace Styling
{
    /// <summary>
    /// Each instance holds the values of one row at a time. Each call to LoadFromReader overwrites
    /// every mapped field with the next row, so a caller that wants to keep several rows needs a
    /// separate instance for each, or must copy the values out between reads.
    /// </summary>
    class TextBlockRecord : IDisposable
    {
        /// <summary>
        /// This flag decides how SaveToDatabase writes the record. When it is true, a new DataRow
        /// is appended and the adapter inserts it. When it is false, the first fetched row is
        /// edited and the adapter updates it. Nothing in this class resets the flag, so the caller
        /// sets it through SetDirty before each save.
        /// </summary>
        private bool isDirty;
        public bool IsDirty()
        {
            return this.isDirty;
        }

        public void SetDirty(bool dirty)
        {
            this.isDirty = dirty;
        }

        int textBlockId;
        public int TextBlockID
        {
            get
            {
                return textBlockId;
            }
            set
            {
                textBlockId = value;
            }
        }

        int pageId;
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
        /// The string-valued fields are typed as object but are only assigned strings, from the
        /// property setters, from reader.GetString or from the constructor. The getter's cast
        /// therefore succeeds. A null stored through the setter also casts to a null string.
        /// </summary>
        object textBlockName;
        public string TextBlockName
        {
            get
            {
                return (string)textBlockName;
            }
            set
            {
                textBlockName = value;
            }
        }

        object rtfFileName;
        public string RtfFileName
        {
            get
            {
                return (string)rtfFileName;
            }
            set
            {
                rtfFileName = value;
            }
        }

        double lineHeight;
        public double LineHeight
        {
            get
            {
                return lineHeight;
            }
            set
            {
                lineHeight = value;
            }
        }

        int backMode;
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

        /// <summary>
        /// Color values are kept as text. The adapter parameters for these columns declare a size
        /// of 16, and nothing in this class checks the format or the length of the string.
        /// </summary>
        object backColor;
        public string BackColor
        {
            get
            {
                return (string)backColor;
            }
            set
            {
                backColor = value;
            }
        }

        object gradientColor1;
        public string GradientColor1
        {
            get
            {
                return (string)gradientColor1;
            }
            set
            {
                gradientColor1 = value;
            }
        }

        object gradientColor2;
        public string GradientColor2
        {
            get
            {
                return (string)gradientColor2;
            }
            set
            {
                gradientColor2 = value;
            }
        }

        object pictureFileName;
        public string PictureFileName
        {
            get
            {
                return (string)pictureFileName;
            }
            set
            {
                pictureFileName = value;
            }
        }

        object borderColor;
        public string BorderColor
        {
            get
            {
                return (string)borderColor;
            }
            set
            {
                borderColor = value;
            }
        }

        int borderThickness;
        public int BorderThickness
        {
            get
            {
                return borderThickness;
            }
            set
            {
                borderThickness = value;
            }
        }

        double cornerRadius;
        public double CornerRadius
        {
            get
            {
                return cornerRadius;
            }
            set
            {
                cornerRadius = value;
            }
        }

        double borderPadding;
        public double BorderPadding
        {
            get
            {
                return borderPadding;
            }
            set
            {
                borderPadding = value;
            }
        }

        /// <summary>
        /// The two shadow flags are booleans here, but LoadFromReader reads them from integer
        /// columns. There, only the value 1 becomes true and every other value becomes false.
        /// </summary>
        bool borderShadowEnabled;
        public bool BorderShadowEnabled
        {
            get
            {
                return borderShadowEnabled;
            }
            set
            {
                borderShadowEnabled = value;
            }
        }

        double borderShadowDepth;
        public double BorderShadowDepth
        {
            get
            {
                return borderShadowDepth;
            }
            set
            {
                borderShadowDepth = value;
            }
        }

        double borderShadowDirection;
        public double BorderShadowDirection
        {
            get
            {
                return borderShadowDirection;
            }
            set
            {
                borderShadowDirection = value;
            }
        }

        object borderShadowColor;
        public string BorderShadowColor
        {
            get
            {
                return (string)borderShadowColor;
            }
            set
            {
                borderShadowColor = value;
            }
        }

        double borderShadowOpacity;
        public double BorderShadowOpacity
        {
            get
            {
                return borderShadowOpacity;
            }
            set
            {
                borderShadowOpacity = value;
            }
        }

        double borderShadowBlurRadius;
        public double BorderShadowBlurRadius
        {
            get
            {
                return borderShadowBlurRadius;
            }
            set
            {
                borderShadowBlurRadius = value;
            }
        }

        bool textShadowEnabled;
        public bool TextShadowEnabled
        {
            get
            {
                return textShadowEnabled;
            }
            set
            {
                textShadowEnabled = value;
            }
        }

        double textShadowDepth;
        public double TextShadowDepth
        {
            get
            {
                return textShadowDepth;
            }
            set
            {
                textShadowDepth = value;
            }
        }

        double textShadowDirection;
        public double TextShadowDirection
        {
            get
            {
                return textShadowDirection;
            }
            set
            {
                textShadowDirection = value;
            }
        }

        object textShadowColor;
        public string TextShadowColor
        {
            get
            {
                return (string)textShadowColor;
            }
            set
            {
                textShadowColor = value;
            }
        }

        double textShadowOpacity;
        public double TextShadowOpacity
        {
            get
            {
                return textShadowOpacity;
            }
            set
            {
                textShadowOpacity = value;
            }
        }

        double textShadowBlurRadius;
        public double TextShadowBlurRadius
        {
            get
            {
                return textShadowBlurRadius;
            }
            set
            {
                textShadowBlurRadius = value;
            }
        }

        int textBlockLeft;
        public int TextBlockLeft
        {
            get
            {
                return textBlockLeft;
            }
            set
            {
                textBlockLeft = value;
            }
        }

        int textBlockTop;
        public int TextBlockTop
        {
            get
            {
                return textBlockTop;
            }
            set
            {
                textBlockTop = value;
            }
        }

        int textBlockWidth;
        public int TextBlockWidth
        {
            get
            {
                return textBlockWidth;
            }
            set
            {
                textBlockWidth = value;
            }
        }

        int textBlockHeight;
        public int TextBlockHeight
        {
            get
            {
                return textBlockHeight;
            }
            set
            {
                textBlockHeight = value;
            }
        }

        double angle;
        public double Angle
        {
            get
            {
                return angle;
            }
            set
            {
                angle = value;
            }
        }

        int transitionId;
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
        /// This single reader is shared by ExecuteQueryById, RunQueryWithIds and ReadNextRecordId,
        /// and each of them overwrites it. LoadFromReader, Dispose and CloseReaderIfOpen all act on
        /// whichever reader was stored last.
        /// </summary>
        SQLiteDataReader reader;

        /// <summary>
        /// Every string field starts as an empty string rather than null, so the getters return ""
        /// and SaveToDatabase writes "" for any value that was never set. The numeric fields keep
        /// their default of zero, except for the two set below.
        /// </summary>
        public TextBlockRecord()
        {
            rtfFileName = "";
            // A new record therefore starts with a line height of 30 instead of zero.
            lineHeight = 30;
            textBlockName = "";
            backColor = "";
            gradientColor1 = "";
            gradientColor2 = "";
            pictureFileName = "";
            borderColor = "";
            borderShadowColor = "";
            textShadowColor = "";
            // The transition id starts at -1 rather than at the int default of 0.
            transitionId = -1;
            return;
        }

        /// <summary>
        /// Releases the stored reader, if there is one, and clears the field. Because the field is
        /// set to null, a second Dispose call does nothing. A later CloseReaderIfOpen call needs a
        /// new query first, since it reads the field without a null check.
        /// </summary>
        public void Dispose()
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
            return;
        }

        /// <summary>
        /// Runs a query that selects every column of tbltextblock for one page, and leaves the
        /// reader positioned before the first row. After this, call LoadFromReader repeatedly, and
        /// each call fills this object with the next row. The page id is passed as a parameter and
        /// is not spliced into the SQL text.
        /// </summary>
        public void ExecuteQueryById(int targetPageId)
        {
            string sql;
            SQLiteCommand command;
            sql = "SELECT * FROM tbltextblock WHERE PageID = @PageID";
            command = new SQLiteCommand(global::torleRio.App.Connection);
            command.CommandText = sql;
            command.Parameters.AddWithValue("@PageID", targetPageId);
            // ExecuteReader needs the shared connection to be open. The reader it returns stays
            // open until Dispose or CloseReaderIfOpen releases it.
            reader = command.ExecuteReader();
        }

        /// <summary>
        /// Works like ExecuteQueryById, but it reads from the TextBlocks table and also filters on
        /// BackMode. For example, arguments (3, 1) select the rows with PageID 3 and BackMode 1.
        /// Each of those rows is then loaded by a separate LoadFromReader call.
        /// </summary>
        public void RunQueryWithIds(int targetPageId, int targetBackMode)
        {
            string sql = "SELECT * FROM TextBlocks WHERE PageID = @PageID AND BackMode = @BackMode";
            SQLiteCommand command = new SQLiteCommand(global::torleRio.App.Connection);
            command.CommandText = sql;
            command.Parameters.AddWithValue("@PageID", targetPageId);
            command.Parameters.AddWithValue("@BackMode", targetBackMode);
            reader = command.ExecuteReader();
            return;
        }

        /// <summary>
        /// Builds the same parameterised SELECT as RunQueryWithIds but runs it through
        /// ExecuteNonQuery. The integer that ExecuteNonQuery reports is returned directly, and no
        /// reader is stored, so this method has no effect on LoadFromReader.
        /// </summary>
        public int ExecuteUpdateByIds(int targetPageId, int targetBackMode)
        {
            string sql = "SELECT * FROM TextBlocks WHERE PageID = @PageID AND BackMode = @BackMode";
            SQLiteCommand command = new SQLiteCommand(global::torleRio.App.Connection);
            command.CommandText = sql;
            command.Parameters.AddWithValue("@PageID", targetPageId);
            command.Parameters.AddWithValue("@BackMode", targetBackMode);
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes every TextBlocks row that has the given PageID. It returns the number of
        /// affected rows that ExecuteNonQuery reports, which is 0 when the page has no text blocks.
        /// </summary>
        public int DeleteByPageId(int targetPageId)
        {
            string sql;
            sql = "DELETE FROM TextBlocks WHERE PageID = @PageID";
            SQLiteCommand command = new SQLiteCommand(global::torleRio.App.Connection);
            command.CommandText = sql;
            command.Parameters.AddWithValue("@PageID", targetPageId);
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads the ID column of the first row that "SELECT * FROM TextBlocks" returns. The query
        /// has no ORDER BY, so the row comes back in whatever order SQLite produces. The method
        /// returns 0 when the table is empty or when that row's ID is NULL.
        /// </summary>
        public int ReadNextRecordId()
        {
            int recordId = 0;
            int ordinal = 0;
            string sql = "SELECT * FROM TextBlocks";
            SQLiteCommand command = new SQLiteCommand(global::torleRio.App.Connection);
            command.CommandText = sql;
            // This overwrites the shared reader field, so any reader opened earlier by
            // ExecuteQueryById or RunQueryWithIds is replaced and can no longer be reached by
            // LoadFromReader.
            reader = command.ExecuteReader();
            if (reader.Read())
            {
                ordinal = reader.GetOrdinal("ID");
                // The NULL check keeps GetInt32 from throwing on an empty ID cell. In that case
                // the starting value 0 is returned instead.
                if (!reader.IsDBNull(ordinal))
                {
                    recordId = reader.GetInt32(ordinal);
                }
            }
            // The reader is closed here but left in the field. CloseReaderIfOpen will see IsClosed
            // as true and skip it, and Dispose will still call Dispose on the closed reader.
            reader.Close();
            return recordId;
        }

        /// <summary>
        /// Moves the stored reader forward by one row and copies that row into the fields. It
        /// returns false when no rows remain, and in that case the fields keep the values from the
        /// previous row. The reader must have been set by ExecuteQueryById or RunQueryWithIds, and
        /// must not have been closed by ReadNextRecordId or by CloseReaderIfOpen.
        /// </summary>
        public bool LoadFromReader()
        {
            int ordinal = 0;
            if (!reader.Read())
            {
                return false;
            }
            // Each column is looked up by name, so column order in the table does not matter, but
            // every name listed below must exist in the result. The values are read without null
            // checks, so each column must hold a non-null value of the matching type, or the typed
            // getter fails partway through and leaves some fields updated and others not.
            ordinal = reader.GetOrdinal("TextBlockID");
            textBlockId = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("TextBlockName");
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
            // The flag is stored as an integer and is true only when the value is exactly 1. For
            // example, 1 gives true, while 0 or 2 give false.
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
            // Text shadow uses the same rule as the border shadow flag: only the integer 1 becomes
            // true.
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
            transitionId = reader.GetInt32(ordinal);
            return true;
        }

        /// <summary>
        /// Saves the current field values to TextBlocks through a data adapter. It first fetches
        /// the rows whose ID column equals textBlockId, then either appends a new row (when the
        /// record is dirty) or modifies the first fetched row. The adapter then generates an INSERT
        /// or an UPDATE from the row's state. The method returns true whenever it finishes; errors
        /// surface as exceptions.
        /// </summary>
        public bool SaveToDatabase()
        {
            // Note that this filter compares the table's ID column with the textBlockId field. The
            // UPDATE further down targets the row through the ID value that was fetched here.
            string sql = "SELECT * FROM TextBlocks WHERE ID = @ID";
            SQLiteCommand command = new SQLiteCommand(global::torleRio.App.Connection);
            command.CommandText = sql;
            command.Parameters.AddWithValue("@ID", textBlockId);
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
            // The INSERT lists every mapped column except ID. Its parameter names must match the
            // names added below. Each parameter's last argument names the DataRow column that the
            // adapter copies the value from when it runs the command.
            adapter.InsertCommand = new SQLiteCommand("INSERT INTO TextBlocks (PageID, TextBlockName, TextBlockID, RtfFileName, LineHeight, BackMode, BackColor, GradientColor1, GradientColor2, PictureFileName, BorderColor, BorderThickness, CornerRadius, BorderPadding, BorderShadowEnabled, BorderShadowDepth, BorderShadowDirection, BorderShadowColor, BorderShadowOpacity, BorderShadowBlurRadius, TextShadowEnabled, TextShadowDepth, TextShadowDirection, TextShadowColor, TextShadowOpacity, TextShadowBlurRadius, TextBlockLeft, TextBlockTop, TextBlockWidth, TextBlockHeight, Angle, TransitionID) VALUES (@PageID, @TextBlockName, @TextBlockID, @RtfFileName, @LineHeight, @BackMode, @BackColor, @GradientColor1, @GradientColor2, @PictureFileName, @BorderColor, @BorderThickness, @CornerRadius, @BorderPadding, @BorderShadowEnabled, @BorderShadowDepth, @BorderShadowDirection, @BorderShadowColor, @BorderShadowOpacity, @BorderShadowBlurRadius, @TextShadowEnabled, @TextShadowDepth, @TextShadowDirection, @TextShadowColor, @TextShadowOpacity, @TextShadowBlurRadius, @TextBlockLeft, @TextBlockTop, @TextBlockWidth, @TextBlockHeight, @Angle, @TransitionID)", global::torleRio.App.Connection);
            // The sizes given to the parameters (4, 8, 16, 255) are declared sizes for the string
            // and numeric parameters. The actual values come from the DataRow at Update time, not
            // from the fields.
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
            // The UPDATE sets the same columns as the INSERT and locates its target through @ID.
            // That parameter is mapped further down to the ID column of the row that was fetched.
            adapter.UpdateCommand = new SQLiteCommand("UPDATE TextBlocks SET PageID = @PageID, TextBlockName = @TextBlockName, TextBlockID = @TextBlockID, RtfFileName = @RtfFileName, LineHeight = @LineHeight, BackMode = @BackMode, BackColor = @BackColor, GradientColor1 = @GradientColor1, GradientColor2 = @GradientColor2, PictureFileName = @PictureFileName, BorderColor = @BorderColor, BorderThickness = @BorderThickness, CornerRadius = @CornerRadius, BorderPadding = @BorderPadding, BorderShadowEnabled = @BorderShadowEnabled, BorderShadowDepth = @BorderShadowDepth, BorderShadowDirection = @BorderShadowDirection, BorderShadowColor = @BorderShadowColor, BorderShadowOpacity = @BorderShadowOpacity, BorderShadowBlurRadius = @BorderShadowBlurRadius, TextShadowEnabled = @TextShadowEnabled, TextShadowDepth = @TextShadowDepth, TextShadowDirection = @TextShadowDirection, TextShadowColor = @TextShadowColor, TextShadowOpacity = @TextShadowOpacity, TextShadowBlurRadius = @TextShadowBlurRadius, TextBlockLeft = @TextBlockLeft, TextBlockTop = @TextBlockTop, TextBlockWidth = @TextBlockWidth, TextBlockHeight = @TextBlockHeight, Angle = @Angle, TransitionID = @TransitionID WHERE (ID = @ID)", global::torleRio.App.Connection);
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
            // @ID takes its value from the fetched row's ID column, so the UPDATE rewrites exactly
            // the row that Fill loaded.
            adapter.UpdateCommand.Parameters.Add("@ID", DbType.Int32, 4, "ID");
            DataSet dataSet = new DataSet("torleRio");
            // Fill loads the rows matched by the SELECT into a new table. Their state starts as
            // unchanged, so only the rows that are added or edited below are sent to the database
            // by Update.
            adapter.Fill(dataSet);
            DataTable table = dataSet.Tables[0];
            DataRow row;
            // A dirty record is written as a new row, even if a row with this ID was already
            // fetched. For example, with isDirty true and one matching row present, the table ends
            // up holding two rows, and only the new one is inserted.
            if (isDirty)
            {
                // NewRow creates a row that follows the fetched table's schema. Adding it to the
                // table marks it as Added, which makes Update run InsertCommand for it.
                row = table.NewRow();
                table.Rows.Add(row);
            }
            else
            {
                // This branch needs the SELECT to have returned at least one row. If none matched
                // textBlockId, Rows[0] throws and nothing is saved.
                row = table.Rows[0];
            }
            // Assigning every column, even with an unchanged value, marks an existing row as
            // Modified, which makes Update run UpdateCommand for it. Values go in by column name,
            // so these names must match the columns that Fill produced.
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
            // The boolean shadow flags are written into the row as bool values. On the way out
            // they pass through Int32 parameters, and on the way back in LoadFromReader reads them
            // with GetInt32.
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
            // Update sends one command for each added or modified row in the table. With the
            // branch above, that is either one INSERT or one UPDATE.
            adapter.Update(dataSet);
            return true;
        }

        /// <summary>
        /// Closes the stored reader unless it is already closed, for example after
        /// ReadNextRecordId. The field is kept, so Dispose can still be called afterwards.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            // The reader is read without a null check, so a query must have run and Dispose must
            // not have cleared the field yet. Otherwise this line throws.
            if (reader.IsClosed == false)
            {
                reader.Close();
            }
            return;
        }
    }
}
