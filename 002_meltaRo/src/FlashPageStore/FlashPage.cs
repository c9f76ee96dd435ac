/*
 * Maps one row of the SQLite "flash" table onto a plain object and runs the queries that work on
 * that table, plus a few on "pages". Loading works through a cursor kept in the reader field:
 * OpenReaderForIdRange opens it, each ReadNext copies the next row into the fields, and
 * CloseReader or Dispose releases it. Save writes the fields back through a data adapter,
 * inserting or updating depending on IsNew. The count, existence and max queries are independent
 * of the field values and run straight against App.Connection.
 */
using System;
using System.Data;
using System.Data.SQLite;
using meltaRo;

namespace FlashPageStore
{
	using App = meltaRo.App;
	/// <summary>
	/// Each instance holds one row's values at a time, so iterating a page's rows reuses one object
	/// and overwrites its fields on every ReadNext.
	/// </summary>
	class FlashPage : IDisposable
	{
		/// <summary>
		/// Decides whether Save adds a new row or changes the one found by PageID and FlashID;
		/// nothing in this class sets it, so callers must set it before saving.
		/// </summary>
		private bool isNew;
		private int flashId;
		private int pageId;
		private string flashName;
		private string flashFileName;
		private int backMode;
		private string backColor;
		private string gradientColor1;
		private string gradientColor2;
		private string pictureFileName;
		/// <summary>
		/// Position and size are held as doubles, but ReadNext reads them as integers and Save
		/// binds them through Int32 parameters, so only whole numbers pass through the database.
		/// </summary>
		private double flashLeft;
		private double flashTop;
		private double flashWidth;
		private double flashHeight;
		private string borderColor;
		private int borderThickness;
		private double cornerRadius;
		private double borderPadding;
		private bool borderShadowEnabled;
		private double borderShadowDepth;
		private double borderShadowDirection;
		private string borderShadowColor;
		private double borderShadowOpacity;
		private double borderShadowBlurRadius;
		private double angle;
		/// <summary>
		/// Starts at -1 from the constructor rather than 0, so a freshly built object that is saved
		/// without setting it stores -1.
		/// </summary>
		private int transitionId;
		/// <summary>
		/// Shared cursor reused by every method that calls ExecuteReader; each such call replaces
		/// the previous reference, so only one open result can be followed at a time.
		/// </summary>
		private SQLiteDataReader reader;

		public bool IsNew
		{
			get { return this.isNew; }
			set { this.isNew = value; }
		}

		public int FlashID
		{
			get { return this.flashId; }
			set { this.flashId = value; }
		}

		public string FlashName
		{
			get { return this.flashName; }
			set { this.flashName = value; }
		}

		public int PageID
		{
			get { return this.pageId; }
			set { this.pageId = value; }
		}

		public string FlashFileName
		{
			get { return this.flashFileName; }
			set { this.flashFileName = value; }
		}

		public int BackMode
		{
			get { return this.backMode; }
			set { this.backMode = value; }
		}

		public string BackColor
		{
			get { return this.backColor; }
			set { this.backColor = value; }
		}

		public string GradientColor1
		{
			get { return this.gradientColor1; }
			set { this.gradientColor1 = value; }
		}

		public string GradientColor2
		{
			get { return this.gradientColor2; }
			set { this.gradientColor2 = value; }
		}

		public string PictureFileName
		{
			get { return this.pictureFileName; }
			set { this.pictureFileName = value; }
		}

		public string BorderColor
		{
			get { return this.borderColor; }
			set { this.borderColor = value; }
		}

		public int BorderThickness
		{
			get { return this.borderThickness; }
			set { this.borderThickness = value; }
		}

		public double CornerRadius
		{
			get { return this.cornerRadius; }
			set { this.cornerRadius = value; }
		}

		public double BorderPadding
		{
			get { return this.borderPadding; }
			set { this.borderPadding = value; }
		}

		public bool BorderShadowEnabled
		{
			get { return this.borderShadowEnabled; }
			set { this.borderShadowEnabled = value; }
		}

		public double BorderShadowDepth
		{
			get { return this.borderShadowDepth; }
			set { this.borderShadowDepth = value; }
		}

		public double BorderShadowDirection
		{
			get { return this.borderShadowDirection; }
			set { this.borderShadowDirection = value; }
		}

