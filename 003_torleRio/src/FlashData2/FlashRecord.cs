/*
 * Maps one row of a SQLite table to a set of properties describing a positioned, bordered and
 * shadowed element, and copies values between that row and those properties. Every SQL text,
 * column name and parameter name comes from GetResourceString. To read, a caller runs LoadById or
 * LoadByPageAndFlash, which leaves an open reader in the shared field dr; each TryReadFields call
 * then fills the properties from the next row. To write, the caller sets the properties, chooses
 * insert or update with SetIsNew, and calls Save, which goes through a data adapter. Dispose or
 * CloseReaderIfOpen releases the reader.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows;
using torleRio;

namespace FlashData2
{
	/// <summary>
	/// Holds one record's values in fields and keeps the current reader open between calls, so one
	/// instance serves one query at a time.
	/// </summary>
	class FlashRecord : IDisposable
	{
		bool isNew; // when set, Save adds a new row instead of changing the first one

		// properties of segments
		//
		int flashId;
		/// <summary>
		/// The text values are stored as object but exposed as string through casts; Save writes
		/// these fields, not the properties.
		/// </summary>
		object flashName;
		int pageId;
		object flashFileName;

		int backMode;
		object backColor;
		object gradientColor1;
		object gradientColor2;
		object pictureFileName;
		object borderColor;
		int borderThickness;
		double cornerRadius;
		double borderPadding;

		bool borderShadowEnabled;
		double borderShadowDepth;
		double borderShadowDirection;
		object borderShadowColor;
		double borderShadowOpacity;
		double borderShadowBlurRadius;

		double flashWidth;
		double flashHeight;

		double flashLeft;
		double flashTop;
		double angle;

		int transitionId;

		/// <summary>
		/// Shared by LoadById, LoadByPageAndFlash, ReadRecord and TryReadFields; each load replaces
		/// the reference held here.
		/// </summary>
		SQLiteDataReader dr;

		/// <summary>
		/// Every text field starts as an empty string, so the string getters return "" rather than
		/// null before anything is loaded.
		/// </summary>
		public FlashRecord()
		{
			flashName = "";
			flashFileName = "";
			backColor = "";
			gradientColor1 = "";
			gradientColor2 = "";
			pictureFileName = "";
			borderColor = "";
			borderShadowColor = "";
			// A new record starts with a transition id of -1 rather than 0.
			transitionId = -1;
		}

        #region Dispose

        /// <summary>
        /// Setting dr to null after disposing means a second Dispose call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (dr != null)
            {
                dr.Dispose();
                dr = null;
            }
        }

        #endregion


        #region Properties of segments
        //
        public bool GetIsNew()
		{
			return isNew;
		}

		/// <summary>
		/// Must be set before Save, because Save reads isNew to choose between adding a row and
		/// changing the first row.
		/// </summary>
		public void SetIsNew(bool value)
		{
			isNew = value;
		}
		
		public int FlashID
		{
			get { return flashId; }
			set { flashId = value; }
		}
        /// <summary>
        /// The getter casts the stored object, so it returns whatever string was last assigned,
        /// including null.
        /// </summary>
        public string FlashName
        {
            get { return (string)flashName; }
            set { flashName = value; }
        }
        public int PageID
        {
            get { return pageId; }
            set { pageId = value; }
        }
        public string FlashFileName
		{
			get { return (string)flashFileName; }
			set { flashFileName = value; }
		}

		public int BackMode
		{
			get { return backMode; }
			set { backMode = value; }
		}
        public string BackColor
        {
            get { return (string)backColor; }
            set { backColor = value; }
        }
        public string GradientColor1
        {
            get { return (string)gradientColor1; }
            set { gradientColor1 = value; }
        }
        public string GradientColor2
        {
            get { return (string)gradientColor2; }
            set { gradientColor2 = value; }
        }
        public string PictureFileName
        {
            get { return (string)pictureFileName; }
            set { pictureFileName = value; }
        }
        public string BorderColor
        {
            get { return (string)borderColor; }
            set { borderColor = value; }
        }
        public int BorderThickness
        {
            get { return borderThickness; }
            set { borderThickness = value; }
        }
        public double CornerRadius
        {
            get { return cornerRadius; }
            set { cornerRadius = value; }
        }
        public double BorderPadding
        {
            get { return borderPadding; }
            set { borderPadding = value; }
        }

        public bool BorderShadowEnabled
        {
            get { return borderShadowEnabled; }
            set { borderShadowEnabled = value; }
        }
        public double BorderShadowDepth
        {
            get { return borderShadowDepth; }
            set { borderShadowDepth = value; }
        }
        public double BorderShadowDirection
        {
            get { return borderShadowDirection; }
            set { borderShadowDirection = value; }
        }
        public string BorderShadowColor
        {
            get { return (string)borderShadowColor; }
            set { borderShadowColor = value; }
        }
        public double BorderShadowOpacity
        {
            get { return borderShadowOpacity; }
            set { borderShadowOpacity = value; }
        }
        public double BorderShadowBlurRadius
        {
            get { return borderShadowBlurRadius; }
            set { borderShadowBlurRadius = value; }
        }

        public double FlashWidth
		{
			get { return flashWidth; }
			set { flashWidth = value; }
		}
		public double FlashHeight
		{
			get { return flashHeight; }
			set { flashHeight = value; }
		}

		/// <summary>
		/// Position and size are doubles here, but TryReadFields reads them with GetInt32, so
		/// loaded values are always whole numbers.
		/// </summary>
		public double FlashLeft
		{
			get { return flashLeft; }
			set { flashLeft = value; }
		}
		public double FlashTop
		{
			get { return flashTop; }
			set { flashTop = value; }
		}
		public double Angle
		{
			get { return angle; }
			set { angle = value; }
		}

        public int TransitionID
        {
            get { return transitionId; }
            set { transitionId = value; }
        }

        /// <summary>
        /// Runs the lookup and keeps the open reader in dr; no row is read until TryReadFields is
        /// called.
        /// </summary>
        public void LoadById(int id)
		{
			string command;
			// The id is added as decimal text to the end of the SQL prefix; for id 42 the command
			// is the prefix followed by "42".
			command = GetResourceString(8112) + id.ToString();
			SQLiteCommand cmd = new SQLiteCommand(App.Connection);
			cmd.CommandText = command;
			dr = cmd.ExecuteReader();
		}
		/// <summary>
		/// Same pattern as LoadById, but joins two ids into the command with a second string-table
		/// fragment between them.
		/// </summary>
		public void LoadByPageAndFlash(int pageId, int flashId)
		{
			string command;
			command = GetResourceString(8188) + pageId.ToString() + GetResourceString(260) + flashId.ToString();
			SQLiteCommand cmd = new SQLiteCommand(App.Connection);
			cmd.CommandText = command;
			dr = cmd.ExecuteReader();
		}
		/// <summary>
		/// Builds its command from two ids the same way as LoadByPageAndFlash and returns the
		/// number of rows the statement reports as changed.
		/// </summary>
		public int ExecuteNonQueryByIds(int firstId, int secondId)
		{
			string command;
			command = GetResourceString(8266) + firstId.ToString() + GetResourceString(260) + secondId.ToString();
			SQLiteCommand cmd = new SQLiteCommand(App.Connection);
			cmd.CommandText = command; return cmd.ExecuteNonQuery();
		}
		/// <summary>
		/// Returns the affected row count, so 0 means no row matched the id.
		/// </summary>
		public int DeleteById(int id)
		{
			string command;
			command = GetResourceString(8340) + id.ToString();
			SQLiteCommand cmd = new SQLiteCommand(App.Connection);
			cmd.CommandText = command; return cmd.ExecuteNonQuery();
		}
		/// <summary>
		/// Returns a single integer from the first result row, or 0 when there is no row or the
		/// column is NULL.
		/// </summary>
		public int ReadRecord()
		{
			int value = 0; int ordinal = 0;
			string command = GetResourceString(8412);
			SQLiteCommand cmd = new SQLiteCommand(App.Connection);
			cmd.CommandText = command;
			dr = cmd.ExecuteReader();
			// Only the first row is looked at; any further rows are ignored.
			if (dr.Read())
			{
				ordinal = dr.GetOrdinal(GetResourceString(532));
				// The NULL check comes before GetInt32, which would throw on a NULL value.
				if (!dr.IsDBNull(ordinal)) value = dr.GetInt32(ordinal);
			}
			// The reader is closed before returning, so dr now refers to a closed reader and
			// TryReadFields cannot use it.
			dr.Close();
			return value;
		}
		
		/// <summary>
		/// Advances dr by one row and copies every column into the properties, returning false once
		/// no rows remain. dr must already hold a reader from LoadById or LoadByPageAndFlash.
		/// Columns are found by name, so their order in the query does not matter, but each must
		/// exist and be non-NULL. The shadow flag becomes true only when its stored integer equals
		/// 1.
		/// </summary>
		public bool TryReadFields()
		{
			int ordinal = 0;
			// Each call consumes one row; calling it in a loop walks through every row the load
			// query returned.
			if (dr.Read() == true)
			{
				ordinal = dr.GetOrdinal(GetResourceString(8500)); FlashID = dr.GetInt32(ordinal);
				ordinal = dr.GetOrdinal(GetResourceString(8518)); FlashName = dr.GetString(ordinal);
				ordinal = dr.GetOrdinal(GetResourceString(614)); PageID = dr.GetInt32(ordinal);
				ordinal = dr.GetOrdinal(GetResourceString(8540)); FlashFileName = dr.GetString(ordinal);
				ordinal = dr.GetOrdinal(GetResourceString(658)); BackMode = dr.GetInt32(ordinal);
				ordinal = dr.GetOrdinal(GetResourceString(678)); BackColor = dr.GetString(ordinal);
				ordinal = dr.GetOrdinal(GetResourceString(700)); GradientColor1 = dr.GetString(ordinal);
				ordinal = dr.GetOrdinal(GetResourceString(732)); GradientColor2 = dr.GetString(ordinal);
				ordinal = dr.GetOrdinal(GetResourceString(764)); PictureFileName = dr.GetString(ordinal);
                ordinal = dr.GetOrdinal(GetResourceString(798)); BorderColor = dr.GetString(ordinal);
                ordinal = dr.GetOrdinal(GetResourceString(824)); BorderThickness = dr.GetInt32(ordinal);
				ordinal = dr.GetOrdinal(GetResourceString(858)); CornerRadius = dr.GetDouble(ordinal);
                ordinal = dr.GetOrdinal(GetResourceString(8570)); BorderPadding = dr.GetDouble(ordinal);

                // border shadow
                ordinal = dr.GetOrdinal(GetResourceString(886)); BorderShadowEnabled = dr.GetInt32(ordinal) == 1;
                ordinal = dr.GetOrdinal(GetResourceString(928)); BorderShadowDepth = dr.GetDouble(ordinal);
                ordinal = dr.GetOrdinal(GetResourceString(966)); BorderShadowDirection = dr.GetDouble(ordinal);
                ordinal = dr.GetOrdinal(GetResourceString(1012)); BorderShadowColor = dr.GetString(ordinal);
                ordinal = dr.GetOrdinal(GetResourceString(1050)); BorderShadowOpacity = dr.GetDouble(ordinal);
                ordinal = dr.GetOrdinal(GetResourceString(1092)); BorderShadowBlurRadius = dr.GetDouble(ordinal);

				// GetInt32 is used for these four values even though the properties are doubles;
				// the int widens to double on assignment.
				ordinal = dr.GetOrdinal(GetResourceString(8600)); FlashLeft = dr.GetInt32(ordinal);
				ordinal = dr.GetOrdinal(GetResourceString(8622)); FlashTop = dr.GetInt32(ordinal);
                ordinal = dr.GetOrdinal(GetResourceString(8642)); FlashWidth = dr.GetInt32(ordinal);
				ordinal = dr.GetOrdinal(GetResourceString(8666)); FlashHeight = dr.GetInt32(ordinal);
				ordinal = dr.GetOrdinal(GetResourceString(1588)); Angle = dr.GetDouble(ordinal);
				// The transition id read here replaces the -1 set by the constructor.
				ordinal = dr.GetOrdinal(GetResourceString(1602)); TransitionID = dr.GetInt32(ordinal);
				
				return true;
			}
			return false;
		} // method TryReadFields()
		
		/// <summary>
		/// Writes this object's values to the database through a data adapter and returns true once
		/// Update finishes; any database error comes out as an exception instead.
		/// </summary>
		public bool Save()
		{
			string command;
			command = GetResourceString(8692);
			SQLiteCommand sqlite_cmd = new SQLiteCommand(App.Connection);
			sqlite_cmd.CommandText = command;
			SQLiteDataAdapter sqlite_da;
			// The adapter's select command fills the DataSet below, which supplies the row that is
			// then changed or added.
			sqlite_da = new SQLiteDataAdapter(sqlite_cmd);
			SQLiteCommand sqlite_cmd2 = new SQLiteCommand(GetResourceString(8740), App.Connection);
			// Each parameter is bound to a source column, so the adapter takes the value for each
			// placeholder from the matching column of the changed row.
			sqlite_da.InsertCommand = sqlite_cmd2;
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(10316), DbType.Int32, 4, GetResourceString(8500));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(10336), DbType.String, 255, GetResourceString(8518));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(4060), DbType.Int32, 4, GetResourceString(614));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(10360), DbType.String, 255, GetResourceString(8540));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(4108), DbType.Int32, 4, GetResourceString(658));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(4130), DbType.String, 16, GetResourceString(678));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(4154), DbType.String, 16, GetResourceString(700));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(4188), DbType.String, 16, GetResourceString(732));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(4222), DbType.String, 255, GetResourceString(764));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(4258), DbType.String, 16, GetResourceString(798));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(4286), DbType.Int32, 4, GetResourceString(824));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(4322), DbType.Double, 8, GetResourceString(858));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(10392), DbType.Double, 8, GetResourceString(8570));

			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(4352), DbType.Int32, 4, GetResourceString(886));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(4396), DbType.Double, 8, GetResourceString(928));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(4436), DbType.Double, 8, GetResourceString(966));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(4484), DbType.String, 16, GetResourceString(1012));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(4524), DbType.Double, 8, GetResourceString(1050));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(4568), DbType.Double, 8, GetResourceString(1092));

			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(10424), DbType.Int32, 4, GetResourceString(8600));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(10448), DbType.Int32, 4, GetResourceString(8622));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(10470), DbType.Int32, 4, GetResourceString(8642));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(10496), DbType.Int32, 4, GetResourceString(8666));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(5098), DbType.Double, 8, GetResourceString(1588));
			sqlite_da.InsertCommand.Parameters.Add(GetResourceString(5114), DbType.Int32, 4, GetResourceString(1602));
			// The update command gets the same name-to-column bindings as the insert, listed in a
			// different order.
			sqlite_cmd2 = new SQLiteCommand(GetResourceString(10524), App.Connection);
			sqlite_da.UpdateCommand = sqlite_cmd2;
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(10316), DbType.Int32, 4, GetResourceString(8500));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(10336), DbType.String, 255, GetResourceString(8518));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(4060), DbType.Int32, 4, GetResourceString(614));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(10360), DbType.String, 255, GetResourceString(8540));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(4108), DbType.Int32, 4, GetResourceString(658));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(4130), DbType.String, 16, GetResourceString(678));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(4154), DbType.String, 16, GetResourceString(700));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(4188), DbType.String, 16, GetResourceString(732));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(4222), DbType.String, 255, GetResourceString(764));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(4258), DbType.String, 16, GetResourceString(798));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(4286), DbType.Int32, 4, GetResourceString(824));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(4322), DbType.Double, 8, GetResourceString(858));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(10392), DbType.Double, 8, GetResourceString(8570));

			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(10424), DbType.Int32, 4, GetResourceString(8600));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(10448), DbType.Int32, 4, GetResourceString(8622));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(10470), DbType.Int32, 4, GetResourceString(8642));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(10496), DbType.Int32, 4, GetResourceString(8666));

			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(4352), DbType.Int32, 4, GetResourceString(886));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(4396), DbType.Double, 8, GetResourceString(928));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(4436), DbType.Double, 8, GetResourceString(966));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(4484), DbType.String, 16, GetResourceString(1012));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(4524), DbType.Double, 8, GetResourceString(1050));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(4568), DbType.Double, 8, GetResourceString(1092));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(5098), DbType.Double, 8, GetResourceString(1588));
			sqlite_da.UpdateCommand.Parameters.Add(GetResourceString(5114), DbType.Int32, 4, GetResourceString(1602));
			// Filling creates the first table from the select query; Tables[0] below depends on
			// that.
			System.Data.DataSet ds = new System.Data.DataSet(GetResourceString(12038));
			sqlite_da.Fill(ds);
			DataRow dr;
			// This local dr is a DataRow and hides the reader field of the same name inside Save.
			// On the update path Rows[0] needs at least one filled row, or the indexer throws.
			if (isNew)
			{
				dr = ds.Tables[0].NewRow();
				ds.Tables[0].Rows.Add(dr);
			}
			else dr = ds.Tables[0].Rows[0];
			// Values go into the row by column name; the row's state, added or modified, decides
			// whether Update uses the insert or the update command.
			dr[GetResourceString(8500)] = FlashID;
			dr[GetResourceString(8518)] = flashName;
			dr[GetResourceString(614)] = PageID;
			dr[GetResourceString(8540)] = flashFileName;
			dr[GetResourceString(658)] = BackMode;
			dr[GetResourceString(678)] = backColor;
			dr[GetResourceString(700)] = gradientColor1;
			dr[GetResourceString(732)] = gradientColor2;
			dr[GetResourceString(764)] = pictureFileName;
			dr[GetResourceString(798)] = borderColor;
			dr[GetResourceString(824)] = BorderThickness;
			dr[GetResourceString(858)] = CornerRadius;
			dr[GetResourceString(8570)] = BorderPadding;

			// A bool is written here, while TryReadFields reads this column back as an integer and
			// compares it with 1.
			dr[GetResourceString(886)] = BorderShadowEnabled;
			dr[GetResourceString(928)] = BorderShadowDepth;
			dr[GetResourceString(966)] = BorderShadowDirection;
			dr[GetResourceString(1012)] = borderShadowColor;
			dr[GetResourceString(1050)] = BorderShadowOpacity;
			dr[GetResourceString(1092)] = BorderShadowBlurRadius;

			dr[GetResourceString(8600)] = FlashLeft;
			dr[GetResourceString(8622)] = FlashTop;
			dr[GetResourceString(8642)] = FlashWidth;
			dr[GetResourceString(8666)] = FlashHeight;
			dr[GetResourceString(1588)] = Angle;
			dr[GetResourceString(1602)] = TransitionID;
			// Sends only the rows whose state changed, so exactly one insert or one update runs.
			sqlite_da.Update(ds);
			return true;
		}
        #endregion


        /// <summary>
        /// Needs dr to be non-null, meaning a load or ReadRecord must have run and Dispose must not
        /// have cleared it.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            if (!dr.IsClosed) dr.Close();
        }

        /// <summary>
        /// Every SQL text, column name and parameter name in this class is looked up here by
        /// numeric id through StringBlob.
        /// </summary>
        internal static string GetResourceString(int id)
        {
            return torleRio.StringBlob.Get(id);
        }
    }
}
