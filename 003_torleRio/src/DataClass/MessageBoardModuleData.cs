/*
 * Holds the settings of one message board module as a mutable record. Each private field sits
 * behind a public property whose getter returns it and whose setter overwrites it, with no checks
 * or side effects. No state is shared between instances, so properties can be set in any order. A
 * new instance has every ID and coordinate at 0 and the name at null until a caller assigns them.
 */
namespace torleRio.DataClass
{
    public class MessageBoardModuleData
    {
        /// <summary>
        /// The module's own ID is not checked for uniqueness here, so duplicate IDs across
        /// instances are left to the caller.
        /// </summary>
        int messageBoardModuleID;
        /// <summary>
        /// The setter accepts null or an empty string, and the getter returns whatever was last
        /// stored.
        /// </summary>
        string messageBoardModuleName;
        /// <summary>
        /// The page and the transition are linked only by number, and no reference to either object
        /// is held, so a stale ID goes unnoticed here.
        /// </summary>
        int pageID;
        int transitionID;
        int messageBoardID;
        /// <summary>
        /// The five button IDs are independent ints that the class does not require to differ, so
        /// two buttons can share an ID.
        /// </summary>
        int undoButtonID;
        int redoButtonID;
        int clearButtonID;
        int saveButtonID;
        int colorButtonID;
        /// <summary>
        /// The position is stored as doubles, so fractional and negative offsets are kept exactly
        /// as given; both start at 0.0.
        /// </summary>
        double messageBoardModuleLeft;
        double messageBoardModuleTop;

        public int MessageBoardModuleID
        {
            get
            {
                return messageBoardModuleID;
            }

            set
            {
                messageBoardModuleID = value;
            }
        }

        public string MessageBoardModuleName
        {
            get
            {
                return messageBoardModuleName;
            }

            set
            {
                messageBoardModuleName = value;
            }
        }

        public int PageID
        {
            get
            {
                return pageID;
            }

            set
            {
                pageID = value;
            }
        }

        public int TransitionID
        {
            get
            {
                return transitionID;
            }

            set
            {
                transitionID = value;
            }
        }

        public int MessageBoardID
        {
            get
            {
                return messageBoardID;
            }

            set
            {
                messageBoardID = value;
            }
        }

        public int UndoButtonID
        {
            get
            {
                return undoButtonID;
            }

            set
            {
                undoButtonID = value;
            }
        }

        public int RedoButtonID
        {
            get
            {
                return redoButtonID;
            }

            set
            {
                redoButtonID = value;
            }
        }

        public int ClearButtonID
        {
            get
            {
                return clearButtonID;
            }

            set
            {
                clearButtonID = value;
            }
        }

        public int SaveButtonID
        {
            get
            {
                return saveButtonID;
            }

            set
            {
                saveButtonID = value;
            }
        }

        public int ColorButtonID
        {
            get
            {
                return colorButtonID;
            }

            set
            {
                colorButtonID = value;
            }
        }

        public double MessageBoardModuleLeft
        {
            get
            {
                return messageBoardModuleLeft;
            }

            set
            {
                messageBoardModuleLeft = value;
            }
        }

        public double MessageBoardModuleTop
        {
            get
            {
                return messageBoardModuleTop;
            }

            set
            {
                messageBoardModuleTop = value;
            }
        }
    }
}