		public string BorderShadowColor
		{
			get { return this.borderShadowColor; }
			set { this.borderShadowColor = value; }
		}

		public double BorderShadowOpacity
		{
			get { return this.borderShadowOpacity; }
			set { this.borderShadowOpacity = value; }
		}

		public double BorderShadowBlurRadius
		{
			get { return this.borderShadowBlurRadius; }
			set { this.borderShadowBlurRadius = value; }
		}

		public double FlashWidth
		{
			get { return this.flashWidth; }
			set { this.flashWidth = value; }
		}

		public double FlashHeight
		{
			get { return this.flashHeight; }
			set { this.flashHeight = value; }
		}

		public double FlashLeft
		{
			get { return this.flashLeft; }
			set { this.flashLeft = value; }
		}

		public double FlashTop
		{
			get { return this.flashTop; }
			set { this.flashTop = value; }
		}

		public double Angle
		{
			get { return this.angle; }
			set { this.angle = value; }
		}

		public int TransitionID
		{
			get { return this.transitionId; }
			set { this.transitionId = value; }
		}

		/// <summary>
		/// Removes every flash row of one page in a single statement; the result of ExecuteReader
		/// is kept in the shared reader field rather than closed here.
		/// </summary>
		public void DeleteByPage(int pageId)
		{
			SQLiteCommand command = new SQLiteCommand(App.Connection);
			command.CommandText = "DELETE FROM flash WHERE PAGEID = @paid";
			command.Parameters.AddWithValue("@paid", pageId);
			this.reader = command.ExecuteReader();
		}

		/// <summary>
		/// Removes at most the rows matching both keys; a pair that matches nothing deletes nothing
		/// and raises no error.
		/// </summary>
		public void DeleteFlash(int flashId, int pageId)
		{
			SQLiteCommand command = new SQLiteCommand(App.Connection);
			command.CommandText = "DELETE FROM flash WHERE FLASHID = @flid AND PAGEID = @paid";
			command.Parameters.AddWithValue("@flid", flashId);
			command.Parameters.AddWithValue("@paid", pageId);
			this.reader = command.ExecuteReader();
		}

		/// <summary>
		/// Counts rows whose FlashFileName equals the argument ignoring case, by lower-casing both
		/// the column and the argument, so "Intro.SWF" and "intro.swf" match. Returns true for a
		/// count of one or more.
		/// </summary>
		public bool TypeNameExists(string typeName)
		{
			int num = 0;
			string text = "SELECT count(*) AS fltypenm FROM flash WHERE lower(FlashFileName)=@name;";
			SQLiteCommand command = new SQLiteCommand(App.Connection);
			command.CommandText = text;
			command.Parameters.AddWithValue("@name", typeName.ToLower());
			this.reader = command.ExecuteReader();
			// count(*) always yields a single row, so Read succeeds on any table; the null check
			// only keeps num at 0 if the value were missing.
			if (this.reader.Read())
			{
				int ordinal = this.reader.GetOrdinal("Fltypenm");
				if (!this.reader.IsDBNull(ordinal))
				{
					num = this.reader.GetInt32(ordinal);
				}
			}
			// Closed before returning so the shared reader does not hold an open result set after
			// the check.
			this.reader.Close();
			return num > 0;
		}

		/// <summary>
		/// Despite the method name, the comparison is made against PictureFileName, lower-casing
		/// both sides so the match ignores case, and any count above zero returns true.
		/// </summary>
		public bool NameExists(string name)
		{
			string text = "SELECT count(*) AS flname FROM flash WHERE lower(PictureFileName)=@name;";
			SQLiteCommand command = new SQLiteCommand(App.Connection);
			command.CommandText = text;
			command.Parameters.AddWithValue("@name", name.ToLower());
			this.reader = command.ExecuteReader();
			int num = 0;
			if (this.reader.Read())
			{
				int ordinal = this.reader.GetOrdinal("Flname");
				if (!this.reader.IsDBNull(ordinal))
				{
					num = this.reader.GetInt32(ordinal);
				}
			}
			this.reader.Close();
			return num > 0;
		}

