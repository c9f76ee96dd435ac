/*
 * Reads button rows from the application's shared SQLite connection into a set of layout, color,
 * border, text and shadow properties, and writes them back. A load method opens a data reader kept
 * in a field. LoadButtonFields then copies the reader's next row into the properties and reports
 * whether there was one, and CloseIfOpen or Dispose ends the reader, so a load must come before
 * any field copying. SaveButton goes the other way, pushing the properties through a data adapter
 * as an insert or an update chosen by IsNew. The delete methods and FindButtonId each run a single
 * statement on the same connection.
 */
#pragma warning disable 1591

namespace ButtonReaders {
    
    using torleRio;
    using System;
    using System.Data;
    using System.Data.SQLite;
    
    
    /// <summary>
    /// Disposable because it can hold an open SQLiteDataReader between calls; dispose it, or call
    /// CloseIfOpen, once reading is finished.
    /// </summary>
    internal class ButtonRecord : IDisposable {
        
        /// <summary>
        /// Chooses the path in SaveButton: true adds a new DataRow that the adapter inserts, false
        /// edits the fetched row with this ButtonID, which the adapter updates. Defaults to false.
        /// </summary>
        private bool isNew;

        /// <summary>
        /// Reader shared across calls: set by LoadButton, LoadButtonByPage and FindButtonId,
        /// advanced by LoadButtonFields, and closed by CloseIfOpen and Dispose. Each new assignment
        /// replaces the reference without closing the earlier reader.
        /// </summary>
        private SQLiteDataReader reader;

        public bool IsNew {
            get {
                return isNew;
            }
            set {
                isNew = value;
            }
        }

        /// <summary>
        /// Used as the key that finds the row on update, and written as-is on insert; SaveButton
        /// does not generate it, so a new record needs it set before saving.
        /// </summary>
        public int ButtonID {
            get;
            set;
        }
        
        public string ButtonName {
            get;
            set;
        }
        
        public int ButtonType {
            get;
            set;
        }
        
        public int PageID {
            get;
            set;
        }
        
        public int LinkToPageID {
            get;
            set;
        }
        
        public int BackMode {
            get;
            set;
        }
        
        public string BackColor {
            get;
            set;
        }
        
        public string GradientColor1 {
            get;
            set;
        }
        
        public string GradientColor2 {
            get;
            set;
        }
        
        public string PictureFileName {
            get;
            set;
        }
        
        public string BorderColor {
            get;
            set;
        }
        
        public int BorderThickness {
            get;
            set;
        }
        
        public double CornerRadius {
            get;
            set;
        }
        
        /// <summary>
        /// Stored in the table as an integer; LoadButtonFields maps 1 to true and every other value
        /// to false.
        /// </summary>
        public bool BorderShadowEnabled {
            get;
            set;
        }
        
        public double BorderShadowDepth {
            get;
            set;
        }
        
        public double BorderShadowDirection {
            get;
            set;
        }
        
        public string BorderShadowColor {
            get;
            set;
        }
        
        public double BorderShadowOpacity {
            get;
            set;
        }
        
        public double BorderShadowBlurRadius {
            get;
            set;
        }
        
        public string Text {
            get;
            set;
        }
        
        public string TextColor {
            get;
            set;
        }
        
        public string FontName {
            get;
            set;
        }
        
        public double FontSize {
            get;
            set;
        }
        
        public bool FontBold {
            get;
            set;
        }
        
        public bool FontItalic {
            get;
            set;
        }
        
        public bool TextShadowEnabled {
            get;
            set;
        }
        
        public double TextShadowDepth {
            get;
            set;
        }
        
        public double TextShadowDirection {
            get;
            set;
        }
        
        public string TextShadowColor {
            get;
            set;
        }
        
        public double TextShadowOpacity {
            get;
            set;
        }
        
        public double TextShadowBlurRadius {
            get;
            set;
        }
        
        public int ButtonLeft {
            get;
            set;
        }
        
        public int ButtonTop {
            get;
            set;
        }
        
        public int ButtonWidth {
            get;
            set;
        }
        
        public int ButtonHeight {
            get;
            set;
        }
        
        public double Angle {
            get;
            set;
        }
        
