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

            if (ElementList[e].Type == ElementTypes.Page)
            {
                BuildElementProperties2(ElementList[e].Id);
                SetPageSelected(oMyDataBinding, true);
            }
            else
            {
                SetPageSelected(oMyDataBinding, false);
            }

            switch (ElementList[e].Type)
            {
                case ElementTypes.Button:
                    strDesignItem = "designerItemButton" + ElementList[e].Id;
                    var frameButton = FindName(strDesignItem);
                    if (frameButton is ContentControl)
                        SetItemSelected(frameButton as DesignerItem, true);
                    BuildPropertyGrid(ElementList[e].Id);
                    break;
                case ElementTypes.TextBlock:
                    strDesignItem = "designerItemTextBlock" + ElementList[e].Id;
                    var frameTextBlock = FindName(strDesignItem);
                    if (frameTextBlock is ContentControl)
                        SetItemSelected(frameTextBlock as DesignerItem, true);
                    BuildPropertyItems(ElementList[e].Id);
                    break;
                case ElementTypes.Pdf:
                    strDesignItem = "designerItemPdf" + ElementList[e].Id;
                    var frame = FindName(strDesignItem);
                    if (frame is ContentControl)
                        SetItemSelected(frame as DesignerItem, true);
                    BuildPropertyDefinitions3(ElementList[e].Id);
                    break;
                case ElementTypes.Picture:
                    strDesignItem = "designerItemPicture" + ElementList[e].Id;
                    var framePicture = FindName(strDesignItem);
                    if (framePicture is ContentControl)
                        SetItemSelected(framePicture as DesignerItem, true);
                    BuildPropertyGrid2(ElementList[e].Id);
                    break;
                case ElementTypes.Gif:
                    strDesignItem = "designerItemGif" + ElementList[e].Id;
                    var frameGif = FindName(strDesignItem);
                    if (frameGif is ContentControl)
                        SetItemSelected(frameGif as DesignerItem, true);
                    BuildPropertyGrid3(ElementList[e].Id);
                    break;
                case ElementTypes.WebModule:
                    strDesignItem = "designerItemWebModule" + ElementList[e].Id;
                    var frameWebModule = FindName(strDesignItem);
                    if (frameWebModule is ContentControl)
                        SetItemSelected(frameWebModule as DesignerItem, true);
                    PopulatePropertyGrid(ElementList[e].Id);
                    break;
                case ElementTypes.VideoGalleryModule:
                    strDesignItem = "designerItemVideoGalleryModule" + ElementList[e].Id;
                    var frameVideoGalleryModule = FindName(strDesignItem);
                    if (frameVideoGalleryModule is ContentControl)
                        SetItemSelected(frameVideoGalleryModule as DesignerItem, true);
                    PopulatePropertyGrid3(ElementList[e].Id);
                    break;
                case ElementTypes.PictureGalleryModule:
                    strDesignItem = "designerItemPictureGalleryModule" + ElementList[e].Id;
                    var framePictureGalleryModule = FindName(strDesignItem);
                    if (framePictureGalleryModule is ContentControl)
                        SetItemSelected(framePictureGalleryModule as DesignerItem, true);
                    PopulatePropertyGrid4(ElementList[e].Id);
                    break;
                case ElementTypes.MessageBoardModule:
                    strDesignItem = "designerItemMessageBoardModule" + ElementList[e].Id;
                    var frameMessageBoardModule = FindName(strDesignItem);
                    if (frameMessageBoardModule is ContentControl)
                        SetItemSelected(frameMessageBoardModule as DesignerItem, true);
                    BuildElementProperties(ElementList[e].Id);
                    break;
                case ElementTypes.MessageBoard:
                    strDesignItem = "designerItemMessageBoard" + ElementList[e].Id;
                    var frameMessageBoard = FindName(strDesignItem);
                    if (frameMessageBoard is ContentControl)
                        SetItemSelected(frameMessageBoard as DesignerItem, true);
                    BuildPropertyDefinitions(ElementList[e].Id);
                    break;
                case ElementTypes.Video:
                    strDesignItem = "designerItemVideo" + ElementList[e].Id;
                    var frameVideo = FindName(strDesignItem);
                    if (frameVideo is ContentControl)
                        SetItemSelected(frameVideo as DesignerItem, true);
                    ShowVideoProperties(ElementList[e].Id);
                    break;
                case ElementTypes.Flash:
                    strDesignItem = "designerItemFlash" + ElementList[e].Id;
                    var frameFlash = FindName(strDesignItem);
                    if (frameFlash is ContentControl)
                        SetItemSelected(frameFlash as DesignerItem, true);
                    PopulatePropertyGrid2(ElementList[e].Id);
                    break;
                case ElementTypes.PdfModule:
                    strDesignItem = "designerItemPdfModule" + ElementList[e].Id;
                    var framePdfModule = FindName(strDesignItem);
                    if (framePdfModule is ContentControl)
                        SetItemSelected(framePdfModule as DesignerItem, true);
                    BuildPropertyDefinitions2(ElementList[e].Id);
                    break;
                case ElementTypes.Web:
                    strDesignItem = "designerItemWeb" + ElementList[e].Id;
                    var frameWeb = FindName(strDesignItem);
                    if (frameWeb is ContentControl)
                        SetItemSelected(frameWeb as DesignerItem, true);
                    BuildPropertyGridItems(ElementList[e].Id);
                    break;
                default:
                    break;
            }

            SetElementSelected(ElementList[e], true);
            SetLayoutItemCaption(panProperty, "" + GetElementText(e));
        }
    }
}
