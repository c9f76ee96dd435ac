/*
 * Maps one picture record of a SQLite database onto plain properties and moves it to and from the
 * database over the application-wide torleRio.App.Connection. The query methods either return a
 * value directly or leave an open SQLiteDataReader in the shared reader field. ReadPicture then
 * copies the current row of that reader into the properties, so a loading call must come before
 * it, and CloseReaderIfOpen or Dispose releases the reader afterwards. SavePicture goes the other
 * way: it writes the properties back through a SQLiteDataAdapter, inserting when IsNew is true and
 * updating the fetched row otherwise. The remaining methods change or delete every picture of a
 * page, or compute the next free PictureID.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;

namespace PictureReaders
{
    /// <summary>
    /// Holds one picture's field values and one reader at a time. Each query method assigns a new
    /// reader to the same field without closing the previous one, so close an open reader first
    /// when reusing an instance.
    /// </summary>
    class PictureDataAccess : IDisposable
    {
        /// <summary>
        /// Picks the branch in SavePicture: true adds a row that the adapter inserts, false edits
        /// the row fetched for PictureID. Nothing in this class sets it, so callers must set it
        /// before saving.
        /// </summary>
        private bool isNew;
        /// <summary>
        /// Key that SavePicture uses to select the row to update. It is filled by ReadPicture when
        /// loading, or by the caller for a new record, for example from ReadNextPictureId.
        /// </summary>
        private int pictureId;
        private string pictureName;
        private int pageId;
        private string pictureFileName;
        /// <summary>
        /// Border and shadow colours are held as text and bound with a size of 16 when saved.
        /// </summary>
        private string borderColor;
        private int borderThickness;
        private double cornerRadius;
        /// <summary>
        /// Stored in the database as an integer. ReadPicture treats only 1 as true, so 0, 2 or any
        /// other number loads as false.
        /// </summary>
        private bool borderShadowEnabled;
        private double borderShadowDepth;
        private double borderShadowDirection;
        private string borderShadowColor;
        private double borderShadowOpacity;
        private double borderShadowBlurRadius;
        /// <summary>
        /// The four position and size fields are doubles here, but ReadPicture reads their columns
        /// with GetInt32, so loaded values are always whole numbers.
        /// </summary>
        private double pictureWidth;
        private double pictureHeight;
        private double pictureLeft;
        private double pictureTop;
        private double angle;
        private bool enlargeEnabled;
        private double enlargeScale;
        private int enlargeAnimationDuration;
        private int transitionId;
        /// <summary>
        /// Shared result set assigned by LoadPictureRecord, QueryPictureOnPage, FindPictureByName
        /// and ReadNextPictureId. It is null until one of them runs, so ReadPicture or
        /// CloseReaderIfOpen called earlier throws NullReferenceException.
        /// </summary>
        private SQLiteDataReader reader;
        #region Destructor
        /// <summary>
        /// Releases only the reader; the shared connection and any commands are left alone. Setting
        /// the field to null makes a second Dispose call do nothing.
        /// </summary>
        public void Dispose()
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }
        #endregion

        /*============ Métodos de acesso às propriedades do objeto =============*/
        #region Métodos de acesso às propriedades

        public bool IsNew  // Indica se o registro ainda não existe no banco de dados
        {
            get { return(this.isNew); }
            set { this.isNew = value; }
        }

        public int PictureID  // Propriedade do campo PictureID
        {
            get { return(this.pictureId); }
            set { this.pictureId = value; }
        }

        public string PictureName  // Propriedade do campo PictureName
        {
            get { return(this.pictureName); }
            set { this.pictureName = value; }
        }

        public int PageID  // Propriedade do campo PageID
        {
            get { return(this.pageId); }
            set { this.pageId = value; }
        }

        public string PictureFileName  // Propriedade do campo PictureFileName
        {
            get { return(this.pictureFileName); }
            set { this.pictureFileName = value; }
        }

        public string BorderColor  // Propriedade do campo BorderColor
        {
            get { return(this.borderColor); }
            set { this.borderColor = value; }
        }

        public int BorderThickness  // Propriedade do campo BorderThickness
        {
            get { return(this.borderThickness); }
            set { this.borderThickness = value; }
        }

        public double CornerRadius  // Propriedade do campo CornerRadius
        {
            get { return(this.cornerRadius); }
            set { this.cornerRadius = value; }
        }

        public bool BorderShadowEnabled  // Propriedade do campo BorderShadowEnabled
        {
            get { return(this.borderShadowEnabled); }
            set { this.borderShadowEnabled = value; }
        }

        public double BorderShadowDepth  // Propriedade do campo BorderShadowDepth
        {
            get { return(this.borderShadowDepth); }
            set { this.borderShadowDepth = value; }
        }

        public double BorderShadowDirection  // Propriedade do campo BorderShadowDirection
        {
            get { return(this.borderShadowDirection); }
            set { this.borderShadowDirection = value; }
        }

        public string BorderShadowColor  // Propriedade do campo BorderShadowColor
        {
            get { return(this.borderShadowColor); }
            set { this.borderShadowColor = value; }
        }

        public double BorderShadowOpacity  // Propriedade do campo BorderShadowOpacity
        {
            get { return(this.borderShadowOpacity); }
            set { this.borderShadowOpacity = value; }
        }

        public double BorderShadowBlurRadius  // Propriedade do campo BorderShadowBlurRadius
        {
            get { return(this.borderShadowBlurRadius); }
            set { this.borderShadowBlurRadius = value; }
        }

        public double PictureWidth  // Propriedade do campo PictureWidth
        {
            get { return(this.pictureWidth); }
            set { this.pictureWidth = value; }
        }

        public double PictureHeight  // Propriedade do campo PictureHeight
        {
            get { return(this.pictureHeight); }
            set { this.pictureHeight = value; }
        }

        public double PictureLeft  // Propriedade do campo PictureLeft
        {
            get { return(this.pictureLeft); }
            set { this.pictureLeft = value; }
        }

        public double PictureTop  // Propriedade do campo PictureTop
        {
            get { return(this.pictureTop); }
            set { this.pictureTop = value; }
        }

        public double Angle  // Propriedade do campo Angle
        {
            get { return(this.angle); }
            set { this.angle = value; }
        }

        public bool EnlargeEnabled  // Propriedade do campo EnlargeEnabled
        {
            get { return(this.enlargeEnabled); }
            set { this.enlargeEnabled = value; }
        }

        public double EnlargeScale  // Propriedade do campo EnlargeScale
        {
            get { return(this.enlargeScale); }
            set { this.enlargeScale = value; }
        }

        public int EnlargeAnimationDuration  // Propriedade do campo EnlargeAnimationDuration
        {
            get { return(this.enlargeAnimationDuration); }
            set { this.enlargeAnimationDuration = value; }
        }

        public int TransitionID  // Propriedade do campo TransitionID
        {
            get { return(this.transitionId); }
            set { this.transitionId = value; }
        }

        #endregion

        /*================ Métodos de persistência de objetos ==================*/
        #region Métodos de persistência
        public void LoadPictureRecord(int PictureID)
        {
            string sql;
            // Does not fill the properties itself. It leaves the matching rows open in reader, and
            // ReadPicture must then be called once per row, followed by CloseReaderIfOpen.
            var command = new SQLiteCommand(torleRio.App.Connection);
            // The argument is compared with the PageID column of ssiPicture, so every row with
            // that PageID is returned; passing 3 yields all rows whose PageID is 3. The integer is
            // concatenated as text.
            sql = "SELECT * FROM ssiPicture WHERE PageID = " + PictureID.ToString();
            command.CommandText = sql;
            reader = command.ExecuteReader();
        }
        /// <summary>
        /// Sets PictureOrder on every Pictures row whose PageID matches; arguments (2, 7) give
        /// every picture of page 7 the order 2. The statement runs through ExecuteReader, so the
        /// shared field afterwards holds a reader without rows, and ReadPicture on it returns
        /// false.
        /// </summary>
        public void QueryPictureOnPage(int PictureOrder, int PageID)
        {
            string sql;
            var command = new SQLiteCommand(torleRio.App.Connection);
            sql = "UPDATE Pictures SET" + " PictureOrder = " + PictureOrder.ToString() + " WHERE PageID = " + PageID.ToString();
            // Executa o comando SQL
            command.CommandText = sql;
            reader = command.ExecuteReader();
        }
        /// <summary>
        /// Returns whether a picture with this name exists, judged only by the first matching row.
        /// The result is true when that row's PictureID is above zero, so no row, a NULL id or an
        /// id of zero or less all count as not found.
        /// </summary>
        public bool FindPictureByName(string PictureName)
        {
            var command = new SQLiteCommand(torleRio.App.Connection);
            string sql = "SELECT PictureID FROM Pictures WHERE PictureName = " + "@PictureName";
            // Executa o comando SQL
            command.CommandText = sql;
            // The name is lower-cased before binding, so a stored PictureName only matches if it
            // is lower case as well, because SQLite's = compares text case-sensitively by default.
            // A null argument throws NullReferenceException at ToLower.
            command.Parameters.AddWithValue("@PictureName", PictureName.ToLower());
            reader = command.ExecuteReader();
            int foundPictureId = 0;
            int ordinal = 0;
            if (reader.Read())
            {
                // Recupera o valor do campo PictureID
                ordinal = reader.GetOrdinal("PictureID");
                if (!reader.IsDBNull(ordinal)) // se valor do campo é diferente de nulo
                    foundPictureId = reader.GetInt32(ordinal);
            }
            // The reader is closed before returning, so after this call ReadPicture has nothing
            // left to read.
            reader.Close();
            if (foundPictureId > 0) return true;
            else return false;
        }

        /// <summary>
        /// Writes TransitionOrder to every picture of the page and returns the count reported by
        /// ExecuteNonQuery; 0 means the page has no pictures.
        /// </summary>
        public int UpdatePictureOnPage(int PageID, int TransitionOrder)
        {
            string sql;
            sql = "UPDATE Pictures SET" + " TransitionOrder = " + TransitionOrder.ToString() + " WHERE PageID = " + PageID.ToString();
            var command = new SQLiteCommand(torleRio.App.Connection);
            // Executa o comando SQL
            command.CommandText = sql;
            return(command.ExecuteNonQuery());
        }
        /// <summary>
        /// Removes all pictures belonging to the page, not a single picture. The returned count
        /// tells how many rows were deleted, for example 0 when the page had none.
        /// </summary>
        public int DeletePictureRecord(int PageID)
        {
            string sql;
            sql = "DELETE FROM Pictures WHERE PageID = " + PageID.ToString();
            var command = new SQLiteCommand(torleRio.App.Connection);
            // Executa o comando SQL
            command.CommandText = sql;
            return(command.ExecuteNonQuery());
        }
        /// <summary>
        /// Returns one past the largest PictureID in Pictures: with ids 1, 4 and 9 it returns 10.
        /// The id is only computed, not reserved, and becomes taken only when a row with it is
        /// saved.
        /// </summary>
        public int ReadNextPictureId()
        {
            int maxOrder = 0;
            int ordinal = 0;
            string sql;
            var command = new SQLiteCommand(torleRio.App.Connection);
            sql = "SELECT Max(PictureID) AS PictureID FROM Pictures";
            // Executa o comando SQL
            command.CommandText = sql;
            reader = command.ExecuteReader();
            // MAX always yields exactly one row, so Read succeeds even on an empty table. There
            // the value is NULL, maxOrder stays 0, and the method returns 1.
            if (reader.Read())
            {
                ordinal = reader.GetOrdinal("PictureID");
                if (!reader.IsDBNull(ordinal))
                {
                    maxOrder = reader.GetInt32(ordinal);
                }
            }
            reader.Close();
            return maxOrder + 1;
        }
        /// <summary>
        /// Advances the shared reader by one row and copies each column, looked up by name, into
        /// the matching property. It returns false once no row is left, so call it in a loop to
        /// walk a result with several rows.
        /// </summary>
        public bool ReadPicture()
        {
            int ordinal = 0;
            // None of the Get calls below checks IsDBNull, so a NULL in any of these columns
            // throws instead of loading a default. A column stored with a different type than the
            // getter expects can also throw.
            if (reader.Read())
            {
                // Recupera o valor do campo PictureID
                ordinal = reader.GetOrdinal("PictureID");
                PictureID = reader.GetInt32(ordinal);
                // Recupera o valor do campo PictureName
                ordinal = reader.GetOrdinal("PictureName");
                PictureName = reader.GetString(ordinal);
                // Recupera o valor do campo PageID
                ordinal = reader.GetOrdinal("PageID");
                PageID = reader.GetInt32(ordinal);
                // Recupera o valor do campo PictureFileName
                ordinal = reader.GetOrdinal("PictureFileName");
                PictureFileName = reader.GetString(ordinal);
                // Recupera o valor do campo BorderColor
                ordinal = reader.GetOrdinal("BorderColor");
                BorderColor = reader.GetString(ordinal);
                // Recupera o valor do campo BorderThickness
                ordinal = reader.GetOrdinal("BorderThickness");
                BorderThickness = reader.GetInt32(ordinal);
                // Recupera o valor do campo CornerRadius
                ordinal = reader.GetOrdinal("CornerRadius");
                CornerRadius = reader.GetDouble(ordinal);
                // Recupera o valor do campo BorderShadowEnabled
                ordinal = reader.GetOrdinal("BorderShadowEnabled");
                // Only the integer 1 becomes true; any other stored number loads as false.
                BorderShadowEnabled = reader.GetInt32(ordinal) == 1;
                // Recupera o valor do campo BorderShadowDepth
                ordinal = reader.GetOrdinal("BorderShadowDepth");
                BorderShadowDepth = reader.GetDouble(ordinal);
                // Recupera o valor do campo BorderShadowDirection
                ordinal = reader.GetOrdinal("BorderShadowDirection");
                BorderShadowDirection = reader.GetDouble(ordinal);
                // Recupera o valor do campo BorderShadowColor
                ordinal = reader.GetOrdinal("BorderShadowColor");
                BorderShadowColor = reader.GetString(ordinal);
                // Recupera o valor do campo BorderShadowOpacity
                ordinal = reader.GetOrdinal("BorderShadowOpacity");
                BorderShadowOpacity = reader.GetDouble(ordinal);
                // Recupera o valor do campo BorderShadowBlurRadius
                ordinal = reader.GetOrdinal("BorderShadowBlurRadius");
                BorderShadowBlurRadius = reader.GetDouble(ordinal);
                // Recupera o valor do campo PictureLeft
                ordinal = reader.GetOrdinal("PictureLeft");
                // Position and size columns are read as integers and widened to the double
                // properties.
                PictureLeft = reader.GetInt32(ordinal);
                // Recupera o valor do campo PictureTop
                ordinal = reader.GetOrdinal("PictureTop");
                PictureTop = reader.GetInt32(ordinal);
                // Recupera o valor do campo PictureWidth
                ordinal = reader.GetOrdinal("PictureWidth");
                PictureWidth = reader.GetInt32(ordinal);
                // Recupera o valor do campo PictureHeight
                ordinal = reader.GetOrdinal("PictureHeight");
                PictureHeight = reader.GetInt32(ordinal);
                // Recupera o valor do campo Angle
                ordinal = reader.GetOrdinal("Angle");
                Angle = reader.GetDouble(ordinal);
                // Recupera o valor do campo EnlargeEnabled
                ordinal = reader.GetOrdinal("EnlargeEnabled");
                // Same rule as BorderShadowEnabled: only 1 loads as true.
                EnlargeEnabled = reader.GetInt32(ordinal) == 1;
                // Recupera o valor do campo EnlargeScale
                ordinal = reader.GetOrdinal("EnlargeScale");
                EnlargeScale = reader.GetDouble(ordinal);
                // Recupera o valor do campo EnlargeAnimationDuration
                ordinal = reader.GetOrdinal("EnlargeAnimationDuration");
                EnlargeAnimationDuration = reader.GetInt32(ordinal);
                // Recupera o valor do campo TransitionID
                ordinal = reader.GetOrdinal("TransitionID");
                TransitionID = reader.GetInt32(ordinal);
                return(true); // retorna true se conseguiu trazer o registro do banco de dados
            }
            else
            {
                return(false);  // retorna false se não trouxe registro na recuperação
            }
        }
        /// <summary>
        /// Fills a DataSet with the row that has the current PictureID, then either appends a new
        /// row or edits the fetched one. It copies every property into that row and lets the
        /// adapter send an INSERT for an added row or an UPDATE for a modified one. It returns true
        /// on every path that does not throw.
        /// </summary>
        public bool SavePicture()
        {
            // Cria os comandos SQL de inserção e atualização automáticas
            var selectSql = "SELECT * FROM Pictures WHERE PictureID = " + PictureID.ToString();
            SQLiteCommand selectCommand = new SQLiteCommand(torleRio.App.Connection);
            selectCommand.CommandText = selectSql;
            // Fill runs the adapter's select command, which also defines the DataTable's columns,
            // so the row assignments below depend on the Pictures column names.
            SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(selectCommand);
            // inclui os parâmetros dinâmicos
            dataAdapter.InsertCommand = new SQLiteCommand("cez4WAYD2MRPDtYKMiY.YSHfxjXArqaS8L4yKOX", torleRio.App.Connection);
            // Each Add gives a type, a size and a source column. When the adapter runs the
            // command, the source column decides which DataRow field supplies the parameter's
            // value.
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.IXHXfdHFYqGZU4QtSFs", DbType.Int32, 4, "PictureID");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.QcpF1YH7uBJG68AfebA", DbType.String, 255, "PictureName");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.LIYGbc6VKFwhIb1QVXc", DbType.Int32, 4, "PageID");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.h0SOAUDY8ke4b9Mwufr", DbType.String, 255, "PictureFileName");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.TtDDmWlvGvHU6sBzoxP", DbType.String, 16, "BorderColor");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.ytnLYv8V4GUmx1qeWCd", DbType.Int32, 4, "BorderThickness");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.y5UWnVuXccHLUeR1rc5", DbType.Double, 8, "CornerRadius");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.c4lBc4DA4WddGQiWr0V", DbType.Int32, 4, "BorderShadowEnabled");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.wweDTw6PDsZ9jGfXd26", DbType.Double, 8, "BorderShadowDepth");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.XkObc7FhAFFQw1wEuk0", DbType.Double, 8, "BorderShadowDirection");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.KBT9Vds57HV8HNYK1uk", DbType.String, 16, "BorderShadowColor");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.JDvxWfWVYDkWk0tUMGg", DbType.Double, 8, "BorderShadowOpacity");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.v4VhGWYpp2l57N30Gwe", DbType.Double, 8, "BorderShadowBlurRadius");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.zib5Wg87Z7gf5rfwBuC", DbType.Int32, 4, "PictureLeft");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.iFIxlRqTdAgqsDmf15u", DbType.Int32, 4, "PictureTop");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.yt8XGAl48yEpjF6bKcr", DbType.Int32, 4, "PictureWidth");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.ognUUfXrfOAjhvBd2IM", DbType.Int32, 4, "PictureHeight");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.UjfK9HL4skYOALgII2u", DbType.Double, 8, "Angle");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.AEgOa0hLX3aY6VCh5jR", DbType.Int32, 4, "EnlargeEnabled");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.YuLagj3R6oO7Lp38RGR", DbType.Double, 8, "EnlargeScale");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.dcLK2MtgRJ1cgmaz31y", DbType.Int32, 4, "EnlargeAnimationDuration");
            dataAdapter.InsertCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.KnhW0ntou3vMRdi4pqk", DbType.Int32, 4, "TransitionID");
            // Rewrites every column of the row whose PictureID matches, PictureID included, using
            // values the adapter takes from the edited DataRow.
            var updateSql = "UPDATE Pictures SET PictureID = @PictureID, PictureName = @PictureName, PageID = @PageID, PictureFileName = @PictureFileName, BorderColor = @BorderColor, BorderThickness = @BorderThickness, CornerRadius = @CornerRadius, BorderShadowEnabled = @BorderShadowEnabled, BorderShadowDepth = @BorderShadowDepth, BorderShadowDirection = @BorderShadowDirection, BorderShadowColor = @BorderShadowColor, BorderShadowOpacity = @BorderShadowOpacity, BorderShadowBlurRadius = @BorderShadowBlurRadius, PictureLeft = @PictureLeft, PictureTop = @PictureTop, PictureWidth = @PictureWidth, PictureHeight = @PictureHeight, Angle = @Angle, EnlargeEnabled = @EnlargeEnabled, EnlargeScale = @EnlargeScale, EnlargeAnimationDuration = @EnlargeAnimationDuration, TransitionID = @TransitionID WHERE (PictureID = @PictureID)";
            dataAdapter.UpdateCommand = new SQLiteCommand(updateSql, torleRio.App.Connection);
            // The update parameters are bound by source column, just like the insert parameters,
            // so each takes its value from the DataRow field it names.
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.IXHXfdHFYqGZU4QtSFs", DbType.Int32, 4, "PictureID");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.QcpF1YH7uBJG68AfebA", DbType.String, 255, "PictureName");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.LIYGbc6VKFwhIb1QVXc", DbType.Int32, 4, "PageID");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.h0SOAUDY8ke4b9Mwufr", DbType.String, 255, "PictureFileName");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.TtDDmWlvGvHU6sBzoxP", DbType.String, 16, "BorderColor");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.ytnLYv8V4GUmx1qeWCd", DbType.Int32, 4, "BorderThickness");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.y5UWnVuXccHLUeR1rc5", DbType.Double, 8, "CornerRadius");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.zib5Wg87Z7gf5rfwBuC", DbType.Int32, 4, "PictureLeft");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.iFIxlRqTdAgqsDmf15u", DbType.Int32, 4, "PictureTop");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.yt8XGAl48yEpjF6bKcr", DbType.Int32, 4, "PictureWidth");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.ognUUfXrfOAjhvBd2IM", DbType.Int32, 4, "PictureHeight");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.c4lBc4DA4WddGQiWr0V", DbType.Int32, 4, "BorderShadowEnabled");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.wweDTw6PDsZ9jGfXd26", DbType.Double, 8, "BorderShadowDepth");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.XkObc7FhAFFQw1wEuk0", DbType.Double, 8, "BorderShadowDirection");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.KBT9Vds57HV8HNYK1uk", DbType.String, 16, "BorderShadowColor");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.JDvxWfWVYDkWk0tUMGg", DbType.Double, 8, "BorderShadowOpacity");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.v4VhGWYpp2l57N30Gwe", DbType.Double, 8, "BorderShadowBlurRadius");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.UjfK9HL4skYOALgII2u", DbType.Double, 8, "Angle");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.AEgOa0hLX3aY6VCh5jR", DbType.Int32, 4, "EnlargeEnabled");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.YuLagj3R6oO7Lp38RGR", DbType.Double, 8, "EnlargeScale");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.dcLK2MtgRJ1cgmaz31y", DbType.Int32, 4, "EnlargeAnimationDuration");
            dataAdapter.UpdateCommand.Parameters.Add("cez4WAYD2MRPDtYKMiY.KnhW0ntou3vMRdi4pqk", DbType.Int32, 4, "TransitionID");
            // Cria um DataSet com dados da tabela
            DataSet dataSet = new DataSet("cez4WAYD2MRPDtYKMiY.k39wO9pL8vgtXanENFi");
            // Preenche o DataSet
            dataAdapter.Fill(dataSet);
            // Salva o conteúdo do registro em um DataRow
            System.Data.DataRow row;
            // With IsNew true, a fresh row in the Added state makes Update run the insert command.
            // Otherwise the first row from Fill is changed in place and Update runs the update
            // command. With IsNew false and no row for PictureID, Rows[0] throws
            // IndexOutOfRangeException.
            if (IsNew)
            {
                // Cria uma nova linha para a tabela
                row = dataSet.Tables[0].NewRow();
                // The row is added to the table before its fields are set. It stays in the Added
                // state, so the assignments below are still carried into the INSERT.
                dataSet.Tables[0].Rows.Add(row);
            }
            else
                // Recupera a linha atual
                row = dataSet.Tables[0].Rows[0];
            // Preenche os valores do DataRow com os valores do objeto
            row["PictureID"] = PictureID;
            // Every property is copied, not only changed ones, so the saved row matches the whole
            // object.
            row["PictureName"] = PictureName;
            row["PageID"] = PageID;
            row["PictureFileName"] = PictureFileName;
            row["BorderColor"] = BorderColor;
            row["BorderThickness"] = BorderThickness;
            row["CornerRadius"] = CornerRadius;
            // The boolean is placed in the row column, whose type comes from Fill, and the
            // parameter binds this column as Int32 when saving.
            row["BorderShadowEnabled"] = BorderShadowEnabled;
            row["BorderShadowDepth"] = BorderShadowDepth;
            row["BorderShadowDirection"] = BorderShadowDirection;
            row["BorderShadowColor"] = BorderShadowColor;
            row["BorderShadowOpacity"] = BorderShadowOpacity;
            row["BorderShadowBlurRadius"] = BorderShadowBlurRadius;
            row["PictureLeft"] = PictureLeft;
            row["PictureTop"] = PictureTop;
            row["PictureWidth"] = PictureWidth;
            row["PictureHeight"] = PictureHeight;
            row["Angle"] = Angle;
            row["EnlargeEnabled"] = EnlargeEnabled;
            row["EnlargeScale"] = EnlargeScale;
            row["EnlargeAnimationDuration"] = EnlargeAnimationDuration;
            row["TransitionID"] = TransitionID;
            // Salva os dados do DataSet
            dataAdapter.Update(dataSet);
            // Reached only if the adapter's Update finished without throwing. There is no false
            // path, so a failed write shows up as an exception.
            return (true);   // Retorna true indicando que os dados foram gravados
        }
        /// <summary>
        /// Closes whatever reader the last query left open, for example after LoadPictureRecord and
        /// its ReadPicture loop. It reads IsClosed directly, so it throws NullReferenceException if
        /// no query has run yet. Unlike Dispose, it keeps the reference, which the next query
        /// replaces.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            // Fecha o DataReader se estiver aberto
            if (!reader.IsClosed)
                reader.Close();
        }
        #endregion
    }
}
