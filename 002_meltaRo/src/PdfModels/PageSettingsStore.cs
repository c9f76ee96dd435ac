/*
 * Maps one row of the tPages table to a set of page display settings (file, background, border,
 * shadow, placement, angle, transition) and runs the SQL that reads, counts, deletes and writes
 * those rows over the shared meltaRo.App.Connection. Reading takes two steps. OpenPageReader or
 * OpenPageItemReader leaves a data reader in m_data, then each LoadPageSettings call advances it
 * one row and copies that row's columns into the properties, and CloseReaderIfOpen or Dispose ends
 * it. HasPageNamed, ReadNextPageId and TryLoadPageByName also park their reader in m_data but
 * close it before returning. SavePageSettings goes the other way, pushing the properties into a
 * DataTable row through a data adapter, with the IsNew flag choosing between the new-row and
 * existing-row paths.
 */
using System;
using System.Text;
using System.Data.SQLite;
using System.Data;

namespace PdfModels
{
    /// <summary>
    /// Holds no connection of its own: every command is built on meltaRo.App.Connection, so that
    /// connection has to be open before any query method runs. IDisposable is implemented to
    /// release the reader kept in m_data.
    /// </summary>
    internal class PageSettingsStore : IDisposable
    {
        /// <summary>
        /// The reader from the most recent query method, kept as Object and cast to DbDataReader at
        /// each use; it is null until a query runs and again after Dispose.
        /// </summary>
        private Object m_data;
        /// <summary>
        /// Chooses the save path: true makes SavePageSettings add a new DataTable row, false makes
        /// it take the first existing row. It starts false and changes only through SetIsNew; none
        /// of the loading methods set it.
        /// </summary>
        private bool mbIsNew;
        private int iPdfID;
        private String strPdfName;
        private int iPageID;
        private String strPdfFileName;
        private int iDefaultSize;
        private bool bShowBookmark;
        private bool bShowThumbnail;
        private int iZoomIncrement;
        private int iBackMode;
        private String strBackColor;
        private String strGradientColor1;
        private String strGradientColor2;
        private String strPictureFileName;
        private String strBorderColor;
        private int iBorderThickness;
        private double dCornorRadius;
        private double dBorderPadding;
        private bool bBorderShadowEnabled;
        private double dBorderShadowDepth;
        private double dBorderShadowDirection;
        private String strBorderShadowColor;
        private double dBorderShadowOpacity;
        private double dBorderShadowBlurRadius;
        /// <summary>
        /// These four are doubles in memory, but LoadPageSettings reads them with GetInt32 and
        /// SavePageSettings binds them as Int32 parameters, so the table holds them as whole
        /// numbers.
        /// </summary>
        private double dPdfWidth;
        private double dPdfHeight;
        private double dPdfLeft;
        private double dPdfTop;
        private double dAngle;
        private int iTransitionID;


        /// <summary>
        /// A second call does nothing, because the first one sets m_data to null after disposing
        /// the reader. Commands created by the query methods are not kept by this object and are
        /// not disposed here.
        /// </summary>
        public void Dispose()
        {
            if(m_data != null)
                ((System.Data.Common.DbDataReader)m_data).Dispose();
            m_data=null;
        }

        public bool IsNew()
        {
            return mbIsNew;
        }

        /// <summary>
        /// Callers set this before SavePageSettings to pick between adding a row and reusing one;
        /// loading a page does not change it.
        /// </summary>
        public void SetIsNew(bool value)
        {
            mbIsNew = value;
        }

        public int PdfID
        {
            get { return iPdfID; }
            set { iPdfID = value; }
        }

        public String PdfName
        {
            get { return strPdfName; }
            set { strPdfName = value; }
        }

        public int PageID
        {
            get { return iPageID; }
            set { iPageID = value; }
        }

        public String PdfFileName
        {
            get { return strPdfFileName; }
            set { strPdfFileName = value; }
        }

        public int DefaultSize
        {
            get { return iDefaultSize; }
            set { iDefaultSize = value; }
        }

        /// <summary>
        /// Stored in the table as integer 1 or 0; LoadPageSettings treats only 1 as true, so any
        /// other stored number reads back as false.
        /// </summary>
        public Boolean ShowBookmark
        {
            get { return bShowBookmark; }
            set { bShowBookmark = value; }
        }

        public bool ShowThumbnail
        {
            get { return bShowThumbnail; }
            set { bShowThumbnail = value; }
        }

