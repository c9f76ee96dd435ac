using System;
using System.Windows.Controls;
using meltaRo.DataClass;

namespace meltaRo
{
    public partial class MainWindow
    {
        private void UpdateElementDisplay(int e)
        {
            ClosePopupMenu(popupmenuPage, true, null);

            var strDesignItem = "";

            if (ElementList[e].ElementType == ElementTypes.Page)
            {
                BuildElementProperties2(ElementList[e].ElementID);
                SetPageSelected(oMyDataBinding, true);
            }
            else
            {
                SetPageSelected(oMyDataBinding, false);
            }

            switch (ElementList[e].ElementType)
            {
                case ElementTypes.Button:
                    strDesignItem = "designerItemButton" + ElementList[e].ElementID;
                    var frameButton = FindName(strDesignItem);
                    if (frameButton is ContentControl)
                        SetItemSelected(frameButton as DesignerItem, true);
                    BuildPropertyGrid(ElementList[e].ElementID);
                    break;
                case ElementTypes.TextBlock:
                    strDesignItem = "designerItemTextBlock" + ElementList[e].ElementID;
                    var frameTextBlock = FindName(strDesignItem);
                    if (frameTextBlock is ContentControl)
                        SetItemSelected(frameTextBlock as DesignerItem, true);
                    BuildPropertyItems(ElementList[e].ElementID);
                    break;
                case ElementTypes.Pdf:
                    strDesignItem = "designerItemPdf" + ElementList[e].ElementID;
                    var frame = FindName(strDesignItem);
                    if (frame is ContentControl)
                        SetItemSelected(frame as DesignerItem, true);
                    BuildPropertyDefinitions3(ElementList[e].ElementID);
                    break;
                case ElementTypes.Picture:
                    strDesignItem = "designerItemPicture" + ElementList[e].ElementID;
                    var framePicture = FindName(strDesignItem);
                    if (framePicture is ContentControl)
                        SetItemSelected(framePicture as DesignerItem, true);
                    BuildPropertyGrid2(ElementList[e].ElementID);
                    break;
                case ElementTypes.Gif:
                    strDesignItem = "designerItemGif" + ElementList[e].ElementID;
                    var frameGif = FindName(strDesignItem);
                    if (frameGif is ContentControl)
                        SetItemSelected(frameGif as DesignerItem, true);
                    BuildPropertyGrid3(ElementList[e].ElementID);
                    break;
                case ElementTypes.WebModule:
                    strDesignItem = "designerItemWebModule" + ElementList[e].ElementID;
                    var frameWebModule = FindName(strDesignItem);
                    if (frameWebModule is ContentControl)
                        SetItemSelected(frameWebModule as DesignerItem, true);
                    PopulatePropertyGrid(ElementList[e].ElementID);
                    break;
                case ElementTypes.VideoGalleryModule:
                    strDesignItem = "designerItemVideoGalleryModule" + ElementList[e].ElementID;
                    var frameVideoGalleryModule = FindName(strDesignItem);
                    if (frameVideoGalleryModule is ContentControl)
                        SetItemSelected(frameVideoGalleryModule as DesignerItem, true);
                    PopulatePropertyGrid3(ElementList[e].ElementID);
                    break;
                case ElementTypes.PictureGalleryModule:
                    strDesignItem = "designerItemPictureGalleryModule" + ElementList[e].ElementID;
                    var framePictureGalleryModule = FindName(strDesignItem);
                    if (framePictureGalleryModule is ContentControl)
                        SetItemSelected(framePictureGalleryModule as DesignerItem, true);
                    PopulatePropertyGrid4(ElementList[e].ElementID);
                    break;
                case ElementTypes.MessageBoardModule:
                    strDesignItem = "designerItemMessageBoardModule" + ElementList[e].ElementID;
                    var frameMessageBoardModule = FindName(strDesignItem);
                    if (frameMessageBoardModule is ContentControl)
                        SetItemSelected(frameMessageBoardModule as DesignerItem, true);
                    BuildElementProperties(ElementList[e].ElementID);
                    break;
                case ElementTypes.MessageBoard:
                    strDesignItem = "designerItemMessageBoard" + ElementList[e].ElementID;
                    var frameMessageBoard = FindName(strDesignItem);
                    if (frameMessageBoard is ContentControl)
                        SetItemSelected(frameMessageBoard as DesignerItem, true);
                    BuildPropertyDefinitions(ElementList[e].ElementID);
                    break;
                case ElementTypes.Video:
                    strDesignItem = "designerItemVideo" + ElementList[e].ElementID;
                    var frameVideo = FindName(strDesignItem);
                    if (frameVideo is ContentControl)
                        SetItemSelected(frameVideo as DesignerItem, true);
                    ShowVideoProperties(ElementList[e].ElementID);
                    break;
                case ElementTypes.Flash:
                    strDesignItem = "designerItemFlash" + ElementList[e].ElementID;
                    var frameFlash = FindName(strDesignItem);
                    if (frameFlash is ContentControl)
                        SetItemSelected(frameFlash as DesignerItem, true);
                    PopulatePropertyGrid2(ElementList[e].ElementID);
                    break;
                case ElementTypes.PdfModule:
                    strDesignItem = "designerItemPdfModule" + ElementList[e].ElementID;
                    var framePdfModule = FindName(strDesignItem);
                    if (framePdfModule is ContentControl)
                        SetItemSelected(framePdfModule as DesignerItem, true);
                    BuildPropertyDefinitions2(ElementList[e].ElementID);
                    break;
                case ElementTypes.Web:
                    strDesignItem = "designerItemWeb" + ElementList[e].ElementID;
                    var frameWeb = FindName(strDesignItem);
                    if (frameWeb is ContentControl)
                        SetItemSelected(frameWeb as DesignerItem, true);
                    BuildPropertyGridItems(ElementList[e].ElementID);
                    break;
                default:
                    break;
            }

            SetElementSelected(ElementList[e], true);
            SetLayoutItemCaption(panProperty, "" + GetElementText(e));
        }
    }
}
