/*
 * Holds the settings of a message board module placed on a page: its name, its top-left position,
 * the IDs of its page and transition, and the IDs of the board and of its undo, redo, clear, save
 * and color buttons. Each field is exposed through a property tagged with a Category attribute.
 * Setting the name or either coordinate raises PropertyChanged, but setting any of the IDs does
 * not, so listeners only learn about name and position edits.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Data.SQLite;
using meltaRo.DataClass;

namespace meltaRo.DataClass
{
    /// <summary>
    /// Implements INotifyPropertyChanged so bound views can react to name and position edits.
    /// </summary>
    public class MessageBoardModuleData : IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// ¼àÌýÊý¾Ý¸Ä±äÊÂ¼þ.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #region ×é¼þÊôÐÔ
        private string _MessageBoardModuleName;
        private double _MessageBoardModuleLeft;
        private double _MessageBoardModuleTop;
        /// <summary>
        /// Every ID field keeps its default of 0 until a caller sets it.
        /// </summary>
        private int _MessageBoardModuleID;
        private int _PageID;
        private int _TransitionID;
        /// <summary>
        /// The board ID and the five button IDs link this module to other components by number
        /// alone.
        /// </summary>
        private int _MessageBoardID;
        private int _UndoButtonID;
        private int _RedoButtonID;
        private int _ClearButtonID;
        private int _SaveButtonID;
        private int _ColorButtonID;

        [Category]
        public string MessageBoardModuleName
        {
            get { return _MessageBoardModuleName; }
            set
            {
                _MessageBoardModuleName = value;
                // The null check skips raising when nobody has subscribed; the event carries a
                // fixed label string rather than the property's own name, so a listener has to
                // match on that label.
                if (PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs("×é¼þÃû³Æ"));
            }
        }
        [Category]
        public int MessageBoardModuleID
        {
            get { return _MessageBoardModuleID; }
            // The ID setters store the value with no change notification, so views bound to an ID
            // won't refresh on their own.
            set { _MessageBoardModuleID = value; }
        }
        [Category]
        public int PageID
        {
            get { return _PageID; }
            set { _PageID = value; }
        }
        [Category]
        public int TransitionID
        {
            get { return _TransitionID; }
            set { _TransitionID = value; }
        }
        [Category("组件关联")]
        public int MessageBoardID
        {
            get { return _MessageBoardID; }
            set { _MessageBoardID = value; }
        }
        [Category("组件关联")]
        public int UndoButtonID
        {
            get { return _UndoButtonID; }
            set { _UndoButtonID = value; }
        }
        [Category("组件关联")]
        public int RedoButtonID
        {
            get { return _RedoButtonID; }
            set { _RedoButtonID = value; }
        }
        [Category("组件关联")]
        public int ClearButtonID
        {
            get { return _ClearButtonID; }
            set { _ClearButtonID = value; }
        }
        [Category("组件关联")]
        public int SaveButtonID
        {
            get { return _SaveButtonID; }
            set { _SaveButtonID = value; }
        }
        [Category("组件关联")]
        public int ColorButtonID
        {
            get { return _ColorButtonID; }
            set { _ColorButtonID = value; }
        }
        [Category("位置")]
        public double MessageBoardModuleLeft
        {
            get
            {
                return _MessageBoardModuleLeft;
            }
            set
            {
                // No bounds check is made, so any double, including a negative one, is stored and
                // announced.
                _MessageBoardModuleLeft = value;
                if (PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs("×óÉÏ²à×ø±êX"));
            }
        }
        [Category("位置")]
        public double MessageBoardModuleTop
        {
            get
            {
                return _MessageBoardModuleTop;
            }
            set
            {
                _MessageBoardModuleTop = value;
                if (PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs("×óÉÏ²à×ø±êY"));
            }
        }
        #endregion

        #region ¹¹Ôìº¯ÊýµÈ
        /// <summary>
        /// Dispose releases nothing, because the class holds only numbers and a string.
        /// </summary>
        public void Dispose()
        {
        }
        public MessageBoardModuleData()
        {
            // The name starts out non-null, so the getter can be read before any set.
            _MessageBoardModuleName = "";
        }
        #endregion
    }
}