        public int ZoomIncrement
        {
            get { return iZoomIncrement; }
            set { iZoomIncrement = value; }
        }

        public int BackMode
        {
            get { return iBackMode; }
            set { iBackMode = value; }
        }

        public String BackColor
        {
            get { return strBackColor; }
            set { strBackColor = value; }
        }

        public String GradientColor1
        {
            get { return strGradientColor1; }
            set { strGradientColor1 = value; }
        }

        public String GradientColor2
        {
            get { return strGradientColor2; }
            set { strGradientColor2 = value; }
        }

        public String PictureFileName
        {
            get { return strPictureFileName; }
            set { strPictureFileName = value; }
        }

        public String BorderColor
        {
            get { return strBorderColor; }
            set { strBorderColor = value; }
        }

        public int BorderThickness
        {
            get { return iBorderThickness; }
            set { iBorderThickness = value; }
        }

        public double CornerRadius
        {
            get { return dCornorRadius; }
            set { dCornorRadius = value; }
        }

        public double BorderPadding
        {
            get { return dBorderPadding; }
            set { dBorderPadding = value; }
        }

        public Boolean BorderShadowEnabled
        {
            get { return bBorderShadowEnabled; }
            set { bBorderShadowEnabled = value; }
        }

        public double BorderShadowDepth
        {
            get { return dBorderShadowDepth; }
            set { dBorderShadowDepth = value; }
        }

        public double BorderShadowDirection
        {
            get { return dBorderShadowDirection; }
            set { dBorderShadowDirection = value; }
        }

        public String BorderShadowColor
        {
            get { return strBorderShadowColor; }
            set { strBorderShadowColor = value; }
        }

        public double BorderShadowOpacity
        {
            get { return dBorderShadowOpacity; }
            set { dBorderShadowOpacity = value; }
        }

        public double BorderShadowBlurRadius
        {
            get { return dBorderShadowBlurRadius; }
            set { dBorderShadowBlurRadius = value; }
        }

        public double PdfWidth
        {
            get { return dPdfWidth; }
            set { dPdfWidth = value; }
        }

        public double PdfHeight
        {
            get { return dPdfHeight; }
            set { dPdfHeight = value; }
        }

        public double PdfLeft
        {
            get { return dPdfLeft; }
            set { dPdfLeft = value; }
        }

        public double PdfTop
        {
            get { return dPdfTop; }
            set { dPdfTop = value; }
        }

        public double Angle
        {
            get { return dAngle; }
            set { dAngle = value; }
        }

        public int TransitionID
        {
            get { return iTransitionID; }
            set { iTransitionID = value; }
        }

        /// <summary>
        /// Returns the Resources2.StringTable entry for the id as object; every caller here casts
        /// it to string, so an entry of another type would throw InvalidCastException at that cast.
        /// </summary>
        internal static object LookupText(int id)
        {
            return Resources2.StringTable.Get(id);
        }

        /// <summary>
        /// Leaves the reader open in m_data over every row with the given PageID; nothing is read
        /// yet, so LoadPageSettings must be called to take each row in turn. For example, pageID 7
        /// ends the statement with PageID = 7.
        /// </summary>
        public void OpenPageReader(int pageID)
        {
            string strSQL = "SELECT * FROM tPages WHERE PageID = " + pageID.ToString();
            SQLiteCommand sqlCommand = new SQLiteCommand(meltaRo.App.Connection);
            sqlCommand.CommandText = strSQL;
            m_data = sqlCommand.ExecuteReader();
        }

        /// <summary>
        /// Narrows the same query to rows matching both ids, e.g. (7, 3) selects where PageID = 7
        /// AND PdfID = 3; no match shows up as LoadPageSettings returning false on its first call.
        /// </summary>
        public void OpenPageItemReader(int pageID, int pdfID)
        {
            string strSQL = "SELECT * FROM tPages WHERE PageID = " + pageID.ToString() + " AND PdfID = " + pdfID.ToString();
            SQLiteCommand sqlCommand = new SQLiteCommand(meltaRo.App.Connection);
            sqlCommand.CommandText = strSQL;
            m_data = sqlCommand.ExecuteReader();
        }

