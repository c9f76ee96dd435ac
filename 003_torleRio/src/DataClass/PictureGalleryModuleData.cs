/*
 * Holds the state of one picture gallery module as a mutable record of private fields, each behind
 * a get/set property that stores and returns the value unchanged. Besides IDs for the module, its
 * page, transition, picture and four buttons, it keeps GalleryFiles as a single string alongside
 * FileCount and CurrentFileOrder. The class never derives one of these from another. A caller that
 * changes GalleryFiles must therefore update the count and the position itself.
 */
namespace torleRio.DataClass
{
    public class PictureGalleryModuleData
    {
        int pictureGalleryModuleID;
        string pictureGalleryModuleName;
        int pageID;
        /// <summary>
        /// All files are held in one string, and this class does no splitting of it; null is a
        /// valid stored value and also the default.
        /// </summary>
        string galleryFiles;
        int transitionID;
        int pictureID;
        /// <summary>
        /// The four button IDs are stored separately and may hold equal values, and each defaults
        /// to 0.
        /// </summary>
        int firstButtonID;
        int previousButtonID;
        int nextButtonID;
        int lastButtonID;
        /// <summary>
        /// Neither the count nor the position is bounded. CurrentFileOrder can be set past
        /// FileCount or below zero, and both start at 0.
        /// </summary>
        int fileCount;
        int currentFileOrder;

        public int PictureGalleryModuleID
        {
            get
            {
                return pictureGalleryModuleID;
            }

            set
            {
                pictureGalleryModuleID = value;
            }
        }

        public string PictureGalleryModuleName
        {
            get
            {
                return pictureGalleryModuleName;
            }

            set
            {
                pictureGalleryModuleName = value;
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

        public string GalleryFiles
        {
            get
            {
                return galleryFiles;
            }

            set
            {
                galleryFiles = value;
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

        public int PictureID
        {
            get
            {
                return pictureID;
            }

            set
            {
                pictureID = value;
            }
        }

        public int FirstButtonID
        {
            get
            {
                return firstButtonID;
            }

            set
            {
                firstButtonID = value;
            }
        }

        public int PreviousButtonID
        {
            get
            {
                return previousButtonID;
            }

            set
            {
                previousButtonID = value;
            }
        }

        public int NextButtonID
        {
            get
            {
                return nextButtonID;
            }

            set
            {
                nextButtonID = value;
            }
        }

        public int LastButtonID
        {
            get
            {
                return lastButtonID;
            }

            set
            {
                lastButtonID = value;
            }
        }

        public int FileCount
        {
            get
            {
                return fileCount;
            }

            set
            {
                fileCount = value;
            }
        }

        public int CurrentFileOrder
        {
            get
            {
                return currentFileOrder;
            }

            set
            {
                currentFileOrder = value;
            }
        }
    }
}