		/// <summary>
		/// ExecuteScalar returns the count as a 64-bit value, which Convert.ToInt32 narrows; the
		/// result is 0 or more, and normally 0 or 1 when the pair identifies one row.
		/// </summary>
		public int CountFlash(int flashId, int pageId)
		{
			string text = "SELECT count(*) AS res FROM flash WHERE FLASHID = @flid AND PAGEID = @paid";
			SQLiteCommand sqliteCommand = new SQLiteCommand(App.Connection);
			sqliteCommand.CommandText = text;
			sqliteCommand.Parameters.AddWithValue("@flid", flashId);
			sqliteCommand.Parameters.AddWithValue("@paid", pageId);
			return Convert.ToInt32(sqliteCommand.ExecuteScalar());
		}

		/// <summary>
		/// Counts rows in the pages table whose paid matches, using the same scalar pattern as
		/// CountFlash.
		/// </summary>
		public int CountPages(int pageId)
		{
			string text = "SELECT count(*) AS res FROM pages WHERE paid = @paid";
			SQLiteCommand sqliteCommand = new SQLiteCommand(App.Connection);
			sqliteCommand.CommandText = text;
			sqliteCommand.Parameters.AddWithValue("@paid", pageId);
			return Convert.ToInt32(sqliteCommand.ExecuteScalar());
		}

		/// <summary>
		/// Only pages whose Pagetype is 'flash' are considered. With no such page MAX returns SQL
		/// NULL, the IsDBNull check skips it and the method returns 0; with pages 4 and 9 it
		/// returns 9.
		/// </summary>
		public int GetMaxPageId()
		{
			SQLiteCommand sqliteCommand = new SQLiteCommand(App.Connection);
			sqliteCommand.CommandText = "SELECT MAX(paid) AS res FROM pages WHERE Pagetype = 'flash';";
			this.reader = sqliteCommand.ExecuteReader();
			int result = 0;
			if (this.reader.Read())
			{
				int ordinal = this.reader.GetOrdinal("res");
				if (!this.reader.IsDBNull(ordinal))
				{
					result = this.reader.GetInt32(ordinal);
				}
			}
			this.reader.Close();
			return result;
		}

		/// <summary>
		/// Must run before ReadNext. Selects one page's rows starting at the given FLASHID in
		/// ascending order: for page 3 holding FLASHIDs 1, 2 and 5, starting at 2 yields 2 and then
		/// 5. Passing 0 or less yields the whole page.
		/// </summary>
		public void OpenReaderForIdRange(int pageId, int flashId)
		{
			SQLiteCommand command = new SQLiteCommand(App.Connection);
			command.CommandText = "SELECT * FROM flash WHERE PAGEID = @paid AND FLASHID >= @flid ORDER BY FLASHID";
			command.Parameters.AddWithValue("@paid", pageId);
			command.Parameters.AddWithValue("@flid", flashId);
			this.reader = command.ExecuteReader();
		}

		/// <summary>
		/// Advances the cursor opened by OpenReaderForIdRange and returns false once it runs out,
		/// leaving the fields holding the last row read. Calling it before any query leaves reader
		/// null and throws.
		/// </summary>
		public bool ReadNext()
		{
			if (!this.reader.Read())
			{
				return false;
			}
			// Columns are looked up by name on every call, so the row order of the SELECT * does
			// not matter, but a missing column or a NULL in a string or number column throws here.
			this.flashId = this.reader.GetInt32(this.reader.GetOrdinal("FLASHID"));
			this.flashName = this.reader.GetString(this.reader.GetOrdinal("FLASHNAME"));
			this.pageId = this.reader.GetInt32(this.reader.GetOrdinal("PAGEID"));
			this.flashFileName = this.reader.GetString(this.reader.GetOrdinal("FLASHFILENAME"));
			this.backMode = this.reader.GetInt32(this.reader.GetOrdinal("BACKMODE"));
			this.backColor = this.reader.GetString(this.reader.GetOrdinal("BACKCOLOR"));
			this.gradientColor1 = this.reader.GetString(this.reader.GetOrdinal("GradientColor1"));
			this.gradientColor2 = this.reader.GetString(this.reader.GetOrdinal("GradientColor2"));
			this.pictureFileName = this.reader.GetString(this.reader.GetOrdinal("PictureFileName"));
			this.borderColor = this.reader.GetString(this.reader.GetOrdinal("BORDERCOLOR"));
			this.borderThickness = this.reader.GetInt32(this.reader.GetOrdinal("BorderThickness"));
			this.cornerRadius = this.reader.GetDouble(this.reader.GetOrdinal("CornerRadius"));
			this.borderPadding = this.reader.GetDouble(this.reader.GetOrdinal("BorderPadding"));
			// Only a stored value of exactly 1 enables the shadow; 0, 2 or any other integer reads
			// as false.
			this.borderShadowEnabled = (this.reader.GetInt32(this.reader.GetOrdinal("BorderShadowEnabled")) == 1);
			this.borderShadowDepth = this.reader.GetDouble(this.reader.GetOrdinal("BORDERSHADOWDEPTH"));
			this.borderShadowDirection = this.reader.GetDouble(this.reader.GetOrdinal("BORDERSHADOWDIRECTION"));
			this.borderShadowColor = this.reader.GetString(this.reader.GetOrdinal("BORDERSHADOWCOLOR"));
			this.borderShadowOpacity = this.reader.GetDouble(this.reader.GetOrdinal("BORDERSHADOWOPACITY"));
			this.borderShadowBlurRadius = this.reader.GetDouble(this.reader.GetOrdinal("BORDERSHADOWBLURRADIUS"));
			// These four are read as integers and widened to double, so a stored 120 becomes
			// 120.0.
			this.flashLeft = this.reader.GetInt32(this.reader.GetOrdinal("FlashLeft"));
			this.flashTop = this.reader.GetInt32(this.reader.GetOrdinal("FlashTop"));
			this.flashWidth = this.reader.GetInt32(this.reader.GetOrdinal("FlashWidth"));
			this.flashHeight = this.reader.GetInt32(this.reader.GetOrdinal("FlashHeight"));
			this.angle = this.reader.GetDouble(this.reader.GetOrdinal("Angle"));
			this.transitionId = this.reader.GetInt32(this.reader.GetOrdinal("TransitionID"));
			return true;
		}

