/*
 * Adds private helpers to the main window for three jobs: checking message board modules for
 * clashing button ids, keeping database statements and triggers in place, and finding the highest
 * folder page order. The database helpers all send commands through the shared App.Connection and
 * run each statement at once, in sequence. CheckTriggers runs its setup commands only when an
 * existence query returns no rows. UpdateDatabaseScripts and CheckTriggers both end in
 * CreateBackgroundColorTriggers. Two toolbar click handlers hand off to RebuildPageTree and
 * AddNewFolder.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Bars;
using ModuleButtons;
using meltaRo.DataClass;



namespace meltaRo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        // **************************************************************************************************
        #region Private Methods

        private bool VerifyMessageBoardButtonIds()
        {
            // True once any module has two of its buttons sharing an id that FindButtonIndex also
            // locates; a true result also shows a warning.
            bool result;

            List<ButtonModuleInfo> buttonList;
            // These keep the last values written, so after a hit they still describe the module
            // and captions where the clash was found.
            string moduleName;
            string firstValue;
            string secondValue;

            result = false;

            buttonList = new List<ButtonModuleInfo>();
            moduleName = "";
            firstValue = "";
            secondValue = "";

            // The !result test stops the scan at the first module with a clash, which is why only
            // one clash is ever reported.
            for (int i = 0; i < MessageBoardModuleList.Count && !result; i++)
            {
                // The list is reused for every module, so it must be emptied before that module's
                // four buttons are added.
                buttonList.Clear();
                moduleName = (string)GetMessageBoardModuleName(MessageBoardModuleList[i]);

                ButtonModuleInfo undoButton = new ButtonModuleInfo();
                SetButtonModuleName(undoButton, moduleName);
                SetButtonId(undoButton, GetMessageBoardUndoButtonId(MessageBoardModuleList[i]));
                SetButtonCaption(undoButton, "실행 취소 버튼");
                buttonList.Add(undoButton);

                ButtonModuleInfo moduleButton = new ButtonModuleInfo();
                SetButtonModuleName(moduleButton, moduleName);
                SetButtonId(moduleButton, GetMessageBoardRedoButtonId(MessageBoardModuleList[i]));
                SetButtonCaption(moduleButton, "다시 실행 버튼");
                buttonList.Add(moduleButton);

                ButtonModuleInfo clearButton = new ButtonModuleInfo();
                SetButtonModuleName(clearButton, moduleName);
                SetButtonId(clearButton, GetMessageBoardClearButtonId(MessageBoardModuleList[i]));
                SetButtonCaption(clearButton, "지우기 버튼");
                buttonList.Add(clearButton);

                ButtonModuleInfo saveButton = new ButtonModuleInfo();
                SetButtonModuleName(saveButton, moduleName);
                SetButtonId(saveButton, GetMessageBoardSaveButtonId(MessageBoardModuleList[i]));
                SetButtonCaption(saveButton, "저장 버튼");
                buttonList.Add(saveButton);

                // verifica ids repetidos:
                for (int j = 0; j < buttonList.Count - 1 && !result; j++)
                {
                    for (int k = j + 1; k < buttonList.Count; k++)
                    {
                        // Equal ids only count when FindButtonIndex returns zero or more for that
                        // id; a negative index is ignored even if the ids match.
                        if ((GetButtonId(buttonList[j]) == GetButtonId(buttonList[k])) && (FindButtonIndex(GetButtonId(buttonList[j])) >= 0))
                        {
                            result = true;
                            firstValue = (string)GetButtonCaption(buttonList[j]);
                            secondValue = (string)GetButtonCaption(buttonList[k]);
                            // This break leaves only the k loop; the j and i loops stop through
                            // their !result conditions.
                            break;
                        }
                    }
                }
            }

            if (result)
            {
                MessageBox.Show(string.Concat("메시지 보드 '", moduleName, "'에서는 [", firstValue, "] 및 [", secondValue, "]이(가) 같습니다."), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

            return result;
        }


        private void UpdateDatabaseScripts()
        {
            // The statements run in array order, each in its own command, before the background
            // colour triggers are created.
            string[] commands = new string[]
            {
                "", "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "", "", ""
            };

            foreach (string command in commands)
            {
                SQLiteCommand mySQLiteCommand = new SQLiteCommand(App.Connection);
                mySQLiteCommand.CommandText = command;
                mySQLiteCommand.ExecuteNonQuery();
            }

            CreateBackgroundColorTriggers();
        }

        private void CheckTriggers()
        {
            // The three setup commands run only when the existence query returns no rows.
            if (!DatabaseObjectExists("", "", ""))
            {
                string[] commands = new string[] { "", "", "" };

                foreach (string command in commands)
                {
                    SQLiteCommand mySQLiteCommand = new SQLiteCommand(App.Connection);
                    mySQLiteCommand.CommandText = command;
                    mySQLiteCommand.ExecuteNonQuery();
                }
            }

            // TRIGGER: BGCOLOR
            if (!TriggerExists("trigger_bgcolor"))
            {
                CreateBackgroundColorTriggers();
            }
        }

        /// <summary>
        /// Runs its two statements one after the other on the shared connection.
        /// </summary>
        private void CreateBackgroundColorTriggers()
        {
            string command;

            command = "";
            SQLiteCommand mySQLiteCommand1 = new SQLiteCommand(App.Connection);
            mySQLiteCommand1.CommandText = command;
            mySQLiteCommand1.ExecuteNonQuery();

            command = "";
            SQLiteCommand mySQLiteCommand2 = new SQLiteCommand(App.Connection);
            mySQLiteCommand2.CommandText = command;
            mySQLiteCommand2.ExecuteNonQuery();
        }

        private bool TriggerExists(string triggerName)
        {
            bool result;

            SQLiteCommand mySQLiteCommand = new SQLiteCommand(App.Connection);
            // The trigger name is joined straight into the command text.
            mySQLiteCommand.CommandText = "" + triggerName + "";
            SQLiteDataReader reader = mySQLiteCommand.ExecuteReader();

            // The check counts as passed if the query returns at least one row; the row contents
            // are not read.
            result = reader.HasRows;
            // The reader is closed before returning.
            reader.Close();
            reader = null;

            return result;
        }

        private bool DatabaseObjectExists(string firstPart, string secondPart, string thirdPart)
        {
            bool result;

            SQLiteCommand mySQLiteCommand = new SQLiteCommand(App.Connection);
            // The three parts are joined in order between fixed text to build one query.
            mySQLiteCommand.CommandText = string.Concat("", firstPart, "", secondPart, "", thirdPart, "");
            SQLiteDataReader reader = mySQLiteCommand.ExecuteReader();

            result = reader.HasRows;
            reader.Close();
            reader = null;

            return result;
        }


        private void RefreshPageTree_ItemClick(object sender, ItemClickEventArgs e)
        {
            RebuildPageTree();
        }


        /// <summary>
        /// Starts at zero, so an empty list or a list of only negative orders gives 0; orders 3, 7
        /// and 5 give 7.
        /// </summary>
        private int GetMaxFolderPageOrder()
        {
            int maxOrder = 0;

            for (int i = 0; i < FolderPageList.Count; i++)
            {
                if (GetFolderPageOrder(FolderPageList[i]) > maxOrder)
                {
                    maxOrder = GetFolderPageOrder(FolderPageList[i]);
                }
            }

            return maxOrder;
        }


        private void RefreshFolderPages_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddNewFolder();
        }
        #endregion
    }
}
