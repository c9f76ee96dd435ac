using System;
using System.Data.SQLite;
using meltaRo;

namespace ElementEditing
{
    /// <summary>
    /// The z-order of a page's elements (table tblelementzorder, which the player reads too): saving a page writes its
    /// rows anew, showing a page reads them back.
    /// </summary>
    internal class ElementEditor : IDisposable
    {
        private SQLiteDataReader reader;
        private bool isNew;

        public int PageID { get; set; }

        public ElementTypes ElementType { get; set; }

        public int ElementID { get; set; }

        public int ElementZOrder { get; set; }

        public void Dispose()
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }

        /// <summary>
        /// Open a reader on the elements of a page
        /// </summary>
        public void Open(int pageID)
        {
            SQLiteCommand command = new SQLiteCommand(meltaRo.App.Connection);
            command.CommandText = "select * from tblelementzorder where PageID=" + pageID.ToString();
            reader = command.ExecuteReader();
        }

        public bool Read()
        {
            if (!reader.Read())
            {
                return false;
            }
            PageID = reader.GetInt32(reader.GetOrdinal("PageID"));
            ElementType = (ElementTypes)reader.GetInt32(reader.GetOrdinal("ElementType"));
            ElementID = reader.GetInt32(reader.GetOrdinal("ElementID"));
            ElementZOrder = reader.GetInt32(reader.GetOrdinal("ElementZOrder"));
            return true;
        }

        public void Close()
        {
            if (!reader.IsClosed)
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Delete the elements of a page
        /// </summary>
        public int DeleteByPage(int pageID)
        {
            SQLiteCommand command = new SQLiteCommand(meltaRo.App.Connection);
            command.CommandText = "delete from tblelementzorder where PageID=" + pageID.ToString();
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Mark the element as new: Save then inserts it
        /// </summary>
        public void SetIsNew(bool value)
        {
            isNew = value;
        }

        /// <summary>
        /// Save the element
        /// </summary>
        public bool Save()
        {
            SQLiteCommand command = new SQLiteCommand(meltaRo.App.Connection);
            if (isNew)
            {
                command.CommandText = "insert into tblelementzorder (PageID, ElementType, ElementID, ElementZOrder) values (@PageID, @ElementType, @ElementID, @ElementZOrder)";
            }
            else
            {
                command.CommandText = "update tblelementzorder set ElementZOrder=@ElementZOrder where PageID=@PageID and ElementType=@ElementType and ElementID=@ElementID";
            }
            command.Parameters.AddWithValue("@PageID", PageID);
            command.Parameters.AddWithValue("@ElementType", (int)ElementType);
            command.Parameters.AddWithValue("@ElementID", ElementID);
            command.Parameters.AddWithValue("@ElementZOrder", ElementZOrder);
            return command.ExecuteNonQuery() > 0;
        }
    }
}
