/*
 * Maps rows of the ssiPicture table to a picture record, using the shared App.Connection for every
 * command. ReadData or OpenReaderForPicturePage opens a reader that stays open in the DbReader
 * field, and each later ReadPictureFields call advances it one row and copies that row into the
 * properties. PictureExists and ReadPictureIndex reuse the same field but open and close their own
 * reader within the call. SavePictureChanges writes the properties back through a data adapter,
 * inserting or updating depending on IsNew. CloseReaderIfOpen or Dispose releases whatever reader
 * is still held.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using meltaRo;

namespace PictureBuilding
{
    using App = meltaRo.App;
    class PictureRecord : IDisposable
    {
        /// <summary>
        /// Shared by every reading method. ReadData and OpenReaderForPicturePage leave it open for
        /// ReadPictureFields, while PictureExists and ReadPictureIndex reassign and close it.
        /// Calling one of those two in the middle of a row-by-row read therefore replaces the
        /// reader being walked.
        /// </summary>
        private SQLiteDataReader DbReader;

        /// <summary>
        /// Chooses the branch in SavePictureChanges: true adds a new DataRow, so the adapter runs
        /// its INSERT command; false edits an existing row, so the adapter runs its UPDATE command.
        /// </summary>
        public bool IsNew { get; set; }
        public int PictureID { get; set; }
        public string PictureName { get; set; }
        public int PageID { get; set; }
        public string PictureFileName { get; set; }
        public string BorderColor { get; set; }
        public int BorderThickness { get; set; }
        public double CornerRadius { get; set; }
        /// <summary>
        /// Read as true only when the stored integer is exactly 1.
        /// </summary>
        public bool BorderShadowEnabled { get; set; }
        public double BorderShadowDepth { get; set; }
        public double BorderShadowDirection { get; set; }
        public string BorderShadowColor { get; set; }
        public double BorderShadowOpacity { get; set; }
        public double BorderShadowBlurRadius { get; set; }
        /// <summary>
        /// ReadPictureFields fills this and the three position fields below through GetInt32, and
        /// the adapter parameters declare them Int32, so only whole numbers round-trip.
        /// </summary>
        public double PictureWidth { get; set; }
        public double PictureHeight { get; set; }
        public double PictureLeft { get; set; }
        public double PictureTop { get; set; }
        public double Angle { get; set; }
        /// <summary>
        /// Read as true only when the stored integer is exactly 1, as with BorderShadowEnabled.
        /// </summary>
        public bool EnlargeEnabled { get; set; }
        public double EnlargeScale { get; set; }
        public int EnlargeAnimationDuration { get; set; }
        public int TransitionID { get; set; }

        /// <summary>
        /// Opens a reader over every picture row whose PageID matches and leaves it in DbReader
        /// without reading a row. The caller then calls ReadPictureFields repeatedly until it
        /// returns false, and closes the reader afterwards. Note that the parameter shadows the
        /// PageID property, so the property is not used here.
        /// </summary>
        public void ReadData(int PageID)
        {
            // Set the SELECT command
            String SqlString;
            SQLiteCommand Command;

            SqlString = "SELECT *" +
                        " FROM ssiPicture" +
                        " WHERE PageID = " + PageID.ToString();

            Command = new SQLiteCommand(App.Connection);
            Command.CommandText = SqlString;

            // Execute the SELECT command
            DbReader = Command.ExecuteReader();
        }

        /// <summary>
        /// Opens a reader for the single picture with this PageID and PictureID. The left join
        /// keeps the picture row even when no ProductPicture row matches, leaving the joined
        /// columns NULL. The join compares PictureName, cast to an integer, against
        /// ProductPicture.PictureID, so a non-numeric name will not find a match. As with ReadData,
        /// the reader is left open for ReadPictureFields.
        /// </summary>
        public void OpenReaderForPicturePage(int PageID, int PictureID)
        {
            // Set the SELECT command
            String SqlString;
            SQLiteCommand Command;

            SqlString = "SELECT * " +
                        " FROM ssiPicture AS A left join ProductPicture AS b on CAST(a.PictureName as int)=b.PictureID " +
                        " WHERE a.PageID = " + PageID.ToString() + " and a.PictureID =" + PictureID.ToString();

            Command = new SQLiteCommand(App.Connection);
            Command.CommandText = SqlString;

            // Execute the SELECT command
            DbReader = Command.ExecuteReader();
        }

        /// <summary>
        /// Reports whether a picture with this file name is stored. The match ignores case because
        /// both the column and the argument are lowered, so "A.JPG" finds "a.jpg".
        /// </summary>
        public bool PictureExists(string Name)
        {
            int PageIDValue;
            int PageIDOrdinal;
            string SqlString;
            SQLiteCommand Command;
            PageIDValue = 0;
            PageIDOrdinal = 0;
            SqlString = "SELECT PageID" +
                        " FROM ssiPicture" +
                        " WHERE lower(PictureFileName)= @PictureName";

            Command = new SQLiteCommand(App.Connection);
            Command.CommandText = SqlString;
            // The name is passed as a parameter rather than spliced into the SQL text, so quotes
            // in a file name cannot break the statement.
            Command.Parameters.AddWithValue("@PictureName", Name.ToLower());
            DbReader = Command.ExecuteReader();
            // Only the first matching row is inspected. When there are several matches, the other
            // rows' PageIDs are ignored.
            if (DbReader.Read())
            {
                PageIDOrdinal = DbReader.GetOrdinal("PageID");
                if (!DbReader.IsDBNull(PageIDOrdinal))
                    PageIDValue = DbReader.GetInt32(PageIDOrdinal);
            }
            // Closed before returning so DbReader does not hold the connection's reader open after
            // this check.
            DbReader.Close();
            // Existence means a matching row whose PageID is above zero. A row with PageID 0 or
            // NULL is reported as absent, exactly like no row at all.
            if (PageIDValue > 0)
                return true;
            else return false;
        }

        /// <summary>
        /// Moves the picture with ID PicID onto page NewPageID. Returns the number of rows changed,
        /// which is 0 when no picture has that ID.
        /// </summary>
        public int UpdatePictureSlot(int NewPageID, int PicID)
        {
            String SqlString;
            SQLiteCommand Command;

            SqlString = "UPDATE ssiPicture" +
                        " SET PageID = " + NewPageID.ToString() +
                        " WHERE PictureID = " + PicID.ToString();

            Command = new SQLiteCommand(App.Connection);
            Command.CommandText = SqlString;

            // Execute the SQL command
            return Command.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes every picture on the given page, not a single picture, and returns how many rows
        /// were deleted. It returns 0 for a page with no pictures.
        /// </summary>
        public int DeletePicture(int PageID)
        {
            String SqlString;
            SQLiteCommand Command;

            SqlString = "DELETE FROM ssiPicture" +
                        " WHERE PageID = " + PageID.ToString();

            Command = new SQLiteCommand(App.Connection);
            Command.CommandText = SqlString;

            // Execute the SQL command
            return Command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the highest PictureID currently stored, or 0 when the table is empty. For stored
        /// IDs 3, 7 and 12 it returns 12.
        /// </summary>
        public int ReadPictureIndex()
        {
            int PictureIndex;
            int PictureIndexOrdinal;
            String SqlString;
            SQLiteCommand Command;
            PictureIndex = 0;
            PictureIndexOrdinal = 0;

            SqlString = "SELECT MAX(PictureID) AS PictureIndex" +
                        " FROM ssiPicture";

            Command = new SQLiteCommand(App.Connection);
            Command.CommandText = SqlString;

            // Execute the SELECT command
            DbReader = Command.ExecuteReader();
            if (DbReader.Read())
            {
                PictureIndexOrdinal = DbReader.GetOrdinal("PictureIndex");
                // MAX over an empty table yields one row holding NULL rather than no row. This
                // check keeps the result at its initial 0 in that case instead of letting GetInt32
                // fail.
                if (!DbReader.IsDBNull(PictureIndexOrdinal))
                    PictureIndex = DbReader.GetInt32(PictureIndexOrdinal);
            }
            DbReader.Close();
            return PictureIndex;
        }

        /// <summary>
        /// Advances the reader opened by ReadData or OpenReaderForPicturePage by one row and copies
        /// that row into the properties. Returns false, leaving the properties unchanged, once no
        /// rows remain. Calling it before a reader has been opened fails on the null field.
        /// </summary>
        public bool ReadPictureFields()
        {
            int PictureIDOrdinal;
            int PictureNameOrdinal;
            int PageIDOrdinal;
            int PictureFileNameOrdinal;
            int BorderColorOrdinal;
            int BorderThicknessOrdinal;
            int CornerRadiusOrdinal;
            int BorderShadowEnabledOrdinal;
            int BorderShadowDepthOrdinal;
            int BorderShadowDirectionOrdinal;
            int BorderShadowColorOrdinal;
            int BorderShadowOpacityOrdinal;
            int BorderShadowBlurRadiusOrdinal;
            int PictureLeftOrdinal;
            int PictureTopOrdinal;
            int PictureWidthOrdinal;
            int PictureHeightOrdinal;
            int AngleOrdinal;
            int EnlargeEnabledOrdinal;
            int EnlargeScaleOrdinal;
            int EnlargeAnimationDurationOrdinal;
            int TransitionIDOrdinal;
            // Reading first is required: column ordinals and values are only available once the
            // reader is positioned on a row.
            if ((!DbReader.Read()))
                return false;
            // Get the Ordinal for each field
            PictureIDOrdinal = DbReader.GetOrdinal("PictureID");
            PictureNameOrdinal = DbReader.GetOrdinal("PictureName");
            PageIDOrdinal = DbReader.GetOrdinal("PageID");
            PictureFileNameOrdinal = DbReader.GetOrdinal("PictureFileName");
            BorderColorOrdinal = DbReader.GetOrdinal("BorderColor");
            BorderThicknessOrdinal = DbReader.GetOrdinal("BorderThickness");
            CornerRadiusOrdinal = DbReader.GetOrdinal("CornerRadius");
            BorderShadowEnabledOrdinal = DbReader.GetOrdinal("BorderShadowEnabled");
            BorderShadowDepthOrdinal = DbReader.GetOrdinal("BorderShadowDepth");
            BorderShadowDirectionOrdinal = DbReader.GetOrdinal("BorderShadowDirection");
            BorderShadowColorOrdinal = DbReader.GetOrdinal("BorderShadowColor");
            BorderShadowOpacityOrdinal = DbReader.GetOrdinal("BorderShadowOpacity");
            BorderShadowBlurRadiusOrdinal = DbReader.GetOrdinal("BorderShadowBlurRadius");
            PictureLeftOrdinal = DbReader.GetOrdinal("PictureLeft");
            PictureTopOrdinal = DbReader.GetOrdinal("PictureTop");
            PictureWidthOrdinal = DbReader.GetOrdinal("PictureWidth");
            PictureHeightOrdinal = DbReader.GetOrdinal("PictureHeight");
            AngleOrdinal = DbReader.GetOrdinal("Angle");
            EnlargeEnabledOrdinal = DbReader.GetOrdinal("EnlargeEnabled");
            EnlargeScaleOrdinal = DbReader.GetOrdinal("EnlargeScale");
            EnlargeAnimationDurationOrdinal = DbReader.GetOrdinal("EnlargeAnimationDuration");
            TransitionIDOrdinal = DbReader.GetOrdinal("TransitionID");
            // Get the data
            PictureID = DbReader.GetInt32(PictureIDOrdinal);
            PictureName = DbReader.GetString(PictureNameOrdinal);
            PageID = DbReader.GetInt32(PageIDOrdinal);
            PictureFileName = DbReader.GetString(PictureFileNameOrdinal);
            BorderColor = DbReader.GetString(BorderColorOrdinal);
            BorderThickness = DbReader.GetInt32(BorderThicknessOrdinal);
            CornerRadius = DbReader.GetDouble(CornerRadiusOrdinal);
            // Maps the stored integer to a bool: 1 gives true, while 0 or any other value, for
            // example 2, gives false.
            BorderShadowEnabled = DbReader.GetInt32(BorderShadowEnabledOrdinal) == 1 ? true : false;
            BorderShadowDepth = DbReader.GetDouble(BorderShadowDepthOrdinal);
            BorderShadowDirection = DbReader.GetDouble(BorderShadowDirectionOrdinal);
            BorderShadowColor = DbReader.GetString(BorderShadowColorOrdinal);
            BorderShadowOpacity = DbReader.GetDouble(BorderShadowOpacityOrdinal);
            BorderShadowBlurRadius = DbReader.GetDouble(BorderShadowBlurRadiusOrdinal);
            // The integer read is widened to the double property, so a stored 120 becomes 120.0.
            PictureLeft = DbReader.GetInt32(PictureLeftOrdinal);
            PictureTop = DbReader.GetInt32(PictureTopOrdinal);
            PictureWidth = DbReader.GetInt32(PictureWidthOrdinal);
            PictureHeight = DbReader.GetInt32(PictureHeightOrdinal);
            Angle = DbReader.GetDouble(AngleOrdinal);
            EnlargeEnabled = DbReader.GetInt32(EnlargeEnabledOrdinal) == 1 ? true : false;
            EnlargeScale = DbReader.GetDouble(EnlargeScaleOrdinal);
            EnlargeAnimationDuration = DbReader.GetInt32(EnlargeAnimationDurationOrdinal);
            TransitionID = DbReader.GetInt32(TransitionIDOrdinal);
            return true;
        }

        /// <summary>
        /// Writes the current property values to ssiPicture through a SQLiteDataAdapter. The
        /// adapter runs the INSERT command for an added row and the UPDATE command for a modified
        /// row. It returns true whenever no exception is thrown, so failures surface as exceptions
        /// rather than as false.
        /// </summary>
        public bool SavePictureChanges()
        {
            // Set the UPDATE command
            string SqlString;
            string UpdateSqlString;
            SQLiteCommand Command1;

            // Parameters are bound by name from the matching DataRow columns, so the order of the
            // SET list does not need to match the order of the parameter additions.
            UpdateSqlString = "UPDATE ssiPicture" +
              " SET PictureName = @PictureName," +
              " PageID = @PageID," +
              " PictureFileName = @PictureFileName," +
              " BorderColor = @BorderColor," +
              " BorderThickness = @BorderThickness," +
              " CornerRadius = @CornerRadius," +
              " BorderShadowEnabled = @BorderShadowEnabled," +
              " BorderShadowDepth = @BorderShadowDepth," +
              " BorderShadowDirection = @BorderShadowDirection," +
              " BorderShadowColor = @BorderShadowColor," +
              " BorderShadowOpacity = @BorderShadowOpacity," +
              " BorderShadowBlurRadius = @BorderShadowBlurRadius," +
              " PictureLeft = @PictureLeft," +
              " PictureTop = @PictureTop," +
              " PictureWidth = @PictureWidth," +
              " PictureHeight = @PictureHeight," +
              " Angle = @Angle," +
              " EnlargeEnabled = @EnlargeEnabled," +
              " EnlargeScale = @EnlargeScale," +
              " EnlargeAnimationDuration = @EnlargeAnimationDuration," +
              " TransitionID = @TransitionID" +
              " WHERE(PictureID = @PictureID);";

            // Selecting the whole table gives the DataSet a schema with every column. That is what
            // lets the DataRow assignments below address columns by name.
            SqlString = "SELECT * FROM ssiPicture";
            Command1 = new SQLiteCommand(App.Connection);
            Command1.CommandText = SqlString;

            SQLiteDataAdapter DataAdpter = new SQLiteDataAdapter(Command1);

            DataAdpter.InsertCommand = new SQLiteCommand("INSERT INTO ssiPicture" +
              "(PictureID, PictureName, PageID, PictureFileName, BorderColor, BorderThickness, " +
              "CornerRadius, BorderShadowEnabled, BorderShadowDepth, BorderShadowDirection, BorderShadowColor, " +
              "BorderShadowOpacity, BorderShadowBlurRadius, PictureLeft, PictureTop, PictureWidth, " +
              "PictureHeight, Angle, EnlargeEnabled, EnlargeScale, EnlargeAnimationDuration, TransitionID) " +
              "VALUES (@PictureID, @PictureName, @PageID, @PictureFileName, @BorderColor, @BorderThickness, " +
              "@CornerRadius, @BorderShadowEnabled, @BorderShadowDepth, @BorderShadowDirection, @BorderShadowColor, " +
              "@BorderShadowOpacity, @BorderShadowBlurRadius, @PictureLeft, @PictureTop, @PictureWidth, " +
              "@PictureHeight, @Angle, @EnlargeEnabled, @EnlargeScale, @EnlargeAnimationDuration, @TransitionID)", App.Connection);
            // Each parameter's last argument names the DataRow column that the adapter copies into
            // it when the row is saved. That is how the property values reach the SQL.
            DataAdpter.InsertCommand.Parameters.Add("@PictureID", DbType.Int32, 4, "PictureID");
            DataAdpter.InsertCommand.Parameters.Add("@PictureName", DbType.String, 255, "PictureName");

            DataAdpter.InsertCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            DataAdpter.InsertCommand.Parameters.Add("@PictureFileName", DbType.String, 255, "PictureFileName");

            DataAdpter.InsertCommand.Parameters.Add("@BorderColor", DbType.String, 16, "BorderColor");
            DataAdpter.InsertCommand.Parameters.Add("@BorderThickness", DbType.Int32, 4, "BorderThickness");
            DataAdpter.InsertCommand.Parameters.Add("@CornerRadius", DbType.Double, 8, "CornerRadius");
            DataAdpter.InsertCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            DataAdpter.InsertCommand.Parameters.Add("@BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            DataAdpter.InsertCommand.Parameters.Add("@BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            DataAdpter.InsertCommand.Parameters.Add("@BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            DataAdpter.InsertCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            DataAdpter.InsertCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            DataAdpter.InsertCommand.Parameters.Add("@PictureLeft", DbType.Int32, 4, "PictureLeft");
            DataAdpter.InsertCommand.Parameters.Add("@PictureTop", DbType.Int32, 4, "PictureTop");
            DataAdpter.InsertCommand.Parameters.Add("@PictureWidth", DbType.Int32, 4, "PictureWidth");
            DataAdpter.InsertCommand.Parameters.Add("@PictureHeight", DbType.Int32, 4, "PictureHeight");
            DataAdpter.InsertCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            DataAdpter.InsertCommand.Parameters.Add("@EnlargeEnabled", DbType.Int32, 4, "EnlargeEnabled");
            DataAdpter.InsertCommand.Parameters.Add("@EnlargeScale", DbType.Double, 8, "EnlargeScale");
            DataAdpter.InsertCommand.Parameters.Add("@EnlargeAnimationDuration", DbType.Int32, 4, "EnlargeAnimationDuration");
            DataAdpter.InsertCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            // Uses the same column-to-parameter mapping as the INSERT command, and @PictureID in
            // the WHERE clause takes the row's PictureID value.
            DataAdpter.UpdateCommand = new SQLiteCommand(UpdateSqlString, App.Connection);
            DataAdpter.UpdateCommand.Parameters.Add("@PictureID", DbType.Int32, 4, "PictureID");
            DataAdpter.UpdateCommand.Parameters.Add("@PictureName", DbType.String, 255, "PictureName");
            DataAdpter.UpdateCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            DataAdpter.UpdateCommand.Parameters.Add("@PictureFileName", DbType.String, 255, "PictureFileName");
            DataAdpter.UpdateCommand.Parameters.Add("@BorderColor", DbType.String, 16, "BorderColor");
            DataAdpter.UpdateCommand.Parameters.Add("@BorderThickness", DbType.Int32, 4, "BorderThickness");
            DataAdpter.UpdateCommand.Parameters.Add("@CornerRadius", DbType.Double, 8, "CornerRadius");
            DataAdpter.UpdateCommand.Parameters.Add("@PictureLeft", DbType.Int32, 4, "PictureLeft");
            DataAdpter.UpdateCommand.Parameters.Add("@PictureTop", DbType.Int32, 4, "PictureTop");
            DataAdpter.UpdateCommand.Parameters.Add("@PictureWidth", DbType.Int32, 4, "PictureWidth");
            DataAdpter.UpdateCommand.Parameters.Add("@PictureHeight", DbType.Int32, 4, "PictureHeight");
            DataAdpter.UpdateCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            DataAdpter.UpdateCommand.Parameters.Add("@BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            DataAdpter.UpdateCommand.Parameters.Add("@BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            DataAdpter.UpdateCommand.Parameters.Add("@BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            DataAdpter.UpdateCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            DataAdpter.UpdateCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            DataAdpter.UpdateCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            DataAdpter.UpdateCommand.Parameters.Add("@EnlargeEnabled", DbType.Int32, 4, "EnlargeEnabled");
            DataAdpter.UpdateCommand.Parameters.Add("@EnlargeScale", DbType.Double, 8, "EnlargeScale");
            DataAdpter.UpdateCommand.Parameters.Add("@EnlargeAnimationDuration", DbType.Int32, 4, "EnlargeAnimationDuration");
            DataAdpter.UpdateCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            DataSet DataSet = new DataSet("picture");
            // Loads every existing picture row into memory before saving this one record, so the
            // cost grows with the size of the table.
            DataAdpter.Fill(DataSet);

            DataTable DataTable = DataSet.Tables[0];
            DataRow DataRow;

            // Change or add a DataRow.
            if (IsNew)
            {
                DataRow = DataTable.NewRow();
                DataTable.Rows.Add(DataRow);
            }
            else
                DataRow = DataTable.Rows[0];

            // Setting these values on a loaded row marks it Modified, while on a new row they
            // simply fill it in. The row state decides which command Update runs.
            DataRow["PictureID"] = PictureID;
            DataRow["PictureName"] = PictureName;
            DataRow["PageID"] = PageID;
            DataRow["PictureFileName"] = PictureFileName;
            DataRow["BorderColor"] = BorderColor;
            DataRow["BorderThickness"] = BorderThickness;
            DataRow["CornerRadius"] = CornerRadius;
            // The bool is stored into the DataRow column and converted to an integer parameter
            // when the command runs. ReadPictureFields reads it back as 1 or 0.
            DataRow["BorderShadowEnabled"] = BorderShadowEnabled;
            DataRow["BorderShadowDepth"] = BorderShadowDepth;
            DataRow["BorderShadowDirection"] = BorderShadowDirection;
            DataRow["BorderShadowColor"] = BorderShadowColor;
            DataRow["BorderShadowOpacity"] = BorderShadowOpacity;
            DataRow["BorderShadowBlurRadius"] = BorderShadowBlurRadius;
            DataRow["PictureLeft"] = PictureLeft;
            DataRow["PictureTop"] = PictureTop;
            DataRow["PictureWidth"] = PictureWidth;
            DataRow["PictureHeight"] = PictureHeight;
            DataRow["Angle"] = Angle;
            DataRow["EnlargeEnabled"] = EnlargeEnabled;
            DataRow["EnlargeScale"] = EnlargeScale;
            DataRow["EnlargeAnimationDuration"] = EnlargeAnimationDuration;
            DataRow["TransitionID"] = TransitionID;
            // Update the database with changes to this DataRow.
            DataAdpter.Update(DataSet);
            return true;
        }

        /// <summary>
        /// Precondition: a reading method must have run first, because a null DbReader here throws.
        /// An already closed reader is left untouched, so calling this twice is harmless.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            // Close the Reader
            if ((!DbReader.IsClosed))
                DbReader.Close();
        }

        /// <summary>
        /// Releases the held reader and nulls the field, so a second Dispose call does nothing. The
        /// shared App.Connection is not disposed here.
        /// </summary>
        public void Dispose()
        {
            if (DbReader != null)
            {
                DbReader.Dispose();
                DbReader = null;
            }
        }
    }
}