		/// <summary>
		/// Loads the row matching the current PageID and FlashID into a DataSet, copies every field
		/// onto either a new row or that existing row, and lets the adapter send an INSERT or
		/// UPDATE depending on the row's state. Failures surface as exceptions; the method itself
		/// always returns true.
		/// </summary>
		public bool Save()
		{
			string cmdText = "SELECT * FROM flash WHERE PageID = @paid AND FlashID = @flid;";
			SQLiteCommand sqliteCommand = new SQLiteCommand(App.Connection);
			sqliteCommand.CommandText = cmdText;
			sqliteCommand.Parameters.AddWithValue("@paid", this.pageId);
			sqliteCommand.Parameters.AddWithValue("@flid", this.flashId);
			// The adapter uses this SELECT for Fill, which also gives the DataTable its column
			// layout so the row assignments below can use column names.
			SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter(sqliteCommand);
			// Each parameter is tied to a DataTable column through the source column argument, so
			// at Update time the adapter fills @param18 from FLASHID, @param1 from PAGEID and so
			// on; the parameter numbers carry no meaning beyond pairing names in the SQL with
			// these lines.
			sqliteDataAdapter.InsertCommand = new SQLiteCommand("INSERT INTO flash (FLASHID, FLASHNAME,        PAGEID,         FLASHFILENAME,            BACKMODE,         BACKCOLOR,      GradientColor1,      GradientColor2,      PictureFileName,      BORDERCOLOR,       BorderThickness,     CornerRadius,       BorderPadding,  BorderShadowEnabled,       BORDERSHADOWDEPTH,     BORDERSHADOWDIRECTION,     BORDERSHADOWCOLOR,       BORDERSHADOWOPACITY,      BORDERSHADOWBLURRADIUS,        FlashLeft,         FlashTop,         FlashWidth,        FlashHeight,          Angle,          TransitionID)  values " + "(@param18, @param19,       @param1,         @param21,               @param2,         @param22,       @param23,              @param24,              @param25,            @param26,          @param27,              @param28,             @param29,           @param30,           @param31,                @param32,              @param33,              @param34,                  @param35,                 @param9,     @param10,    @param11,      @param12,      @param13,         @param16)", App.Connection);
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param18", System.Data.DbType.Int32, 4, "FLASHID");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param19", System.Data.DbType.String, 255, "FLASHNAME");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param1", System.Data.DbType.Int32, 4, "PAGEID");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param21", System.Data.DbType.String, 255, "FLASHFILENAME");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param2", System.Data.DbType.Int32, 4, "BACKMODE");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param22", System.Data.DbType.String, 16, "BACKCOLOR");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param23", System.Data.DbType.String, 16, "GradientColor1");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param24", System.Data.DbType.String, 16, "GradientColor2");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param25", System.Data.DbType.String, 255, "PictureFileName");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param26", System.Data.DbType.String, 16, "BORDERCOLOR");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param27", System.Data.DbType.Int32, 4, "BorderThickness");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param28", System.Data.DbType.Double, 8, "CornerRadius");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param29", System.Data.DbType.Double, 8, "BorderPadding");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param30", System.Data.DbType.Int32, 4, "BorderShadowEnabled");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param31", System.Data.DbType.Double, 8, "BORDERSHADOWDEPTH");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param32", System.Data.DbType.Double, 8, "BORDERSHADOWDIRECTION");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param33", System.Data.DbType.String, 16, "BORDERSHADOWCOLOR");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param34", System.Data.DbType.Double, 8, "BORDERSHADOWOPACITY");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param35", System.Data.DbType.Double, 8, "BORDERSHADOWBLURRADIUS");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param9", System.Data.DbType.Int32, 4, "FlashLeft");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param10", System.Data.DbType.Int32, 4, "FlashTop");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param11", System.Data.DbType.Int32, 4, "FlashWidth");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param12", System.Data.DbType.Int32, 4, "FlashHeight");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param13", System.Data.DbType.Double, 8, "Angle");
			sqliteDataAdapter.InsertCommand.Parameters.Add("@param16", System.Data.DbType.Int32, 4, "TransitionID");
			// The WHERE clause reuses @param18 and @param1, the same values being written, so the
			// row updated is the one with the keys currently in the fields. The trailing select
			// returns the row after the update.
			sqliteDataAdapter.UpdateCommand = new SQLiteCommand("UPDATE flash SET FLASHID=@param18, FLASHNAME=@param19,       PAGEID=@param1,         FLASHFILENAME=@param21,              BACKMODE=@param2,         BACKCOLOR=@param22,      GradientColor1=@param23,      GradientColor2=@param24,      PictureFileName=@param25,      BORDERCOLOR=@param26,       BorderThickness=@param27,     CornerRadius=@param28,       BorderPadding=@param29,   BorderShadowEnabled=@param30,       BORDERSHADOWDEPTH=@param31,     BORDERSHADOWDIRECTION=@param32,     BORDERSHADOWCOLOR=@param33,       BORDERSHADOWOPACITY=@param34,      BORDERSHADOWBLURRADIUS=@param35,       FlashLeft=@param9,         FlashTop=@param10,         FlashWidth=@param11,        FlashHeight=@param12,          Angle=@param13,          TransitionID=@param16 WHERE (PageID = @param1 AND FlashID = @param18);" + "select * from flash WHERE PageID = @param1 AND FlashID = @param18", App.Connection);
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param18", System.Data.DbType.Int32, 4, "FLASHID");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param19", System.Data.DbType.String, 255, "FLASHNAME");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param1", System.Data.DbType.Int32, 4, "PAGEID");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param21", System.Data.DbType.String, 255, "FLASHFILENAME");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param2", System.Data.DbType.Int32, 4, "BACKMODE");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param22", System.Data.DbType.String, 16, "BACKCOLOR");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param23", System.Data.DbType.String, 16, "GradientColor1");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param24", System.Data.DbType.String, 16, "GradientColor2");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param25", System.Data.DbType.String, 255, "PictureFileName");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param26", System.Data.DbType.String, 16, "BORDERCOLOR");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param27", System.Data.DbType.Int32, 4, "BorderThickness");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param28", System.Data.DbType.Double, 8, "CornerRadius");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param29", System.Data.DbType.Double, 8, "BorderPadding");
			// Parameters are bound by name, so this list being in a different order from the
			// INSERT list and from the SET clause has no effect.
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param9", System.Data.DbType.Int32, 4, "FlashLeft");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param10", System.Data.DbType.Int32, 4, "FlashTop");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param11", System.Data.DbType.Int32, 4, "FlashWidth");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param12", System.Data.DbType.Int32, 4, "FlashHeight");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param30", System.Data.DbType.Int32, 4, "BorderShadowEnabled");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param31", System.Data.DbType.Double, 8, "BORDERSHADOWDEPTH");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param32", System.Data.DbType.Double, 8, "BORDERSHADOWDIRECTION");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param33", System.Data.DbType.String, 16, "BORDERSHADOWCOLOR");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param34", System.Data.DbType.Double, 8, "BORDERSHADOWOPACITY");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param35", System.Data.DbType.Double, 8, "BORDERSHADOWBLURRADIUS");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param13", System.Data.DbType.Double, 8, "Angle");
			sqliteDataAdapter.UpdateCommand.Parameters.Add("@param16", System.Data.DbType.Int32, 4, "TransitionID");
			DataSet dataSet = new DataSet("PictureTable");
			// Fill creates the table even when no row matches, so Tables[0] exists in both the
			// insert and update cases.
			sqliteDataAdapter.Fill(dataSet);
			DataTable dataTable = dataSet.Tables[0];
			DataRow dataRow;
			// A row added with NewRow and Rows.Add is in the Added state and goes through
			// InsertCommand. The fill result is not consulted here, so the insert runs whether or
			// not a matching row was found.
			if (this.isNew)
			{
				dataRow = dataTable.NewRow();
				dataTable.Rows.Add(dataRow);
			}
			else
			{
				// An existing row picked up from Fill becomes Modified once its values are
				// assigned and goes through UpdateCommand. If no row matched, Rows[0] throws
				// before anything is written.
				dataRow = dataTable.Rows[0];
			}
			dataRow["FLASHID"] = this.flashId;
			dataRow["FLASHNAME"] = this.flashName;
			dataRow["PAGEID"] = this.pageId;
			dataRow["FLASHFILENAME"] = this.flashFileName;
			dataRow["BACKMODE"] = this.backMode;
			dataRow["BACKCOLOR"] = this.backColor;
			dataRow["GradientColor1"] = this.gradientColor1;
			dataRow["GradientColor2"] = this.gradientColor2;
			dataRow["PictureFileName"] = this.pictureFileName;
			dataRow["BORDERCOLOR"] = this.borderColor;
			dataRow["BorderThickness"] = this.borderThickness;
			dataRow["CornerRadius"] = this.cornerRadius;
			dataRow["BorderPadding"] = this.borderPadding;
			// Stored as a bool in the row; the Int32 parameter it feeds is what ReadNext later
			// compares against 1.
			dataRow["BorderShadowEnabled"] = this.borderShadowEnabled;
			dataRow["BORDERSHADOWDEPTH"] = this.borderShadowDepth;
			dataRow["BORDERSHADOWDIRECTION"] = this.borderShadowDirection;
			dataRow["BORDERSHADOWCOLOR"] = this.borderShadowColor;
			dataRow["BORDERSHADOWOPACITY"] = this.borderShadowOpacity;
			dataRow["BORDERSHADOWBLURRADIUS"] = this.borderShadowBlurRadius;
			dataRow["FlashLeft"] = this.flashLeft;
			dataRow["FlashTop"] = this.flashTop;
			dataRow["FlashWidth"] = this.flashWidth;
			dataRow["FlashHeight"] = this.flashHeight;
			dataRow["Angle"] = this.angle;
			dataRow["TransitionID"] = this.transitionId;
			// Sends only rows whose state changed, which here is exactly the one row added or
			// modified above.
			sqliteDataAdapter.Update(dataSet);
			return true;
		}

		/// <summary>
		/// Closes the cursor but keeps the reference, so a later ReadNext on it throws instead of
		/// silently reading nothing; it is safe to call with no reader opened or with one already
		/// closed.
		/// </summary>
		public void CloseReader()
		{
			if (this.reader != null)
			{
				if (!this.reader.IsClosed)
				{
					this.reader.Close();
				}
			}
		}

		/// <summary>
		/// Every string field starts as an empty string, so Save writes "" rather than a null for
		/// any value the caller never set.
		/// </summary>
		public FlashPage()
		{
			this.flashName = "";
			this.flashFileName = "";
			this.backColor = "";
			this.gradientColor1 = "";
			this.gradientColor2 = "";
			this.pictureFileName = "";
			this.borderColor = "";
			this.borderShadowColor = "";
			this.transitionId = -1;
		}

		/// <summary>
		/// Disposes whatever reader the last query left and clears the field, so a second call does
		/// nothing; commands and the shared App.Connection are not touched.
		/// </summary>
		public void Dispose()
		{
			if (this.reader != null)
			{
				this.reader.Dispose();
				this.reader = null;
			}
		}
	}
}