        /// <summary>
        /// Builds the statement from string-table text 22616, the name, and text 726, then looks
        /// only at the first result row and takes the integer in the column named by text 732. A
        /// null name throws NullReferenceException at ToLower before any SQL runs.
        /// </summary>
        public bool HasPageNamed(string name)
        {
            int count = 0;
            int index = 0;
            // The name is lowercased and each single quote doubled, the SQL escape for a quote
            // inside a quoted literal, e.g. Bob's Page becomes bob''s page.
            string strSQL = (string)LookupText(22616) + name.ToLower().Replace("'", "''") + (string)LookupText(726);
            SQLiteCommand sqlCommand = new SQLiteCommand(meltaRo.App.Connection);
            sqlCommand.CommandText = strSQL;
            // The reader is stored in m_data and closed below, so after this method m_data holds a
            // closed reader rather than null.
            m_data = sqlCommand.ExecuteReader();

            // Only the first row is read; count stays 0 when the query yields no row or the column
            // holds NULL.
            if (((System.Data.Common.DbDataReader)m_data).Read())
            {
                index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal((string)LookupText(732));
                if (!((System.Data.Common.DbDataReader)m_data).IsDBNull(index))
                    count = ((System.Data.Common.DbDataReader)m_data).GetInt32(index);
            }
            ((System.Data.Common.DbDataReader)m_data).Close();

            // Any positive value counts as a match, so 1 and 5 both give true; zero or a missing
            // row gives false.
            return count > 0;
        }

