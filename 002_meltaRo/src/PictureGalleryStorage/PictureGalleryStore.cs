/*
 * Holds one picture gallery module record in plain fields and moves it between those fields and a
 * SQLite database reached through meltaRo.App.Connection. Reading goes through a stored data
 * reader: one of the Open methods runs a query built from a looked-up SQL prefix plus integer
 * keys, then each LoadFromReader call copies the next row into the fields. Writing goes through
 * Save, which fills a table with a data adapter, then either appends a new row or edits the first
 * row depending on isNew, and pushes the change back with parameterized insert or update commands.
 * SQL text, column names and parameter names all come from LookupSqlText by numeric id.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SQLite;


namespace PictureGalleryStorage
{
    class PictureGalleryStore : IDisposable
    {
        /// <summary>
        /// Decides whether Save inserts or updates. Only SetIsNew changes it, so LoadFromReader
        /// leaves it as it was. Save does not reset it either, so calling Save again while it is
        /// true adds another row.
        /// </summary>
        private bool isNew;

        private int pictureGalleryModuleId;

        private int pageId;

        private string pictureGalleryModuleName;

        private int pictureGalleryModuleLeft;

        private int pictureGalleryModuleTop;

        private int pictureId;

        private int firstButtonId;

        private int nextButtonId;

        private int previousButtonId;

        private int lastButtonId;

        private int transitionId;

        /// <summary>
        /// Shared by the Open methods, LoadFromReader, CloseReader and Dispose. Each Open call
        /// replaces it with a new reader, and LoadFromReader and CloseReader need one of the Open
        /// methods to have run first.
        /// </summary>
        private SQLiteDataReader reader;




        /// <summary>
        /// Disposes the stored reader and clears the field, so a second call does nothing.
        /// CloseReader alone leaves the field set, so Dispose still disposes that reader later.
        /// </summary>
        public void Dispose()
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }

        public bool GetIsNew()
        {
            return isNew;
        }

        public void SetIsNew(bool value)
        {
            isNew = value;
        }

        public int PictureGalleryModuleID
        {
            get
            {
                return pictureGalleryModuleId;
            }
            set
            {
                pictureGalleryModuleId = value;
            }
        }

        public int PageID
        {
            get
            {
                return pageId;
            }
            set
            {
                pageId = value;
            }
        }

        public string PictureGalleryModuleName
        {
            get
            {
                return pictureGalleryModuleName;
            }
            set
            {
                pictureGalleryModuleName = value;
            }
        }

        public int PictureGalleryModuleLeft
        {
            get
            {
                return pictureGalleryModuleLeft;
            }
            set
            {
                pictureGalleryModuleLeft = value;
            }
        }

        public int PictureGalleryModuleTop
        {
            get
            {
                return pictureGalleryModuleTop;
            }
            set
            {
                pictureGalleryModuleTop = value;
            }
        }

        public int PictureID
        {
            get
            {
                return pictureId;
            }
            set
            {
                pictureId = value;
            }
        }

        public int FirstButtonID
        {
            get
            {
                return firstButtonId;
            }
            set
            {
                firstButtonId = value;
            }
        }

        public int NextButtonID
        {
            get
            {
                return nextButtonId;
            }
            set
            {
                nextButtonId = value;
            }
        }

        public int PreviousButtonID
        {
            get
            {
                return previousButtonId;
            }
            set
            {
                previousButtonId = value;
            }
        }

        public int LastButtonID
        {
            get
            {
                return lastButtonId;
            }
            set
            {
                lastButtonId = value;
            }
        }

        public int TransitionID
        {
            get
            {
                return transitionId;
            }
            set
            {
                transitionId = value;
            }
        }


        /// <summary>
        /// The id is appended as decimal text to the looked-up prefix, so id 42 gives the prefix
        /// followed by "42". The query runs at once, and its reader is kept for LoadFromReader.
        /// </summary>
        public void OpenReaderById(int id)
        {
            SQLiteCommand command = new SQLiteCommand(meltaRo.App.Connection);
            string sql = LookupSqlText(30750) + id.ToString();
            command.CommandText = sql;
            reader = command.ExecuteReader();
        }

        /// <summary>
        /// Builds prefix + firstKey + separator + secondKey; for example, keys 3 and 7 give the
        /// prefix, "3", the separator text and "7". The separator lookup (514) is shared with
        /// ExecuteByKeysCommand.
        /// </summary>
        public void OpenReaderByKeys(int firstKey, int secondKey)
        {
            string sql = LookupSqlText(30856) + firstKey.ToString() + LookupSqlText(514) + secondKey.ToString();
            SQLiteCommand command = new SQLiteCommand(meltaRo.App.Connection);
            command.CommandText = sql;
            reader = command.ExecuteReader();
        }

        /// <summary>
        /// Uses the same key layout as OpenReaderByKeys but with a different prefix, and runs it as
        /// a non-query. Returns the affected-row count that SQLite reports.
        /// </summary>
        public int ExecuteByKeysCommand(int firstKey, int secondKey)
        {
            string sql = LookupSqlText(30994) + firstKey.ToString() + LookupSqlText(514) + secondKey.ToString();
            SQLiteCommand command = new SQLiteCommand(meltaRo.App.Connection);
            command.CommandText = sql;
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Single-id counterpart of ExecuteByKeysCommand; it also returns the affected-row count.
        /// </summary>
        public int ExecuteByIdCommand(int id)
        {
            string sql = LookupSqlText(31128) + id.ToString();
            SQLiteCommand command = new SQLiteCommand(meltaRo.App.Connection);
            command.CommandText = sql;
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Advances the stored reader by one row. When no row is left it returns false and leaves
        /// every field unchanged; otherwise it overwrites all eleven data fields and returns true.
        /// Callers can loop on it to walk several rows.
        /// </summary>
        public bool LoadFromReader()
        {
            int ordinal = 0;
            if (!reader.Read())
            {
                return false;
            }
            // Each column is found by name and read with a typed getter, so a column missing from
            // the result or holding another type makes the read throw. These column names match
            // the ones Save writes.
            ordinal = reader.GetOrdinal(LookupSqlText(14668));
            pictureGalleryModuleId = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal(LookupSqlText(1084));
            pageId = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal(LookupSqlText(31230));
            pictureGalleryModuleName = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal(LookupSqlText(31282));
            pictureGalleryModuleLeft = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal(LookupSqlText(31334));
            pictureGalleryModuleTop = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal(LookupSqlText(31384));
            pictureId = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal(LookupSqlText(27642));
            firstButtonId = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal(LookupSqlText(27672));
            nextButtonId = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal(LookupSqlText(27700));
            previousButtonId = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal(LookupSqlText(27736));
            lastButtonId = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal(LookupSqlText(2072));
            transitionId = reader.GetInt32(ordinal);
            return true;
        }

        /// <summary>
        /// Runs the looked-up select through a data adapter, so the data set holds whatever rows
        /// that query returns. The rows are then edited in memory and written back with
        /// adapter.Update.
        /// </summary>
        public bool Save()
        {
            string selectText = LookupSqlText(31406);
            SQLiteCommand selectCommand = new SQLiteCommand(meltaRo.App.Connection);
            selectCommand.CommandText = selectText;
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(selectCommand);
            // The insert and update commands bind the same eleven parameters, each mapped to its
            // source column, so the adapter takes its values from the edited row. The name is
            // bound as a string of length 255 and the rest as 4-byte integers.
            adapter.InsertCommand = new SQLiteCommand(LookupSqlText(31484), meltaRo.App.Connection);
            adapter.InsertCommand.Parameters.Add(LookupSqlText(15150), DbType.Int32, 4, LookupSqlText(14668));
            adapter.InsertCommand.Parameters.Add(LookupSqlText(4530), DbType.Int32, 4, LookupSqlText(1084));
            adapter.InsertCommand.Parameters.Add(LookupSqlText(32378), DbType.String, 255, LookupSqlText(31230));
            adapter.InsertCommand.Parameters.Add(LookupSqlText(32432), DbType.Int32, 4, LookupSqlText(31282));
            adapter.InsertCommand.Parameters.Add(LookupSqlText(32486), DbType.Int32, 4, LookupSqlText(31334));
            adapter.InsertCommand.Parameters.Add(LookupSqlText(32538), DbType.Int32, 4, LookupSqlText(31384));
            adapter.InsertCommand.Parameters.Add(LookupSqlText(29282), DbType.Int32, 4, LookupSqlText(27642));
            adapter.InsertCommand.Parameters.Add(LookupSqlText(29314), DbType.Int32, 4, LookupSqlText(27672));
            adapter.InsertCommand.Parameters.Add(LookupSqlText(29344), DbType.Int32, 4, LookupSqlText(27700));
            adapter.InsertCommand.Parameters.Add(LookupSqlText(29382), DbType.Int32, 4, LookupSqlText(27736));
            adapter.InsertCommand.Parameters.Add(LookupSqlText(5584), DbType.Int32, 4, LookupSqlText(2072));
            adapter.UpdateCommand = new SQLiteCommand(LookupSqlText(32562), meltaRo.App.Connection);
            adapter.UpdateCommand.Parameters.Add(LookupSqlText(15150), DbType.Int32, 4, LookupSqlText(14668));
            adapter.UpdateCommand.Parameters.Add(LookupSqlText(4530), DbType.Int32, 4, LookupSqlText(1084));
            adapter.UpdateCommand.Parameters.Add(LookupSqlText(32378), DbType.String, 255, LookupSqlText(31230));
            adapter.UpdateCommand.Parameters.Add(LookupSqlText(32432), DbType.Int32, 4, LookupSqlText(31282));
            adapter.UpdateCommand.Parameters.Add(LookupSqlText(32486), DbType.Int32, 4, LookupSqlText(31334));
            adapter.UpdateCommand.Parameters.Add(LookupSqlText(32538), DbType.Int32, 4, LookupSqlText(31384));
            adapter.UpdateCommand.Parameters.Add(LookupSqlText(29282), DbType.Int32, 4, LookupSqlText(27642));
            adapter.UpdateCommand.Parameters.Add(LookupSqlText(29314), DbType.Int32, 4, LookupSqlText(27672));
            adapter.UpdateCommand.Parameters.Add(LookupSqlText(29344), DbType.Int32, 4, LookupSqlText(27700));
            adapter.UpdateCommand.Parameters.Add(LookupSqlText(29382), DbType.Int32, 4, LookupSqlText(27736));
            adapter.UpdateCommand.Parameters.Add(LookupSqlText(5584), DbType.Int32, 4, LookupSqlText(2072));
            DataSet dataSet = new DataSet(LookupSqlText(33428));
            adapter.Fill(dataSet);
            // The first table filled by the select.
            DataTable table = dataSet.Tables[0];
            DataRow row;
            // A new row is marked Added, so Update runs InsertCommand; editing Rows[0] marks it
            // Modified, so Update runs UpdateCommand. The existing-row branch needs the select to
            // return at least one row, and it always edits the first one.
            if (isNew)
            {
                row = table.NewRow();
                table.Rows.Add(row);
            }
            else
            {
                row = table.Rows[0];
            }
            row[LookupSqlText(14668)] = pictureGalleryModuleId;
            row[LookupSqlText(1084)] = pageId;
            row[LookupSqlText(31230)] = pictureGalleryModuleName;
            row[LookupSqlText(31282)] = pictureGalleryModuleLeft;
            row[LookupSqlText(31334)] = pictureGalleryModuleTop;
            row[LookupSqlText(31384)] = pictureId;
            row[LookupSqlText(27642)] = firstButtonId;
            row[LookupSqlText(27672)] = nextButtonId;
            row[LookupSqlText(27700)] = previousButtonId;
            row[LookupSqlText(27736)] = lastButtonId;
            row[LookupSqlText(2072)] = transitionId;
            // Returns true whenever Update finishes; failures surface as exceptions rather than as
            // false.
            adapter.Update(dataSet);
            return true;
        }

        /// <summary>
        /// Closes the reader but keeps the field, so Dispose can still run afterwards. The IsClosed
        /// check skips a second close.
        /// </summary>
        public void CloseReader()
        {
            if (!reader.IsClosed)
            {
                reader.Close();
            }
        }

        /// <summary>
        /// TransitionID starts at -1 and the name starts non-null; every other integer field starts
        /// at 0 until it is set or loaded.
        /// </summary>
        public PictureGalleryStore()
        {
            transitionId = -1;
            pictureGalleryModuleName = "";
        }

        /// <summary>
        /// Returns the string the resource table yields for the id, cast to string. The same ids
        /// recur across methods, so queries, column reads and row writes all use the same names.
        /// </summary>
        internal static string LookupSqlText(int id)
        {
            return (string)StringResources.ResourceTable.t3bN1s12ox(id);
        }
    }
}