        /// <summary>
        /// Starts at -1 from the constructor until a loaded row overwrites it.
        /// </summary>
        public int TransitionID {
            get;
            set;
        }

        /// <summary>
        /// Nulling the field after disposing makes a second Dispose call do nothing.
        /// </summary>
        public void Dispose() {
			if (reader != null) {
				reader.Dispose();
				reader = null;
			}
		}
        
        /// <summary>
        /// Opens the reader over every row of the buttons table whose PageID matches, without
        /// reading any yet. Follow it with LoadButtonFields calls, one per row, until it returns
        /// false.
        /// </summary>
        public void LoadButton(int PageID) {
			string sql;

			sql = "SELECT * FROM buttons WHERE PageID = @PageID";

			// The command runs on App.Connection and does not open it, so that connection must
			// already be open before any method here is called.
			SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);

			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", PageID);

			reader = command.ExecuteReader();
		}

		/// <summary>
		/// Same pattern as LoadButton, but on tbl_PageButtons and filtered on both PageID and
		/// ButtonID.
		/// </summary>
		public void LoadButtonByPage(int PageID, int ButtonID) {
			string sql;

			sql = "SELECT * FROM tbl_PageButtons WHERE PageID = @PageID AND ButtonID = @ButtonID";

			SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);

			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", PageID);
			command.Parameters.AddWithValue("@ButtonID", ButtonID);

