/*
 * Holds one message-board module's fields as properties and moves them between those properties
 * and the SQLite database over the application's shared connection. The Open methods run a command
 * and keep its data reader in the private READER field. ReadModuleRecord then copies one row per
 * call from that reader into the properties, so an Open call must come first. SaveModuleRecord
 * goes the other way: it writes the properties into a row of the PageModules table through a data
 * adapter, inserting or editing depending on IsNewRecord. The two delete methods work on their
 * own, and CloseIfOpen or Dispose release the shared reader.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows;

namespace MessageBoardPages
{
    class ModuleRecord : IDisposable
    {
        /// <summary>
        /// Chooses the save path in SaveModuleRecord: true appends a new row, false overwrites the
        /// first existing row.
        /// </summary>
        public bool IsNewRecord { get; set; } = false;

        public int MessageBoardModuleID { get; set; } = 0;
        public int PageID { get; set; } = 0;
        public string MessageBoardModuleName { get; set; } = "";
        public int MessageBoardModuleLeft { get; set; } = 0;
        public int MessageBoardModuleTop { get; set; } = 0;
        public int MessageBoardID { get; set; } = 0;
        public int UndoButtonID { get; set; } = 0;
        public int RedoButtonID { get; set; } = 0;
        public int ClearButtonID { get; set; } = 0;
        public int SaveButtonID { get; set; } = 0;
        public int ColorButtonID { get; set; } = 0;
        
        /// <summary>
        /// Defaults to -1 rather than 0 like the other IDs; ReadModuleRecord loads it from the
        /// TransitionID column and SaveModuleRecord stores it in the FrameId column.
        /// </summary>
        public int TransitionID { get; set; } = -1;

        public void OpenPageReader(int id)
        {
            string CommantText;

            // Builds the filter by concatenating the integer id; for example, id 7 gives ...WHERE
            // PageID=7, and every module row on that page is returned.
            CommantText = @"SELECT * FROM tblmessageboardmodule WHERE PageID=" + id.ToString();
            SQLiteCommand COMMAND = new SQLiteCommand(torleRio.App.Connection);
            COMMAND.CommandText = CommantText;
            // The reader stays open in READER for later ReadModuleRecord calls; nothing is read or
            // closed here.
            READER = COMMAND.ExecuteReader();

            return;
        }

        public void OpenPageModuleReader(int id, int messageBoardId)
        {
            string CommantText;

            // Sets PositionX to 5000 on every PageModules row matching both the module and the
            // message board. The statement is run through ExecuteReader but returns no rows, so a
            // ReadModuleRecord call after this returns false.
            CommantText = @"UPDATE PageModules SET  PositionX=5000 WHERE ModuleId=" + id.ToString() + @" AND MessageBoardId = " + messageBoardId.ToString();
            SQLiteCommand COMMAND = new SQLiteCommand(torleRio.App.Connection);
            COMMAND.CommandText = CommantText;
            READER = COMMAND.ExecuteReader();

            return;
        }

        public int RemovePageModule(int pageID, int moduleId)
        {
            string CommantText;

            // Both keys must match, so only that module on that page is removed; the return value
            // is the number of rows deleted, 0 if none matched.
            CommantText = @"DELETE FROM tblmessageboardmodule WHERE PageID=" + pageID + @" AND MessageBoardModuleID=" + moduleId;

            SQLiteCommand COMMAND = new SQLiteCommand(torleRio.App.Connection);
            COMMAND.CommandText = CommantText;
            return COMMAND.ExecuteNonQuery();
        }

        public int DeletePage(int ssiMessageBoardId)
        {
            string CommantText;

            // Removes every module row whose PageID equals the argument and returns how many were
            // deleted.
            CommantText = @"DELETE FROM tblmessageboardmodule WHERE PageID=" + ssiMessageBoardId.ToString();

            SQLiteCommand COMMAND = new SQLiteCommand(torleRio.App.Connection);
            COMMAND.CommandText = CommantText;
            return COMMAND.ExecuteNonQuery();
        }

        public bool ReadModuleRecord()
        {
            // Advances the shared reader one row. On false the properties keep whatever values
            // they already had, so callers loop until this returns false.
            if (READER.Read())
            {
                // Ordinals are looked up by column name on each call, so the query's column order
                // does not matter, but a missing column throws.
                int tmpLeft  = READER.GetOrdinal("MessageBoardModuleLeft");
                int tmpTop   = READER.GetOrdinal("MessageBoardModuleTop");
                int tmpMessageBoardId = READER.GetOrdinal("MessageBoardID");
                int tmpPageId = READER.GetOrdinal("PageId");

                int tmpUndoButtonId = READER.GetOrdinal("UndoButtonId");
                int tmpRedoButtonId = READER.GetOrdinal("RedoButtonId");
                int tmpClearButtonId = READER.GetOrdinal("ClearButtonId");
                int tmpSaveButtonId = READER.GetOrdinal("SaveButtonId");
                int tmpColorButtonId = READER.GetOrdinal("ColorButtonId");
                int tmpModuleId = READER.GetOrdinal("MessageBoardModuleID");
                int tmpMessageBoardName = READER.GetOrdinal("MessageBoardModuleName");
                int tmpTransitionId = READER.GetOrdinal("TransitionID");

                MessageBoardModuleID   = READER.GetInt32(tmpModuleId);
                // GetString and GetInt32 throw on NULL column values, so every listed column must
                // be filled in each row read.
                MessageBoardModuleName = READER.GetString(tmpMessageBoardName);
                MessageBoardModuleLeft = READER.GetInt32(tmpLeft);
                MessageBoardModuleTop  = READER.GetInt32(tmpTop);
                PageID = READER.GetInt32(tmpPageId);
                MessageBoardID = READER.GetInt32(tmpMessageBoardId);

                UndoButtonID  = READER.GetInt32(tmpUndoButtonId);
                RedoButtonID  = READER.GetInt32(tmpRedoButtonId);
                ClearButtonID = READER.GetInt32(tmpClearButtonId);
                SaveButtonID  = READER.GetInt32(tmpSaveButtonId);
                ColorButtonID = READER.GetInt32(tmpColorButtonId);
                TransitionID = READER.GetInt32(tmpTransitionId);
            }
            else
            {
                return false;
            }
            
            return true;
        }

        public bool SaveModuleRecord()
        {
            string CommantText;

            // The unfiltered SELECT loads all PageModules rows into memory, and it also gives the
            // DataSet the column names used by DR[...] below.
            CommantText = @"SELECT * FROM PageModules";

            SQLiteCommand COMMAND = new SQLiteCommand(torleRio.App.Connection);
            COMMAND.CommandText = CommantText;

            SQLiteDataAdapter ADAPTER = new SQLiteDataAdapter(COMMAND);

            // INSERT NEW RECORD

            ADAPTER.InsertCommand = new SQLiteCommand(@"INSERT INTO PageModules (ModuleId, PageId, MessageBoardName, PositionX, PositionY, ssiMessageBoardId, " +
                                                "UndoButtonId, RedoButtonId, ClearButtonId, SaveButtonId, ColorButtonId, FrameId) " +
                                                "VALUES (@ModuleId, @PageId, @MessageBoardName, @PositionX, @PositionY, @ssiMessageBoardId, " +
                                                "@UndoButtonId, @RedoButtonId, @ClearButtonId, @SaveButtonId, @ColorButtonId, @FrameId)", torleRio.App.Connection);

            // The last argument of each Add binds the parameter to the DataTable column of that
            // name, so Update takes values from the row rather than from this command.
            ADAPTER.InsertCommand.Parameters.Add("@ModuleId",          DbType.Int32, 4, "ModuleId");
            ADAPTER.InsertCommand.Parameters.Add("@PageId",            DbType.Int32, 4, "PageId");
            ADAPTER.InsertCommand.Parameters.Add("@MessageBoardName",  DbType.String, 255, "MessageBoardName");
            ADAPTER.InsertCommand.Parameters.Add("@PositionX",         DbType.Int32, 4, "PositionX");
            ADAPTER.InsertCommand.Parameters.Add("@PositionY",         DbType.Int32, 4, "PositionY");
            ADAPTER.InsertCommand.Parameters.Add("@ssiMessageBoardId", DbType.Int32, 4, "ssiMessageBoardId");
            ADAPTER.InsertCommand.Parameters.Add("@UndoButtonId",      DbType.Int32, 4, "UndoButtonId");
            ADAPTER.InsertCommand.Parameters.Add("@RedoButtonId",      DbType.Int32, 4, "RedoButtonId");
            ADAPTER.InsertCommand.Parameters.Add("@ClearButtonId",     DbType.Int32, 4, "ClearButtonId");
            ADAPTER.InsertCommand.Parameters.Add("@SaveButtonId",      DbType.Int32, 4, "SaveButtonId");
            ADAPTER.InsertCommand.Parameters.Add("@ColorButtonId",     DbType.Int32, 4, "ColorButtonId");
            ADAPTER.InsertCommand.Parameters.Add("@FrameId",           DbType.Int32, 4, "FrameId");

            // UPDATE RECORD

            ADAPTER.UpdateCommand = new SQLiteCommand(@"UPDATE PageModules SET ModuleId=@ModuleId, PageId=@PageId, MessageBoardName=@MessageBoardName, " +
                                                "PositionX=@PositionX, PositionY=@PositionY, ssiMessageBoardId=@ssiMessageBoardId, " +
                                                "UndoButtonId=@UndoButtonId, RedoButtonId=@RedoButtonId, ClearButtonId=@ClearButtonId, " +
                                                "SaveButtonId=@SaveButtonId, ColorButtonId=@ColorButtonId, FrameId=@FrameId " +
                                                "WHERE ModuleId=@ModuleId AND PageId=@PageId", torleRio.App.Connection);

            // The WHERE clause reuses the ModuleId and PageId parameters from the SET list, which
            // carry the row's current values, so it matches database rows holding those same keys.
            ADAPTER.UpdateCommand.Parameters.Add("@ModuleId",          DbType.Int32, 4, "ModuleId");
            ADAPTER.UpdateCommand.Parameters.Add("@PageId",            DbType.Int32, 4, "PageId");
            ADAPTER.UpdateCommand.Parameters.Add("@MessageBoardName",  DbType.String, 255, "MessageBoardName");
            ADAPTER.UpdateCommand.Parameters.Add("@PositionX",         DbType.Int32, 4, "PositionX");
            ADAPTER.UpdateCommand.Parameters.Add("@PositionY",         DbType.Int32, 4, "PositionY");
            ADAPTER.UpdateCommand.Parameters.Add("@ssiMessageBoardId", DbType.Int32, 4, "ssiMessageBoardId");
            ADAPTER.UpdateCommand.Parameters.Add("@UndoButtonId",      DbType.Int32, 4, "UndoButtonId");
            ADAPTER.UpdateCommand.Parameters.Add("@RedoButtonId",      DbType.Int32, 4, "RedoButtonId");
            ADAPTER.UpdateCommand.Parameters.Add("@ClearButtonId",     DbType.Int32, 4, "ClearButtonId");
            ADAPTER.UpdateCommand.Parameters.Add("@SaveButtonId",      DbType.Int32, 4, "SaveButtonId");
            ADAPTER.UpdateCommand.Parameters.Add("@ColorButtonId",     DbType.Int32, 4, "ColorButtonId");
            ADAPTER.UpdateCommand.Parameters.Add("@FrameId",           DbType.Int32, 4, "FrameId");


            var DS = new DataSet("DS");

            ADAPTER.Fill(DS);

            System.Data.DataTable TABLE = DS.Tables[0];

            System.Data.DataRow DR;
            if (IsNewRecord)
            {
                // NewRow only builds a row with the table's schema; adding it marks it Added, so
                // Update sends the INSERT.
                DR = TABLE.NewRow();
                TABLE.Rows.Add(DR);
            }
            else
            {
                // Edits the first row of the unfiltered result and marks it Modified for the
                // UPDATE; this throws if PageModules has no rows.
                DR = TABLE.Rows[0];
            }

            DR["ModuleId"]          = MessageBoardModuleID;
            DR["PageId"]            = PageID;
            DR["MessageBoardName"]  = MessageBoardModuleName;
            DR["PositionX"]         = MessageBoardModuleLeft;
            DR["PositionY"]         = MessageBoardModuleTop;
            DR["ssiMessageBoardId"] = MessageBoardID;
            DR["UndoButtonId"]      = UndoButtonID;
            DR["RedoButtonId"]      = RedoButtonID;
            DR["ClearButtonId"]     = ClearButtonID;
            DR["SaveButtonId"]      = SaveButtonID;
            DR["ColorButtonId"]     = ColorButtonID;
            DR["FrameId"]           = TransitionID;

            // Update runs InsertCommand or UpdateCommand according to each row's state, and rows
            // left untouched send nothing.
            ADAPTER.Update(DS);

            // Returns true whenever no exception was thrown; failures surface as exceptions, not
            // as false.
            return true;
        }

        public void CloseIfOpen()
        {
            // READER must have been set by an Open method and not yet disposed, otherwise this
            // dereferences null.
            if (!READER.IsClosed)
            {
                READER.Close();
            }
        }

        public void Dispose()
        {
            // clean resources
            if (READER != null)
            {
                READER.Dispose();
                // Setting the field to null makes a second Dispose call do nothing.
                READER = null;
            }
        }

        /// <summary>
        /// Shared by the Open, Read and Close methods; it is null until an Open method runs.
        /// </summary>
        SQLiteDataReader READER;
    }
}
