/*
 * Adds a new picture gallery, video gallery or web module to the page being designed, with one
 * method per kind and the same steps in each. Each method takes an ID one above the current
 * maximum for its kind and picks the first free numbered name. It appends a data record tied to
 * the selected page at position 100,100, then puts a bordered DesignerItem for it on cvPage and
 * appends a matching ElementData entry. All three share ElementList, cmbElement, cvPage and
 * mblnPageDataChanged, and each ends with a refresh call for its own kind.
 */
using meltaRo.DataClass;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace meltaRo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Creates a picture gallery record and its designer item, and selects the new item. The
        /// item and border names and the ElementData entry are keyed by the new ID, so that ID must
        /// not already be in use on cvPage.
        /// </summary>
        public void DoAddPictureGalleryModule()
        {
            int nMaxID;
            bool bNameExist;
            string strName;
            int nPicID;
            Border bd;
            DesignerItem dragCanvas;
            string strCaption;

            // The new ID is one more than what GetMaxPictureGalleryValue returns, so it exceeds
            // every value that method reports.
            nMaxID = GetMaxPictureGalleryValue();
            nMaxID++;

            bNameExist = false;
            strName = "图片";
            nPicID = 1;
            // Tries the prefix plus 1, 2, … up to the list count and stops at the first name no
            // record uses. With existing names prefix1 and prefix3 (count 2), prefix1 is taken and
            // prefix2 is free. With an empty list the loop never runs, and the bare prefix with no
            // number is used.
            for (int i = 0; i < PictureGalleryModuleList.Count; i++)
            {
                nPicID = i + 1;
                strName = "图片" + nPicID.ToString();
                bNameExist = false;
                for (int j = 0; j < PictureGalleryModuleList.Count; j++)
                {
                    if (PictureGalleryModuleList[j].PictureGalleryModuleName == strName)
                    {
                        bNameExist = true;
                        break;
                    }
                }
                if (bNameExist == false)
                {
                    break;
                }
            }
            // Reached only when every name from prefix1 to prefix plus count is taken. There are
            // then exactly count records holding those names, so count+1 is free; nPicID ends the
            // loop equal to count and is raised by one here.
            if (bNameExist)
            {
                nPicID++;
                strName = "图片" + nPicID.ToString();
            }

            // The new record takes the selected page index, starts at 100,100 with an empty
            // GalleryFiles, sets every picture and button ID to -1 and sets TransitionID to 0.
            PictureGalleryModuleList.Add(new PictureGalleryModuleData
            {
                PictureGalleryModuleID = nMaxID,
                PictureGalleryModuleName = strName,
                PageID = selectedIndex,
                GalleryFiles = "",
                PictureGalleryModuleLeft = 100,
                PictureGalleryModuleTop = 100,
                PictureID = -1,
                FirstButtonID = -1,
                NextButtonID = -1,
                PreviousButtonID = -1,
                LastButtonID = -1,
                TransitionID = 0
            });

            // nPicID is reused here as the index of the record just appended, and its stored
            // position is then read back for the canvas placement.
            nPicID = PictureGalleryModuleList.Count - 1;

            bd = new Border();
            bd.Name = "borderPictureGalleryModule" + nMaxID.ToString();
            bd.BorderBrush = Brushes.Black;
            bd.BorderThickness = new Thickness(1);
            // Turning off hit testing on the border keeps it from being the target of mouse hits,
            // so hits inside the item go to the DesignerItem that contains it.
            bd.IsHitTestVisible = false;

            dragCanvas = new DesignerItem();
            dragCanvas.Content = bd;
            dragCanvas.Width = 200;
            dragCanvas.Height = 100;
            dragCanvas.ElementType = ElementTypes.PictureGalleryModule;
            dragCanvas.ElementID = nMaxID;
            dragCanvas.Name = "designerItemPictureGalleryModule" + nMaxID.ToString();
            cvPage.Children.Add(dragCanvas);
            Canvas.SetLeft(dragCanvas, PictureGalleryModuleList[nPicID].PictureGalleryModuleLeft);
            Canvas.SetTop(dragCanvas, PictureGalleryModuleList[nPicID].PictureGalleryModuleTop);
            // The Z-index is the ElementList count before the new entry is added, the same value
            // stored as its ElementZOrder below, so the new item sits at the top of the existing
            // order.
            Panel.SetZIndex(dragCanvas, ElementList.Count);
            // The selection is cleared before the new item is marked selected, so clearing cannot
            // undo that mark.
            ClearCanvasSelection(cvPage);
            dragCanvas.IsSelected = true;
            // RegisterName throws if the name is already registered in cvPage's name scope, which
            // is why both names carry the new ID.
            cvPage.RegisterName(dragCanvas.Name, dragCanvas);
            cvPage.RegisterName(bd.Name, bd);

            strCaption = strName + "";
            // ElementList.Count in the initializer is read before Add runs, so ElementZOrder
            // equals the Z-index set above.
            ElementList.Add(new ElementData
            {
                ElementType = ElementTypes.PictureGalleryModule,
                ElementZOrder = ElementList.Count,
                ElementID = nMaxID,
                ElementItemString = strCaption,
                IsSelected = true
            });

            // Points the combo box at the index of the ElementList entry just appended.
            cmbElement.SelectedIndex = ElementList.Count - 1;
            // Passes the border's registered name, the kind's prefix and the chosen module name to
            // RenderModuleThumbnail.
            RenderModuleThumbnail(bd.Name, "图片", strName);
            // Marks the page data as changed before the canvas is rebuilt.
            mblnPageDataChanged = true;
            RebuildCanvas();
        }

        /// <summary>
        /// Same steps as the picture gallery method, applied to VideoGalleryModuleList with its own
        /// prefix, its own ID source and element type, and VideoID in place of PictureID.
        /// </summary>
        public void DoAddVideoGalleryModule()
        {
            int nMaxID;
            bool bNameExist;
            string strName;
            int nPicID;
            Border bd;
            DesignerItem dragCanvas;
            string strCaption;

            nMaxID = GetMaxVideoGalleryValue();
            nMaxID++;

            bNameExist = false;
            strName = "视频";
            nPicID = 1;
            // The name search works as in the picture version: the first free prefix-plus-number
            // up to the count, or count+1 when all are taken, or the bare prefix when the list is
            // empty.
            for (int i = 0; i < VideoGalleryModuleList.Count; i++)
            {
                nPicID = i + 1;
                strName = "视频" + nPicID.ToString();
                bNameExist = false;
                for (int j = 0; j < VideoGalleryModuleList.Count; j++)
                {
                    if (VideoGalleryModuleList[j].VideoGalleryModuleName == strName)
                    {
                        bNameExist = true;
                        break;
                    }
                }
                if (bNameExist == false)
                {
                    break;
                }
            }
            if (bNameExist)
            {
                nPicID++;
                strName = "视频" + nPicID.ToString();
            }

            VideoGalleryModuleList.Add(new VideoGalleryModuleData
            {
                VideoGalleryModuleID = nMaxID,
                VideoGalleryModuleName = strName,
                PageID = selectedIndex,
                GalleryFiles = "",
                VideoGalleryModuleLeft = 100,
                VideoGalleryModuleTop = 100,
                VideoID = -1,
                FirstButtonID = -1,
                NextButtonID = -1,
                PreviousButtonID = -1,
                LastButtonID = -1,
                TransitionID = 0
            });

            // nPicID again becomes the index of the record just added, and its position is read
            // back for placement.
            nPicID = VideoGalleryModuleList.Count - 1;

            bd = new Border();
            bd.Name = "borderVideoGalleryModule" + nMaxID.ToString();
            bd.BorderBrush = Brushes.Black;
            bd.BorderThickness = new Thickness(1);
            bd.IsHitTestVisible = false;

            dragCanvas = new DesignerItem();
            dragCanvas.Content = bd;
            dragCanvas.Width = 200;
            dragCanvas.Height = 100;
            dragCanvas.ElementType = ElementTypes.VideoGalleryModule;
            dragCanvas.ElementID = nMaxID;
            dragCanvas.Name = "designerItemVideoGalleryModule" + nMaxID.ToString();
            cvPage.Children.Add(dragCanvas);
            Canvas.SetLeft(dragCanvas, VideoGalleryModuleList[nPicID].VideoGalleryModuleLeft);
            Canvas.SetTop(dragCanvas, VideoGalleryModuleList[nPicID].VideoGalleryModuleTop);
            Panel.SetZIndex(dragCanvas, ElementList.Count);
            ClearCanvasSelection(cvPage);
            dragCanvas.IsSelected = true;
            cvPage.RegisterName(dragCanvas.Name, dragCanvas);
            cvPage.RegisterName(bd.Name, bd);

            strCaption = strName + "";
            ElementList.Add(new ElementData
            {
                ElementType = ElementTypes.VideoGalleryModule,
                ElementZOrder = ElementList.Count,
                ElementID = nMaxID,
                ElementItemString = strCaption,
                IsSelected = true
            });

            cmbElement.SelectedIndex = ElementList.Count - 1;
            RenderModuleThumbnail(bd.Name, "视频", strName);
            mblnPageDataChanged = true;
            // Ends with RefreshVideoLayout, where the picture gallery method ends with
            // RebuildCanvas.
            RefreshVideoLayout();
        }

        /// <summary>
        /// Same steps again for WebModuleList, using a web record that has no GalleryFiles and
        /// carries seven button ID fields.
        /// </summary>
        public void DoAddWebModule()
        {
            int nMaxID;
            bool bNameExist;
            string strName;
            int nPicID;
            Border bd;
            DesignerItem dragCanvas;
            string strCaption;

            nMaxID = GetMaxWebModuleValue();
            nMaxID++;

            bNameExist = false;
            strName = "网页";
            nPicID = 1;
            for (int i = 0; i < WebModuleList.Count; i++)
            {
                nPicID = i + 1;
                strName = "网页" + nPicID.ToString();
                bNameExist = false;
                for (int j = 0; j < WebModuleList.Count; j++)
                {
                    if (WebModuleList[j].WebModuleName == strName)
                    {
                        bNameExist = true;
                        break;
                    }
                }
                if (bNameExist == false)
                {
                    break;
                }
            }
            if (bNameExist)
            {
                nPicID++;
                strName = "网页" + nPicID.ToString();
            }

            // Every web and button ID starts at -1 and TransitionID at 0, and the position matches
            // the other two kinds at 100,100.
            WebModuleList.Add(new WebModuleData
            {
                WebModuleID = nMaxID,
                WebModuleName = strName,
                PageID = selectedIndex,
                WebModuleLeft = 100,
                WebModuleTop = 100,
                WebID = -1,
                HomeButtonID = -1,
                GoBackButtonID = -1,
                GoForwardButtonID = -1,
                RefreshButtonID = -1,
                ScrollUpButtonID = -1,
                ScrollDownButtonID = -1,
                KeyboardButtonID = -1,
                TransitionID = 0
            });

            // Index of the web record just appended, used to read its stored position.
            nPicID = WebModuleList.Count - 1;

            bd = new Border();
            bd.Name = "borderWebModule" + nMaxID.ToString();
            bd.BorderBrush = Brushes.Black;
            bd.BorderThickness = new Thickness(1);
            bd.IsHitTestVisible = false;

            dragCanvas = new DesignerItem();
            dragCanvas.Content = bd;
            dragCanvas.Width = 200;
            dragCanvas.Height = 100;
            dragCanvas.ElementType = ElementTypes.WebModule;
            dragCanvas.ElementID = nMaxID;
            dragCanvas.Name = "designerItemWebModule" + nMaxID.ToString();
            cvPage.Children.Add(dragCanvas);
            Canvas.SetLeft(dragCanvas, WebModuleList[nPicID].WebModuleLeft);
            Canvas.SetTop(dragCanvas, WebModuleList[nPicID].WebModuleTop);
            Panel.SetZIndex(dragCanvas, ElementList.Count);
            ClearCanvasSelection(cvPage);
            dragCanvas.IsSelected = true;
            cvPage.RegisterName(dragCanvas.Name, dragCanvas);
            cvPage.RegisterName(bd.Name, bd);

            strCaption = strName + "";
            ElementList.Add(new ElementData
            {
                ElementType = ElementTypes.WebModule,
                ElementZOrder = ElementList.Count,
                ElementID = nMaxID,
                ElementItemString = strCaption,
                IsSelected = true
            });

            cmbElement.SelectedIndex = ElementList.Count - 1;
            RenderModuleThumbnail(bd.Name, "网页", strName);
            mblnPageDataChanged = true;
            // Ends with RefreshWebLayout, the web module's counterpart to the refresh calls that
            // end the other two methods.
            RefreshWebLayout();
        }
    }
}
