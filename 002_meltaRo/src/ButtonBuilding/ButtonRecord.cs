/*
 * Keeps one row of the SQLite buttons table in memory as a set of properties and moves it between
 * the object and the database through the shared App.Connection. Reading takes two steps.
 * LoadButton or LoadButtonAt opens a reader that is kept in a field, and then each
 * ReadButtonFields call copies the next row into the properties until it returns false. Writing
 * goes through SaveButton, which loads the table into a DataSet, inserts or edits one row there
 * depending on IsNewRecord, and pushes it back with a data adapter. The remaining methods run
 * single statements for lookup, ID allocation and deletion, while Dispose or CloseReaderIfOpen
 * release the reader left open by the loading step.
 */
using System;
using System.Windows;
using System.Windows.Media;
using meltaRo;
using SQLite = System.Data.SQLite;

namespace ButtonBuilding
{
    using App = meltaRo.App;

    /// <summary>
    /// The reader field is the one piece of state shared between calls. Every method that queries
    /// through it assigns a fresh reader. LoadButton and LoadButtonAt leave that reader open for
    /// ReadButtonFields, ButtonExists and GetNextButtonId close it before returning, and Dispose
    /// disposes whichever reader is held last.
    /// </summary>
    class ButtonRecord : IDisposable
    {

        // reader opened by LoadButton, LoadButtonAt and the lookup methods
        private SQLite.SQLiteDataReader reader;

        /// <summary>
        /// Set when the button has never been inserted into the database
        /// </summary>
        public bool IsNewRecord { get; set; }
        /// <summary>
        /// Identifies a button object
        /// </summary>
        public int ButtonID { get; set; }
        /// <summary>
        /// Button Name
        /// </summary>
        public string ButtonName { get; set; }
        /// <summary>
        /// Button type
        /// </summary>
        public int ButtonType { get; set; }
        /// <summary>
        /// Identifies page to place the button on
        /// </summary>
        public int PageID { get; set; }
        /// <summary>
        /// Hyperlinked page
        /// </summary>
        public int LinkToPageID { get; set; }
        /// <summary>
        /// Back button mode
        /// </summary>
        public int BackMode { get; set; }
        /// <summary>
        /// Background Color of the button
        /// </summary>
        public string BackColor { get; set; }
        /// <summary>
        /// Starting background color for gradient type buttons
        /// </summary>
        public string GradientColor1 { get; set; }
        /// <summary>
        /// Ending background color for gradient type buttons
        /// </summary>
        public string GradientColor2 { get; set; }
        /// <summary>
        /// File name for a background picture
        /// </summary>
        public string PictureFileName { get; set; }
        /// <summary>
        /// Border color of the button
        /// </summary>
        public string BorderColor { get; set; }
        /// <summary>
        /// Border thickness is a whole number and is written and read as an Int32 column, while the
        /// corner radius and the shadow depth, direction, opacity and blur values below are
        /// doubles.
        /// </summary>
        public int BorderThickness { get; set; }
        public double CornerRadius { get; set; }
        /// <summary>
        /// The enabled flags are kept in integer columns of the table; ReadButtonFields turns only
        /// a stored 1 into true, so 0, 2 or -1 all load as false.
        /// </summary>
        public bool BorderShadowEnabled { get; set; }
        public double BorderShadowDepth { get; set; }
        public double BorderShadowDirection { get; set; }
        public string BorderShadowColor { get; set; }
        public double BorderShadowOpacity { get; set; }
        public double BorderShadowBlurRadius { get; set; }
        /// <summary>
        /// Button text
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Colors are held as plain strings rather than WPF Color values, and SaveButton writes
        /// them exactly as assigned without parsing them.
        /// </summary>
        public string TextColor { get; set; }
        public string FontName { get; set; }
        public double FontSize { get; set; }
        /// <summary>
        /// Like the shadow flags, FontBold and FontItalic round-trip through integer columns in
        /// which only the value 1 reads back as true.
        /// </summary>
        public bool FontBold { get; set; }
        public bool FontItalic { get; set; }
        public bool TextShadowEnabled { get; set; }
        public double TextShadowDepth { get; set; }
        public double TextShadowDirection { get; set; }
        public string TextShadowColor { get; set; }
        public double TextShadowOpacity { get; set; }
        public double TextShadowBlurRadius { get; set; }
        /// <summary>
        /// Position and size are integers here, read with GetInt32 and saved through Int32
        /// parameters, so any fractional layout value has to be converted before it is assigned.
        /// </summary>
        public int ButtonLeft { get; set; }
        public int ButtonTop { get; set; }
        public int ButtonWidth { get; set; }
        public int ButtonHeight { get; set; }
        public double Angle { get; set; }
        /// <summary>
        /// The constructor sets this to -1 instead of the default 0; it is saved and loaded as an
        /// Int32 like the other IDs.
        /// </summary>
        public int TransitionID { get; set; }

