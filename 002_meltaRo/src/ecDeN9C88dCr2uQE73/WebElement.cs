/*
 * Maps one row of a SQLite table, whose columns describe a positioned element with an identifier,
 * name, page, URL, background, border, shadow, angle and transition, onto a class with matching
 * properties. Commands run against the shared App.Connection, and every SQL text, column name and
 * parameter name comes from StringResources by numeric key. Loading works in two steps:
 * OpenPageReader or OpenPageReaderByWebAndPage opens a reader kept in the instance, then each
 * LoadFromReader call copies the next row into the properties. Saving fills a DataSet through a
 * SQLiteDataAdapter, adds or edits one row depending on IsNew, and lets the adapter write it back.
 * Other methods run single-value queries or statements built by joining resource text with integer
 * arguments.
 */
namespace ecDeN9C88dCr2uQE73
{
    using System;
    using System.Data;
    using System.Data.SQLite;
    using meltaRo;

    /// <summary>
    /// Keeps one SQLiteDataReader at a time in a private field, and the read methods share it, so
    /// each open replaces the previous reader. Dispose releases that reader; commands and adapters
    /// created in the methods are not kept.
    /// </summary>
    internal class WebElement : IDisposable
    {
        /// <summary>
        /// Each constant is a StringResources key for a column name. The same keys are used for
        /// DataRow indexing in SaveToDatabase, for GetOrdinal in LoadFromReader and as parameter
        /// source columns, so changing one moves all three uses together.
        /// </summary>
        private const int WebIdColumn = 60398;
        private const int WebNameColumn = 60412;
        private const int PageIdColumn = 1084;
        private const int UrlColumn = 60430;
        private const int BackModeColumn = 1128;
        private const int BackColorColumn = 1148;
        private const int GradientColor1Column = 1170;
        private const int GradientColor2Column = 1202;
        private const int PictureFileNameColumn = 1234;
        private const int BorderColorColumn = 1268;
        private const int BorderThicknessColumn = 1294;
        private const int CornerRadiusColumn = 1328;
        private const int BorderPaddingColumn = 9396;
        private const int BorderShadowEnabledColumn = 1356;
        private const int BorderShadowDepthColumn = 1398;
        private const int BorderShadowDirectionColumn = 1436;
        private const int BorderShadowColorColumn = 1482;
        private const int BorderShadowOpacityColumn = 1520;
        private const int BorderShadowBlurRadiusColumn = 1562;
        private const int WebLeftColumn = 60440;
        private const int WebTopColumn = 60458;
        private const int WebWidthColumn = 60474;
        private const int WebHeightColumn = 60494;
        private const int AngleColumn = 2058;
        private const int TransitionIdColumn = 2072;

        /// <summary>
        /// Parameters for the adapter's insert command, one for each of the 25 column keys. Each
        /// entry gives the parameter name key, type, size and the source column the adapter reads
        /// the value from, and AddParameters adds them in this array order.
        /// </summary>
        private static readonly ParameterSpec[] InsertParameters =
        {
            new ParameterSpec(62044, DbType.Int32, 4, WebIdColumn),
            new ParameterSpec(62060, DbType.String, 255, WebNameColumn),
            new ParameterSpec(4530, DbType.Int32, 4, PageIdColumn),
            new ParameterSpec(62080, DbType.String, 255, UrlColumn),
            new ParameterSpec(4578, DbType.Int32, 4, BackModeColumn),
            new ParameterSpec(4600, DbType.String, 16, BackColorColumn),
            new ParameterSpec(4624, DbType.String, 16, GradientColor1Column),
            new ParameterSpec(4658, DbType.String, 16, GradientColor2Column),
            new ParameterSpec(4692, DbType.String, 255, PictureFileNameColumn),
            new ParameterSpec(4728, DbType.String, 16, BorderColorColumn),
            new ParameterSpec(4756, DbType.Int32, 4, BorderThicknessColumn),
            new ParameterSpec(4792, DbType.Double, 8, CornerRadiusColumn),
            new ParameterSpec(11218, DbType.Double, 8, BorderPaddingColumn),
            new ParameterSpec(4822, DbType.Int32, 4, BorderShadowEnabledColumn),
            new ParameterSpec(4866, DbType.Double, 8, BorderShadowDepthColumn),
            new ParameterSpec(4906, DbType.Double, 8, BorderShadowDirectionColumn),
            new ParameterSpec(4954, DbType.String, 16, BorderShadowColorColumn),
            new ParameterSpec(4994, DbType.Double, 8, BorderShadowOpacityColumn),
            new ParameterSpec(5038, DbType.Double, 8, BorderShadowBlurRadiusColumn),
            new ParameterSpec(62092, DbType.Int32, 4, WebLeftColumn),
            new ParameterSpec(62112, DbType.Int32, 4, WebTopColumn),
            new ParameterSpec(62130, DbType.Int32, 4, WebWidthColumn),
            new ParameterSpec(62152, DbType.Int32, 4, WebHeightColumn),
            new ParameterSpec(5568, DbType.Double, 8, AngleColumn),
            new ParameterSpec(5584, DbType.Int32, 4, TransitionIdColumn)
        };

