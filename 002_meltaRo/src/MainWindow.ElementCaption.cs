/*
 * Builds the display caption for one entry of ElementList in MainWindow. The entry's ElementType
 * picks where the name comes from. Pages and folders take the name of currentPage or
 * currentFolder. Every other handled type is looked up by ElementID in its own typed list, such as
 * ButtonList or PdfList, by scanning from the start and taking the first match. A negative index,
 * an ID with no match or a type without a branch all return an empty string, never null.
 */
using System;
using System.Data.SQLite;
using System.Windows;
using System.Windows.Controls;
using System.Xml.XPath;
using meltaRo.DataClass;
using System.Windows.Media.Animation;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.PropertyGrid;
using DevExpress.Xpf.PdfViewer;



namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The argument is a position in ElementList, not an element ID, and only the lower bound
        /// is checked, so callers must pass an index below the list's count. Example: if
        /// ElementList[2] is a Button with ElementID 7 and ButtonList holds entries with IDs 3 and
        /// 7, the scan skips entry 0, matches entry 1 and returns that button's ButtonName.
        /// </summary>
        private string GetElementText(int index)
        {
            // Negative positions return an empty caption before ElementList is read, so an index
            // of -1 yields "" rather than an indexing error.
            if (index < 0)
            {
                return "";
            }

            // Starting empty is what makes an unmatched ID, or an ElementType with no branch
            // below, come back as "".
            string text = "";
            // The ID is read once and compared only against the list chosen by ElementType,
            // because each element kind keeps its own list with its own ID field.
            int id = ElementList[index].ElementID;

            if (ElementList[index].ElementType == ElementTypes.Page)
            {
                // The page caption ignores id and uses currentPage, so any Page entry is captioned
                // with the current page's name.
                text = currentPage.PageName;
            }
            else if (ElementList[index].ElementType == ElementTypes.Folder)
            {
                // Folders work the same way as pages: the name comes from currentFolder, and id is
                // not consulted.
                text = currentFolder.FolderName;
            }
            else if (ElementList[index].ElementType == ElementTypes.Button)
            {
                // Every non-page, non-folder branch uses this pattern: a linear scan over the
                // kind's list, so lookup cost grows with that list's length.
                for (int j = 0; j < ButtonList.Count; j++)
                {
                    if (ButtonList[j].ButtonID == id)
                    {
                        text = ButtonList[j].ButtonName;
                        // Breaking on the first hit means duplicate ButtonIDs resolve to the
                        // earliest entry in ButtonList, and text keeps that name.
                        break;
                    }
                }
            }
            else if (ElementList[index].ElementType == ElementTypes.Picture)
            {
                for (int j = 0; j < PictureList.Count; j++)
                {
                    if (PictureList[j].PictureID == id)
                    {
                        text = PictureList[j].PictureName;
                        break;
                    }
                }
            }
            else if (ElementList[index].ElementType == ElementTypes.TextBlock)
            {
                for (int j = 0; j < TextBlockList.Count; j++)
                {
                    if (TextBlockList[j].TextBlockID == id)
                    {
                        text = TextBlockList[j].TextBlockName;
                        break;
                    }
                }
            }
            else if (ElementList[index].ElementType == ElementTypes.Video)
            {
                // Video lookup matches on VideoID; if no entry has this ID, text stays "".
                for (int j = 0; j < VideoList.Count; j++)
                {
                    if (VideoList[j].VideoID == id)
                    {
                        text = VideoList[j].VideoName;
                        break;
                    }
                }
            }
            else if (ElementList[index].ElementType == ElementTypes.Web)
            {
                for (int j = 0; j < WebList.Count; j++)
                {
                    if (WebList[j].WebID == id)
                    {
                        text = WebList[j].WebName;
                        break;
                    }
                }
            }
            else if (ElementList[index].ElementType == ElementTypes.Pdf)
            {
                for (int j = 0; j < PdfList.Count; j++)
                {
                    if (PdfList[j].PdfID == id)
                    {
                        text = PdfList[j].PdfName;
                        break;
                    }
                }
            }
            else if (ElementList[index].ElementType == ElementTypes.Flash)
            {
                for (int j = 0; j < FlashList.Count; j++)
                {
                    if (FlashList[j].FlashID == id)
                    {
                        text = FlashList[j].FlashName;
                        break;
                    }
                }
            }
            else if (ElementList[index].ElementType == ElementTypes.Gif)
            {
                for (int j = 0; j < GifList.Count; j++)
                {
                    if (GifList[j].GifID == id)
                    {
                        text = GifList[j].GifName;
                        break;
                    }
                }
            }
            else if (ElementList[index].ElementType == ElementTypes.MessageBoard)
            {
                for (int j = 0; j < MessageBoardList.Count; j++)
                {
                    if (MessageBoardList[j].MessageBoardID == id)
                    {
                        text = MessageBoardList[j].MessageBoardName;
                        break;
                    }
                }
            }
            else if (ElementList[index].ElementType == ElementTypes.PictureGalleryModule)
            {
                // Gallery modules are matched on their module ID field, not on the IDs of the
                // pictures they contain.
                for (int j = 0; j < PictureGalleryModuleList.Count; j++)
                {
                    if (PictureGalleryModuleList[j].PictureGalleryModuleID == id)
                    {
                        text = PictureGalleryModuleList[j].PictureGalleryModuleName;
                        break;
                    }
                }
            }
            else if (ElementList[index].ElementType == ElementTypes.VideoGalleryModule)
            {
                for (int j = 0; j < VideoGalleryModuleList.Count; j++)
                {
                    if (VideoGalleryModuleList[j].VideoGalleryModuleID == id)
                    {
                        text = VideoGalleryModuleList[j].VideoGalleryModuleName;
                        break;
                    }
                }
            }
            else if (ElementList[index].ElementType == ElementTypes.WebModule)
            {
                for (int j = 0; j < WebModuleList.Count; j++)
                {
                    if (WebModuleList[j].WebModuleID == id)
                    {
                        text = WebModuleList[j].WebModuleName;
                        break;
                    }
                }
            }
            else if (ElementList[index].ElementType == ElementTypes.PdfModule)
            {
                for (int j = 0; j < PdfModuleList.Count; j++)
                {
                    if (PdfModuleList[j].PdfModuleID == id)
                    {
                        text = PdfModuleList[j].PdfModuleName;
                        break;
                    }
                }
            }
            else if (ElementList[index].ElementType == ElementTypes.MessageBoardModule)
            {
                // This is the last handled kind; any other ElementType skips every branch and
                // falls through with text still empty.
                for (int j = 0; j < MessageBoardModuleList.Count; j++)
                {
                    if (MessageBoardModuleList[j].MessageBoardModuleID == id)
                    {
                        text = MessageBoardModuleList[j].MessageBoardModuleName;
                        break;
                    }
                }
            }
            // Returns the matched name, or "" when nothing matched, so callers need no null check.
            return text;
        }
    }
}
