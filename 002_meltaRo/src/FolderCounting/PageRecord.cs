/*
 * Maps rows of the SQLite table tblpages to and from one page's fields, using the shared
 * meltaRo.App.Connection. Several methods open a SQLiteDataReader into the shared data_reader
 * field, and ReadPageFields then steps through it one row per call, copying named columns into the
 * private fields. So the caller opens a reader, calls ReadPageFields until it returns false, then
 * calls CloseReaderIfOpen or Dispose. SavePage writes the fields back through a SQLiteDataAdapter,
 * inserting or updating depending on IsNew. Some SQL text is not inline and is fetched by numeric
 * id through LookupString.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;
using System.Windows;

namespace FolderCounting
{
    class PageRecord : IDisposable
    {
        /// <summary>
        /// Backs IsNew. When true, SavePage adds a new row, which the adapter inserts; otherwise it
        /// edits the first filled row, which the adapter updates.
        /// </summary>
        private bool mOrdering;
        private int mPage_ID;
        private string mPageName;
        private int mFolder_ID;
        private int mPage_Order;
        private int mBack_Mode;
        private string mBack_Color;
        private string mGradient_Color1;
        private string mGradient_Color2;
        private string mPicture_FileName;
        private int mTransition_ID;
        /// <summary>
        /// Shared by the open, reload, count and read methods; each opening method replaces
        /// whatever reader was held before.
        /// </summary>
        private SQLiteDataReader data_reader;

        /// <summary>
        /// Nulls the field after disposing, so a second Dispose call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (data_reader != null)
            {
                data_reader.Dispose();
                data_reader = null;
            }
        }

        #region "Constructors"

        /// <summary>
        /// Starts as an existing page (IsNew false) with zero ids and empty strings, ready to be
        /// filled by ReadPageFields or by the setters before SavePage.
        /// </summary>
        public PageRecord()
        {
            mOrdering = false;
            mPage_ID = 0;
            mPageName = "";
            mFolder_ID = 0;
            mPage_Order = 0;
            mBack_Mode = 0;
            mBack_Color = "";
            mGradient_Color1 = "";
            mGradient_Color2 = "";
            mPicture_FileName = "";
            // TransitionID starts at -1, unlike the other integer fields, which start at 0.
            mTransition_ID = -1;
        }

        #endregion

        #region "Properties"


        /// <summary>
        /// Reads and writes mOrdering; set it to true before SavePage to get an insert instead of
        /// an update.
        /// </summary>
        public bool IsNew
        {

            get { return mOrdering; }

            set { mOrdering = value; }
        }


        public int PageID

        {

            get { return mPage_ID; }

            set { mPage_ID = value; }
        }

        public string PageName

        {

            get { return mPageName; }

            set { mPageName = value; }
        }

        public int FolderID

        {

            get { return mFolder_ID; }

            set { mFolder_ID = value; }
        }

        public int PageOrder
        {

            get { return mPage_Order; }

            set { mPage_Order = value; }
        }

        public int BackMode

        {

            get { return mBack_Mode; }

            set { mBack_Mode = value; }
        }

        public string BackColor

        {

            get { return mBack_Color; }

            set { mBack_Color = value; }
        }

        public string GradientColor1

        {

            get { return mGradient_Color1; }

            set { mGradient_Color1 = value; }
        }

        public string GradientColor2

        {

            get { return mGradient_Color2; }

            set { mGradient_Color2 = value; }
        }

        public string PictureFileName

        {

            get { return mPicture_FileName; }

            set { mPicture_FileName = value; }
        }

        public int TransitionID
        {
            get { return mTransition_ID; }
            set { mTransition_ID = value; }
        }
        #endregion


        #region "Methods"


        /// <summary>
        /// Returns the string that Resources2.StringTable holds for the id; several SQL statements
        /// in this class are built from these strings.
        /// </summary>
        private static string LookupString(int id)
        {
            return Resources2.StringTable.Get(id);
        }


        /// <summary>
        /// Opens data_reader over every page in page_id order; rows are consumed afterwards through
        /// ReadPageFields.
        /// </summary>
        public void OpenReader()
        {

            string strSql;
            SQLiteCommand command = meltaRo.App.Connection.CreateCommand();

            strSql = "SELECT * FROM tblpages ORDER BY page_id";

            command.CommandText = strSql;

            data_reader = command.ExecuteReader();

        }


        /// <summary>
        /// The id is placed in the text, and the looked-up string is appended after it before the
        /// reader is opened into data_reader.
        /// </summary>
        public void OpenReaderById(int pageId)
        {

            string strSql;
            SQLiteCommand cmd = meltaRo.App.Connection.CreateCommand();


            //Define the SELECT Page command object
            strSql = String.Concat("Select * From tblpages Where PAGE_ID = ", pageId.ToString(), LookupString(77292));
            cmd.CommandText = strSql;


            //Open the Page
            data_reader = cmd.ExecuteReader();

        }


        /// <summary>
        /// Returns whether any page's PICTURE_FILENAME matches name, with both sides lowercased; it
        /// does not load any fields. A count of 2 gives true, and a count of 0 gives false.
        /// </summary>
        public bool LoadByName(string name)
        {
            int count = 0;
            int column = 0;

            string strSQL = "SELECT COUNT(*) as icount FROM tblpages WHERE lower(PICTURE_FILENAME) = @name";

            SQLiteCommand command = meltaRo.App.Connection.CreateCommand();
            command.CommandText = strSQL;
            command.Parameters.AddWithValue("@name", name.ToLower());

            data_reader = command.ExecuteReader();

            // A COUNT query yields one row even when nothing matches; the IsDBNull guard leaves
            // count at 0 if the value is null.
            if (data_reader.Read())
            {
                column = data_reader.GetOrdinal("icount");

                if (!(data_reader.IsDBNull(column)))

                    count = data_reader.GetInt32(column);
            }

            // Closes the reader here, so a later method can open a new one in data_reader.
            data_reader.Close();

            return count > 0;
        }


        /// <summary>
        /// Runs 15 looked-up statements in array order, each with the page id appended to its text,
        /// and each command runs before the next is created.
        /// </summary>
        public int DeletePageAndElements(int pageId)
        {
            int[] statementIds = { 836, 44490, 48848, 54304, 60250, 9166, 17132, 33970, 31128, 14578, 57686, 15890, 63880, 41400, 77514 };
            int result = 0;

            foreach (int statementId in statementIds)
            {
                SQLiteCommand command = meltaRo.App.Connection.CreateCommand();
                command.CommandText = LookupString(statementId) + pageId.ToString();
                // Overwritten on every pass, so the method returns the affected-row count of the
                // last statement only.
                result = command.ExecuteNonQuery();
            }

            return result;
        }


        /// <summary>
        /// Removes only the tblpages row for the id and returns the number of rows deleted, 0 when
        /// none matched.
        /// </summary>
        public int DeleteById(int PageID)
        {
            string strSql;
            SQLiteCommand command = meltaRo.App.Connection.CreateCommand();

            strSql = "DELETE FROM tblpages WHERE PAGE_ID = " + PageID + "";
            command.CommandText = strSql;

            return command.ExecuteNonQuery();
        }


        /// <summary>
        /// Like OpenReaderById, but the looked-up text comes before the id; the new reader replaces
        /// data_reader.
        /// </summary>
        public void ReloadReader(int id)
        {
            string strSql;
            SQLiteCommand command = meltaRo.App.Connection.CreateCommand();

            strSql = LookupString(77658) + id.ToString();
            command.CommandText = strSql;

            data_reader = command.ExecuteReader();
        }


        /// <summary>
        /// MAX over an empty table is NULL, so 0 is returned. With page ids 3 and 7 it returns 7.
        /// </summary>
        public int GetMaxPageId()
        {
            int intRecord = 0;
            int maxId = 0;
            string strSql;
            SQLiteCommand command = meltaRo.App.Connection.CreateCommand();

            strSql = "SELECT MAX(page_id) AS max_id FROM tblpages";
            command.CommandText = strSql;

            data_reader = command.ExecuteReader();

            if (data_reader.Read())
            {
                intRecord = data_reader.GetOrdinal("max_id");

                if (!(data_reader.IsDBNull(intRecord)))

                    maxId = data_reader.GetInt32(intRecord);
            }

            data_reader.Close();

            return maxId;
        }


        /// <summary>
        /// Needs a reader opened by OpenReader, OpenReaderById or ReloadReader. It advances one row
        /// per call; on false, the fields keep their previous values. Columns are located by name,
        /// so the column order of the SELECT does not matter.
        /// </summary>
        public bool ReadPageFields()
        {

            int column;


            //If a row was read from the opened Page reader
            if (data_reader.Read())
            {

                //Get the Page_ID
                column = data_reader.GetOrdinal("PAGE_ID");

                mPage_ID = data_reader.GetInt32(column);



                //Get the PageName
                column = data_reader.GetOrdinal("PAGE_NAME");

                mPageName = data_reader.GetString(column);



                //Get the Folder_ID
                column = data_reader.GetOrdinal("FOLDER_ID");

                mFolder_ID = data_reader.GetInt32(column);


                //Get the Page Order
                column = data_reader.GetOrdinal("PAGE_ORDER");

                mPage_Order = data_reader.GetInt32(column);





                //Get the Background Mode
                column = data_reader.GetOrdinal("BACK_MODE");

                mBack_Mode = data_reader.GetInt32(column);



                //Get the Background Color
                column = data_reader.GetOrdinal("BACK_COLOR");

                mBack_Color = data_reader.GetString(column);



                //Get the Gradient Color 1
                column = data_reader.GetOrdinal("GRADIENT_COLOR1");

                mGradient_Color1 = data_reader.GetString(column);



                //Get the Gradient Color 2
                column = data_reader.GetOrdinal("GRADIENT_COLOR2");

                mGradient_Color2 = data_reader.GetString(column);



                //Get the Picture FileName
                column = data_reader.GetOrdinal("PICTURE_FILENAME");

                mPicture_FileName = data_reader.GetString(column);

                column = data_reader.GetOrdinal("TRANSITION_ID");

                mTransition_ID = data_reader.GetInt32(column);

                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Each parameter is tied to a DataRow column through its source-column name, so the
        /// adapter takes the value from each row it sends. Sizes are 4 for integers, 16 for colours
        /// and 255 for names.
        /// </summary>
        private static void AddPageParameters(SQLiteCommand command)
        {
            command.Parameters.Add("@id", DbType.Int32, 4, "PAGE_ID");

            command.Parameters.Add("@pagename", DbType.String, 255, "PAGE_NAME");

            command.Parameters.Add("@folderid", DbType.Int32, 4, "FOLDER_ID");

            command.Parameters.Add("@pageorder", DbType.Int32, 4, "PAGE_ORDER");

            command.Parameters.Add("@backmode", DbType.Int32, 4, "BACK_MODE");

            command.Parameters.Add("@backcolor", DbType.String, 16, "BACK_COLOR");

            command.Parameters.Add("@gradientcolor1", DbType.String, 16, "GRADIENT_COLOR1");

            command.Parameters.Add("@gradientcolor2", DbType.String, 16, "GRADIENT_COLOR2");

            command.Parameters.Add("@pic_filename", DbType.String, 255, "PICTURE_FILENAME");

            command.Parameters.Add("@transition_id", DbType.Int32, 4, "TRANSITION_ID");
        }


        /// <summary>
        /// Loads rows with the looked-up select, puts the fields into a new or existing DataRow,
        /// and lets the adapter choose between the insert and update commands from the row state.
        /// </summary>
        public bool SavePage()
        {

            string strSql;
            SQLiteCommand command = meltaRo.App.Connection.CreateCommand();

            command.CommandText = LookupString(77858);

            SQLiteDataAdapter cme = new SQLiteDataAdapter(command);


            //Insert a new Page
            cme.InsertCommand = new SQLiteCommand(LookupString(77904), meltaRo.App.Connection);
            AddPageParameters(cme.InsertCommand);


            //Update the Page information
            strSql = "Update tblpages " + "Set PAGE_ID = @id, PAGE_NAME = @pagename,FOLDER_ID = @folderid, PAGE_ORDER = @pageorder, BACK_MODE = @backmode, BACK_COLOR = @backcolor, GRADIENT_COLOR1 = @gradientcolor1, GRADIENT_COLOR2 = @gradientcolor2, PICTURE_FILENAME = @pic_filename, TRANSITION_ID = @transition_id Where PAGE_ID = " + mPage_ID;

            // The WHERE clause uses mPage_ID as it is at this point, and SET PAGE_ID takes @id
            // from the row, which is assigned the same mPage_ID below, so the key stays unchanged.
            cme.UpdateCommand = new SQLiteCommand(strSql, meltaRo.App.Connection);
            AddPageParameters(cme.UpdateCommand);


            //Field Mappings
            DataSet ds = new DataSet("cycle");

            // Fills ds.Tables[0] from the looked-up select, giving the row layout that the column
            // assignments below rely on.
            cme.Fill(ds);

            DataTable table = ds.Tables[0];

            DataRow row;

            // A new row enters the table in Added state and goes through InsertCommand.
            if (mOrdering == true)
            {

                row = table.NewRow();

                table.Rows.Add(row);

            }
            else
            {

                // Editing row 0 marks it Modified, so it goes through UpdateCommand; this relies
                // on the fill having returned at least one row.
                row = table.Rows[0];

            }


            row["PAGE_ID"] = mPage_ID;

            row["PAGE_NAME"] = mPageName;

            row["FOLDER_ID"] = mFolder_ID;

            row["PAGE_ORDER"] = mPage_Order;

            row["BACK_MODE"] = mBack_Mode;

            row["BACK_COLOR"] = mBack_Color;

            row["GRADIENT_COLOR1"] = mGradient_Color1;

            row["GRADIENT_COLOR2"] = mGradient_Color2;

            row["PICTURE_FILENAME"] = mPicture_FileName;
            row["TRANSITION_ID"] = mTransition_ID;



            // Sends Added rows through InsertCommand and Modified rows through UpdateCommand; rows
            // left unchanged send nothing.
            cme.Update(ds);

            // Returns true whenever Update returns; failures surface as exceptions instead of
            // false.
            return true;
        }

        /// <summary>
        /// Closes the reader only if it is still open and keeps the reference, which Dispose later
        /// releases.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            if (data_reader.IsClosed == false)
            {
                data_reader.Close();
            }
        }
        #endregion
    }
}