			reader = command.ExecuteReader();
		}

		/// <summary>
		/// Returns the number of rows removed, 0 when no row matches the pair.
		/// </summary>
		public int DeleteButtonByPage(int PageID, int ButtonID) {
			string sql = "DELETE FROM tbl_PageButtons WHERE PageID = @PageID AND ButtonID = @ButtonID";

			SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);

			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", PageID);
			command.Parameters.AddWithValue("@ButtonID", ButtonID);
			return command.ExecuteNonQuery();
		}

		/// <summary>
		/// Removes every button row of the page in one statement and returns how many went, e.g. 3
		/// for a page with three buttons.
		/// </summary>
		public int DeleteButton(int PageID) {
			string sql = "DELETE FROM tbl_PageButtons WHERE PageID = @PageID";
		
			SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
		
			command.CommandText = sql;
			command.Parameters.AddWithValue("@PageID", PageID);
			return command.ExecuteNonQuery();
		}

		/// <summary>
		/// Reads the counter SQLite keeps in SQLITE_SEQUENCE for the AUTOINCREMENT key of
		/// tbl_PageButtons, which is the largest ID handed out so far. Returns 0 when the table has
		/// no entry there yet or the value is NULL.
		/// </summary>
		public int FindButtonId() {
			int ret;
			int ord;
			string cmd;
			SQLiteCommand sqlc;

			ret = 0;
			ord = 0;

			cmd = "SELECT seq FROM SQLITE_SEQUENCE WHERE name = 'tbl_PageButtons'";

			sqlc = new SQLiteCommand(torleRio.App.Connection);
			sqlc.CommandText = cmd;
			// Reuses the reader field and closes it before returning, so a reader opened earlier
			// by a load method is replaced and can no longer be reached through LoadButtonFields.
			reader = sqlc.ExecuteReader();

			if (reader.Read()) {
				ord = reader.GetOrdinal("seq");
				if (!reader.IsDBNull(ord)) 
					ret = reader.GetInt32(ord);
			}
			
			reader.Close();
			return ret;
		}

		/// <summary>
		/// Advances the reader one row and copies every column into the matching property. Once the
		/// rows run out it returns false and leaves the properties unchanged. Requires a reader
		/// opened by LoadButton or LoadButtonByPage. Columns are found by name through GetOrdinal,
		/// so their order in SELECT * does not matter.
		/// </summary>
		public bool LoadButtonFields() {
			int ord;

			ord = 0;

			if (!reader.Read())
				return false;

			ord = reader.GetOrdinal("ButtonID");
			ButtonID = reader.GetInt32(ord);

			ord = reader.GetOrdinal("ButtonName");
			ButtonName = reader.GetString(ord);

			ord = reader.GetOrdinal("ButtonType");
			ButtonType = reader.GetInt32(ord);

			ord = reader.GetOrdinal("PageID");
			PageID = reader.GetInt32(ord);

			ord = reader.GetOrdinal("LinkToPageID");
			LinkToPageID = reader.GetInt32(ord);

			ord = reader.GetOrdinal("BackMode");
			BackMode = reader.GetInt32(ord);

			ord = reader.GetOrdinal("BackColor");
			BackColor = reader.GetString(ord);

			ord = reader.GetOrdinal("GradientColor1");
			GradientColor1 = reader.GetString(ord);

			ord = reader.GetOrdinal("GradientColor2");
			GradientColor2 = reader.GetString(ord);

			ord = reader.GetOrdinal("PictureFileName");
			PictureFileName = reader.GetString(ord);

			ord = reader.GetOrdinal("BorderColor");
			BorderColor = reader.GetString(ord);

			ord = reader.GetOrdinal("BorderThickness");
			BorderThickness = reader.GetInt32(ord);

			ord = reader.GetOrdinal("CornerRadius");
			CornerRadius = reader.GetDouble(ord);

			ord = reader.GetOrdinal("BorderShadowEnabled");
			// Integer flag: 1 gives true, while 0 or any other value, such as 2, gives false.
			if (reader.GetInt32(ord) == 1)
				BorderShadowEnabled = true;
			else
				BorderShadowEnabled = false;

			ord = reader.GetOrdinal("BorderShadowDepth");
			BorderShadowDepth = reader.GetDouble(ord);

			ord = reader.GetOrdinal("BorderShadowDirection");
			BorderShadowDirection = reader.GetDouble(ord);

			ord = reader.GetOrdinal("BorderShadowColor");
			BorderShadowColor = reader.GetString(ord);

			ord = reader.GetOrdinal("BorderShadowOpacity");
			BorderShadowOpacity = reader.GetDouble(ord);

			ord = reader.GetOrdinal("BorderShadowBlurRadius");
			BorderShadowBlurRadius = reader.GetDouble(ord);

			ord = reader.GetOrdinal("Text");
			Text = reader.GetString(ord);

			ord = reader.GetOrdinal("TextColor");
			TextColor = reader.GetString(ord);

			ord = reader.GetOrdinal("FontName");
			FontName = reader.GetString(ord);

			ord = reader.GetOrdinal("FontSize");
			FontSize = reader.GetDouble(ord);

			// Same 1-means-true rule as the border shadow flag.
			ord = reader.GetOrdinal("FontBold");
			if (reader.GetInt32(ord) == 1)
				FontBold = true;
			else
				FontBold = false;

			ord = reader.GetOrdinal("FontItalic");
			if (reader.GetInt32(ord) == 1)
				FontItalic = true;
			else
				FontItalic = false;

			// Same 1-means-true rule; the depth, direction, color, opacity and blur values below
			// are read regardless of the flag.
			ord = reader.GetOrdinal("TextShadowEnabled");
			if (reader.GetInt32(ord) == 1)
				TextShadowEnabled = true;
			else
				TextShadowEnabled = false;

			ord = reader.GetOrdinal("TextShadowDepth");
			TextShadowDepth = reader.GetDouble(ord);

			ord = reader.GetOrdinal("TextShadowDirection");
			TextShadowDirection = reader.GetDouble(ord);

			ord = reader.GetOrdinal("TextShadowColor");
			TextShadowColor = reader.GetString(ord);

			ord = reader.GetOrdinal("TextShadowOpacity");
			TextShadowOpacity = reader.GetDouble(ord);

			ord = reader.GetOrdinal("TextShadowBlurRadius");
			TextShadowBlurRadius = reader.GetDouble(ord);

			ord = reader.GetOrdinal("ButtonLeft");
			ButtonLeft = reader.GetInt32(ord);

			ord = reader.GetOrdinal("ButtonTop");
			ButtonTop = reader.GetInt32(ord);

			ord = reader.GetOrdinal("ButtonWidth");
			ButtonWidth = reader.GetInt32(ord);

			ord = reader.GetOrdinal("ButtonHeight");
			ButtonHeight = reader.GetInt32(ord);

			ord = reader.GetOrdinal("Angle");
			Angle = reader.GetDouble(ord);

			ord = reader.GetOrdinal("TransitionID");
			TransitionID = reader.GetInt32(ord);

			// Reaching here means one full row was copied; call again for the next row.
			return true;
		}

		/// <summary>
		/// Writes the properties back through a SQLiteDataAdapter. It fills a DataSet with the row
		/// whose ButtonID matches, edits that row or adds a new one, and lets Update send the
		/// matching INSERT or UPDATE. There is no false return path.
		/// </summary>
		public bool SaveButton() {
			string sql = "SELECT * FROM tbl_PageButtons WHERE ButtonID = @ButtonID";
			SQLiteCommand command;
			SQLiteDataAdapter da;
			SQLiteCommand InsertCmd;
			DataSet ds;
			DataTable tbl;
			DataRow row;

			command = new SQLiteCommand(torleRio.App.Connection);
			command.CommandText = sql;
			// A new record searches for ButtonID -1, so Fill returns the table's columns and,
			// unless such a row exists, no rows, giving the schema the new row is built from.
			command.Parameters.AddWithValue("@ButtonID", isNew ? -1 : this.ButtonID);

			da = new SQLiteDataAdapter(command);
			InsertCmd = new SQLiteCommand("INSERT INTO tbl_PageButtons (ButtonID, ButtonName, ButtonType, PageID, LinkToPageID, BackMode, BackColor, " +
				"GradientColor1, GradientColor2, PictureFileName, BorderColor, BorderThickness, CornerRadius, BorderShadowEnabled, " +
				"BorderShadowDepth, BorderShadowDirection, BorderShadowColor, BorderShadowOpacity, BorderShadowBlurRadius, Text, " +
				"TextColor, FontName, FontSize, FontBold, FontItalic, TextShadowEnabled, TextShadowDepth, TextShadowDirection, " +
				"TextShadowColor, TextShadowOpacity, TextShadowBlurRadius, ButtonLeft, ButtonTop, ButtonWidth, ButtonHeight, Angle, TransitionID) " +
				"VALUES (@ButtonID, @ButtonName, @ButtonType, @PageID, @LinkToPageID, @BackMode, @BackColor, " +
				"@GradientColor1, @GradientColor2, @PictureFileName, @BorderColor, @BorderThickness, @CornerRadius, @BorderShadowEnabled, " +
				"@BorderShadowDepth, @BorderShadowDirection, @BorderShadowColor, @BorderShadowOpacity, @BorderShadowBlurRadius, @Text, " +
				"@TextColor, @FontName, @FontSize, @FontBold, @FontItalic, @TextShadowEnabled, @TextShadowDepth, @TextShadowDirection, " +
				"@TextShadowColor, @TextShadowOpacity, @TextShadowBlurRadius, @ButtonLeft, @ButtonTop, @ButtonWidth, @ButtonHeight, @Angle, @TransitionID)", torleRio.App.Connection);
			da.InsertCommand = InsertCmd;

			// Each parameter is tied by its source-column name to a DataTable column, so Update
			// takes its value from the changed DataRow rather than from these properties directly.
			da.InsertCommand.Parameters.Add("ButtonID", DbType.Int32, 4, "ButtonID");
			da.InsertCommand.Parameters.Add("ButtonName", DbType.String, 255, "ButtonName");
			da.InsertCommand.Parameters.Add("ButtonType", DbType.Int32, 4, "ButtonType");
			da.InsertCommand.Parameters.Add("PageID", DbType.Int32, 4, "PageID");
			da.InsertCommand.Parameters.Add("LinkToPageID", DbType.Int32, 4, "LinkToPageID");
			da.InsertCommand.Parameters.Add("BackMode", DbType.Int32, 4, "BackMode");
			da.InsertCommand.Parameters.Add("BackColor", DbType.String, 16, "BackColor");
			da.InsertCommand.Parameters.Add("GradientColor1", DbType.String, 16, "GradientColor1");
			da.InsertCommand.Parameters.Add("GradientColor2", DbType.String, 16, "GradientColor2");
			da.InsertCommand.Parameters.Add("PictureFileName", DbType.String, 255, "PictureFileName");
			da.InsertCommand.Parameters.Add("BorderColor", DbType.String, 16, "BorderColor");
			da.InsertCommand.Parameters.Add("BorderThickness", DbType.Int32, 4, "BorderThickness");
			da.InsertCommand.Parameters.Add("CornerRadius", DbType.Double, 8, "CornerRadius");
			da.InsertCommand.Parameters.Add("BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
			da.InsertCommand.Parameters.Add("BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
			da.InsertCommand.Parameters.Add("BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
			da.InsertCommand.Parameters.Add("BorderShadowColor", DbType.String, 16, "BorderShadowColor");
			da.InsertCommand.Parameters.Add("BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
			da.InsertCommand.Parameters.Add("BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
			da.InsertCommand.Parameters.Add("Text", DbType.String, 255, "Text");
			da.InsertCommand.Parameters.Add("TextColor", DbType.String, 16, "TextColor");
			da.InsertCommand.Parameters.Add("FontName", DbType.String, 255, "FontName");
			da.InsertCommand.Parameters.Add("FontSize", DbType.Double, 8, "FontSize");
			da.InsertCommand.Parameters.Add("FontBold", DbType.Int32, 4, "FontBold");
			da.InsertCommand.Parameters.Add("FontItalic", DbType.Int32, 4, "FontItalic");
			da.InsertCommand.Parameters.Add("TextShadowEnabled", DbType.Int32, 4, "TextShadowEnabled");
			da.InsertCommand.Parameters.Add("TextShadowDepth", DbType.Double, 8, "TextShadowDepth");
			da.InsertCommand.Parameters.Add("TextShadowDirection", DbType.Double, 8, "TextShadowDirection");
			da.InsertCommand.Parameters.Add("TextShadowColor", DbType.String, 16, "TextShadowColor");
			da.InsertCommand.Parameters.Add("TextShadowOpacity", DbType.Double, 8, "TextShadowOpacity");
			da.InsertCommand.Parameters.Add("TextShadowBlurRadius", DbType.Double, 8, "TextShadowBlurRadius");
			da.InsertCommand.Parameters.Add("ButtonLeft", DbType.Int32, 4, "ButtonLeft");
			da.InsertCommand.Parameters.Add("ButtonTop", DbType.Int32, 4, "ButtonTop");
			da.InsertCommand.Parameters.Add("ButtonWidth", DbType.Int32, 4, "ButtonWidth");
			da.InsertCommand.Parameters.Add("ButtonHeight", DbType.Int32, 4, "ButtonHeight");
			da.InsertCommand.Parameters.Add("Angle", DbType.Double, 8, "Angle");
			da.InsertCommand.Parameters.Add("TransitionID", DbType.Int32, 4, "TransitionID");

			// Update statement keyed by ButtonID; it sets every other column, and ButtonID itself
			// appears only in the WHERE clause.
			da.UpdateCommand = new SQLiteCommand("UPDATE tbl_PageButtons SET ButtonName = @ButtonName, ButtonType = @ButtonType, PageID = @PageID, " +
				"LinkToPageID = @LinkToPageID, BackMode = @BackMode, BackColor = @BackColor, GradientColor1 = @GradientColor1, " +
				"GradientColor2 = @GradientColor2, BorderColor = @BorderColor, BorderThickness = @BorderThickness, CornerRadius = @CornerRadius, " +
				"BorderShadowEnabled = @BorderShadowEnabled, BorderShadowDepth = @BorderShadowDepth, BorderShadowDirection = @BorderShadowDirection, " +
				"BorderShadowColor = @BorderShadowColor, BorderShadowOpacity = @BorderShadowOpacity, BorderShadowBlurRadius = @BorderShadowBlurRadius, " +
				"Text = @Text, TextColor = @TextColor, FontName = @FontName, FontSize = @FontSize, FontBold = @FontBold, FontItalic = @FontItalic, " +
				"PictureFileName = @PictureFileName, TextShadowEnabled = @TextShadowEnabled, TextShadowDepth = @TextShadowDepth, " +
				"TextShadowDirection = @TextShadowDirection, TextShadowColor = @TextShadowColor, TextShadowOpacity = @TextShadowOpacity, " +
				"TextShadowBlurRadius = @TextShadowBlurRadius, ButtonLeft = @ButtonLeft, ButtonTop = @ButtonTop, ButtonWidth = @ButtonWidth, " +
				"ButtonHeight = @ButtonHeight, Angle = @Angle, TransitionID = @TransitionID WHERE ButtonID = @ButtonID", torleRio.App.Connection);
			
			// Same source-column binding as the insert parameters, so these values also come from
			// the edited DataRow.
			da.UpdateCommand.Parameters.Add("ButtonID", DbType.Int32, 4, "ButtonID");
			da.UpdateCommand.Parameters.Add("ButtonName", DbType.String, 255, "ButtonName");
			da.UpdateCommand.Parameters.Add("ButtonType", DbType.Int32, 4, "ButtonType");
			da.UpdateCommand.Parameters.Add("PageID", DbType.Int32, 4, "PageID");
			da.UpdateCommand.Parameters.Add("LinkToPageID", DbType.Int32, 4, "LinkToPageID");
			da.UpdateCommand.Parameters.Add("BackMode", DbType.Int32, 4, "BackMode");
			da.UpdateCommand.Parameters.Add("BackColor", DbType.String, 16, "BackColor");
			da.UpdateCommand.Parameters.Add("GradientColor1", DbType.String, 16, "GradientColor1");
			da.UpdateCommand.Parameters.Add("GradientColor2", DbType.String, 16, "GradientColor2");
			da.UpdateCommand.Parameters.Add("BorderColor", DbType.String, 16, "BorderColor");
			da.UpdateCommand.Parameters.Add("BorderThickness", DbType.Int32, 4, "BorderThickness");
			da.UpdateCommand.Parameters.Add("CornerRadius", DbType.Double, 8, "CornerRadius");
			da.UpdateCommand.Parameters.Add("BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
			da.UpdateCommand.Parameters.Add("BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
			da.UpdateCommand.Parameters.Add("BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
			da.UpdateCommand.Parameters.Add("BorderShadowColor", DbType.String, 16, "BorderShadowColor");
			da.UpdateCommand.Parameters.Add("BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
			da.UpdateCommand.Parameters.Add("BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
			da.UpdateCommand.Parameters.Add("Text", DbType.String, 255, "Text");
			da.UpdateCommand.Parameters.Add("TextColor", DbType.String, 16, "TextColor");
			da.UpdateCommand.Parameters.Add("FontName", DbType.String, 255, "FontName");
			da.UpdateCommand.Parameters.Add("FontSize", DbType.Double, 8, "FontSize");
			da.UpdateCommand.Parameters.Add("FontBold", DbType.Int32, 4, "FontBold");
			da.UpdateCommand.Parameters.Add("FontItalic", DbType.Int32, 4, "FontItalic");
			da.UpdateCommand.Parameters.Add("PictureFileName", DbType.String, 255, "PictureFileName");
			da.UpdateCommand.Parameters.Add("TextShadowEnabled", DbType.Int32, 4, "TextShadowEnabled");
			da.UpdateCommand.Parameters.Add("TextShadowDepth", DbType.Double, 8, "TextShadowDepth");
			da.UpdateCommand.Parameters.Add("TextShadowDirection", DbType.Double, 8, "TextShadowDirection");
			da.UpdateCommand.Parameters.Add("TextShadowColor", DbType.String, 16, "TextShadowColor");
			da.UpdateCommand.Parameters.Add("TextShadowOpacity", DbType.Double, 8, "TextShadowOpacity");
			da.UpdateCommand.Parameters.Add("TextShadowBlurRadius", DbType.Double, 8, "TextShadowBlurRadius");
			da.UpdateCommand.Parameters.Add("ButtonLeft", DbType.Int32, 4, "ButtonLeft");
			da.UpdateCommand.Parameters.Add("ButtonTop", DbType.Int32, 4, "ButtonTop");
			da.UpdateCommand.Parameters.Add("ButtonWidth", DbType.Int32, 4, "ButtonWidth");
			da.UpdateCommand.Parameters.Add("ButtonHeight", DbType.Int32, 4, "ButtonHeight");
			da.UpdateCommand.Parameters.Add("Angle", DbType.Double, 8, "Angle");
			da.UpdateCommand.Parameters.Add("TransitionID", DbType.Int32, 4, "TransitionID");

			ds = new DataSet("ssi");
			// Fill runs the select and builds the table's columns from the result.
			da.Fill(ds);
			tbl = ds.Tables[0];

			// A new row is added in the Added state, so Update inserts it. An existing one is
			// taken from Rows[0], which requires the select to have found a row. Editing that row
			// puts it in the Modified state, so Update runs the update command.
			if (isNew) {
				row = tbl.NewRow();
				tbl.Rows.Add(row);
			}
			else
				row = tbl.Rows[0];

			// Copies every property into the row, including ButtonID, which also becomes the key
			// value for the WHERE clause of the update.
			row["ButtonID"] = this.ButtonID;
			row["ButtonName"] = this.ButtonName;
			row["ButtonType"] = this.ButtonType;
			row["PageID"] = this.PageID;
			row["LinkToPageID"] = this.LinkToPageID;
			row["BackMode"] = this.BackMode;
			row["BackColor"] = this.BackColor;
			row["GradientColor1"] = this.GradientColor1;
			row["GradientColor2"] = this.GradientColor2;
			row["BorderColor"] = this.BorderColor;
			row["BorderThickness"] = this.BorderThickness;
			row["CornerRadius"] = this.CornerRadius;
			row["BorderShadowEnabled"] = this.BorderShadowEnabled;
			row["BorderShadowDepth"] = this.BorderShadowDepth;
			row["BorderShadowDirection"] = this.BorderShadowDirection;
			row["BorderShadowColor"] = this.BorderShadowColor;
			row["BorderShadowOpacity"] = this.BorderShadowOpacity;
			row["BorderShadowBlurRadius"] = this.BorderShadowBlurRadius;
			row["Text"] = this.Text;
			row["TextColor"] = this.TextColor;
			row["FontName"] = this.FontName;
			row["FontSize"] = this.FontSize;
			// The boolean properties go into the row as bool values.
			row["FontBold"] = this.FontBold;
			row["FontItalic"] = this.FontItalic;
			row["PictureFileName"] = this.PictureFileName;
			row["TextShadowEnabled"] = this.TextShadowEnabled;
			row["TextShadowDepth"] = this.TextShadowDepth;
			row["TextShadowDirection"] = this.TextShadowDirection;
			row["TextShadowColor"] = this.TextShadowColor;
			row["TextShadowOpacity"] = this.TextShadowOpacity;
			row["TextShadowBlurRadius"] = this.TextShadowBlurRadius;
			row["ButtonLeft"] = this.ButtonLeft;
			row["ButtonTop"] = this.ButtonTop;
			row["ButtonWidth"] = this.ButtonWidth;
			row["ButtonHeight"] = this.ButtonHeight;
			row["Angle"] = this.Angle;
			row["TransitionID"] = this.TransitionID;

			// Update walks the table's rows, running InsertCommand for added rows and
			// UpdateCommand for modified ones.
			da.Update(ds);

			return true;
		}
	

		/// <summary>
		/// Closes a reader left open by a load method. The field is used without a null check, so a
		/// reader must have been assigned at least once before this call.
		/// </summary>
		public void CloseIfOpen() {
			if (!this.reader.IsClosed)
				this.reader.Close();
		}
        
        /// <summary>
        /// Strings start empty rather than null, the font defaults to Arial at size 12 and
        /// TransitionID to -1; numeric and boolean properties keep their zero and false defaults.
        /// </summary>
        public ButtonRecord() {
            this.ButtonName = "";
            this.BackColor = "";
            this.GradientColor1 = "";
            this.GradientColor2 = "";
            this.PictureFileName = "";
            this.BorderColor = "";
            this.BorderShadowColor = "";
            this.Text = "";
            this.TextColor = "";
            this.FontName = "Arial";
            this.FontSize = 12;
            this.TextShadowColor = "";
            this.TransitionID = -1;
        }
    }
}

#pragma warning restore 1591