        /// <summary>
        /// Same 25 columns as the insert list, but the four position and size entries come before
        /// the shadow entries here, while the insert list has them after the shadow entries. The
        /// update command's text from key 62176 is what these names and this order have to match.
        /// </summary>
        private static readonly ParameterSpec[] UpdateParameters =
        {
            new ParameterSpec(62044, DbType.Int32, 4, WebIdColumn),
            new ParameterSpec(62060, DbType.String, 255, WebNameColumn),
            new ParameterSpec(4530, DbType.Int32, 4, PageIdColumn),
            new ParameterSpec(62080, DbType.String, 255, UrlColumn),
            new ParameterSpec(4578, DbType.Int32, 4, BackModeColumn),
            new ParameterSpec(4600, DbType.String, 16, BackColorColumn),
            new ParameterSpec(4624, DbType.String, 16, GradientColor1Column),
            new ParameterSpec(4658, DbType.String, 16, GradientColor2Column),
            new ParameterSpec(4692, DbType.String, 255, PictureFileNameColumn),
            new ParameterSpec(4728, DbType.String, 16, BorderColorColumn),
            new ParameterSpec(4756, DbType.Int32, 4, BorderThicknessColumn),
            new ParameterSpec(4792, DbType.Double, 8, CornerRadiusColumn),
            new ParameterSpec(11218, DbType.Double, 8, BorderPaddingColumn),
            new ParameterSpec(62092, DbType.Int32, 4, WebLeftColumn),
            new ParameterSpec(62112, DbType.Int32, 4, WebTopColumn),
            new ParameterSpec(62130, DbType.Int32, 4, WebWidthColumn),
            new ParameterSpec(62152, DbType.Int32, 4, WebHeightColumn),
            new ParameterSpec(4822, DbType.Int32, 4, BorderShadowEnabledColumn),
            new ParameterSpec(4866, DbType.Double, 8, BorderShadowDepthColumn),
            new ParameterSpec(4906, DbType.Double, 8, BorderShadowDirectionColumn),
            new ParameterSpec(4954, DbType.String, 16, BorderShadowColorColumn),
            new ParameterSpec(4994, DbType.Double, 8, BorderShadowOpacityColumn),
            new ParameterSpec(5038, DbType.Double, 8, BorderShadowBlurRadiusColumn),
            new ParameterSpec(5568, DbType.Double, 8, AngleColumn),
            new ParameterSpec(5584, DbType.Int32, 4, TransitionIdColumn)
        };

        /// <summary>
        /// Sets every property except Angle and IsNew to an explicit start value, so a new instance
        /// saves empty strings rather than nulls in its text columns. Angle stays at 0.0 and IsNew
        /// at false by C# default.
        /// </summary>
        public WebElement()
        {
            // Runs before any property is assigned, so whatever the bootstrap call sets up is in
            // place for the rest of the constructor.
            LoadProvider();
            this.BackColor = "";
            this.BackMode = 0;
            this.BorderColor = "";
            this.BorderPadding = 0;
            this.BorderShadowBlurRadius = 0;
            this.BorderShadowColor = "";
            this.BorderShadowDepth = 0;
            this.BorderShadowDirection = 0;
            this.BorderShadowEnabled = false;
            this.BorderShadowOpacity = 0;
            this.BorderThickness = 0;
            this.CornerRadius = 0;
            this.GradientColor1 = "";
            this.GradientColor2 = "";
            this.PageID = 0;
            this.PictureFileName = "";
            // TransitionID starts at -1, unlike the other numeric properties, which start at 0.
            this.TransitionID = -1;
            this.URL = "";
            this.WebHeight = 0;
            this.WebID = 0;
            this.WebLeft = 0;
            this.WebName = "";
            this.WebTop = 0;
            this.WebWidth = 0;
        }

