/*
 * Holds a PDF module's layout and wiring: its ID, name, owning page, transition, on-screen
 * position, and the IDs of the PDF element and the navigation, scroll, zoom and fit buttons linked
 * to it. Values sit in private fields behind properties grouped for a property grid. Only the
 * name, left and top setters raise PropertyChanged. The constructor starts the name as an empty
 * string and leaves every other field at its default.
 */
using System;
using System.ComponentModel;

namespace meltaRo.DataClass
{
       public  class PdfModuleData: IDisposable,INotifyPropertyChanged
       {
        #region 释放资源IDisposable
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {

        }
        #endregion
        #region 属性
        /// <summary>
        /// Backing fields: every ID starts at 0 and both coordinates at 0.0 until assigned.
        /// </summary>
        private string _PdfModuleName;
       private double _PdfModuleLeft;
       private double _PdfModuleTop;
       private int _PdfModuleID;
        private int _PageID;
        private int _TransitionID;
        private int _PdfID;
        private int _FirstButtonID;
        private int _PreviousButtonID;
        private int _NextButtonID;
        private int _LastButtonID;
        private int _ScrollUpButtonID;
        private int _ScrollDownButtonID;
        private int _ZoomInButtonID;
        private int _ZoomOutButtonID;
        private int _FitWidthButtonID;
        private int _WholePageButtonID;


        /// <summary>
        /// A parameterless Category puts the general identity properties in the attribute's default
        /// category.
        /// </summary>
        [Category]
        public int PdfModuleID
        {
            get { return _PdfModuleID; }
            set { _PdfModuleID = value; }
        }
        /// <summary>
        /// Stores the value, then notifies with the literal "PdfModuleName". Assigning null is
        /// stored as given and replaces the empty-string default.
        /// </summary>
        [Category]
        public string PdfModuleName
           {
               get { return _PdfModuleName;}
               set {_PdfModuleName=value;
                   if (PropertyChanged != null)
                       PropertyChanged(this,new PropertyChangedEventArgs("PdfModuleName"));
               }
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
        /// <summary>
        /// 组件关联 groups the IDs of other elements this module is linked to. They are plain ints, and
        /// nothing here checks that an element with that ID exists.
        /// </summary>
        [Category("组件关联")]
        public int PdfID
       {
            get { return _PdfID; }
            set { _PdfID = value; }
        }
        [Category("组件关联")]
        public int FirstButtonID
        {
            get { return _FirstButtonID; }
            set { _FirstButtonID = value; }
        }
        [Category("组件关联")]
        public int PreviousButtonID
        {
            get { return _PreviousButtonID; }
            set { _PreviousButtonID = value; }
        }
        [Category("组件关联")]
        public int NextButtonID
        {
            get { return _NextButtonID; }
            set { _NextButtonID = value; }
        }
        [Category("组件关联")]
        public int LastButtonID
        {
            get { return _LastButtonID; }
            set { _LastButtonID = value; }
        }
        [Category("组件关联")]
        public int ScrollUpButtonID
        {
            get { return _ScrollUpButtonID; }
            set { _ScrollUpButtonID = value; }
        }
        [Category("组件关联")]
        public int ScrollDownButtonID
        {
            get { return _ScrollDownButtonID; }
            set { _ScrollDownButtonID = value; }
        }
        [Category("组件关联")]
        public int ZoomInButtonID
        {
            get { return _ZoomInButtonID; }
            set { _ZoomInButtonID = value; }
        }
        [Category("组件关联")]
        public int ZoomOutButtonID
        {
            get { return _ZoomOutButtonID; }
            set { _ZoomOutButtonID = value; }
        }
        [Category("组件关联")]
        public int FitWidthButtonID
        {
            get { return _FitWidthButtonID; }
            set { _FitWidthButtonID = value; }
        }
        [Category("组件关联")]
        public int WholePageButtonID
        {
            get { return _WholePageButtonID; }
          set { _WholePageButtonID = value; }
        }
        /// <summary>
        /// Position setters store first and then notify with the property's own name, so a bound
        /// view reading the value gets the new coordinate.
        /// </summary>
        [Category("位置")]
        public double PdfModuleLeft
           {
               get { return _PdfModuleLeft;}
               set {_PdfModuleLeft=value;
                   if (PropertyChanged != null)
                       PropertyChanged(this,new PropertyChangedEventArgs("PdfModuleLeft"));
               }
           }
        [Category("位置")]
        public double PdfModuleTop
           {
               get { return _PdfModuleTop;}
               set {_PdfModuleTop=value;
                   if (PropertyChanged != null)
                       PropertyChanged(this,new PropertyChangedEventArgs("PdfModuleTop"));
               }
           }
           #endregion
           /// <summary>
           /// Subscribers receive notifications only from PdfModuleName, PdfModuleLeft and
           /// PdfModuleTop.
           /// </summary>
           public event PropertyChangedEventHandler PropertyChanged;

        #region  构造函数
        /// <summary>
        /// Setting the name to "" means a new instance's name getter returns an empty string rather
        /// than null.
        /// </summary>
        public PdfModuleData()

        {

            _PdfModuleName = "";
        }
        #endregion



    }
}