        /// <summary>
        /// Gives every string property a non-null starting value so a new record can be saved
        /// without assigning each field; numbers and flags not listed keep their defaults of 0 and
        /// false.
        /// </summary>
        public ButtonRecord()
        {
            ButtonName = "";
            BackColor = "";
            GradientColor1 = "";
            GradientColor2 = "";
            PictureFileName = "";
            BorderColor = "";
            BorderShadowColor = "";
            Text = "";
            TextColor = "";
            // A fresh record starts with Arial at size 12, so a button saved without font settings
            // still carries a font name and size.
            FontName = "Arial";
            FontSize = 12d;
            TextShadowColor = "";
            TransitionID = -1;
        }

        /// <summary>
        /// Open a reader on the buttons of a page
        /// </summary>
        /// <param name="pageID"></param>
        public void LoadButton(int pageID)
        {
            // The ID is an int, so the text is built directly; for example page 4 gives "select *
            // from buttons where PageID=4". The statement has no ORDER BY, so rows arrive in
            // whatever order SQLite returns them.
            string sql = "select * from buttons where PageID=" + pageID.ToString();
            SQLite.SQLiteCommand command = new SQLite.SQLiteCommand(App.Connection);
            command.CommandText = sql;
            // The reader is left open here because ReadButtonFields consumes it row by row; it
            // stays open until CloseReaderIfOpen or Dispose is called or another query replaces
            // it.
            reader = command.ExecuteReader();
        }

        /// <summary>
        /// Open a reader on a button by its ID and page
        /// </summary>
        /// <param name="buttonID"></param>
        /// <param name="pageID"></param>
        public void LoadButtonAt(int buttonID, int pageID)
        {
            // Filters on both columns, so a button ID that exists but sits on another page gives
            // an empty reader, and the first ReadButtonFields call returns false.
            string sql = "select * from buttons where ButtonID=" + buttonID.ToString() + " and PageID=" + pageID.ToString();
            SQLite.SQLiteCommand command = new SQLite.SQLiteCommand(App.Connection);
            command.CommandText = sql;
            // As in LoadButton, the reader stays open for ReadButtonFields to consume.
            reader = command.ExecuteReader();
        }

        /// <summary>
        /// Check whether a button with the given barcode exists
        /// </summary>
        public bool ButtonExists(string ButtonBarcode)
        {
            // ID stays 0 when no row matches or when the matching row holds NULL, and either case
            // makes the result false.
            int ID = 0;
            int ordinal = 0;

            SQLite.SQLiteCommand command;

            // The match is made on PictureFileName, not on the button name, and both sides are
            // lowercased so the comparison ignores case; for example an argument of "Logo.PNG"
            // finds a row storing "logo.png".
            string sql = "select ButtonID from buttons where lower(PictureFileName)=@ButtonBarcode";
            command = new SQLite.SQLiteCommand(App.Connection);
            command.CommandText = sql;
            // The value is bound as a parameter rather than pasted into the SQL text; a null
            // argument throws here on ToLower before any query runs.
            command.Parameters.AddWithValue("@ButtonBarcode", ButtonBarcode.ToLower());
            reader = command.ExecuteReader();
            // Only the first matching row is read, so several buttons sharing the same picture
            // name give the same answer as one.
            if (reader.Read())
            {
                ordinal = reader.GetOrdinal("ButtonID");
                if (!reader.IsDBNull(ordinal))
                    ID = reader.GetInt32(ordinal);
            }
            // The reader is closed before returning, so ReadButtonFields cannot be used after this
            // call until LoadButton or LoadButtonAt opens a new reader.
            reader.Close();
            // A matching row whose ButtonID is 0 or negative also reports false, because only a
            // positive ID counts as an existing button.
            return ID > 0;
        }