        /// <summary>
        /// Disposes only the kept reader and sets the field to null, so a second call returns at
        /// once. After Dispose, CloseReaderIfOpen and LoadFromReader would dereference null.
        /// </summary>
        public void Dispose()
        {
            if (this.reader == null)
                return;
            this.reader.Dispose();
            this.reader = null;
        }

        /// <summary>
        /// Chooses the branch in SaveToDatabase: true adds a new row, false edits the first row the
        /// select returns. The constructor never sets it, so a caller must set it to true before
        /// saving a new element.
        /// </summary>
        public bool IsNew { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public int WebID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public string WebName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public int PageID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public string URL { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public int BackMode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public string BackColor { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public string GradientColor1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public string GradientColor2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public string PictureFileName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public string BorderColor { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public int BorderThickness { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public double CornerRadius { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public double BorderPadding { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public bool BorderShadowEnabled { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public double BorderShadowDepth { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public double BorderShadowDirection { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public string BorderShadowColor { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public double BorderShadowOpacity { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public double BorderShadowBlurRadius { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Declared as double, but LoadFromReader reads this and the other three position and size
        /// columns with GetInt32, and the parameters for them are Int32, so loaded values are
        /// always whole numbers.
        /// </summary>
        public double WebWidth { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public double WebHeight { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public double WebLeft { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        public double WebTop { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Unlike the four position properties, the angle is read with GetDouble and bound as a
        /// Double parameter, so fractional angles survive a load.
        /// </summary>
        public double Angle { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Read and written as a 32-bit integer; the constructor's -1 is what a new element saves
        /// if the caller never sets it.
        /// </summary>
        public int TransitionID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Builds the query by appending the decimal text of pageId to the resource text, for
        /// example 7 gives that text followed by 7. The reader is left open in the field for
        /// LoadFromReader, and any reader already there is replaced, not closed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OpenPageReader(int pageId)
        {
            string str1 = LookupString(59864) + pageId.ToString();
            SQLiteCommand sqLiteCommand1 = new SQLiteCommand(App.Connection);
            sqLiteCommand1.CommandText = str1;
            // ExecuteReader needs App.Connection to be open. The command object is not kept, only
            // the reader it returns.
            this.reader = sqLiteCommand1.ExecuteReader();
        }

        /// <summary>
        /// Joins resource text, webId, the resource separator from key 514 and pageId into one
        /// statement, for example 3 and 7 give the prefix, 3, the separator and 7. Like
        /// OpenPageReader, it leaves the reader open for LoadFromReader.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OpenPageReaderByWebAndPage(int webId, int pageId)
        {
            string str = LookupString(59936) + webId.ToString() + LookupString(514) + pageId.ToString();
            SQLiteCommand sqLiteCommand = new SQLiteCommand(App.Connection);
            sqLiteCommand.CommandText = str;
            this.reader = sqLiteCommand.ExecuteReader();
        }

        /// <summary>
        /// Despite loading nothing into the properties, this runs a single-value query and reports
        /// whether the value read from its first row is greater than zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool TryLoadByName(string name)
        {
            int count = 0;
            int ordinal = 0;
            // Lowercases the name and doubles each single quote, the SQL way of writing a quote
            // inside a string literal, so "O'Brien" becomes "o''brien" between the two resource
            // texts.
            string cmdText = LookupString(60006) + name.ToLower().Replace("'", "''") + LookupString(726);
            SQLiteCommand sqLiteCommand = new SQLiteCommand(App.Connection);
            sqLiteCommand.CommandText = cmdText;
            this.reader = sqLiteCommand.ExecuteReader();
            // With no row, or a NULL in the column from key 732, count stays 0 and the method
            // returns false.
            if (this.reader.Read())
            {
                ordinal = this.reader.GetOrdinal(LookupString(732));
                if (!this.reader.IsDBNull(ordinal))
                    count = this.reader.GetInt32(ordinal);
            }
            // Closed before returning, so the field now holds a closed reader; LoadFromReader
            // cannot be used after this call without opening a page reader again.
            this.reader.Close();
            return count > 0;
        }

        /// <summary>
        /// Uses the same webId, separator and pageId layout as OpenPageReaderByWebAndPage but with
        /// the statement text from key 60184. Returns ExecuteNonQuery's count of affected rows, so
        /// 0 means no row matched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ExecuteUpdateByIds(int webId, int pageId)
        {
            string cmdText = LookupString(60184) + webId.ToString() + LookupString(514) + pageId.ToString();
            SQLiteCommand sqLiteCommand = new SQLiteCommand(App.Connection);
            sqLiteCommand.CommandText = cmdText;
            return sqLiteCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Appends the decimal text of WebID to the resource statement and returns the affected row
        /// count. The parameter shadows the WebID property, so the argument is used, not this
        /// instance's value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeleteByWebId(int WebID)
        {
            string cmdText = LookupString(60250) + WebID.ToString();
            SQLiteCommand sqLiteCommand = new SQLiteCommand(App.Connection);
            sqLiteCommand.CommandText = cmdText;
            return sqLiteCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads one integer from the first row of the query from key 60318, taking the column
        /// named by key 1002.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ReadFirstId()
        {
            // Stays 0 when the query returns no row or the column is NULL, so callers cannot tell
            // those cases from a stored 0.
            int num1 = 0;
            int ordinal = 0;
            string str = LookupString(60318);
            SQLiteCommand sqLiteCommand1 = new SQLiteCommand(App.Connection);
            sqLiteCommand1.CommandText = str;
            this.reader = sqLiteCommand1.ExecuteReader();
            if (this.reader.Read())
            {
                ordinal = this.reader.GetOrdinal(LookupString(1002));
                if (!this.reader.IsDBNull(ordinal))
                    num1 = this.reader.GetInt32(ordinal);
            }
            // Closed like in TryLoadByName, so the field keeps a closed reader afterwards.
            this.reader.Close();
            return num1;
        }

        /// <summary>
        /// Loads the rows of the select from key 60516 into a DataSet, sets one row from the
        /// properties and writes it back with the adapter. It returns true whenever it finishes;
        /// any failure surfaces as an exception from Fill or Update.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SaveToDatabase()
        {
            string cmdText = LookupString(60516);
            SQLiteCommand selectCommand = new SQLiteCommand(App.Connection);
            selectCommand.CommandText = cmdText;
            // The adapter uses this select for Fill, and the insert and update commands set next
            // for writing the changed row back.
            SQLiteDataAdapter sqLiteDataAdapter = new SQLiteDataAdapter(selectCommand);
            sqLiteDataAdapter.InsertCommand = new SQLiteCommand(LookupString(60560), App.Connection);
            // The parameters carry source column names, so on Update the adapter copies each value
            // from the matching DataRow column into the command.
            AddParameters(sqLiteDataAdapter.InsertCommand, InsertParameters);
            sqLiteDataAdapter.UpdateCommand = new SQLiteCommand(LookupString(62176), App.Connection);
            AddParameters(sqLiteDataAdapter.UpdateCommand, UpdateParameters);
            DataSet dataSet = new DataSet(LookupString(63598));
            // Fill creates the first table of the DataSet from the select's columns, which is why
            // the indexers below can address columns by name.
            sqLiteDataAdapter.Fill(dataSet);
            DataTable table = dataSet.Tables[0];
            DataRow row;
            // A new row is added to the table at once, so the adapter later sees it as Added and
            // runs the insert command. In the other branch the first filled row is edited and sent
            // with the update command; if the select returned no rows, Rows[0] throws.
            if (this.IsNew)
            {
                row = table.NewRow();
                table.Rows.Add(row);
            }
            else
                row = table.Rows[0];
            // Each assignment uses the same column key as LoadFromReader and the parameter lists,
            // so one property maps to one column in every direction.
            row[LookupString(WebIdColumn)] = (object)this.WebID;
            row[LookupString(WebNameColumn)] = (object)this.WebName;
            row[LookupString(PageIdColumn)] = (object)this.PageID;
            row[LookupString(UrlColumn)] = (object)this.URL;
            row[LookupString(BackModeColumn)] = (object)this.BackMode;
            row[LookupString(BackColorColumn)] = (object)this.BackColor;
            row[LookupString(GradientColor1Column)] = (object)this.GradientColor1;
            row[LookupString(GradientColor2Column)] = (object)this.GradientColor2;
            row[LookupString(PictureFileNameColumn)] = (object)this.PictureFileName;
            row[LookupString(BorderColorColumn)] = (object)this.BorderColor;
            row[LookupString(BorderThicknessColumn)] = (object)this.BorderThickness;
            row[LookupString(CornerRadiusColumn)] = (object)this.CornerRadius;
            row[LookupString(BorderPaddingColumn)] = (object)this.BorderPadding;
            // Stored as a boolean value here, while LoadFromReader reads the column back as an
            // integer and takes only 1 as true.
            row[LookupString(BorderShadowEnabledColumn)] = (object)this.BorderShadowEnabled;
            row[LookupString(BorderShadowDepthColumn)] = (object)this.BorderShadowDepth;
            row[LookupString(BorderShadowDirectionColumn)] = (object)this.BorderShadowDirection;
            row[LookupString(BorderShadowColorColumn)] = (object)this.BorderShadowColor;
            row[LookupString(BorderShadowOpacityColumn)] = (object)this.BorderShadowOpacity;
            row[LookupString(BorderShadowBlurRadiusColumn)] = (object)this.BorderShadowBlurRadius;
            row[LookupString(WebLeftColumn)] = (object)this.WebLeft;
            row[LookupString(WebTopColumn)] = (object)this.WebTop;
            row[LookupString(WebWidthColumn)] = (object)this.WebWidth;
            row[LookupString(WebHeightColumn)] = (object)this.WebHeight;
            row[LookupString(AngleColumn)] = (object)this.Angle;
            row[LookupString(TransitionIdColumn)] = (object)this.TransitionID;
            // Update runs the insert command for added rows and the update command for modified
            // rows; rows left unchanged are not written.
            sqLiteDataAdapter.Update(dataSet);
            return true;
        }

        /// <summary>
        /// Closes the kept reader if still open, leaving the field set. It dereferences the field
        /// without a null check, so it needs an earlier open and no Dispose since.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CloseReaderIfOpen()
        {
            if (!this.reader.IsClosed)
                this.reader.Close();
        }

        /// <summary>
        /// Advances the reader opened by OpenPageReader or OpenPageReaderByWebAndPage one row and
        /// copies that row into every property except IsNew. Call it repeatedly to walk the rows:
        /// it returns false once the reader has no more rows, and the properties then keep the
        /// previous row's values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool LoadFromReader()
        {
            if (!this.reader.Read())
                return false;
            // Each column is found by name with GetOrdinal, so the order of columns in the query
            // does not matter, but every named column must be present. No IsDBNull check is made,
            // so each column must hold a value of the type read.
            int ordinal1 = this.reader.GetOrdinal(LookupString(WebIdColumn));
            this.WebID = this.reader.GetInt32(ordinal1);
            int ordinal2 = this.reader.GetOrdinal(LookupString(WebNameColumn));
            this.WebName = this.reader.GetString(ordinal2);
            int ordinal3 = this.reader.GetOrdinal(LookupString(PageIdColumn));
            this.PageID = this.reader.GetInt32(ordinal3);
            int ordinal4 = this.reader.GetOrdinal(LookupString(UrlColumn));
            this.URL = this.reader.GetString(ordinal4);
            int ordinal5 = this.reader.GetOrdinal(LookupString(BackModeColumn));
            this.BackMode = this.reader.GetInt32(ordinal5);
            int ordinal6 = this.reader.GetOrdinal(LookupString(BackColorColumn));
            this.BackColor = this.reader.GetString(ordinal6);
            int ordinal7 = this.reader.GetOrdinal(LookupString(GradientColor1Column));
            this.GradientColor1 = this.reader.GetString(ordinal7);
            int ordinal8 = this.reader.GetOrdinal(LookupString(GradientColor2Column));
            this.GradientColor2 = this.reader.GetString(ordinal8);
            int ordinal9 = this.reader.GetOrdinal(LookupString(PictureFileNameColumn));
            this.PictureFileName = this.reader.GetString(ordinal9);
            int ordinal10 = this.reader.GetOrdinal(LookupString(BorderColorColumn));
            this.BorderColor = this.reader.GetString(ordinal10);
            int ordinal11 = this.reader.GetOrdinal(LookupString(BorderThicknessColumn));
            this.BorderThickness = this.reader.GetInt32(ordinal11);
            int ordinal12 = this.reader.GetOrdinal(LookupString(CornerRadiusColumn));
            this.CornerRadius = this.reader.GetDouble(ordinal12);
            int ordinal13 = this.reader.GetOrdinal(LookupString(BorderPaddingColumn));
            this.BorderPadding = this.reader.GetDouble(ordinal13);
            int ordinal14 = this.reader.GetOrdinal(LookupString(BorderShadowEnabledColumn));
            // Any stored value other than 1, such as 0 or 2, loads as false.
            this.BorderShadowEnabled = this.reader.GetInt32(ordinal14) == 1;
            int ordinal15 = this.reader.GetOrdinal(LookupString(BorderShadowDepthColumn));
            this.BorderShadowDepth = this.reader.GetDouble(ordinal15);
            int ordinal16 = this.reader.GetOrdinal(LookupString(BorderShadowDirectionColumn));
            this.BorderShadowDirection = this.reader.GetDouble(ordinal16);
            int ordinal17 = this.reader.GetOrdinal(LookupString(BorderShadowColorColumn));
            this.BorderShadowColor = this.reader.GetString(ordinal17);
            int ordinal18 = this.reader.GetOrdinal(LookupString(BorderShadowOpacityColumn));
            this.BorderShadowOpacity = this.reader.GetDouble(ordinal18);
            int ordinal19 = this.reader.GetOrdinal(LookupString(BorderShadowBlurRadiusColumn));
            this.BorderShadowBlurRadius = this.reader.GetDouble(ordinal19);
            int ordinal20 = this.reader.GetOrdinal(LookupString(WebLeftColumn));
            // GetInt32 gives a whole number that is widened into the double property, so a stored
            // 12 loads as 12.0.
            this.WebLeft = this.reader.GetInt32(ordinal20);
            int ordinal21 = this.reader.GetOrdinal(LookupString(WebTopColumn));
            this.WebTop = this.reader.GetInt32(ordinal21);
            int ordinal22 = this.reader.GetOrdinal(LookupString(WebWidthColumn));
            this.WebWidth = this.reader.GetInt32(ordinal22);
            int ordinal23 = this.reader.GetOrdinal(LookupString(WebHeightColumn));
            this.WebHeight = this.reader.GetInt32(ordinal23);
            int ordinal24 = this.reader.GetOrdinal(LookupString(AngleColumn));
            this.Angle = this.reader.GetDouble(ordinal24);
            int ordinal25 = this.reader.GetOrdinal(LookupString(TransitionIdColumn));
            // After this last assignment the object holds the full row, and the reader stays
            // positioned on it for the next call.
            this.TransitionID = this.reader.GetInt32(ordinal25);
            return true;
        }

        /// <summary>
        /// Adds one parameter for each spec using the Add overload whose last argument is the
        /// source column, resolving both the parameter name and the column name through
        /// LookupString.
        /// </summary>
        private static void AddParameters(SQLiteCommand command, ParameterSpec[] specs)
        {
            foreach (ParameterSpec spec in specs)
                command.Parameters.Add(LookupString(spec.NameId), spec.Type, spec.Size, LookupString(spec.ColumnId));
        }

        /// <summary>
        /// Every SQL text, column name and parameter name in this class passes through here. The
        /// cast assumes the table returns a string for each key used.
        /// </summary>
        private static string LookupString(int id)
        {
            return (string)StringResources.ResourceTable.t3bN1s12ox(id);
        }

        /// <summary>
        /// Called once from the constructor for each new instance.
        /// </summary>
        private static void LoadProvider()
        {
            ProviderBootstrap.CacheCleaner.orTtNc8zUF131();
        }

        /// <summary>
        /// Shared by the open, load, count and close methods. It is null until the first open,
        /// after Dispose, and may hold a closed reader after TryLoadByName or ReadFirstId.
        /// </summary>
        private SQLiteDataReader reader;

        /// <summary>
        /// Immutable description of one adapter parameter, read only by AddParameters.
        /// </summary>
        private sealed class ParameterSpec
        {
            /// <summary>
            /// Key for the parameter name as it appears in the command text.
            /// </summary>
            public readonly int NameId;
            public readonly DbType Type;
            /// <summary>
            /// Size passed to the parameter: 4 for Int32, 8 for Double, and 16 or 255 for strings
            /// in the lists above.
            /// </summary>
            public readonly int Size;
            /// <summary>
            /// Key for the DataRow column the adapter copies the parameter value from.
            /// </summary>
            public readonly int ColumnId;

            public ParameterSpec(int nameId, DbType type, int size, int columnId)
            {
                this.NameId = nameId;
                this.Type = type;
                this.Size = size;
                this.ColumnId = columnId;
            }
        }
    }
}
