/*
 * Holds the settings of one video gallery on a page: its identity, the gallery files as one
 * string, linked transition, video and button IDs, and a file count with a current position. Each
 * property stores and returns its backing field unchanged, with no parsing or range checks.
 */
namespace torleRio.DataClass
{
    public class VideoGalleryModuleData
    {
        private int _VideoGalleryModuleID;
        private string _VideoGalleryModuleName;
        private int _PageID;
        /// <summary>
        /// Kept as one raw string that this class never splits. FileCount is not derived from it
        /// and can disagree with it unless callers update both.
        /// </summary>
        private string _GalleryFiles;
        private int _TransitionID;
        private int _VideoID;
        /// <summary>
        /// The four button IDs are plain integers, not references to button objects, and each is 0
        /// until set.
        /// </summary>
        private int _FirstButtonID;
        private int _NextButtonID;
        private int _PreviousButtonID;
        private int _LastButtonID;
        private int _FileCount;
        /// <summary>
        /// Not clamped to FileCount or to zero, so any int is stored exactly as given.
        /// </summary>
        private int _CurrentFileOrder;
        public int VideoGalleryModuleID{
            get {return _VideoGalleryModuleID;}
            set {_VideoGalleryModuleID=value;}
        }
        public string VideoGalleryModuleName {
            get { return _VideoGalleryModuleName;}
            set { _VideoGalleryModuleName = value ;}
        }
        public int PageID {
            get { return _PageID; }
            set {_PageID = value;}
        }
        public string GalleryFiles {
            get {return _GalleryFiles;}
            set { _GalleryFiles = value;}
        }
        public int TransitionID {
            get { return _TransitionID; }
            set { _TransitionID = value; }
        }
        public int VideoID
        {
            get { return _VideoID; }
            set { _VideoID = value; }
        }
        public int FirstButtonID
        {
            get { return _FirstButtonID; }
            set { _FirstButtonID = value; }
        }
        public int NextButtonID
        {
            get { return _NextButtonID; }
            set { _NextButtonID = value; }
        }
        public int PreviousButtonID
        {
            get { return _PreviousButtonID; }
            set { _PreviousButtonID = value; }
        }public int LastButtonID
        {
            get { return _LastButtonID; }
            set { _LastButtonID = value; }
        }
        public int FileCount
        {
            get { return _FileCount; }
            set { _FileCount = value; }
        }public int CurrentFileOrder
        {
            get { return _CurrentFileOrder; }
            set { _CurrentFileOrder = value; }
        }
        public VideoGalleryModuleData()
        {

        }
    }
}