        /// <summary>
        /// Builds a query on the rollovers table from the two IDs and returns the integer that
        /// ExecuteNonQuery gives back for it; no reader is opened and the reader field is left
        /// untouched.
        /// </summary>
        public int UpdateLinkRow(int buttonID, int pageID)
        {
            string sql = "select RolloverID from rollovers where ButtonID=" + buttonID + " and PageID=" + pageID;
            SQLite.SQLiteCommand command = new SQLite.SQLiteCommand(App.Connection);
            command.CommandText = sql;
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Delete a button from the database
        /// </summary>
        /// <param name="ButtonID"></param>
        public int DeleteButton(int ButtonID)
        {
            string sql;
            SQLite.SQLiteCommand command;

            // delete the button
            sql = "delete from buttons where ButtonID =" + ButtonID.ToString();
            command = new SQLite.SQLiteCommand(App.Connection);
            command.CommandText = sql;
            // Returns the number of rows the delete removed, 0 when no button has that ID; the row
            // is removed at once on App.Connection, with no look at other tables that may refer to
            // it.
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Delete the buttons of a page from the database
        /// </summary>
        /// <param name="PageID"></param>
        public int DeletePageButtons(int PageID)
        {
            // Removes every button whose PageID matches in one statement and returns how many rows
            // went, 0 for a page without buttons.
            string sql = "delete from buttons where PageID =" + PageID.ToString();
            SQLite.SQLiteCommand command = new SQLite.SQLiteCommand(App.Connection);
            command.CommandText = sql;
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Obtain the next free button ID
        /// </summary>
        public int GetNextButtonId()
        {
            int ID = 0;
            int ordinal = 0;

            // SQLite's max over an empty table is NULL and NULL+1 stays NULL, so an empty table
            // yields 0 through the null check below. Otherwise the result is one past the highest
            // ID: IDs 3, 5 and 9 give 10, and a gap such as 4 is never returned.
            string sql = "select max(ButtonID)+1 as NewID from buttons";
            SQLite.SQLiteCommand command = new SQLite.SQLiteCommand(App.Connection);
            command.CommandText = sql;
            // Because the shared field is reassigned here, calling this in the middle of a
            // ReadButtonFields loop leaves that loop without its reader.
            reader = command.ExecuteReader();
            if (reader.Read())
            {
                ordinal = reader.GetOrdinal("NewID");
                if (!reader.IsDBNull(ordinal))
                    ID = reader.GetInt32(ordinal);
            }
            reader.Close();
            // The ID is only computed, not reserved, so two records that both call this before
            // either one saves receive the same value.
            return ID;
        }

        /// <summary>
        /// Read the next button from the open reader
        /// </summary>
        public bool ReadButtonFields()
        {
            // ID holds a column ordinal here, not a button ID, and is reused for each column
            // lookup below.
            int ID;

            // LoadButton or LoadButtonAt must have opened the reader first. A false result means
            // the rows are used up, and it leaves every property as it was after the last row
            // read.
            if (!reader.Read())
                return false;
            // Columns are found by name with GetOrdinal, so their order in the table does not
            // matter, but a renamed or missing column throws when its ordinal is looked up.
            ID = reader.GetOrdinal("ButtonID");
            // Each successful call overwrites every property with the current row, so the object
            // only ever holds the latest row read.
            ButtonID = reader.GetInt32(ID);

            ID = reader.GetOrdinal("ButtonName");
            ButtonName = reader.GetString(ID);

            ID = reader.GetOrdinal("ButtonType");
            ButtonType = reader.GetInt32(ID);

            ID = reader.GetOrdinal("PageID");
            PageID = reader.GetInt32(ID);

            ID = reader.GetOrdinal("LinkToPageID");
            LinkToPageID = reader.GetInt32(ID);

            ID = reader.GetOrdinal("BackMode");
            BackMode = reader.GetInt32(ID);

            ID = reader.GetOrdinal("BackColor");
            BackColor = reader.GetString(ID);

            ID = reader.GetOrdinal("GradientColor1");
            GradientColor1 = reader.GetString(ID);

            ID = reader.GetOrdinal("GradientColor2");
            GradientColor2 = reader.GetString(ID);

            ID = reader.GetOrdinal("PictureFileName");
            PictureFileName = reader.GetString(ID);

            ID = reader.GetOrdinal("BorderColor");
            BorderColor = reader.GetString(ID);

            ID = reader.GetOrdinal("BorderThickness");
            BorderThickness = reader.GetInt32(ID);

            ID = reader.GetOrdinal("CornerRadius");
            CornerRadius = reader.GetDouble(ID);

            ID = reader.GetOrdinal("BorderShadowEnabled");
            // Both branches assign, so a flag left true by an earlier row is cleared when this row
            // stores anything but 1.
            if (reader.GetInt32(ID) == 1)
                BorderShadowEnabled = true;
            else
                BorderShadowEnabled = false;

            ID = reader.GetOrdinal("BorderShadowDepth");
            BorderShadowDepth = reader.GetDouble(ID);

            ID = reader.GetOrdinal("BorderShadowDirection");
            BorderShadowDirection = reader.GetDouble(ID);

            ID = reader.GetOrdinal("BorderShadowColor");
            BorderShadowColor = reader.GetString(ID);

            ID = reader.GetOrdinal("BorderShadowOpacity");
            BorderShadowOpacity = reader.GetDouble(ID);

            ID = reader.GetOrdinal("BorderShadowBlurRadius");
            BorderShadowBlurRadius = reader.GetDouble(ID);

            ID = reader.GetOrdinal("Text");
            Text = reader.GetString(ID);

            ID = reader.GetOrdinal("TextColor");
            TextColor = reader.GetString(ID);

            ID = reader.GetOrdinal("FontName");
            FontName = reader.GetString(ID);

            ID = reader.GetOrdinal("FontSize");
            FontSize = (double)reader.GetDouble(ID);

            ID = reader.GetOrdinal("FontBold");
            if (reader.GetInt32(ID) == 1)
                FontBold = true;
            else
                FontBold = false;

            ID = reader.GetOrdinal("FontItalic");
            if (reader.GetInt32(ID) == 1)
                FontItalic = true;
            else
                FontItalic = false;

            ID = reader.GetOrdinal("TextShadowEnabled");
            if (reader.GetInt32(ID) == 1)
                TextShadowEnabled = true;
            else
                TextShadowEnabled = false;

            ID = reader.GetOrdinal("TextShadowDepth");
            TextShadowDepth = reader.GetDouble(ID);

            ID = reader.GetOrdinal("TextShadowDirection");
            TextShadowDirection = reader.GetDouble(ID);

            ID = reader.GetOrdinal("TextShadowColor");
            TextShadowColor = reader.GetString(ID);

            ID = reader.GetOrdinal("TextShadowOpacity");
            TextShadowOpacity = reader.GetDouble(ID);

            ID = reader.GetOrdinal("TextShadowBlurRadius");
            TextShadowBlurRadius = reader.GetDouble(ID);

            ID = reader.GetOrdinal("ButtonLeft");
            ButtonLeft = reader.GetInt32(ID);

            ID = reader.GetOrdinal("ButtonTop");
            ButtonTop = reader.GetInt32(ID);

            ID = reader.GetOrdinal("ButtonWidth");
            ButtonWidth = reader.GetInt32(ID);

            ID = reader.GetOrdinal("ButtonHeight");
            ButtonHeight = reader.GetInt32(ID);

            ID = reader.GetOrdinal("Angle");
            Angle = reader.GetDouble(ID);

            ID = reader.GetOrdinal("TransitionID");
            // TransitionID is read last, and a loaded row always replaces the -1 that the
            // constructor set.
            TransitionID = reader.GetInt32(ID);

            // True means a full row was copied; the reader stays open and positioned for the next
            // call.
            return true;

        }

        /// <summary>
        /// Save the settings of a button into an SQLite database
        /// </summary>
        public bool SaveButton()
        {

            SQLite.SQLiteCommand command;
            SQLite.SQLiteDataAdapter adapter;

            // The adapter's select loads every row of the buttons table into memory, so the cost
            // of a single save grows with the size of the table.
            string sql = "select * from buttons";
            command = new SQLite.SQLiteCommand(sql, App.Connection);

            // The adapter takes its select from this command. Its insert and update commands are
            // built by hand below, and no delete command is set because this method only adds or
            // edits rows.
            adapter = new SQLite.SQLiteDataAdapter(command);

            // Each @name placeholder is filled from the DataRow column named in the matching
            // Parameters.Add call, so the column list, the placeholders and the parameters must be
            // kept in step when a column is added.
            adapter.InsertCommand = new SQLite.SQLiteCommand(
                     "INSERT INTO buttons (ButtonID, ButtonName, ButtonType, PageID, LinkToPageID, BackMode, " +
                     "BackColor, GradientColor1, GradientColor2, PictureFileName, BorderColor, BorderThickness, " +
                     "CornerRadius, BorderShadowEnabled, BorderShadowDepth, " +
                     "BorderShadowDirection, BorderShadowColor, BorderShadowOpacity, BorderShadowBlurRadius, Text, TextColor, FontName, FontSize, FontBold, FontItalic, " +
                     "TextShadowEnabled, TextShadowDepth, TextShadowDirection, TextShadowColor, " +
                     "TextShadowOpacity, TextShadowBlurRadius, ButtonLeft, ButtonTop, ButtonWidth, ButtonHeight, Angle, TransitionID)" +
                    "VALUES (@ButtonID, @ButtonName, @ButtonType, @PageID, @LinkToPageID, @BackMode, @BackColor, @GradientColor1, @GradientColor2, @PictureFileName, " +
                    "@BorderColor, @BorderThickness, @CornerRadius, @BorderShadowEnabled, @BorderShadowDepth, @BorderShadowDirection, @BorderShadowColor, @BorderShadowOpacity, @BorderShadowBlurRadius, @Text, " +
                    "@TextColor, @FontName, @FontSize, @FontBold, @FontItalic, @TextShadowEnabled, @TextShadowDepth, @TextShadowDirection, @TextShadowColor, " +
                    "@TextShadowOpacity, @TextShadowBlurRadius, @ButtonLeft, @ButtonTop, @ButtonWidth, @ButtonHeight, @Angle, @TransitionID)",
                     App.Connection);
            // The third argument is the parameter size, and the fourth names the DataTable source
            // column whose value the adapter copies into the parameter for each row it writes.
            adapter.InsertCommand.Parameters.Add("@ButtonID", System.Data.DbType.Int32, 4, "ButtonID");
            adapter.InsertCommand.Parameters.Add("@ButtonName", System.Data.DbType.String, 255, "ButtonName");
            adapter.InsertCommand.Parameters.Add("@ButtonType", System.Data.DbType.Int32, 4, "ButtonType");
            adapter.InsertCommand.Parameters.Add("@PageID", System.Data.DbType.Int32, 4, "PageID");
            adapter.InsertCommand.Parameters.Add("@LinkToPageID", System.Data.DbType.Int32, 4, "LinkToPageID");
            adapter.InsertCommand.Parameters.Add("@BackMode", System.Data.DbType.Int32, 4, "BackMode");
            adapter.InsertCommand.Parameters.Add("@BackColor", System.Data.DbType.String, 16, "BackColor");
            adapter.InsertCommand.Parameters.Add("@GradientColor1", System.Data.DbType.String, 16, "GradientColor1");
            adapter.InsertCommand.Parameters.Add("@GradientColor2", System.Data.DbType.String, 16, "GradientColor2");
            adapter.InsertCommand.Parameters.Add("@PictureFileName", System.Data.DbType.String, 255, "PictureFileName");
            adapter.InsertCommand.Parameters.Add("@BorderColor", System.Data.DbType.String, 16, "BorderColor");
            adapter.InsertCommand.Parameters.Add("@BorderThickness", System.Data.DbType.Int32, 4, "BorderThickness");
            adapter.InsertCommand.Parameters.Add("@CornerRadius", System.Data.DbType.Double, 8, "CornerRadius");
            adapter.InsertCommand.Parameters.Add("@BorderShadowEnabled", System.Data.DbType.Int32, 4, "BorderShadowEnabled");
            adapter.InsertCommand.Parameters.Add("@BorderShadowDepth", System.Data.DbType.Double, 8, "BorderShadowDepth");
            adapter.InsertCommand.Parameters.Add("@BorderShadowDirection", System.Data.DbType.Double, 8, "BorderShadowDirection");
            adapter.InsertCommand.Parameters.Add("@BorderShadowColor", System.Data.DbType.String, 16, "BorderShadowColor");
            adapter.InsertCommand.Parameters.Add("@BorderShadowOpacity", System.Data.DbType.Double, 8, "BorderShadowOpacity");
            adapter.InsertCommand.Parameters.Add("@BorderShadowBlurRadius", System.Data.DbType.Double, 8, "BorderShadowBlurRadius");
            adapter.InsertCommand.Parameters.Add("@Text", System.Data.DbType.String, 255, "Text");
            adapter.InsertCommand.Parameters.Add("@TextColor", System.Data.DbType.String, 16, "TextColor");
            adapter.InsertCommand.Parameters.Add("@FontName", System.Data.DbType.String, 255, "FontName");
            adapter.InsertCommand.Parameters.Add("@FontSize", System.Data.DbType.Double, 8, "FontSize");
            adapter.InsertCommand.Parameters.Add("@FontBold", System.Data.DbType.Int32, 4, "FontBold");
            adapter.InsertCommand.Parameters.Add("@FontItalic", System.Data.DbType.Int32, 4, "FontItalic");
            adapter.InsertCommand.Parameters.Add("@TextShadowEnabled", System.Data.DbType.Int32, 4, "TextShadowEnabled");
            adapter.InsertCommand.Parameters.Add("@TextShadowDepth", System.Data.DbType.Double, 8, "TextShadowDepth");
            adapter.InsertCommand.Parameters.Add("@TextShadowDirection", System.Data.DbType.Double, 8, "TextShadowDirection");
            adapter.InsertCommand.Parameters.Add("@TextShadowColor", System.Data.DbType.String, 16, "TextShadowColor");
            adapter.InsertCommand.Parameters.Add("@TextShadowOpacity", System.Data.DbType.Double, 8, "TextShadowOpacity");
            adapter.InsertCommand.Parameters.Add("@TextShadowBlurRadius", System.Data.DbType.Double, 8, "TextShadowBlurRadius");
            adapter.InsertCommand.Parameters.Add("@ButtonLeft", System.Data.DbType.Int32, 4, "ButtonLeft");
            adapter.InsertCommand.Parameters.Add("@ButtonTop", System.Data.DbType.Int32, 4, "ButtonTop");
            adapter.InsertCommand.Parameters.Add("@ButtonWidth", System.Data.DbType.Int32, 4, "ButtonWidth");
            adapter.InsertCommand.Parameters.Add("@ButtonHeight", System.Data.DbType.Int32, 4, "ButtonHeight");
            adapter.InsertCommand.Parameters.Add("@Angle", System.Data.DbType.Double, 8, "Angle");
            adapter.InsertCommand.Parameters.Add("@TransitionID", System.Data.DbType.Int32, 4, "TransitionID");

            // Every column, ButtonID included, is written by the UPDATE statement, not only the
            // columns whose values changed.
            adapter.UpdateCommand = new SQLite.SQLiteCommand(
                     "UPDATE buttons SET ButtonID=@ButtonID, ButtonName=@ButtonName, ButtonType=@ButtonType, " +
                     "PageID=@PageID, LinkToPageID=@LinkToPageID, BackMode=@BackMode, BackColor=@BackColor, " +
                     "GradientColor1=@GradientColor1, GradientColor2=@GradientColor2, PictureFileName=@PictureFileName, " +
                     "BorderColor=@BorderColor, BorderThickness=@BorderThickness, " +
                     "CornerRadius=@CornerRadius, BorderShadowEnabled=@BorderShadowEnabled, BorderShadowDepth=@BorderShadowDepth, " +
                     "BorderShadowDirection=@BorderShadowDirection, BorderShadowColor=@BorderShadowColor, BorderShadowOpacity=@BorderShadowOpacity, " +
                     "BorderShadowBlurRadius=@BorderShadowBlurRadius, Text=@Text, TextColor=@TextColor, FontName=@FontName, " +
                     "FontSize=@FontSize, FontBold=@FontBold, FontItalic=@FontItalic, TextShadowEnabled=@TextShadowEnabled, TextShadowDepth=@TextShadowDepth, TextShadowDirection=@TextShadowDirection," +
                     "TextShadowColor=@TextShadowColor, TextShadowOpacity=@TextShadowOpacity, TextShadowBlurRadius=@TextShadowBlurRadius, " +
                     "ButtonLeft=@ButtonLeft, ButtonTop=@ButtonTop, ButtonWidth=@ButtonWidth, ButtonHeight=@ButtonHeight, " +
                     "Angle=@Angle, TransitionID=@TransitionID " +
                     " where ButtonID = @Original_ButtonID",
                     App.Connection);
            adapter.UpdateCommand.Parameters.Add("@ButtonID", System.Data.DbType.Int32, 4, "ButtonID");
            adapter.UpdateCommand.Parameters.Add("@ButtonName", System.Data.DbType.String, 255, "ButtonName");
            adapter.UpdateCommand.Parameters.Add("@ButtonType", System.Data.DbType.Int32, 4, "ButtonType");
            adapter.UpdateCommand.Parameters.Add("@PageID", System.Data.DbType.Int32, 4, "PageID");
            adapter.UpdateCommand.Parameters.Add("@LinkToPageID", System.Data.DbType.Int32, 4, "LinkToPageID");
            adapter.UpdateCommand.Parameters.Add("@BackMode", System.Data.DbType.Int32, 4, "BackMode");
            adapter.UpdateCommand.Parameters.Add("@BackColor", System.Data.DbType.String, 16, "BackColor");
            adapter.UpdateCommand.Parameters.Add("@GradientColor1", System.Data.DbType.String, 16, "GradientColor1");
            adapter.UpdateCommand.Parameters.Add("@GradientColor2", System.Data.DbType.String, 16, "GradientColor2");
            adapter.UpdateCommand.Parameters.Add("@PictureFileName", System.Data.DbType.String, 255, "PictureFileName");
            adapter.UpdateCommand.Parameters.Add("@BorderColor", System.Data.DbType.String, 16, "BorderColor");
            adapter.UpdateCommand.Parameters.Add("@BorderThickness", System.Data.DbType.Int32, 4, "BorderThickness");
            adapter.UpdateCommand.Parameters.Add("@CornerRadius", System.Data.DbType.Double, 8, "CornerRadius");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowEnabled", System.Data.DbType.Int32, 4, "BorderShadowEnabled");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowDepth", System.Data.DbType.Double, 8, "BorderShadowDepth");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowDirection", System.Data.DbType.Double, 8, "BorderShadowDirection");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowColor", System.Data.DbType.String, 16, "BorderShadowColor");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowOpacity", System.Data.DbType.Double, 8, "BorderShadowOpacity");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowBlurRadius", System.Data.DbType.Double, 8, "BorderShadowBlurRadius");
            adapter.UpdateCommand.Parameters.Add("@Text", System.Data.DbType.String, 255, "Text");
            adapter.UpdateCommand.Parameters.Add("@TextColor", System.Data.DbType.String, 16, "TextColor");
            adapter.UpdateCommand.Parameters.Add("@FontName", System.Data.DbType.String, 255, "FontName");
            adapter.UpdateCommand.Parameters.Add("@FontSize", System.Data.DbType.Double, 8, "FontSize");
            adapter.UpdateCommand.Parameters.Add("@FontBold", System.Data.DbType.Int32, 4, "FontBold");
            adapter.UpdateCommand.Parameters.Add("@FontItalic", System.Data.DbType.Int32, 4, "FontItalic");
            adapter.UpdateCommand.Parameters.Add("@TextShadowEnabled", System.Data.DbType.Int32, 4, "TextShadowEnabled");
            adapter.UpdateCommand.Parameters.Add("@TextShadowDepth", System.Data.DbType.Double, 8, "TextShadowDepth");
            adapter.UpdateCommand.Parameters.Add("@TextShadowDirection", System.Data.DbType.Double, 8, "TextShadowDirection");
            adapter.UpdateCommand.Parameters.Add("@TextShadowColor", System.Data.DbType.String, 16, "TextShadowColor");
            adapter.UpdateCommand.Parameters.Add("@TextShadowOpacity", System.Data.DbType.Double, 8, "TextShadowOpacity");
            adapter.UpdateCommand.Parameters.Add("@TextShadowBlurRadius", System.Data.DbType.Double, 8, "TextShadowBlurRadius");
            adapter.UpdateCommand.Parameters.Add("@ButtonLeft", System.Data.DbType.Int32, 4, "ButtonLeft");
            adapter.UpdateCommand.Parameters.Add("@ButtonTop", System.Data.DbType.Int32, 4, "ButtonTop");
            adapter.UpdateCommand.Parameters.Add("@ButtonWidth", System.Data.DbType.Int32, 4, "ButtonWidth");
            adapter.UpdateCommand.Parameters.Add("@ButtonHeight", System.Data.DbType.Int32, 4, "ButtonHeight");
            adapter.UpdateCommand.Parameters.Add("@Angle", System.Data.DbType.Double, 8, "Angle");
            adapter.UpdateCommand.Parameters.Add("@TransitionID", System.Data.DbType.Int32, 4, "TransitionID");
            // This parameter reads the row's Original version, the ButtonID as loaded by Fill, so
            // the WHERE clause targets the row as it was stored; because the row is looked up by
            // the current ButtonID, both values are equal in every update this method makes.
            adapter.UpdateCommand.Parameters.Add("@Original_ButtonID", System.Data.DbType.Int32, 4, "ButtonID").SourceVersion = System.Data.DataRowVersion.Original;

            // Fill adds its result as the first table of the DataSet, read below as Tables[0];
            // after Fill every loaded row counts as unchanged, so Update sends back only the row
            // touched here.
            System.Data.DataSet ds = new System.Data.DataSet("buttons");
            adapter.Fill(ds);

            System.Data.DataRow dRow;

            // obtain the buttons table
            System.Data.DataTable dt = ds.Tables[0];

            // add a new record or edit existing one
            if (IsNewRecord) // button has never been inserted
            {
                // The new row gets the Added state, which makes adapter.Update send it through
                // InsertCommand. ButtonID must already hold a value, for example one from
                // GetNextButtonId, because the insert writes that column explicitly.
                dRow = dt.NewRow();
                dt.Rows.Add(dRow);
            }
            else
                dRow = dt.Select("ButtonID=" + this.ButtonID.ToString())[0];

            // For an existing record the row was found by ButtonID with DataTable.Select, and if
            // no loaded row has that ID the [0] index throws and nothing is saved. Assigning the
            // columns marks a found row as Modified, so Update uses UpdateCommand for it.
            dRow["ButtonID"] = this.ButtonID;
            dRow["ButtonName"] = this.ButtonName;
            dRow["ButtonType"] = this.ButtonType;
            dRow["PageID"] = this.PageID;
            dRow["LinkToPageID"] = this.LinkToPageID;
            dRow["BackMode"] = this.BackMode;
            dRow["BackColor"] = this.BackColor;
            dRow["GradientColor1"] = this.GradientColor1;
            dRow["GradientColor2"] = this.GradientColor2;
            dRow["BorderColor"] = this.BorderColor;
            dRow["BorderThickness"] = this.BorderThickness;
            dRow["CornerRadius"] = this.CornerRadius;
            dRow["BorderShadowEnabled"] = this.BorderShadowEnabled;
            dRow["BorderShadowDepth"] = this.BorderShadowDepth;
            dRow["BorderShadowDirection"] = this.BorderShadowDirection;
            dRow["BorderShadowColor"] = this.BorderShadowColor;
            dRow["BorderShadowOpacity"] = this.BorderShadowOpacity;
            dRow["BorderShadowBlurRadius"] = this.BorderShadowBlurRadius;
            dRow["Text"] = this.Text;
            dRow["TextColor"] = this.TextColor;
            dRow["FontName"] = this.FontName;
            dRow["FontSize"] = this.FontSize;
            dRow["FontBold"] = this.FontBold;
            dRow["FontItalic"] = this.FontItalic;
            dRow["PictureFileName"] = this.PictureFileName;
            dRow["TextShadowEnabled"] = this.TextShadowEnabled;
            dRow["TextShadowDepth"] = this.TextShadowDepth;
            dRow["TextShadowDirection"] = this.TextShadowDirection;
            dRow["TextShadowColor"] = this.TextShadowColor;
            dRow["TextShadowOpacity"] = this.TextShadowOpacity;
            dRow["TextShadowBlurRadius"] = this.TextShadowBlurRadius;
            dRow["ButtonLeft"] = this.ButtonLeft;
            dRow["ButtonTop"] = this.ButtonTop;
            dRow["ButtonWidth"] = this.ButtonWidth;
            dRow["ButtonHeight"] = this.ButtonHeight;
            dRow["Angle"] = this.Angle;
            dRow["TransitionID"] = this.TransitionID;

            // save the database changes
            adapter.Update(ds);

            // Always returns true when it gets here; a failure in Fill, Select or Update surfaces
            // as an exception instead of a false result.
            return true;
        }

        /// <summary>
        /// Close the reader if it is still open
        /// </summary>
        public void CloseReaderIfOpen()
        {
            // A reader must already have been assigned by one of the query methods. This closes
            // the reader without disposing it, and the next query simply assigns a new reader to
            // the field.
            if (!reader.IsClosed)
                reader.Close();
        }

        /// <summary>
        /// Release the reader properly as needed
        /// </summary>
        public void Dispose()
        {
            // Disposing and then clearing the field makes a second Dispose call do nothing; the
            // connection itself is shared through App.Connection and is not touched here.
            if (reader != null) { reader.Dispose(); reader = null; }

        }

    }
}
