/*
 * Describes a picture gallery element: its ID, name, page, transition, position, a text
 * GalleryFiles value, a List of GalleryFileData entries, and the IDs of the picture and
 * first/previous/next/last buttons linked to it. The class is partial. Its constructor sets the
 * name and an empty list, then passes the instance to InitValue. The name and position setters
 * raise PropertyChanged with their own property names, while the other properties change without
 * notification.
 */
using meltaRo;
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace meltaRo.DataClass
{
    public partial class PictureGalleryModuleData : IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        private string _PictureGalleryModuleName;
        /// <summary>
        /// These back PictureGalleryModuleLeft and PictureGalleryModuleTop; the explicit 0 is the
        /// same value a double field would get by default.
        /// </summary>
        private double _ModuleLeft = 0;
        private double _ModuleTop = 0;
        /// <summary>
        /// Created in the constructor, so it is non-null until a caller assigns null through
        /// GalleryFileList.
        /// </summary>
        private List<GalleryFileData> _GalleryFileList;
        private int _PictureGalleryModuleID;
        private int _PageID;
        /// <summary>
        /// A separate string field: setting GalleryFiles does not touch _GalleryFileList, and
        /// changing the list does not touch this string.
        /// </summary>
        private string _GalleryFiles;
        private int _TransitionID;
        private int _PictureID;
        private int _FirstButtonID;
        private int _PreviousButtonID;
        private int _NextButtonID;
        private int _LastButtonID;

        /// <summary>
        /// All fields are values, strings or a managed list, so Dispose has nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// A parameterless CategoryAttribute groups the identity properties under the attribute's
        /// default category.
        /// </summary>
        [System.ComponentModel.CategoryAttribute()]
        public int PictureGalleryModuleID
        {
            get
            {
                return this._PictureGalleryModuleID;
            }
            set
            {
                this._PictureGalleryModuleID = value;
            }
        }

        [System.ComponentModel.CategoryAttribute()]
        public string PictureGalleryModuleName
        {
            get
            {
                return this._PictureGalleryModuleName;
            }
            // Stores the new name first, then raises PropertyChanged with
            // "PictureGalleryModuleName" when a handler is subscribed.
            set
            {
                this._PictureGalleryModuleName = value;
                if ((this.PropertyChanged != null))
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("PictureGalleryModuleName"));
                }
            }
        }

        [System.ComponentModel.CategoryAttribute()]
        public int PageID
        {
            get
            {
                return this._PageID;
            }
            set
            {
                this._PageID = value;
            }
        }

        [System.ComponentModel.CategoryAttribute()]
        public string GalleryFiles
        {
            get
            {
                return this._GalleryFiles;
            }
            set
            {
                this._GalleryFiles = value;
            }
        }

        /// <summary>
        /// The getter returns the stored list itself, so Add or Remove on the result edits this
        /// object's list directly, and those edits raise no PropertyChanged.
        /// </summary>
        [System.ComponentModel.CategoryAttribute()]
        public List<GalleryFileData> GalleryFileList
        {
            get
            {
                return this._GalleryFileList;
            }
            set
            {
                this._GalleryFileList = value;
            }
        }

        [System.ComponentModel.CategoryAttribute()]
        public int TransitionID
        {
            get
            {
                return this._TransitionID;
            }
            set
            {
                this._TransitionID = value;
            }
        }

        /// <summary>
        /// 组件关联 holds the IDs of the picture element and the buttons that step through the gallery;
        /// the values are not checked against existing elements.
        /// </summary>
        [System.ComponentModel.CategoryAttribute("组件关联")]
        public int PictureID
        {
            get
            {
                return this._PictureID;
            }
            set
            {
                this._PictureID = value;
            }
        }

        [System.ComponentModel.CategoryAttribute("组件关联")]
        public int FirstButtonID
        {
            get
            {
                return this._FirstButtonID;
            }
            set
            {
                this._FirstButtonID = value;
            }
        }

        [System.ComponentModel.CategoryAttribute("组件关联")]
        public int PreviousButtonID
        {
            get
            {
                return this._PreviousButtonID;
            }
            set
            {
                this._PreviousButtonID = value;
            }
        }

        [System.ComponentModel.CategoryAttribute("组件关联")]
        public int NextButtonID
        {
            get
            {
                return this._NextButtonID;
            }
            set
            {
                this._NextButtonID = value;
            }
        }

        [System.ComponentModel.CategoryAttribute("组件关联")]
        public int LastButtonID
        {
            get
            {
                return this._LastButtonID;
            }
            set
            {
                this._LastButtonID = value;
            }
        }

        [System.ComponentModel.CategoryAttribute("位置")]
        public double PictureGalleryModuleLeft
        {
            get
            {
                return this._ModuleLeft;
            }
            // Stores the coordinate and then notifies with the property's own name, so handlers
            // read the updated value.
            set
            {
                this._ModuleLeft = value;
                if ((this.PropertyChanged != null))
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("PictureGalleryModuleLeft"));
                }
            }
        }

        [System.ComponentModel.CategoryAttribute("位置")]
        public double PictureGalleryModuleTop
        {
            get
            {
                return this._ModuleTop;
            }
            set
            {
                this._ModuleTop = value;
                if ((this.PropertyChanged != null))
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("PictureGalleryModuleTop"));
                }
            }
        }

        /// <summary>
        /// Raised only by the name, left and top setters in this part of the class.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Order matters here: the name and list are assigned before InitValue(this) runs, so
        /// InitValue receives an instance whose name is "" and whose list is empty rather than
        /// null.
        /// </summary>
        public PictureGalleryModuleData()
        {
            this._PictureGalleryModuleName = "";
            this._GalleryFileList = new List<GalleryFileData>();
            InitValue(this);
        }
    }
}