        /// <summary>
        /// Appends the project id and an OrderNumber lower bound to string-table text 22794 and
        /// runs it without reading results; e.g. (4, 10) ends the statement with 4 AND OrderNumber
        /// &gt;= 10, so rows with order number 10 or more are the ones touched. Returns the
        /// affected-row count that ExecuteNonQuery reports, 0 when nothing matched.
        /// </summary>
        public int ExecuteItemUpdate(int projectID, int orderid)
        {
            string strSQL = (string)LookupText(22794) + projectID.ToString() + " AND OrderNumber >= " + orderid.ToString();
            SQLiteCommand sqlCommand = new SQLiteCommand(meltaRo.App.Connection);
            sqlCommand.CommandText = strSQL;
            return sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes every tPages row with that PageID, whatever its PdfID, and returns how many were
        /// removed; 0 means no row had that id.
        /// </summary>
        public int DeletePage(int id)
        {
            string strSQL = "DELETE FROM tPages WHERE PageID=" + id.ToString();
            SQLiteCommand sqlCommand = new SQLiteCommand(meltaRo.App.Connection);
            sqlCommand.CommandText = strSQL;
            return sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs string-table text 22928 and returns the integer in the first row's column named by
        /// text 1002. The result is 0 both when the query yields no row and when that column is
        /// NULL, the same as a stored 0.
        /// </summary>
        public int ReadNextPageId()
        {
            int id = 0;
            int index = 0;
            string strSQL = (string)LookupText(22928);
            SQLiteCommand sqlCommand = new SQLiteCommand(meltaRo.App.Connection);
            sqlCommand.CommandText = strSQL;
            // Like HasPageNamed, this parks the reader in m_data and closes it below, so any
            // reader opened earlier for LoadPageSettings is no longer the one m_data refers to.
            m_data = sqlCommand.ExecuteReader();

            if (((System.Data.Common.DbDataReader)m_data).Read())
            {
                index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal((string)LookupText(1002));
                if (!((System.Data.Common.DbDataReader)m_data).IsDBNull(index))
                    id = ((System.Data.Common.DbDataReader)m_data).GetInt32(index);
            }
            ((System.Data.Common.DbDataReader)m_data).Close();

            return id;
        }

        /// <summary>
        /// Advances the reader left in m_data by one row and copies each column into the matching
        /// property; once no row remains it returns false and leaves the properties as they were.
        /// It needs a reader from OpenPageReader or OpenPageItemReader: with m_data null the Read
        /// call throws NullReferenceException. No column is null-checked, so every one of them must
        /// hold a value of the type it is read as.
        /// </summary>
        public bool LoadPageSettings()
        {
            int index = 0;
            if (!((System.Data.Common.DbDataReader)m_data).Read()) return false;

            // Each column is found by name through GetOrdinal, so the column order in tPages does
            // not matter, but a missing or renamed column makes GetOrdinal throw.
            index =((System.Data.Common.DbDataReader)m_data).GetOrdinal("PdfID");
            PdfID = ((System.Data.Common.DbDataReader)m_data).GetInt32(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("Name");
            // The Name column fills PdfName and FileName fills PdfFileName; SavePageSettings
            // writes them back to the same two columns.
            PdfName = ((System.Data.Common.DbDataReader)m_data).GetString(index);


            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("PageID");
            PageID = ((System.Data.Common.DbDataReader)m_data).GetInt32(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("FileName");
            PdfFileName = ((System.Data.Common.DbDataReader)m_data).GetString(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("DefaultSize");
            DefaultSize = ((System.Data.Common.DbDataReader)m_data).GetInt32(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("ShowBookmark");
            // 1 becomes true; 0 or any other stored number becomes false.
            ShowBookmark = ((System.Data.Common.DbDataReader)m_data).GetInt32(index)==1;

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("ShowThumbnail");
            ShowThumbnail = ((System.Data.Common.DbDataReader)m_data).GetInt32(index) == 1;

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("ZoomIncrement");
            ZoomIncrement = ((System.Data.Common.DbDataReader)m_data).GetInt32(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("BackMode");
            BackMode = ((System.Data.Common.DbDataReader)m_data).GetInt32(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("BackColor");
            BackColor = ((System.Data.Common.DbDataReader)m_data).GetString(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("GradientColor1");
            GradientColor1 = ((System.Data.Common.DbDataReader)m_data).GetString(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("GradientColor2");
            GradientColor2 = ((System.Data.Common.DbDataReader)m_data).GetString(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("PictureFileName");
            PictureFileName = ((System.Data.Common.DbDataReader)m_data).GetString(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("PdfWidth");
            // Read as integers and widened to double, e.g. a stored 640 becomes 640.0.
            PdfWidth = ((System.Data.Common.DbDataReader)m_data).GetInt32(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("PdfHeight");
            PdfHeight = ((System.Data.Common.DbDataReader)m_data).GetInt32(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("PdfLeft");
            PdfLeft = ((System.Data.Common.DbDataReader)m_data).GetInt32(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("PdfTop");
            PdfTop = ((System.Data.Common.DbDataReader)m_data).GetInt32(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("BorderColor");
            BorderColor = ((System.Data.Common.DbDataReader)m_data).GetString(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("BorderThickness");
            BorderThickness = ((System.Data.Common.DbDataReader)m_data).GetInt32(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("CornerRadius");
            CornerRadius = ((System.Data.Common.DbDataReader)m_data).GetDouble(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("BorderPadding");
            BorderPadding = ((System.Data.Common.DbDataReader)m_data).GetDouble(index);


            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("BorderShadowEnabled");
            BorderShadowEnabled =((System.Data.Common.DbDataReader)m_data).GetInt32(index)==1;

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("BorderShadowDepth");
            BorderShadowDepth = ((System.Data.Common.DbDataReader)m_data).GetDouble(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("BorderShadowDirection");
            BorderShadowDirection = ((System.Data.Common.DbDataReader)m_data).GetDouble(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("BorderShadowColor");
            BorderShadowColor = ((System.Data.Common.DbDataReader)m_data).GetString(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("BorderShadowOpacity");
            BorderShadowOpacity = ((System.Data.Common.DbDataReader)m_data).GetDouble(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("BorderShadowBlurRadius");
            BorderShadowBlurRadius = ((System.Data.Common.DbDataReader)m_data).GetDouble(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("Angle");
            Angle = ((System.Data.Common.DbDataReader)m_data).GetDouble(index);

            index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal("TransitionID");
            TransitionID = ((System.Data.Common.DbDataReader)m_data).GetInt32(index);
            // True means exactly one row was copied; call again for the next row, or
            // CloseReaderIfOpen to finish.
            return true;
        }

        /// <summary>
        /// Closes the reader only while it is still open, so a reader already closed by a lookup
        /// method is not closed again. m_data must hold a reader: after Dispose it is null and the
        /// IsClosed check throws NullReferenceException.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            if(!((System.Data.Common.DbDataReader)m_data).IsClosed)
                ((System.Data.Common.DbDataReader)m_data).Close();
        }

        /// <summary>
        /// Sends the properties to tPages through a SQLiteDataAdapter: the select supplies only the
        /// table's column layout, one row is added or taken, filled from the properties, and Update
        /// passes it to the matching command. Update runs InsertCommand for a row in the Added
        /// state and UpdateCommand for a Modified one. It returns true whenever no exception is
        /// thrown, and database errors surface as exceptions.
        /// </summary>
        public bool SavePageSettings()
        {
            // WHERE 0 is false for every row in SQLite, so Fill creates a DataTable with the
            // columns of tPages and no data rows.
            string strSQL = "SELECT * FROM tPages WHERE 0";
            SQLiteCommand sqlCommand = new SQLiteCommand(meltaRo.App.Connection);
            sqlCommand.CommandText = strSQL;

            SQLiteDataAdapter updateData = new SQLiteDataAdapter(sqlCommand);

            // Each @ name matches its column, and the last argument of each Add names the
            // DataTable column whose current value the adapter binds at Update time; a column
            // added to this statement also needs its own Add line.
            updateData.InsertCommand = new SQLiteCommand("INSERT INTO tPages(PdfID,Name,PageID,FileName,BackMode,BackColor,GradientColor1,GradientColor2,"
                +"PictureFileName,DefaultSize,ShowBookmark,ShowThumbnail,ZoomIncrement,BorderColor,BorderThickness,CornerRadius,BorderPadding,BorderShadowEnabled,BorderShadowDepth,"
                +"BorderShadowDirection,BorderShadowColor,BorderShadowOpacity,BorderShadowBlurRadius,PdfLeft,PdfTop,PdfWidth,PdfHeight,Angle,TransitionID) VALUES "
                + "(@PdfID,@Name,@PageID,@FileName,@BackMode,@BackColor,@GradientColor1,@GradientColor2,@PictureFileName,@DefaultSize,"
                +"@ShowBookmark,@ShowThumbnail,@ZoomIncrement,@BorderColor,@BorderThickness,@CornerRadius,@BorderPadding,"
                +"@BorderShadowEnabled,@BorderShadowDepth,@BorderShadowDirection,@BorderShadowColor,@BorderShadowOpacity,"
                +"@BorderShadowBlurRadius,@PdfLeft,@PdfTop,@PdfWidth,@PdfHeight,@Angle,@TransitionID)", meltaRo.App.Connection);
            // The size arguments are 4 for Int32, 8 for Double, 16 for colour strings and 255 for
            // names and file paths.
            updateData.InsertCommand.Parameters.Add("@PdfID", DbType.Int32, 4, "PdfID");
            updateData.InsertCommand.Parameters.Add("@Name", DbType.String, 255, "Name");
            updateData.InsertCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            updateData.InsertCommand.Parameters.Add("@FileName", DbType.String, 255, "FileName");
            updateData.InsertCommand.Parameters.Add("@BackMode", DbType.Int32, 4, "BackMode");
            updateData.InsertCommand.Parameters.Add("@BackColor", DbType.String, 16, "BackColor");
            updateData.InsertCommand.Parameters.Add("@GradientColor1", DbType.String, 16, "GradientColor1");
            updateData.InsertCommand.Parameters.Add("@GradientColor2", DbType.String, 16, "GradientColor2");
            updateData.InsertCommand.Parameters.Add("@PictureFileName", DbType.String, 255, "PictureFileName");
            updateData.InsertCommand.Parameters.Add("@DefaultSize", DbType.Int32, 4, "DefaultSize");
            updateData.InsertCommand.Parameters.Add("@ShowBookmark", DbType.Int32, 4, "ShowBookmark");
            updateData.InsertCommand.Parameters.Add("@ShowThumbnail", DbType.Int32, 4, "ShowThumbnail");
            updateData.InsertCommand.Parameters.Add("@ZoomIncrement", DbType.Int32, 4, "ZoomIncrement");
            updateData.InsertCommand.Parameters.Add("@BorderColor", DbType.String, 16, "BorderColor");
            updateData.InsertCommand.Parameters.Add("@BorderThickness", DbType.Int32, 4, "BorderThickness");
            updateData.InsertCommand.Parameters.Add("@CornerRadius", DbType.Double, 8, "CornerRadius");
            updateData.InsertCommand.Parameters.Add("@BorderPadding", DbType.Double, 8, "BorderPadding");
            updateData.InsertCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            updateData.InsertCommand.Parameters.Add("@BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            updateData.InsertCommand.Parameters.Add("@BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            updateData.InsertCommand.Parameters.Add("@BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            updateData.InsertCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            updateData.InsertCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            updateData.InsertCommand.Parameters.Add("@PdfLeft", DbType.Int32, 4, "PdfLeft");
            updateData.InsertCommand.Parameters.Add("@PdfTop", DbType.Int32, 4, "PdfTop");
            updateData.InsertCommand.Parameters.Add("@PdfWidth", DbType.Int32, 4, "PdfWidth");
            updateData.InsertCommand.Parameters.Add("@PdfHeight", DbType.Int32, 4, "PdfHeight");
            updateData.InsertCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            updateData.InsertCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");


            // The WHERE clause matches on PdfID, so this writes the values to every tPages row
            // having the PdfID held in the DataRow, the same value it also sets.
            updateData.UpdateCommand = new SQLiteCommand("UPDATE tPages SET PdfID=@PdfID,Name=@Name,PageID = @PageID,FileName = @FileName,"
                +"BackMode = @BackMode,BackColor = @BackColor,GradientColor1 = @GradientColor1,"
                +"GradientColor2 = @GradientColor2,PictureFileName = @PictureFileName,DefaultSize = @DefaultSize,ShowBookmark = @ShowBookmark,ShowThumbnail = @ShowThumbnail,"
                +"ZoomIncrement = @ZoomIncrement,BorderColor = @BorderColor,BorderThickness = @BorderThickness,CornerRadius = @CornerRadius,BorderPadding = @BorderPadding,"
                +"BorderShadowEnabled = @BorderShadowEnabled,BorderShadowDepth = @BorderShadowDepth,BorderShadowDirection = @BorderShadowDirection,BorderShadowColor = @BorderShadowColor,"
                +"BorderShadowOpacity = @BorderShadowOpacity,BorderShadowBlurRadius = @BorderShadowBlurRadius,PdfLeft=@PdfLeft,PdfTop=@PdfTop,PdfWidth=@PdfWidth,PdfHeight=@PdfHeight,Angle=@Angle,TransitionID=@TransitionID "
                +" WHERE PdfID=@PdfID", meltaRo.App.Connection);
            updateData.UpdateCommand.Parameters.Add("@PdfID", DbType.Int32, 4, "PdfID");
            updateData.UpdateCommand.Parameters.Add("@Name", DbType.String, 255, "Name");
            updateData.UpdateCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            updateData.UpdateCommand.Parameters.Add("@FileName", DbType.String, 255, "FileName");
            updateData.UpdateCommand.Parameters.Add("@BackMode", DbType.Int32, 4, "BackMode");
            updateData.UpdateCommand.Parameters.Add("@BackColor", DbType.String, 16, "BackColor");
            updateData.UpdateCommand.Parameters.Add("@GradientColor1", DbType.String, 16, "GradientColor1");
            updateData.UpdateCommand.Parameters.Add("@GradientColor2", DbType.String, 16, "GradientColor2");
            updateData.UpdateCommand.Parameters.Add("@PictureFileName", DbType.String, 255, "PictureFileName");
            updateData.UpdateCommand.Parameters.Add("@DefaultSize", DbType.Int32, 4, "DefaultSize");
            updateData.UpdateCommand.Parameters.Add("@ShowBookmark", DbType.Int32, 4, "ShowBookmark");
            updateData.UpdateCommand.Parameters.Add("@ShowThumbnail", DbType.Int32, 4, "ShowThumbnail");
            updateData.UpdateCommand.Parameters.Add("@ZoomIncrement", DbType.Int32, 4, "ZoomIncrement");
            updateData.UpdateCommand.Parameters.Add("@BorderColor", DbType.String, 16, "BorderColor");
            updateData.UpdateCommand.Parameters.Add("@BorderThickness", DbType.Int32, 4, "BorderThickness");
            updateData.UpdateCommand.Parameters.Add("@CornerRadius", DbType.Double, 8, "CornerRadius");
            updateData.UpdateCommand.Parameters.Add("@BorderPadding", DbType.Double, 8, "BorderPadding");
            updateData.UpdateCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            updateData.UpdateCommand.Parameters.Add("@BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            updateData.UpdateCommand.Parameters.Add("@BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            updateData.UpdateCommand.Parameters.Add("@BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            updateData.UpdateCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            updateData.UpdateCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            updateData.UpdateCommand.Parameters.Add("@PdfLeft", DbType.Int32, 4, "PdfLeft");
            updateData.UpdateCommand.Parameters.Add("@PdfTop", DbType.Int32, 4, "PdfTop");
            updateData.UpdateCommand.Parameters.Add("@PdfWidth", DbType.Int32, 4, "PdfWidth");
            updateData.UpdateCommand.Parameters.Add("@PdfHeight", DbType.Int32, 4, "PdfHeight");
            updateData.UpdateCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            updateData.UpdateCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            // Fill places the result in a single DataTable inside the data set, reached below as
            // Tables[0].
            System.Data.DataSet ds = new System.Data.DataSet("tPages");
            updateData.Fill(ds);
            System.Data.DataTable dt = ds.Tables[0];
            System.Data.DataRow dtRow;

            // A row created by NewRow and added to the table is in the Added state, which routes
            // it to InsertCommand when Update runs.
            if (IsNew())
            {
                dtRow = dt.NewRow();
                dt.Rows.Add(dtRow);
            }
            else
                dtRow = dt.Rows[0];

            // Values are taken from the properties as they stand, so ids set or loaded earlier are
            // what reach the table.
            dtRow["PdfID"] = PdfID;
            dtRow["Name"] = PdfName;
            dtRow["PageID"] = PageID;
            dtRow["FileName"] = PdfFileName;
            dtRow["BackMode"] = BackMode;
            dtRow["BackColor"] = BackColor;
            dtRow["GradientColor1"] = GradientColor1;
            dtRow["GradientColor2"] = GradientColor2;
            dtRow["PictureFileName"] = PictureFileName;
            dtRow["DefaultSize"] = DefaultSize;
            // Written as 1 or 0 so that LoadPageSettings, which treats only 1 as true, reads the
            // same flag back.
            dtRow["ShowBookmark"] = ShowBookmark ? 1 : 0;
            dtRow["ShowThumbnail"] = ShowThumbnail ? 1 : 0;
            dtRow["ZoomIncrement"] = ZoomIncrement;
            dtRow["BorderColor"] = BorderColor;
            dtRow["BorderThickness"] = BorderThickness;
            dtRow["CornerRadius"] = CornerRadius;
            dtRow["BorderPadding"] = BorderPadding;
            dtRow["BorderShadowEnabled"] = BorderShadowEnabled;
            dtRow["BorderShadowDepth"] = BorderShadowDepth;
            dtRow["BorderShadowDirection"] = BorderShadowDirection;
            dtRow["BorderShadowColor"] = BorderShadowColor;
            dtRow["BorderShadowOpacity"] = BorderShadowOpacity;
            dtRow["BorderShadowBlurRadius"] = BorderShadowBlurRadius;
            dtRow["PdfLeft"] = PdfLeft;
            dtRow["PdfTop"] = PdfTop;
            dtRow["PdfWidth"] = PdfWidth;
            dtRow["PdfHeight"] = PdfHeight;
            dtRow["Angle"] = Angle;
            dtRow["TransitionID"] = TransitionID;
            // Update sends only rows whose state changed since Fill; one that is still Unchanged
            // produces no SQL.
            updateData.Update(ds);
            return true;
        }

        /// <summary>
        /// Uses the same lookup pattern as HasPageNamed with string-table text 27018 as the
        /// statement prefix: the lowercased, quote-doubled name is embedded, the first row's column
        /// named by text 732 is read, and a positive value returns true. No property is changed,
        /// and the reader in m_data is closed before returning, so reading rows afterwards needs a
        /// new Open call.
        /// </summary>
        public bool TryLoadPageByName(string name)
        {
            int count = 0;
            int index = 0;
            // A null name throws NullReferenceException at ToLower; a quote in the name is
            // doubled, e.g. it's becomes it''s.
            string strSQL = (string)LookupText(27018) + name.ToLower().Replace("'", "''") + (string)LookupText(726);
            SQLiteCommand sqlCommand = new SQLiteCommand(meltaRo.App.Connection);
            sqlCommand.CommandText = strSQL;
            m_data = sqlCommand.ExecuteReader();

            if (((System.Data.Common.DbDataReader)m_data).Read())
            {
                index = ((System.Data.Common.DbDataReader)m_data).GetOrdinal((string)LookupText(732));
                if (!((System.Data.Common.DbDataReader)m_data).IsDBNull(index))
                    count = ((System.Data.Common.DbDataReader)m_data).GetInt32(index);
            }
            ((System.Data.Common.DbDataReader)m_data).Close();

            // Zero, NULL or no row at all gives false.
            return count > 0;
        }
    }
}
