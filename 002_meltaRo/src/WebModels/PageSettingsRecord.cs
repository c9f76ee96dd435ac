/*
 * Maps one row of the SQLite table tblweb, holding a page's background, border, shadow, position,
 * angle and transition settings, onto a single object with one property per column. Reads work
 * through one shared data reader field. LoadPageById or OpenWebReader opens that reader,
 * LoadFromReader copies the current row into the fields and moves forward, and CloseIfOpen or
 * Dispose ends it. SavePageRecord goes the other way: it loads the whole table into a DataSet,
 * adds or locates the row, copies the fields in, and lets the adapter write it back. The other
 * methods run single SQL commands straight on the shared application connection.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace WebModels
{
    /// <summary>
    /// Holds one tblweb row in memory. It is disposable because the data reader it opens must be
    /// released by the caller.
    /// </summary>
    class PageSettingsRecord: IDisposable
    {
        /// <summary>
        /// Chooses between INSERT and UPDATE in SavePageRecord. It starts false, so a caller
        /// building a new page must call SetIsNewRecord(true) before saving, or the save will look
        /// for an existing row instead.
        /// </summary>
        private bool isNewRecord; public bool GetIsNewRecord() { return isNewRecord; } public void SetIsNewRecord(bool value) { isNewRecord = value; }

        private int          webId;  public int   WebID              { get { return webId;         }    set { webId  = value; } }
        /// <summary>
        /// The text columns are stored as object and cast back to string in each getter. The
        /// setters accept only strings, and LoadFromReader assigns only strings, so the cast holds.
        /// </summary>
        private object       webName;  public string WebName            { get { return (String)webName;         }    set { webName  = value; } }
        private int          pageId;  public int   PageID              { get { return pageId;         }    set { pageId  = value; } }
        private object       url;  public string URL                { get { return (String)url;         }    set { url  = value; } }
        private int          backMode;  public int   BackMode            { get { return backMode;         }    set { backMode  = value; } }
        private object       backColor;  public string BackColor          { get { return (String)backColor;         }    set { backColor  = value; } }
        private object       gradientColor1;  public string GradientColor1     { get { return (String)gradientColor1;         }    set { gradientColor1  = value; } }
        private object       gradientColor2;  public string GradientColor2     { get { return (String)gradientColor2;         }    set { gradientColor2  = value; } }
        private object       pictureFileName;  public string PictureFileName    { get { return (String)pictureFileName;         }    set { pictureFileName  = value; } }
        private object       borderColor;  public string BorderColor        { get { return (string)borderColor;         }    set { borderColor  = value; } }
        private int          borderThickness;  public int   BorderThickness     { get { return borderThickness;         }    set { borderThickness  = value; } }
        /// <summary>
        /// Backed by the BorderCornerRadius column. Both LoadFromReader and SavePageRecord map it
        /// under that longer name.
        /// </summary>
        private double       cornerRadius;  public Double CornerRadius      { get { return cornerRadius;         }    set { cornerRadius  = value; } }
        private double       borderPadding;  public Double BorderPadding           { get { return borderPadding;         }    set { borderPadding  = value; } }
        /// <summary>
        /// Read as true only when the stored integer is exactly 1. For example, a stored 0 or 2
        /// both give false.
        /// </summary>
        private bool         borderShadowEnabled;  public Boolean BorderShadowEnabled  { get { return borderShadowEnabled;         }    set { borderShadowEnabled = value; } }
        private double       borderShadowDepth;  public Double BorderShadowDepth     { get { return borderShadowDepth;         }    set { borderShadowDepth  = value; } }
        private double       borderShadowDirection;  public Double BorderShadowDirection { get { return borderShadowDirection;      }    set { borderShadowDirection  = value; } }
        private object       borderShadowColor;  public string BorderShadowColor     { get { return (string)borderShadowColor;      }    set { borderShadowColor  = value; } }
        private double       borderShadowOpacity;  public Double BorderShadowOpacity   { get { return borderShadowOpacity;      }    set { borderShadowOpacity  = value; } }
        private double       borderShadowBlurRadius;  public Double BorderShadowBlurRadius  { get { return borderShadowBlurRadius;      }    set { borderShadowBlurRadius  = value; } }
        private double       webWidth;  public Double WebWidth             { get { return webWidth;         }    set { webWidth  = value; } }
        private double       webHeight;  public Double WebHeight            { get { return webHeight;         }    set { webHeight  = value; } }
        private double       webLeft;  public Double WebLeft              { get { return webLeft;         }    set { webLeft  = value; } }
        private double       webTop;  public Double WebTop               { get { return webTop;         }    set { webTop  = value; } }
        private double       angle;  public Double Angle                { get { return angle;         }    set { angle  = value; } }
        /// <summary>
        /// Set to -1 by the constructor, so a record never loaded from the database carries -1
        /// rather than 0.
        /// </summary>
        private int          transitionId;  public int TransitionID         { get { return transitionId;         }    set { transitionId  = value; } }

        /// <summary>
        /// The one reader shared by the Load, Find and Read methods. Opening a new one replaces the
        /// reference, so only the most recent reader can be closed through CloseIfOpen or Dispose.
        /// </summary>
        private SQLiteDataReader dataReader;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose() {
            if (dataReader != null)
            {
                dataReader.Dispose();
                dataReader = null;
            }
        }

        /// <summary>
        /// Opens the shared reader on the rows selected by id. Call LoadFromReader afterwards to
        /// copy each row into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadPageById(int id)
        {
            // The SQL text is a prefix from the string table with the id's decimal digits appended
            // directly after it.
            string sql = GetResourceString(59864) + id.ToString();
            SQLiteCommand command = new SQLiteCommand(meltaRo.
                                                     App.Connection);
            command.CommandText = sql;
            // The reader is left open on purpose for LoadFromReader to consume.
            dataReader = command.ExecuteReader();
        }

        /// <summary>
        /// Opens the shared reader on every tblweb row with this WebID and PageID pair. Repeated
        /// LoadFromReader calls then walk those rows in order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenWebReader(int webId, int pageId)
        {
            // Both ids are integers, so the concatenated text contains only digits. For example,
            // (3, 7) gives "... where WebID=3 and PageID=7".
            string sql = "select * from tblweb where WebID=" + webId + " and PageID=" + pageId;
            SQLiteCommand command = new SQLiteCommand(meltaRo.
                                                     App.Connection);
            command.CommandText = sql;
            dataReader = command.ExecuteReader();
        }

        /// <summary>
        /// Checks whether any row's PictureFileName matches name, ignoring case, and holds a usable
        /// ID. It opens and closes the shared reader itself, so it must not be called while
        /// LoadFromReader is still walking a reader. name must not be null, because ToLower is
        /// called on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FindPageByName(string name) {
            int columnIndex = 0;
            int id  = 0;
            // Case is ignored by lowering both sides: SQLite's lower() on the column and ToLower
            // on the argument.
            String sql = "Select ID from tblweb where lower(PictureFileName)=@Filename";
            SQLiteCommand command = new SQLiteCommand(meltaRo.
App.Connection);
            command.CommandText = sql;
            // The name is passed as a parameter rather than concatenated, so quotes inside a file
            // name do not change the statement.
            command.Parameters.AddWithValue("@Filename", name.ToLower());
dataReader = command.ExecuteReader();
// Only the first matching row is examined; every path out of the loop is a break.
while(dataReader.Read())
{
    columnIndex = dataReader.GetOrdinal("ID");
    // A NULL ID leaves id at 0, which the test below reports as not found.
    if (dataReader.IsDBNull(columnIndex)) break;
    id = dataReader.GetInt32(columnIndex);
    break;
}

dataReader.Close();
// Found means a positive ID. For example, a match whose ID is 12 returns true, while no match, a
// NULL ID or an ID of 0 returns false.
if (id > 0) return true;
return false;
        }

        /// <summary>
        /// Runs one update, built from a string-table prefix, on the tblweb row whose ID is id. It
        /// returns the number of rows changed, as reported by ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RunUpdateForRange(int value, int id)
        {
            // value is appended right after the prefix, then the ID filter is appended. For
            // example, value 5 and id 9 give "<prefix>5 where ID=9".
            string sql = GetResourceString(60184) + value.ToString() + " where ID=" + id.ToString();
            SQLiteCommand command = new SQLiteCommand(meltaRo.App.Connection);
            command.CommandText = sql;
            // A result of 0 means no row had that ID.
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs a statement made of a string-table prefix followed by pageId and returns the
        /// affected row count. It does not touch the shared reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteByPage(int pageId)
        {
            string sql = GetResourceString(60250) + pageId.ToString();
            SQLiteCommand command = new SQLiteCommand(meltaRo.App.Connection);
            command.CommandText = sql;
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the largest ID in tblweb, despite its name, or 0 when the table is empty. It
        /// uses and then closes the shared reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadFirstPageId()
        {
            int result = 0;
            int columnIndex = 0;
            // Max over an empty table yields a single row with a NULL MaxID, rather than no row at
            // all.
            String sql = "Select Max(ID) MaxID from tblweb";
            SQLiteCommand command = new SQLiteCommand(meltaRo.
                                                   App.Connection);
            command.CommandText = sql;
            dataReader = command.ExecuteReader();
            while (dataReader.Read())
            {
                columnIndex = dataReader.GetOrdinal("MaxID");
                // The NULL case from an empty table stops here, so result stays 0. For example,
                // IDs 3, 8 and 5 give 8, and no rows give 0.
                if (dataReader.IsDBNull(columnIndex)) break;
                result = dataReader.GetInt32(columnIndex);
                break;
            }
            dataReader.Close();
            return result;
        }

        /// <summary>
        /// Advances the shared reader one row and copies every column into the fields. It returns
        /// false once rows run out, and then the fields keep their previous values. A reader must
        /// already be open through LoadPageById or OpenWebReader. The columns are read by name with
        /// no NULL checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool LoadFromReader()
        {
            int columnIndex = 0;
            // Checked first so that a finished reader ends a caller's while loop without touching
            // any column.
            if (!dataReader.Read()) return false;
            columnIndex = dataReader.GetOrdinal("PageID");
            this.pageId = dataReader.GetInt32(columnIndex);
            columnIndex = dataReader.GetOrdinal("WebID");
            this.webId = dataReader.GetInt32(columnIndex);
            columnIndex = dataReader.GetOrdinal("WebName");
            this.webName = dataReader.GetString(columnIndex);
            columnIndex = dataReader.GetOrdinal("URL");
            this.url = dataReader.GetString(columnIndex);
            columnIndex = dataReader.GetOrdinal("BackMode");
            this.backMode = dataReader.GetInt32(columnIndex);
            columnIndex = dataReader.GetOrdinal("BackColor");
            this.backColor = dataReader.GetString(columnIndex);
            columnIndex = dataReader.GetOrdinal("GradientColor1");
            this.gradientColor1 = dataReader.GetString(columnIndex);
            columnIndex = dataReader.GetOrdinal("GradientColor2");
            this.gradientColor2 = dataReader.GetString(columnIndex);
            columnIndex = dataReader.GetOrdinal("PictureFileName");
            this.pictureFileName = dataReader.GetString(columnIndex);
            columnIndex = dataReader.GetOrdinal("BorderColor");
            this.borderColor = dataReader.GetString(columnIndex);
            columnIndex = dataReader.GetOrdinal("BorderThickness");
            this.borderThickness = dataReader.GetInt32(columnIndex);
            // Column name and field name differ here: BorderCornerRadius feeds cornerRadius.
            columnIndex = dataReader.GetOrdinal("BorderCornerRadius");
            this.cornerRadius = dataReader.GetDouble(columnIndex);
            columnIndex = dataReader.GetOrdinal("BorderPadding");
            borderPadding = dataReader.GetDouble(columnIndex);
            columnIndex = dataReader.GetOrdinal("BorderShadowEnabled");
            // The stored value is read as an integer and compared with 1 to give the flag.
            this.borderShadowEnabled = (dataReader.GetInt32(columnIndex) == 1);
            columnIndex = dataReader.GetOrdinal("BorderShadowDepth");
            this.borderShadowDepth = dataReader.GetDouble(columnIndex);
            columnIndex = dataReader.GetOrdinal("BorderShadowDirection");
            this.borderShadowDirection = dataReader.GetDouble(columnIndex);
            columnIndex = dataReader.GetOrdinal("BorderShadowColor");
            this.borderShadowColor = dataReader.GetString(columnIndex);
            columnIndex = dataReader.GetOrdinal("BorderShadowOpacity");
            this.borderShadowOpacity = dataReader.GetDouble(columnIndex);
            columnIndex = dataReader.GetOrdinal("BorderShadowBlurRadius");
            this.borderShadowBlurRadius = dataReader.GetDouble(columnIndex);
            columnIndex = dataReader.GetOrdinal("WebLeft");
            // The four position and size columns are read as integers and widened into the double
            // fields, so a fractional stored value is not expected by this read.
            this.webLeft = dataReader.GetInt32(columnIndex);
            columnIndex = dataReader.GetOrdinal("WebTop");
            this.webTop = dataReader.GetInt32(columnIndex);
            columnIndex = dataReader.GetOrdinal("WebWidth");
            this.webWidth = dataReader.GetInt32(columnIndex);
            columnIndex = dataReader.GetOrdinal("WebHeight");
            this.webHeight = dataReader.GetInt32(columnIndex);
            columnIndex = dataReader.GetOrdinal("Angle");
            this.angle = dataReader.GetDouble(columnIndex);
            columnIndex = dataReader.GetOrdinal("TransitionID");
            transitionId = dataReader.GetInt32(columnIndex);
            return true;            
        }

        /// <summary>
        /// Writes this object's fields to tblweb through a DataAdapter. It inserts a new row when
        /// isNewRecord is set, and otherwise updates the existing row with this WebID and PageID.
        /// It always returns true when no exception occurs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean SavePageRecord()
        {
            String sql = "Select * from tblweb";
            SQLiteCommand command = new SQLiteCommand(meltaRo.App.Connection);
            command.CommandText = sql;
            // The select command fills the DataSet. The INSERT and UPDATE commands below run
            // later, inside adapter.Update.
            var adapter = new SQLiteDataAdapter(command);
// ID is not in the insert list, so a new row is written without an explicit ID.
adapter.InsertCommand = new SQLiteCommand("Insert Into tblweb (WebID,WebName,PageID,URL,BackMode,BackColor,GradientColor1,GradientColor2,PictureFileName,BorderColor,BorderThickness,BorderCornerRadius,BorderPadding,BorderShadowEnabled,BorderShadowDepth,BorderShadowDirection,BorderShadowColor,BorderShadowOpacity,BorderShadowBlurRadius,WebLeft,WebTop,WebWidth,WebHeight,Angle,TransitionID) Values (@WebID,@WebName,@PageID,@URL,@BackMode,@BackColor,@GradientColor1,@GradientColor2,@PictureFileName,@BorderColor,@BorderThickness,@BorderCornerRadius,@BorderPadding,@BorderShadowEnabled,@BorderShadowDepth,@BorderShadowDirection,@BorderShadowColor,@BorderShadowOpacity,@BorderShadowBlurRadius,@WebLeft,@WebTop,@WebWidth,@WebHeight,@Angle,@TransitionID)", meltaRo.App.Connection);

// Each parameter's last argument names the DataTable column its value is taken from when the
// adapter writes a row. Renaming a column therefore means changing it here, in the UPDATE list and
// in the row assignments below.
adapter.InsertCommand.Parameters.Add("@WebID", System.Data.DbType.Int32, 4, "WebID");
adapter.InsertCommand.Parameters.Add("@WebName", System.Data.DbType.String, 255, "WebName");
adapter.InsertCommand.Parameters.Add("@PageID", System.Data.DbType.Int32, 4, "PageID");
adapter.InsertCommand.Parameters.Add("@URL", System.Data.DbType.String, 255, "URL");
adapter.InsertCommand.Parameters.Add("@BackMode", System.Data.DbType.Int32, 4, "BackMode");
adapter.InsertCommand.Parameters.Add("@BackColor", System.Data.DbType.String, 16, "BackColor");
adapter.InsertCommand.Parameters.Add("@GradientColor1", System.Data.DbType.String, 16, "GradientColor1");
adapter.InsertCommand.Parameters.Add("@GradientColor2", System.Data.DbType.String, 16, "GradientColor2");
adapter.InsertCommand.Parameters.Add("@PictureFileName", System.Data.DbType.String, 255, "PictureFileName");
adapter.InsertCommand.Parameters.Add("@BorderColor", System.Data.DbType.String, 16, "BorderColor");
adapter.InsertCommand.Parameters.Add("@BorderThickness", System.Data.DbType.Int32, 4, "BorderThickness");
adapter.InsertCommand.Parameters.Add("@BorderCornerRadius", System.Data.DbType.Double, 8, "BorderCornerRadius");
adapter.InsertCommand.Parameters.Add("@BorderPadding", System.Data.DbType.Double, 8, "BorderPadding");
adapter.InsertCommand.Parameters.Add("@BorderShadowEnabled", System.Data.DbType.Int32, 4, "BorderShadowEnabled");
adapter.InsertCommand.Parameters.Add("@BorderShadowDepth", System.Data.DbType.Double, 8, "BorderShadowDepth");
adapter.InsertCommand.Parameters.Add("@BorderShadowDirection", System.Data.DbType.Double, 8, "BorderShadowDirection");
adapter.InsertCommand.Parameters.Add("@BorderShadowColor", System.Data.DbType.String, 16, "BorderShadowColor");
adapter.InsertCommand.Parameters.Add("@BorderShadowOpacity", System.Data.DbType.Double, 8, "BorderShadowOpacity");
adapter.InsertCommand.Parameters.Add("@BorderShadowBlurRadius", System.Data.DbType.Double, 8, "BorderShadowBlurRadius");
adapter.InsertCommand.Parameters.Add("@WebLeft", System.Data.DbType.Int32, 4, "WebLeft");
adapter.InsertCommand.Parameters.Add("@WebTop", System.Data.DbType.Int32, 4, "WebTop");
adapter.InsertCommand.Parameters.Add("@WebWidth", System.Data.DbType.Int32, 4, "WebWidth");
adapter.InsertCommand.Parameters.Add("@WebHeight", System.Data.DbType.Int32, 4, "WebHeight");
adapter.InsertCommand.Parameters.Add("@Angle", System.Data.DbType.Double, 8, "Angle");
adapter.InsertCommand.Parameters.Add("@TransitionID", System.Data.DbType.Int32, 4, "TransitionID");

// Same column list as the insert, plus a trailing ID filter. The adapter runs this only for rows
// the DataTable marks as modified.
var updateCommand = new SQLiteCommand("Update tblweb Set WebID=@WebID,WebName=@WebName,PageID=@PageID,URL=@URL,BackMode=@BackMode,BackColor=@BackColor,GradientColor1=@GradientColor1,GradientColor2=@GradientColor2,PictureFileName=@PictureFileName,BorderColor=@BorderColor,BorderThickness=@BorderThickness,BorderCornerRadius=@BorderCornerRadius,BorderPadding=@BorderPadding,BorderShadowEnabled=@BorderShadowEnabled,BorderShadowDepth=@BorderShadowDepth,BorderShadowDirection=@BorderShadowDirection,BorderShadowColor=@BorderShadowColor,BorderShadowOpacity=@BorderShadowOpacity,BorderShadowBlurRadius=@BorderShadowBlurRadius,WebLeft=@WebLeft,WebTop=@WebTop,WebWidth=@WebWidth,WebHeight=@WebHeight,Angle=@Angle,TransitionID=@TransitionID where ID=@ID",meltaRo.App.Connection);
adapter.UpdateCommand = updateCommand;
adapter.UpdateCommand.Parameters.Add("@WebID", System.Data.DbType.Int32, 4, "WebID");
adapter.UpdateCommand.Parameters.Add("@WebName", System.Data.DbType.String, 255, "WebName");
adapter.UpdateCommand.Parameters.Add("@PageID", System.Data.DbType.Int32, 4, "PageID");
adapter.UpdateCommand.Parameters.Add("@URL", System.Data.DbType.String, 255, "URL");
adapter.UpdateCommand.Parameters.Add("@BackMode", System.Data.DbType.Int32, 4, "BackMode");
adapter.UpdateCommand.Parameters.Add("@BackColor", System.Data.DbType.String, 16, "BackColor");
adapter.UpdateCommand.Parameters.Add("@GradientColor1", System.Data.DbType.String, 16, "GradientColor1");
adapter.UpdateCommand.Parameters.Add("@GradientColor2", System.Data.DbType.String, 16, "GradientColor2");
adapter.UpdateCommand.Parameters.Add("@PictureFileName", System.Data.DbType.String, 255, "PictureFileName");
adapter.UpdateCommand.Parameters.Add("@BorderColor", System.Data.DbType.String, 16, "BorderColor");
adapter.UpdateCommand.Parameters.Add("@BorderThickness", System.Data.DbType.Int32, 4, "BorderThickness");
adapter.UpdateCommand.Parameters.Add("@BorderCornerRadius", System.Data.DbType.Double, 8, "BorderCornerRadius");
adapter.UpdateCommand.Parameters.Add("@BorderPadding", System.Data.DbType.Double, 8, "BorderPadding");
adapter.UpdateCommand.Parameters.Add("@BorderShadowEnabled", System.Data.DbType.Int32, 4, "BorderShadowEnabled");
adapter.UpdateCommand.Parameters.Add("@BorderShadowDepth", System.Data.DbType.Double, 8, "BorderShadowDepth");
adapter.UpdateCommand.Parameters.Add("@BorderShadowDirection", System.Data.DbType.Double, 8, "BorderShadowDirection");
adapter.UpdateCommand.Parameters.Add("@BorderShadowColor", System.Data.DbType.String, 16, "BorderShadowColor");
adapter.UpdateCommand.Parameters.Add("@BorderShadowOpacity", System.Data.DbType.Double, 8, "BorderShadowOpacity");
adapter.UpdateCommand.Parameters.Add("@BorderShadowBlurRadius", System.Data.DbType.Double, 8, "BorderShadowBlurRadius");
adapter.UpdateCommand.Parameters.Add("@WebLeft", System.Data.DbType.Int32, 4, "WebLeft");
adapter.UpdateCommand.Parameters.Add("@WebTop", System.Data.DbType.Int32, 4, "WebTop");
adapter.UpdateCommand.Parameters.Add("@WebWidth", System.Data.DbType.Int32, 4, "WebWidth");
adapter.UpdateCommand.Parameters.Add("@WebHeight", System.Data.DbType.Int32, 4, "WebHeight");
adapter.UpdateCommand.Parameters.Add("@Angle", System.Data.DbType.Double, 8, "Angle");
adapter.UpdateCommand.Parameters.Add("@TransitionID", System.Data.DbType.Int32, 4, "TransitionID");
// Its value comes from the ID column of the DataTable row, which was loaded by the Fill below, so
// updates target the row's own primary key rather than WebID and PageID.
adapter.UpdateCommand.Parameters.Add("@ID", System.Data.DbType.Int32, 4, "ID");
System.Data.DataSet dataSet = new System.Data.DataSet("WebCollectionTable");
// Loads the whole tblweb table into memory, so every save reads every row.
adapter.Fill(dataSet);
System.Data.DataTable table;
table = dataSet.Tables[0];
System.Data.DataRow row;
// Adding the new row marks it Added, and adapter.Update turns that into the INSERT.
if (isNewRecord) {
    row = table.NewRow();
    table.Rows.Add(row);
}
else {
    // Expects at least one row with this WebID and PageID. If more than one matches, only the
    // first returned is changed. If none matches, indexing [0] throws an exception before anything
    // is written.
    row = table.Select("WebID=" + this.webId + " and PageID=" + this.pageId)[0];
}
row[@"WebID"] = this.webId;
row[@"WebName"] = this.webName;
row[@"PageID"] = this.pageId;
row[@"URL"] = this.url;
row[@"BackMode"] = this.backMode;
row[@"BackColor"] = this.backColor;
row[@"GradientColor1"] = this.gradientColor1;
row[@"GradientColor2"] = this.gradientColor2;
row[@"PictureFileName"] = this.pictureFileName;
row[@"BorderColor"] = this.borderColor;
row[@"BorderThickness"] = this.borderThickness;
row[@"BorderCornerRadius"] = this.cornerRadius;
row[@"BorderPadding"] = this.borderPadding;
// The boolean is put into the row as it is, while LoadFromReader reads the same column back as an
// integer compared with 1.
row[@"BorderShadowEnabled"] = this.borderShadowEnabled;
row[@"BorderShadowDepth"] = this.borderShadowDepth;
row[@"BorderShadowDirection"] = this.borderShadowDirection;
row[@"BorderShadowColor"] = this.borderShadowColor;
row[@"BorderShadowOpacity"] = this.borderShadowOpacity;
row[@"BorderShadowBlurRadius"] = this.borderShadowBlurRadius;
row[@"WebLeft"] = this.webLeft;
row[@"WebTop"] = this.webTop;
row[@"WebWidth"] = this.webWidth;
row[@"WebHeight"] = this.webHeight;
row[@"Angle"] = this.angle;
row[@"TransitionID"] = this.transitionId;
// Runs the INSERT or the UPDATE for the one changed row. Unchanged rows in the DataSet are not
// written.
adapter.Update(dataSet);
return true;
        }

                /// <summary>
                /// Closes the shared reader unless it is already closed. It needs a reader to have
                /// been opened at least once, because the field is not checked for null here.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseIfOpen()
        {
// Skips the close when FindPageByName or ReadFirstPageId has already closed the reader.
if(!dataReader.IsClosed) {
    dataReader.Close();
}
        }

        /// <summary>
        /// Starts every text field at an empty string so that the string getters return "" rather
        /// than null on a fresh record. The transition id starts at -1, and isNewRecord stays
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public PageSettingsRecord()
        {
            pictureFileName = "";
            backColor = "";
            gradientColor1 = "";
            gradientColor2 = "";
            webName = "";
            url = "";
            borderShadowColor = "";
            borderColor = "";
            transitionId = -1;
        }

        /// <summary>
        /// Looks up SQL text by numeric id in Resources2.StringTable. It is used by LoadPageById,
        /// RunUpdateForRange and DeleteByPage.
        /// </summary>
        private static string GetResourceString(int id)
        {
            return Resources2.StringTable.Get(id);
        }
    }
}
