/*
 * Maps an element's numeric ID to its position in one of the window's per-kind lists, such as
 * buttons, pictures, videos, PDFs and the gallery or board modules. Every method walks its list
 * from index 0 upward and compares each item's own ID property to the argument. It returns the
 * first matching position, or -1 when nothing matches. The lists are shared state of the window,
 * so a returned index is only meaningful for the list as it stands at the time of the call.
 */
using System.Windows;
namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Linear search, so the cost grows with the list length; with stored IDs 5, 7, 7, an
        /// argument of 7 yields 1 because the scan stops at the first hit.
        /// </summary>
        private int FindButtonIndex(int id)
        {
            for (int i = 0; i < ButtonList.Count; i++)
            {
                if (ButtonList[i].ButtonID == id)
                {
                    return i;
                }
            }

            // Also reached for an empty list, since the loop body never runs when Count is 0; a
            // caller that indexes the list with the result must test for -1 first.
            return -1;
        }
        /// <summary>
        /// Same pattern as the button search, keyed on PictureID.
        /// </summary>
        private int FindPictureIndex(int id)
        {
            for (int i = 0; i < PictureList.Count; i++)
            {
                if (PictureList[i].PictureID == id)
                {
                    return i;
                }
            }

            return -1;
        }
        private int FindTextBlockIndex(int id)
        {
            for (int i = 0; i < TextBlockList.Count; i++)
            {
                if (TextBlockList[i].TextBlockID == id)
                {
                    return i;
                }
            }

            return -1;
        }
        private int FindVideoIndex(int id)
        {
            for (int i = 0; i < VideoList.Count; i++)
            {
                if (VideoList[i].VideoID == id)
                {
                    return i;
                }
            }

            return -1;
        }
        private int FindWebIndex(int id)
        {
            for (int i = 0; i < WebList.Count; i++)
            {
                if (WebList[i].WebID == id)
                {
                    return i;
                }
            }

            return -1;
        }
        private int FindPdfIndex(int id)
        {
            for (int i = 0; i < PdfList.Count; i++)
            {
                if (PdfList[i].PdfID == id)
                {
                    return i;
                }
            }

            return -1;
        }
        /// <summary>
        /// Keyed on FlashID; items after the first one with a matching ID are never reported.
        /// </summary>
        private int FindFlashIndex(int id)
        {
            for (int i = 0; i < FlashList.Count; i++)
            {
                if (FlashList[i].FlashID == id)
                {
                    return i;
                }
            }

            return -1;
        }
        private int FindGifIndex(int id)
        {
            for (int i = 0; i < GifList.Count; i++)
            {
                if (GifList[i].GifID == id)
                {
                    return i;
                }
            }

            return -1;
        }
        private int FindMessageBoardIndex(int id)
        {
            for (int i = 0; i < MessageBoardList.Count; i++)
            {
                if (MessageBoardList[i].MessageBoardID == id)
                {
                    return i;
                }
            }

            return -1;
        }
        /// <summary>
        /// The returned index refers to PictureGalleryModuleList only; the same ID may be absent
        /// from PictureList or sit at a different position there.
        /// </summary>
        private int FindPictureGalleryModuleIndex(int id)
        {
            for (int i = 0; i < PictureGalleryModuleList.Count; i++)
            {
                if (PictureGalleryModuleList[i].PictureGalleryModuleID == id)
                {
                    return i;
                }
            }

            return -1;
        }
        private int FindVideoGalleryModuleIndex(int id)
        {
            for (int i = 0; i < VideoGalleryModuleList.Count; i++)
            {
                if (VideoGalleryModuleList[i].VideoGalleryModuleID == id)
                {
                    return i;
                }
            }

            return -1;
        }
        private int FindWebModuleIndex(int id)
        {
            for (int i = 0; i < WebModuleList.Count; i++)
            {
                if (WebModuleList[i].WebModuleID == id)
                {
                    return i;
                }
            }

            return -1;
        }
        private int FindPdfModuleIndex(int id)
        {
            for (int i = 0; i < PdfModuleList.Count; i++)
            {
                if (PdfModuleList[i].PdfModuleID == id)
                {
                    return i;
                }
            }

            return -1;
        }
        /// <summary>
        /// Like the other searches, this one only reads MessageBoardModuleList and leaves it
        /// unchanged.
        /// </summary>
        private int FindMessageBoardModuleIndex(int id)
        {
            for (int i = 0; i < MessageBoardModuleList.Count; i++)
            {
                if (MessageBoardModuleList[i].MessageBoardModuleID == id)
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
