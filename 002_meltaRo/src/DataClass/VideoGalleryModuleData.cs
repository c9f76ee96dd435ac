/*
 * Describes a video gallery element: its ID, name, page, selected files as text and as a
 * GalleryFileData list, transition, linked video and button IDs, and position. The constructor
 * first calls InitializeSharedState, which runs Startup.Bootstrapper.WarmUp, then sets the name
 * and an empty list. The name and position setters raise PropertyChanged with a property name
 * looked up by numeric ID from a resource table. The auto-properties raise no event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace meltaRo.DataClass
{
    public class VideoGalleryModuleData : IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Explicit backing fields exist only for the three properties whose setters notify; the
        /// rest are auto-properties.
        /// </summary>
        private string videoGalleryModuleName;
        private double videoGalleryModuleLeft;
        private double videoGalleryModuleTop;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// WarmUp runs on every construction before any field is set. The defaults follow, so a new
        /// instance has "" as its name and a non-null empty GalleryFileList.
        /// </summary>
        public VideoGalleryModuleData()
        {
            InitializeSharedState();
            videoGalleryModuleName = "";
            GalleryFileList = new List<GalleryFileData>();
        }

        /// <summary>
        /// 视频库ID
        /// </summary>
        [Category("Category_General")]
        public int VideoGalleryModuleID { get; set; }

        /// <summary>
        /// 视频库名称
        /// </summary>
        [Category("Category_General")]
        public string VideoGalleryModuleName
        {
            get
            {
                return videoGalleryModuleName;
            }
            // Stores the value, then raises PropertyChanged. The property-name argument is not a
            // literal but GetResourceString(57784) cast to string.
            set
            {
                videoGalleryModuleName = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs((string)GetResourceString(57784)));
                }
            }
        }

        /// <summary>
        /// 页面ID，视频库所属页面
        /// </summary>
        [Category("Category_General")]
        public int PageID { get; set; }

        /// <summary>
        /// 已选选项
        /// </summary>
        [Category("Category_General_Task")]
        public string GalleryFiles { get; set; }

        /// <summary>
        /// 文件列表
        /// </summary>
        [Category("Category_General_Task")]
        public List<GalleryFileData> GalleryFileList { get; set; }

        /// <summary>
        /// 视频库幻灯动画
        /// </summary>
        [Category("Category_General_Task")]
        public int TransitionID { get; set; }

        /// <summary>
        /// 绑定的视频ID
        /// </summary>
        [Category("组件关联")]
        public int VideoID { get; set; }

        /// <summary>
        /// 绑定的整组第一个按键组件ID
        /// </summary>
        [Category("组件关联")]
        public int FirstButtonID { get; set; }

        /// <summary>
        /// 绑定的整组上一个按键组件ID
        /// </summary>
        [Category("组件关联")]
        public int PreviousButtonID { get; set; }

        /// <summary>
        /// 绑定的整组下一个按键组件ID
        /// </summary>
        [Category("组件关联")]
        public int NextButtonID { get; set; }

        /// <summary>
        /// 绑定的整组最后一个按键组件ID
        /// </summary>
        [Category("组件关联")]
        public int LastButtonID { get; set; }

        /// <summary>
        /// 视频库Left
        /// </summary>
        [Category("位置")]
        public double VideoGalleryModuleLeft
        {
            get
            {
                return videoGalleryModuleLeft;
            }
            // Stores the coordinate, then notifies using its own resource ID; the Top setter below
            // does the same with a different ID.
            set
            {
                videoGalleryModuleLeft = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs((string)GetResourceString(57832)));
                }
            }
        }

        /// <summary>
        /// 视频库Top
        /// </summary>
        [Category("位置")]
        public double VideoGalleryModuleTop
        {
            get
            {
                return videoGalleryModuleTop;
            }
            set
            {
                videoGalleryModuleTop = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs((string)GetResourceString(57880)));
                }
            }
        }

        /// <summary>
        /// The class holds only values, strings and a managed list, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Forwards the ID to Resources2.ResourceStrings.GetString. The result is typed object, so
        /// callers cast it: a null passes a string cast, and any non-string value makes the cast
        /// throw InvalidCastException.
        /// </summary>
        internal static object GetResourceString(int id)
        {
            return Resources2.ResourceStrings.GetString(id);
        }

        /// <summary>
        /// Forwards to Startup.Bootstrapper.WarmUp; the constructor calls it before setting any
        /// field.
        /// </summary>
        internal static void InitializeSharedState()
        {
            Startup.Bootstrapper.WarmUp();
        }
    }
}
