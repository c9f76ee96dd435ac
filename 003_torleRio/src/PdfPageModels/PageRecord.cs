/*
 * Holds one page's display settings: background, border, shadow, placement, angle and transition.
 * It moves them between these properties and SQLite tables over torleRio.App.Connection. A single
 * data reader field is shared by several methods: OpenPageReader or OpenPdfPageReader opens it,
 * LoadFromReader advances it one row at a time into the properties, and CloseIfOpen or Dispose
 * release it. HasRecordNamed and ReadStoredValue also reuse that field for their count queries and
 * close it before returning. SaveToDatabase goes the other way: it loads the THUMBNAIL table into
 * a DataSet, inserts or edits one row depending on the IsNew flag, and pushes the change back
 * through a data adapter.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;

namespace PdfPageModels
{
    /// <summary>
    /// Implements IDisposable because the reader field can stay open between calls, so wrapping an
    /// instance in a using block releases whatever reader it still holds.
    /// </summary>
    class PageRecord : IDisposable
    {
        /// <summary>
        /// The one reader shared by the open, count and load methods. Each method that opens a
        /// reader assigns this field and replaces what it held, so only the most recently opened
        /// result set can be read or closed through the instance.
        /// </summary>
        SQLiteDataReader reader;

        /// <summary>
        /// Decides in SaveToDatabase whether a fresh row is added (true) or an existing row
        /// matching ID and PAGE is edited (false). It starts false, so a record counts as existing
        /// until SetIsNew(true) is called.
        /// </summary>
        bool isNew;

        /// <summary>
        /// Disposes the reader if there is one and clears the field, so a second Dispose does
        /// nothing. After this, CloseIfOpen would dereference a null reader and throw.
        /// </summary>
        public void Dispose()
        {
            if (this.reader != null)
            {
                this.reader.Dispose();
            }
            this.reader = null;
        }

        public bool IsNew()
        {
            return this.isNew;
        }

        public void SetIsNew(bool value)
        {
            this.isNew = value;
        }

        int pdfId;
        public int PdfID
        {
            get
            {
                return this.pdfId;
            }
            set
            {
                this.pdfId = value;
            }
        }

        string pdfName;
        public string PdfName
        {
            get
            {
                return this.pdfName;
            }
            set
            {
                this.pdfName = value;
            }
        }

        int pageId;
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

        string pdfFileName;
        public string PdfFileName
        {
            get
            {
                return this.pdfFileName;
            }
            set
            {
                this.pdfFileName = value;
            }
        }

        int defaultSize;
        public int DefaultSize
        {
            get
            {
                return this.defaultSize;
            }
            set
            {
                this.defaultSize = value;
            }
        }

        /// <summary>
        /// Saved as 1 or 0 by SaveToDatabase. On load only a stored 1 gives true, so a stored 2 or
        /// -1 reads back as false.
        /// </summary>
        bool showBookmark;
        public bool ShowBookmark
        {
            get
            {
                return this.showBookmark;
            }
            set
            {
                this.showBookmark = value;
            }
        }

        bool showThumbnail;
        public bool ShowThumbnail
        {
            get
            {
                return this.showThumbnail;
            }
            set
            {
                this.showThumbnail = value;
            }
        }

        /// <summary>
        /// Written to the ZOOMRATE column when saving.
        /// </summary>
        int zoomIncrement;
        public int ZoomIncrement
        {
            get
            {
                return this.zoomIncrement;
            }
            set
            {
                this.zoomIncrement = value;
            }
        }

        int backMode;
        public int BackMode
        {
            get
            {
                return this.backMode;
            }
            set
            {
                this.backMode = value;
            }
        }

        string backColor;
        public string BackColor
        {
            get
            {
                return this.backColor;
            }
            set
            {
                this.backColor = value;
            }
        }

        string gradientColor1;
        public string GradientColor1
        {
            get
            {
                return this.gradientColor1;
            }
            set
            {
                this.gradientColor1 = value;
            }
        }

        string gradientColor2;
        public string GradientColor2
        {
            get
            {
                return this.gradientColor2;
            }
            set
            {
                this.gradientColor2 = value;
            }
        }

        string pictureFileName;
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

        string borderColor;
        public string BorderColor
        {
            get
            {
                return this.borderColor;
            }
            set
            {
                this.borderColor = value;
            }
        }

        int borderThickness;
        public int BorderThickness
        {
            get
            {
                return this.borderThickness;
            }
            set
            {
                this.borderThickness = value;
            }
        }

        double cornerRadius;
        public double CornerRadius
        {
            get
            {
                return this.cornerRadius;
            }
            set
            {
                this.cornerRadius = value;
            }
        }

        double borderPadding;
        public double BorderPadding
        {
            get
            {
                return this.borderPadding;
            }
            set
            {
                this.borderPadding = value;
            }
        }

        /// <summary>
        /// On load, only a stored 1 counts as enabled; any other integer gives false.
        /// </summary>
        bool borderShadowEnabled;
        public bool BorderShadowEnabled
        {
            get
            {
                return this.borderShadowEnabled;
            }
            set
            {
                this.borderShadowEnabled = value;
            }
        }

        double borderShadowDepth;
        public double BorderShadowDepth
        {
            get
            {
                return this.borderShadowDepth;
            }
            set
            {
                this.borderShadowDepth = value;
            }
        }

        double borderShadowDirection;
        public double BorderShadowDirection
        {
            get
            {
                return this.borderShadowDirection;
            }
            set
            {
                this.borderShadowDirection = value;
            }
        }

        string borderShadowColor;
        public string BorderShadowColor
        {
            get
            {
                return this.borderShadowColor;
            }
            set
            {
                this.borderShadowColor = value;
            }
        }

        double borderShadowOpacity;
        public double BorderShadowOpacity
        {
            get
            {
                return this.borderShadowOpacity;
            }
            set
            {
                this.borderShadowOpacity = value;
            }
        }

        double borderShadowBlurRadius;
        public double BorderShadowBlurRadius
        {
            get
            {
                return this.borderShadowBlurRadius;
            }
            set
            {
                this.borderShadowBlurRadius = value;
            }
        }

        /// <summary>
        /// PdfLeft, PdfTop, PdfWidth and PdfHeight are doubles here, but LoadFromReader reads them
        /// with GetInt32 and SaveToDatabase binds them as Int32 parameters, so a stored 120 comes
        /// back as 120.0.
        /// </summary>
        double pdfWidth;
        public double PdfWidth
        {
            get
            {
                return this.pdfWidth;
            }
            set
            {
                this.pdfWidth = value;
            }
        }

        double pdfHeight;
        public double PdfHeight
        {
            get
            {
                return this.pdfHeight;
            }
            set
            {
                this.pdfHeight = value;
            }
        }

        double pdfLeft;
        public double PdfLeft
        {
            get
            {
                return this.pdfLeft;
            }
            set
            {
                this.pdfLeft = value;
            }
        }

        double pdfTop;
        public double PdfTop
        {
            get
            {
                return this.pdfTop;
            }
            set
            {
                this.pdfTop = value;
            }
        }

        /// <summary>
        /// Saved to the PDFROTATE column and read back with GetDouble, so a fractional angle such
        /// as 12.5 keeps its fraction.
        /// </summary>
        double angle;
        public double Angle
        {
            get
            {
                return this.angle;
            }
            set
            {
                this.angle = value;
            }
        }

        int transitionId;
        public int TransitionID
        {
            get
            {
                return this.transitionId;
            }
            set
            {
                this.transitionId = value;
            }
        }

        /// <summary>
        /// Opens the shared reader on tPages rows whose PageID equals the value passed in as pdfId;
        /// no row is read yet. The argument is an int, so the concatenation yields only digits and
        /// an optional minus sign, for example 7 gives "SELECT * FROM tPages WHERE PageID=7".
        /// </summary>
        public void OpenPageReader(int pdfId)
        {
            string query;
            SQLiteCommand command;
            query = "SELECT * FROM tPages WHERE PageID=" + pdfId.ToString();
            // Every method builds its own command on the shared App.Connection, and nothing here
            // opens that connection, so it must already be open or execution throws.
            command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = query;
            // The reader stays open after this returns; call LoadFromReader to pull rows and
            // CloseIfOpen or Dispose to release it.
            this.reader = command.ExecuteReader();
        }

        /// <summary>
        /// Opens the shared reader on THUMBNAIL rows that match both ID and NUMBER, for example (3,
        /// 2) filters "ID=3 AND NUMBER =2". The caller drives it with LoadFromReader and closes it
        /// as with OpenPageReader.
        /// </summary>
        public void OpenPdfPageReader(int pdfId, int number)
        {
            string query;
            SQLiteCommand command;
            query = "SELECT * FROM THUMBNAIL WHERE ID=" + pdfId.ToString() + " AND NUMBER =" + number.ToString();
            command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = query;
            this.reader = command.ExecuteReader();
        }

        /// <summary>
        /// Counts THUMBNAIL rows whose NAME equals the given name after lowercasing it and doubling
        /// each single quote inside the SQL literal, so "Q1's Report" is sought as 'q1''s report'.
        /// Returns true when the count is above zero. A null name throws on ToLower before any
        /// query runs.
        /// </summary>
        public bool HasRecordNamed(string name)
        {
            int count = 0;
            int ordinal = 0;
            string query = "SELECT COUNT(*) FROM THUMBNAIL WHERE NAME='" + name.ToLower().Replace("'", "''") + "'";
            SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = query;
            this.reader = command.ExecuteReader();
            // An aggregate without GROUP BY yields one row, but the Read and DBNull checks still
            // leave count at 0 if nothing usable comes back.
            if (this.reader.Read())
            {
                // The column is looked up by its header text "COUNT(*)", which is the name SQLite
                // gives an unaliased expression column.
                ordinal = this.reader.GetOrdinal("COUNT(*)");
                if (!this.reader.IsDBNull(ordinal))
                {
                    count = this.reader.GetInt32(ordinal);
                }
            }
            // Closing leaves the field holding a closed reader, so LoadFromReader fails until an
            // Open method runs again.
            this.reader.Close();
            return count > 0;
        }

        /// <summary>
        /// Uses the same ID and NUMBER filter as OpenPdfPageReader and returns whatever
        /// ExecuteNonQuery reports for that statement. It builds its own command and does not touch
        /// the shared reader.
        /// </summary>
        public int UpdatePageRows(int pdfId, int number)
        {
            string query = "SELECT COUNT(*) FROM THUMBNAIL WHERE ID=" + pdfId.ToString() + " AND NUMBER =" + number.ToString();
            SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = query;
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes every THUMBNAIL row with the given ID, across all of its pages, and returns how
        /// many rows were removed, where 0 means none matched.
        /// </summary>
        public int DeletePdfRows(int pdfId)
        {
            string query = "DELETE FROM THUMBNAIL WHERE ID=" + pdfId.ToString();
            SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = query;
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the total number of THUMBNAIL rows, falling back to 0 if no row or a NULL comes
        /// back. Like HasRecordNamed, it replaces and then closes the shared reader, so any reader
        /// opened earlier is lost to the instance.
        /// </summary>
        public int ReadStoredValue()
        {
            int result = 0;
            int ordinal = 0;
            string query = "SELECT COUNT(*) FROM THUMBNAIL";
            SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = query;
            this.reader = command.ExecuteReader();
            if (this.reader.Read())
            {
                ordinal = this.reader.GetOrdinal("COUNT(*)");
                if (!this.reader.IsDBNull(ordinal))
                {
                    result = this.reader.GetInt32(ordinal);
                }
            }
            this.reader.Close();
            return result;
        }

        /// <summary>
        /// Advances the shared reader one row and copies that row's columns into the properties. It
        /// returns false once rows run out, so callers can loop while it returns true, and on a
        /// false return the properties keep their earlier values. An Open method must run first,
        /// because a null field throws here. Each column is found by name, so a name absent from
        /// the result set makes GetOrdinal throw, and the typed getters throw on NULL rather than
        /// giving a default.
        /// </summary>
        public bool LoadFromReader()
        {
            int ordinal;
            if (!this.reader.Read())
            {
                return false;
            }
            ordinal = this.reader.GetOrdinal("PdfID");
            this.PdfID = this.reader.GetInt32(ordinal);
            ordinal = this.reader.GetOrdinal("NAME");
            this.PdfName = this.reader.GetString(ordinal);
            ordinal = this.reader.GetOrdinal("PageID");
            this.PageID = this.reader.GetInt32(ordinal);
            ordinal = this.reader.GetOrdinal("FILENAME");
            this.PdfFileName = this.reader.GetString(ordinal);
            ordinal = this.reader.GetOrdinal("DEFAULTSIZE");
            this.DefaultSize = this.reader.GetInt32(ordinal);
            ordinal = this.reader.GetOrdinal("SHOWBOOKMARK");
            // Flags arrive as integers and only 1 maps to true, matching the 1 or 0 that
            // SaveToDatabase writes.
            this.ShowBookmark = this.reader.GetInt32(ordinal) == 1;
            ordinal = this.reader.GetOrdinal("SHOWTHUMBNAIL");
            this.ShowThumbnail = this.reader.GetInt32(ordinal) == 1;
            ordinal = this.reader.GetOrdinal("ZoomIncrement");
            this.ZoomIncrement = this.reader.GetInt32(ordinal);
            ordinal = this.reader.GetOrdinal("BACKMODE");
            this.BackMode = this.reader.GetInt32(ordinal);
            ordinal = this.reader.GetOrdinal("BACKCOLOR");
            this.BackColor = this.reader.GetString(ordinal);
            ordinal = this.reader.GetOrdinal("GRADIENTCOLOR1");
            this.GradientColor1 = this.reader.GetString(ordinal);
            ordinal = this.reader.GetOrdinal("GRADIENTCOLOR2");
            this.GradientColor2 = this.reader.GetString(ordinal);
            ordinal = this.reader.GetOrdinal("PICTUREFILENAME");
            this.PictureFileName = this.reader.GetString(ordinal);
            ordinal = this.reader.GetOrdinal("BORDERCOLOR");
            this.BorderColor = this.reader.GetString(ordinal);
            ordinal = this.reader.GetOrdinal("BORDERTHICKNESS");
            this.BorderThickness = this.reader.GetInt32(ordinal);
            ordinal = this.reader.GetOrdinal("CORNERRADIUS");
            this.CornerRadius = this.reader.GetDouble(ordinal);
            ordinal = this.reader.GetOrdinal("BORDERPADDING");
            this.BorderPadding = this.reader.GetDouble(ordinal);
            ordinal = this.reader.GetOrdinal("BorderShadowEnabled");
            this.BorderShadowEnabled = this.reader.GetInt32(ordinal) == 1;
            ordinal = this.reader.GetOrdinal("BORDERSHADOWDEPTH");
            this.BorderShadowDepth = this.reader.GetDouble(ordinal);
            ordinal = this.reader.GetOrdinal("BORDERSHADOWDIRECTION");
            this.BorderShadowDirection = this.reader.GetDouble(ordinal);
            ordinal = this.reader.GetOrdinal("BORDERSHADOWCOLOR");
            this.BorderShadowColor = this.reader.GetString(ordinal);
            ordinal = this.reader.GetOrdinal("BORDERSHADOWOPACITY");
            this.BorderShadowOpacity = this.reader.GetDouble(ordinal);
            ordinal = this.reader.GetOrdinal("BORDERSHADOWBLURRADIUS");
            this.BorderShadowBlurRadius = this.reader.GetDouble(ordinal);
            // The four placement columns are read as Int32 and widened into the double properties.
            ordinal = this.reader.GetOrdinal("PDFLEFT");
            this.PdfLeft = this.reader.GetInt32(ordinal);
            ordinal = this.reader.GetOrdinal("PDFTOP");
            this.PdfTop = this.reader.GetInt32(ordinal);
            ordinal = this.reader.GetOrdinal("PDFWIDTH");
            this.PdfWidth = this.reader.GetInt32(ordinal);
            ordinal = this.reader.GetOrdinal("PDFHEIGHT");
            this.PdfHeight = this.reader.GetInt32(ordinal);
            ordinal = this.reader.GetOrdinal("Angle");
            this.Angle = this.reader.GetDouble(ordinal);
            ordinal = this.reader.GetOrdinal("TRANSITIONID");
            this.TransitionID = this.reader.GetInt32(ordinal);
            return true;
        }

        /// <summary>
        /// Writes the current property values to THUMBNAIL through a SQLiteDataAdapter: it loads
        /// the whole table into a DataSet, inserts or edits one DataRow there, then lets Update
        /// send that change back. It returns true whenever no exception is thrown, and failures in
        /// the fill, the row lookup or the update surface as exceptions.
        /// </summary>
        public bool SaveToDatabase()
        {
            string query;
            SQLiteCommand command;
            SQLiteDataAdapter adapter;
            System.Data.DataSet dataSet;
            query = "SELECT * FROM THUMBNAIL";
            command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = query;
            adapter = new SQLiteDataAdapter(command);
            // For each parameter, the fourth argument names the DataRow column that supplies its
            // value during Update, and the size argument (4, 8, 16 or 255) is the length declared
            // for it.
            adapter.InsertCommand = new SQLiteCommand("INSERT INTO THUMBNAIL(ID,NAME,PAGE,FILENAME,BACKMODE,BACKCOLOR,GRADIENTCOLOR1,GRADIENTCOLOR2,PICTUREFILENAME,BORDERCOLOR,BORDERTHICKNESS,CORNERRADIUS,BORDERPADDING,BORDERSHWDOWENABLED,BORDERSHADOWDEPTH,BORDERSHADOWDIRECTION,BORDERSHADOWCOLOR,BORDERSHADOWOPACITY,BORDERSHADOWBLURRADIUS,DEFAULTSIZE,SHOWBOOKMARK,SHOWTHUMBNAIL,ZOOMRATE,PDFLEFT,PDFTOP,PDFWIDTH,PDFHEIGHT,PDFROTATE,TRANSITIONID) VALUES(@ID,@NAME,@PAGE,@FILENAME,@BACKMODE,@BACKCOLOR,@GRADIENTCOLOR1,@GRADIENTCOLOR2,@PICTUREFILENAME,@BORDERCOLOR,@BORDERTHICKNESS,@CORNERRADIUS,@BORDERPADDING,@BORDERSHWDOWENABLED,@BORDERSHADOWDEPTH,@BORDERSHADOWDIRECTION,@BORDERSHADOWCOLOR,@BORDERSHADOWOPACITY,@BORDERSHADOWBLURRADIUS,@DEFAULTSIZE,@SHOWBOOKMARK,@SHOWTHUMBNAIL,@ZOOMRATE,@PDFLEFT,@PDFTOP,@PDFWIDTH,@PDFHEIGHT,@PDFROTATE,@TRANSITIONID)", torleRio.App.Connection);
            adapter.InsertCommand.Parameters.Add("@ID", System.Data.DbType.Int32, 4, "ID");
            adapter.InsertCommand.Parameters.Add("@NAME", System.Data.DbType.String, 255, "NAME");
            adapter.InsertCommand.Parameters.Add("@PAGE", System.Data.DbType.Int32, 4, "PAGE");
            adapter.InsertCommand.Parameters.Add("@FILENAME", System.Data.DbType.String, 255, "FILENAME");
            adapter.InsertCommand.Parameters.Add("@BACKMODE", System.Data.DbType.Int32, 4, "BACKMODE");
            adapter.InsertCommand.Parameters.Add("@BACKCOLOR", System.Data.DbType.String, 16, "BACKCOLOR");
            adapter.InsertCommand.Parameters.Add("@GRADIENTCOLOR1", System.Data.DbType.String, 16, "GRADIENTCOLOR1");
            adapter.InsertCommand.Parameters.Add("@GRADIENTCOLOR2", System.Data.DbType.String, 16, "GRADIENTCOLOR2");
            adapter.InsertCommand.Parameters.Add("@PICTUREFILENAME", System.Data.DbType.String, 255, "PICTUREFILENAME");
            adapter.InsertCommand.Parameters.Add("@DEFAULTSIZE", System.Data.DbType.Int32, 4, "DEFAULTSIZE");
            adapter.InsertCommand.Parameters.Add("@SHOWBOOKMARK", System.Data.DbType.Int32, 4, "SHOWBOOKMARK");
            adapter.InsertCommand.Parameters.Add("@SHOWTHUMBNAIL", System.Data.DbType.Int32, 4, "SHOWTHUMBNAIL");
            adapter.InsertCommand.Parameters.Add("@ZOOMRATE", System.Data.DbType.Int32, 4, "ZOOMRATE");
            adapter.InsertCommand.Parameters.Add("@BORDERCOLOR", System.Data.DbType.String, 16, "BORDERCOLOR");
            adapter.InsertCommand.Parameters.Add("@BORDERTHICKNESS", System.Data.DbType.Int32, 4, "BORDERTHICKNESS");
            adapter.InsertCommand.Parameters.Add("@CORNERRADIUS", System.Data.DbType.Double, 8, "CORNERRADIUS");
            adapter.InsertCommand.Parameters.Add("@BORDERPADDING", System.Data.DbType.Double, 8, "BORDERPADDING");
            adapter.InsertCommand.Parameters.Add("@BORDERSHWDOWENABLED", System.Data.DbType.Int32, 4, "BORDERSHWDOWENABLED");
            adapter.InsertCommand.Parameters.Add("@BORDERSHADOWDEPTH", System.Data.DbType.Double, 8, "BORDERSHADOWDEPTH");
            adapter.InsertCommand.Parameters.Add("@BORDERSHADOWDIRECTION", System.Data.DbType.Double, 8, "BORDERSHADOWDIRECTION");
            adapter.InsertCommand.Parameters.Add("@BORDERSHADOWCOLOR", System.Data.DbType.String, 16, "BORDERSHADOWCOLOR");
            adapter.InsertCommand.Parameters.Add("@BORDERSHADOWOPACITY", System.Data.DbType.Double, 8, "BORDERSHADOWOPACITY");
            adapter.InsertCommand.Parameters.Add("@BORDERSHADOWBLURRADIUS", System.Data.DbType.Double, 8, "BORDERSHADOWBLURRADIUS");
            adapter.InsertCommand.Parameters.Add("@PDFLEFT", System.Data.DbType.Int32, 4, "PDFLEFT");
            adapter.InsertCommand.Parameters.Add("@PDFTOP", System.Data.DbType.Int32, 4, "PDFTOP");
            adapter.InsertCommand.Parameters.Add("@PDFWIDTH", System.Data.DbType.Int32, 4, "PDFWIDTH");
            adapter.InsertCommand.Parameters.Add("@PDFHEIGHT", System.Data.DbType.Int32, 4, "PDFHEIGHT");
            adapter.InsertCommand.Parameters.Add("@PDFROTATE", System.Data.DbType.Double, 8, "PDFROTATE");
            adapter.InsertCommand.Parameters.Add("@TRANSITIONID", System.Data.DbType.Int32, 4, "TRANSITIONID");
            // The WHERE clause binds ID and PAGE from the edited row's own values, so that pair
            // picks which stored row receives the new values.
            adapter.UpdateCommand = new SQLiteCommand("UPDATE THUMBNAIL SET NAME = @NAME, PAGE = @PAGE, FILENAME = @FILENAME, BACKMODE = @BACKMODE, BACKCOLOR = @BACKCOLOR, GRADIENTCOLOR1 = @GRADIENTCOLOR1, GRADIENTCOLOR2 = @GRADIENTCOLOR2, PICTUREFILENAME = @PICTUREFILENAME, BORDERCOLOR = @BORDERCOLOR, BORDERTHICKNESS = @BORDERTHICKNESS, CORNERRADIUS = @CORNERRADIUS, BORDERPADDING = @BORDERPADDING, BORDERSHWDOWENABLED = @BORDERSHWDOWENABLED, BORDERSHADOWDEPTH = @BORDERSHADOWDEPTH, BORDERSHADOWDIRECTION = @BORDERSHADOWDIRECTION, BORDERSHADOWCOLOR = @BORDERSHADOWCOLOR, BORDERSHADOWOPACITY = @BORDERSHADOWOPACITY, BORDERSHADOWBLURRADIUS = @BORDERSHADOWBLURRADIUS, DEFAULTSIZE = @DEFAULTSIZE, SHOWBOOKMARK = @SHOWBOOKMARK, SHOWTHUMBNAIL = @SHOWTHUMBNAIL, ZOOMRATE = @ZOOMRATE, PDFLEFT = @PDFLEFT, PDFTOP = @PDFTOP, PDFWIDTH = @PDFWIDTH, PDFHEIGHT = @PDFHEIGHT, PDFROTATE = @PDFROTATE, TRANSITIONID = @TRANSITIONID WHERE ID = @ID AND PAGE = @PAGE", torleRio.App.Connection);
            adapter.UpdateCommand.Parameters.Add("@ID", System.Data.DbType.Int32, 4, "ID");
            adapter.UpdateCommand.Parameters.Add("@NAME", System.Data.DbType.String, 255, "NAME");
            adapter.UpdateCommand.Parameters.Add("@PAGE", System.Data.DbType.Int32, 4, "PAGE");
            adapter.UpdateCommand.Parameters.Add("@FILENAME", System.Data.DbType.String, 255, "FILENAME");
            adapter.UpdateCommand.Parameters.Add("@BACKMODE", System.Data.DbType.Int32, 4, "BACKMODE");
            adapter.UpdateCommand.Parameters.Add("@BACKCOLOR", System.Data.DbType.String, 16, "BACKCOLOR");
            adapter.UpdateCommand.Parameters.Add("@GRADIENTCOLOR1", System.Data.DbType.String, 16, "GRADIENTCOLOR1");
            adapter.UpdateCommand.Parameters.Add("@GRADIENTCOLOR2", System.Data.DbType.String, 16, "GRADIENTCOLOR2");
            adapter.UpdateCommand.Parameters.Add("@PICTUREFILENAME", System.Data.DbType.String, 255, "PICTUREFILENAME");
            adapter.UpdateCommand.Parameters.Add("@DEFAULTSIZE", System.Data.DbType.Int32, 4, "DEFAULTSIZE");
            adapter.UpdateCommand.Parameters.Add("@SHOWBOOKMARK", System.Data.DbType.Int32, 4, "SHOWBOOKMARK");
            adapter.UpdateCommand.Parameters.Add("@SHOWTHUMBNAIL", System.Data.DbType.Int32, 4, "SHOWTHUMBNAIL");
            adapter.UpdateCommand.Parameters.Add("@ZOOMRATE", System.Data.DbType.Int32, 4, "ZOOMRATE");
            adapter.UpdateCommand.Parameters.Add("@BORDERCOLOR", System.Data.DbType.String, 16, "BORDERCOLOR");
            adapter.UpdateCommand.Parameters.Add("@BORDERTHICKNESS", System.Data.DbType.Int32, 4, "BORDERTHICKNESS");
            adapter.UpdateCommand.Parameters.Add("@CORNERRADIUS", System.Data.DbType.Double, 8, "CORNERRADIUS");
            adapter.UpdateCommand.Parameters.Add("@BORDERPADDING", System.Data.DbType.Double, 8, "BORDERPADDING");
            adapter.UpdateCommand.Parameters.Add("@PDFLEFT", System.Data.DbType.Int32, 4, "PDFLEFT");
            adapter.UpdateCommand.Parameters.Add("@PDFTOP", System.Data.DbType.Int32, 4, "PDFTOP");
            adapter.UpdateCommand.Parameters.Add("@PDFWIDTH", System.Data.DbType.Int32, 4, "PDFWIDTH");
            adapter.UpdateCommand.Parameters.Add("@PDFHEIGHT", System.Data.DbType.Int32, 4, "PDFHEIGHT");
            adapter.UpdateCommand.Parameters.Add("@BORDERSHWDOWENABLED", System.Data.DbType.Int32, 4, "BORDERSHWDOWENABLED");
            adapter.UpdateCommand.Parameters.Add("@BORDERSHADOWDEPTH", System.Data.DbType.Double, 8, "BORDERSHADOWDEPTH");
            adapter.UpdateCommand.Parameters.Add("@BORDERSHADOWDIRECTION", System.Data.DbType.Double, 8, "BORDERSHADOWDIRECTION");
            adapter.UpdateCommand.Parameters.Add("@BORDERSHADOWCOLOR", System.Data.DbType.String, 16, "BORDERSHADOWCOLOR");
            adapter.UpdateCommand.Parameters.Add("@BORDERSHADOWOPACITY", System.Data.DbType.Double, 8, "BORDERSHADOWOPACITY");
            adapter.UpdateCommand.Parameters.Add("@BORDERSHADOWBLURRADIUS", System.Data.DbType.Double, 8, "BORDERSHADOWBLURRADIUS");
            adapter.UpdateCommand.Parameters.Add("@PDFROTATE", System.Data.DbType.Double, 8, "PDFROTATE");
            adapter.UpdateCommand.Parameters.Add("@TRANSITIONID", System.Data.DbType.Int32, 4, "TRANSITIONID");
            // The DataSet only holds the filled table for the duration of this call; nothing is
            // kept on the instance.
            dataSet = new System.Data.DataSet("SSI");
            // Fill runs the SELECT and loads every THUMBNAIL row into the first table, so time and
            // memory grow with the table's size.
            adapter.Fill(dataSet);
            System.Data.DataTable table = dataSet.Tables[0];
            System.Data.DataRow row;
            if (this.IsNew())
            {
                // The new row starts empty and is added before its fields are set; its Added state
                // routes it to InsertCommand when Update runs.
                row = table.NewRow();
                table.Rows.Add(row);
            }
            else
            {
                // Takes the first row whose ID equals PdfID and PAGE equals PageID, for example
                // PdfID 3 and PageID 2 give "ID = 3 AND PAGE = 2". If no row matches, indexing [0]
                // on the empty result throws IndexOutOfRangeException and nothing is saved.
                row = table.Select("ID = " + this.PdfID.ToString() + " AND PAGE = " + this.PageID.ToString())[0];
            }

            // Assigning to an existing row marks it Modified, which routes it to UpdateCommand;
            // every other loaded row stays unchanged and Update skips it.
            row["ID"] = this.PdfID;
            row["NAME"] = this.PdfName;
            row["PAGE"] = this.PageID;
            row["FILENAME"] = this.PdfFileName;
            row["BACKMODE"] = this.BackMode;
            row["BACKCOLOR"] = this.BackColor;
            row["GRADIENTCOLOR1"] = this.GradientColor1;
            row["GRADIENTCOLOR2"] = this.GradientColor2;
            row["PICTUREFILENAME"] = this.PictureFileName;
            row["DEFAULTSIZE"] = this.DefaultSize;
            // Booleans become 1 or 0 so that LoadFromReader's "== 1" test reads them back
            // correctly.
            row["SHOWBOOKMARK"] = this.ShowBookmark ? 1 : 0;
            row["SHOWTHUMBNAIL"] = this.ShowThumbnail ? 1 : 0;
            row["ZOOMRATE"] = this.ZoomIncrement;
            row["BORDERCOLOR"] = this.BorderColor;
            row["BORDERTHICKNESS"] = this.BorderThickness;
            row["CORNERRADIUS"] = this.CornerRadius;
            row["BORDERPADDING"] = this.BorderPadding;
            row["BORDERSHWDOWENABLED"] = this.BorderShadowEnabled;
            row["BORDERSHADOWDEPTH"] = this.BorderShadowDepth;
            row["BORDERSHADOWDIRECTION"] = this.BorderShadowDirection;
            row["BORDERSHADOWCOLOR"] = this.BorderShadowColor;
            row["BORDERSHADOWOPACITY"] = this.BorderShadowOpacity;
            row["BORDERSHADOWBLURRADIUS"] = this.BorderShadowBlurRadius;
            row["PDFLEFT"] = this.PdfLeft;
            row["PDFTOP"] = this.PdfTop;
            row["PDFWIDTH"] = this.PdfWidth;
            row["PDFHEIGHT"] = this.PdfHeight;
            row["PDFROTATE"] = this.Angle;
            row["TRANSITIONID"] = this.TransitionID;
            // Update walks the table's changed rows, running InsertCommand for added rows and
            // UpdateCommand for modified ones, and takes each parameter value from its mapped
            // source column.
            adapter.Update(dataSet);
            return true;
        }

        /// <summary>
        /// Closes the shared reader if it is still open, and repeated calls are harmless. If the
        /// field is null, because no reader was opened or Dispose already ran, it throws
        /// NullReferenceException.
        /// </summary>
        public void CloseIfOpen()
        {
            if (!this.reader.IsClosed)
            {
                this.reader.Close();
            }
        }

        /// <summary>
        /// Deletes every THUMBNAIL row whose NAME equals the lowercased name, with single quotes
        /// doubled as in HasRecordNamed, and returns true if at least one row was removed. It runs
        /// its own command and leaves the shared reader untouched.
        /// </summary>
        public bool RemoveRecordNamed(string name)
        {
            int count = 0;
            int ordinal = 0;
            string query = "DELETE FROM THUMBNAIL WHERE NAME='" + name.ToLower().Replace("'", "''") + "'";
            SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = query;
            count = command.ExecuteNonQuery();
            return count > 0;
        }
    }
}
