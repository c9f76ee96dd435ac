/*
 * Reflects the selection of one ElementList entry in the designer window. It closes the page popup
 * menu and sets the page-selected flag according to whether the entry is a page. It then finds the
 * entry's canvas item by a name built from its type and ElementID, highlights it, and fills the
 * property panel using the builder for that type. It ends by marking the element record as
 * selected and setting the property panel caption. All of this runs in one pass, keyed on the
 * given index.
 */
using System;
using System.Windows.Controls;
using meltaRo.DataClass;

namespace meltaRo
{
    public partial class MainWindow
    {
        /// <summary>
        /// The index must point into ElementList. The entry is read again at every step, so the
        /// list should not change while this method runs.
        /// </summary>
        private void UpdateElementDisplay(int index)
        {
            // Closes popupmenuPage before any selection state or property grid changes, so the
            // update starts from a closed menu.
            ClosePopupMenu(popupmenuPage, true, null);

            // Each case below overwrites this with its own name. The default branch leaves it
            // empty and unused.
            var strDesignItem = "";

            // Only a Page entry builds the page grid and sets the page flag to true. Every other
            // type clears the flag, so the flag tracks whether the current entry is a page.
            if (ElementList[index].ElementType == ElementTypes.Page)
            {
                BuildPagePropertyGrid(ElementList[index].ElementID);
                SetPageSelected(oMyDataBinding, true);
            }
            else
            {
                SetPageSelected(oMyDataBinding, false);
            }

            // Page has no case here and falls to default, so a page gets only the page grid built
            // above. Every listed type follows the same pattern: a prefix plus ElementID, looked
            // up through FindName, then a type-specific property builder.
            switch (ElementList[index].ElementType)
            {
                case ElementTypes.Button:
                    // The name is the type prefix plus the ID. For example, ElementID 7 gives
                    // "designerItemButton7", which must match the name the canvas item was
                    // registered under.
                    strDesignItem = "designerItemButton" + ElementList[index].ElementID;
                    var frameButton = FindName(strDesignItem);
                    // FindName returns null when no such name is registered, and the type test is
                    // then false. In that case the highlight is skipped, but the property grid
                    // below is still built.
                    if (frameButton is ContentControl)
                        SetItemSelected(frameButton as DesignerItem, true);
                    // The builder runs whether or not the canvas item was found. Each type has its
                    // own builder, all keyed on ElementID rather than on the list index.
                    BuildPropertyGrid(ElementList[index].ElementID);
                    break;
                case ElementTypes.TextBlock:
                    strDesignItem = "designerItemTextBlock" + ElementList[index].ElementID;
                    var frameTextBlock = FindName(strDesignItem);
                    if (frameTextBlock is ContentControl)
                        SetItemSelected(frameTextBlock as DesignerItem, true);
                    // TextBlock uses BuildPropertyItems, not a "...PropertyGrid" method. The
                    // builder names do not follow one scheme, so check each case on its own.
                    BuildPropertyItems(ElementList[index].ElementID);
                    break;
                case ElementTypes.Pdf:
                    strDesignItem = "designerItemPdf" + ElementList[index].ElementID;
                    var frame = FindName(strDesignItem);
                    if (frame is ContentControl)
                        SetItemSelected(frame as DesignerItem, true);
                    BuildPdfPropertyGrid(ElementList[index].ElementID);
                    break;
                case ElementTypes.Picture:
                    strDesignItem = "designerItemPicture" + ElementList[index].ElementID;
                    var framePicture = FindName(strDesignItem);
                    if (framePicture is ContentControl)
                        SetItemSelected(framePicture as DesignerItem, true);
                    BuildPicturePropertyGrid(ElementList[index].ElementID);
                    break;
                case ElementTypes.Gif:
                    strDesignItem = "designerItemGif" + ElementList[index].ElementID;
                    var frameGif = FindName(strDesignItem);
                    if (frameGif is ContentControl)
                        SetItemSelected(frameGif as DesignerItem, true);
                    BuildGifPropertyGrid(ElementList[index].ElementID);
                    break;
                case ElementTypes.WebModule:
                    strDesignItem = "designerItemWebModule" + ElementList[index].ElementID;
                    var frameWebModule = FindName(strDesignItem);
                    if (frameWebModule is ContentControl)
                        SetItemSelected(frameWebModule as DesignerItem, true);
                    PopulatePropertyGrid(ElementList[index].ElementID);
                    break;
                case ElementTypes.VideoGalleryModule:
                    strDesignItem = "designerItemVideoGalleryModule" + ElementList[index].ElementID;
                    var frameVideoGalleryModule = FindName(strDesignItem);
                    if (frameVideoGalleryModule is ContentControl)
                        SetItemSelected(frameVideoGalleryModule as DesignerItem, true);
                    BuildVideoGalleryModulePropertyGrid(ElementList[index].ElementID);
                    break;
                case ElementTypes.PictureGalleryModule:
                    strDesignItem = "designerItemPictureGalleryModule" + ElementList[index].ElementID;
                    var framePictureGalleryModule = FindName(strDesignItem);
                    if (framePictureGalleryModule is ContentControl)
                        SetItemSelected(framePictureGalleryModule as DesignerItem, true);
                    BuildPictureGalleryModulePropertyGrid(ElementList[index].ElementID);
                    break;
                case ElementTypes.MessageBoardModule:
                    strDesignItem = "designerItemMessageBoardModule" + ElementList[index].ElementID;
                    var frameMessageBoardModule = FindName(strDesignItem);
                    if (frameMessageBoardModule is ContentControl)
                        SetItemSelected(frameMessageBoardModule as DesignerItem, true);
                    BuildElementProperties(ElementList[index].ElementID);
                    break;
                case ElementTypes.MessageBoard:
                    strDesignItem = "designerItemMessageBoard" + ElementList[index].ElementID;
                    var frameMessageBoard = FindName(strDesignItem);
                    if (frameMessageBoard is ContentControl)
                        SetItemSelected(frameMessageBoard as DesignerItem, true);
                    BuildPropertyDefinitions(ElementList[index].ElementID);
                    break;
                case ElementTypes.Video:
                    strDesignItem = "designerItemVideo" + ElementList[index].ElementID;
                    var frameVideo = FindName(strDesignItem);
                    if (frameVideo is ContentControl)
                        SetItemSelected(frameVideo as DesignerItem, true);
                    ShowVideoProperties(ElementList[index].ElementID);
                    break;
                case ElementTypes.Flash:
                    strDesignItem = "designerItemFlash" + ElementList[index].ElementID;
                    var frameFlash = FindName(strDesignItem);
                    if (frameFlash is ContentControl)
                        SetItemSelected(frameFlash as DesignerItem, true);
                    BuildFlashPropertyGrid(ElementList[index].ElementID);
                    break;
                case ElementTypes.PdfModule:
                    strDesignItem = "designerItemPdfModule" + ElementList[index].ElementID;
                    var framePdfModule = FindName(strDesignItem);
                    if (framePdfModule is ContentControl)
                        SetItemSelected(framePdfModule as DesignerItem, true);
                    BuildPdfModulePropertyGrid(ElementList[index].ElementID);
                    break;
                case ElementTypes.Web:
                    strDesignItem = "designerItemWeb" + ElementList[index].ElementID;
                    var frameWeb = FindName(strDesignItem);
                    if (frameWeb is ContentControl)
                        SetItemSelected(frameWeb as DesignerItem, true);
                    BuildPropertyGridItems(ElementList[index].ElementID);
                    break;
                // Types without a case, including Page, skip the canvas lookup and builder
                // entirely.
                default:
                    break;
            }

            // Runs for every type after the type-specific work, so the element record is marked
            // selected even if its canvas item was not found.
            SetElementSelected(ElementList[index], true);
            // Prepending "" turns a null from GetElementText into an empty caption instead of
            // passing null. A non-null text is used unchanged.
            SetLayoutItemCaption(panProperty, "" + GetElementText(index));
        }
    }
}
