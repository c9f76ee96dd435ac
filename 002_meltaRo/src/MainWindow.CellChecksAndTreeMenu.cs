/*
 * Two helpers keep a rotated designer item visually anchored while its width or height changes:
 * they shift its canvas position by amounts derived from the rotation angle and the
 * render-transform origin, then grow the size by the same delta. ValidatePropertyCellValue guards
 * property-grid edits. It reads the type of the element selected in cmbElement, checks the edited
 * row's path against that type's name property (plus ButtonWidth for buttons), and cancels bad
 * values with a toast. The remaining handlers drive the folder/page tree context menu, moving a
 * page under another folder, selecting the page element on a canvas click, and reordering element
 * z-order, setting the page or project changed flags afterwards.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using meltaRo.DataClass;

namespace meltaRo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Resizes along the local X axis while compensating Top and Left for rotation. The item's
        /// current Width grows by newWidth - oldWidth; it is not set to newWidth, so oldWidth
        /// should match the current width for the result to be exact.
        /// </summary>
        private void ArrangeRotatedItemX(DesignerItem designerItem, double oldWidth, double newWidth)
        {
            Point myPoint = GetUIElementRenderTransformOrigin(designerItem);
            // A render transform that is not a RotateTransform, or no transform at all, yields
            // null here and is treated as an angle of 0.
            RotateTransform rotateTransform = GetUIElementRenderTransform(designerItem) as RotateTransform;
            double angle;

            if (rotateTransform != null)
            {
                // The transform angle is in degrees, while the trig helpers receive radians: 90
                // degrees becomes 90 * π / 180 ≈ 1.5708.
                angle = GetRotateTransformAngle(rotateTransform) * Math.PI / 180.0;
            }
            else
            {
                angle = 0;
            }

            double deltaWidth = newWidth - oldWidth;
            // This reduces to deltaWidth * ComputeSine(angle) * (1 - origin.X). With origin X 0.5
            // and a width going from 100 to 140, Top moves by 40 * 0.5 * ComputeSine(angle) = 20 *
            // ComputeSine(angle).
            SetCanvasTop(designerItem, GetCanvasTop(designerItem) + deltaWidth * ComputeSine(angle) - myPoint.X * deltaWidth * ComputeSine(angle));
            // Left moves back by delta * origin.X * (1 - ComputeCosine(angle)). With the same
            // numbers that is 20 * (1 - ComputeCosine(angle)), and it is zero whenever
            // ComputeCosine returns 1.
            SetCanvasLeft(designerItem, GetCanvasLeft(designerItem) - deltaWidth * myPoint.X * (1 - ComputeCosine(angle)));
            SetElementWidth(designerItem, GetElementWidth(designerItem) + deltaWidth);
        }

        /// <summary>
        /// Height counterpart of ArrangeRotatedItemX. It uses the origin's Y component and the
        /// negated angle, and it adds the delta to the current Height rather than assigning
        /// newHeight.
        /// </summary>
        private void ArrangeRotatedItemY(DesignerItem designerItem, double oldHeight, double newHeight)
        {
            Point myPoint = GetUIElementRenderTransformOrigin(designerItem);
            RotateTransform rotateTransform = GetUIElementRenderTransform(designerItem) as RotateTransform;
            double angle;

            if (rotateTransform != null)
            {
                angle = GetRotateTransformAngle(rotateTransform) * Math.PI / 180.0;
            }
            else
            {
                angle = 0;
            }

            double deltaHeight = newHeight - oldHeight;
            // Top moves back by origin.Y * delta * (1 - ComputeCosine(-angle)). With origin Y 0.5
            // and a height going from 60 to 80, that is 10 * (1 - ComputeCosine(-angle)).
            SetCanvasTop(designerItem, GetCanvasTop(designerItem) - myPoint.Y * deltaHeight * (1 - ComputeCosine(-angle)));
            // Left moves by delta * origin.Y * ComputeSine(-angle), which is 10 *
            // ComputeSine(-angle) for the numbers above. The sign follows from the negated angle.
            SetCanvasLeft(designerItem, GetCanvasLeft(designerItem) + deltaHeight * myPoint.Y * ComputeSine(-angle));
            SetElementHeight(designerItem, GetElementHeight(designerItem) + deltaHeight);
        }

        /// <summary>
        /// Runs while a property-grid cell is changing. For each element type only one name row is
        /// checked, and Button also checks its width. Rows that don't match, and element types not
        /// listed, pass through unchanged.
        /// </summary>
        private void ValidatePropertyCellValue(object sender, DevExpress.Xpf.PropertyGrid.CellValueChangingEventArgs e)
        {
            // With nothing selected in cmbElement there is no element whose type could pick a
            // rule, so every edit is allowed.
            if (GetLookUpSelectedIndex(cmbElement) < 0)
            {
                return;
            }

            // The edited row's path is matched by string against fixed property names. This lookup
            // and cast run before the try block, so an exception here is not turned into a toast.
            string ss = (string)GetRowInfoPath(GetCellChangingRow(e));
            try
            {
                // The selected index of cmbElement is used directly as an index into ElementList.
                // The two are therefore expected to list the same elements in the same order.
                ElementTypes mType = GetElementDataType(ElementList[GetLookUpSelectedIndex(cmbElement)]);
                if (mType == ElementTypes.Folder)
                {
                    if (StringEquals(ss, "FolderName"))
                    {
                        // A null value is rejected with the generic toast. A non-null value that
                        // trims to empty is rejected with a toast whose prefix names the field.
                        // Setting the event's cancel flag is what blocks the edit.
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "유효하지 않은 속성값입니다.");
                        }
                        else
                        {
                            // Trimming first means whitespace-only input such as "   " counts as
                            // length 0 and is cancelled, while " a " passes.
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "FolderPropFileID-1 : 유효하지 않은 속성값입니다.");
                            }
                        }
                    }
                }
                else if (mType == ElementTypes.Page)
                {
                    if (StringEquals(ss, "PageName"))
                    {
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "유효하지 않은 속성값입니다.");
                        }
                        else
                        {
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "PageID_9 : 유효하지 않은 속성값입니다.");
                            }
                        }
                    }
                }
                else if (mType == ElementTypes.Button)
                {
                    if (StringEquals(ss, "ButtonName"))
                    {
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "유효하지 않은 속성값입니다.");
                        }
                        else
                        {
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "ButtonPropButtonFileID : 유효하지 않은 속성값입니다.");
                            }
                        }
                    }
                    // Width must parse as a double and be strictly positive. "12.5" passes, while
                    // null, "abc", "0" and "-5" are all cancelled with the same toast.
                    if (StringEquals(ss, "ButtonWidth"))
                    {
                        double wid = 0;
                        // The null check comes first so that ToString is never called on a null
                        // value. If TryParse fails, control falls to the else branch.
                        if (GetCellChangingNewValue(e) != null && double.TryParse(GetCellChangingNewValue(e).ToString(), out wid))
                        {
                            if (wid <= 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "ButtonPropWidth : 유효하지 않은 속성값입니다.");
                            }
                        }
                        else
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "ButtonPropWidth : 유효하지 않은 속성값입니다.");
                        }
                    }
                }
                else if (mType == ElementTypes.Picture)
                {
                    if (StringEquals(ss, "PictureName"))
                    {
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "유효하지 않은 속성값입니다.");

                        }
                        else
                        {
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "PicturePropPictureFileID : 유효하지 않은 속성값입니다.");
                            }
                        }
                    }
                }
                else if (mType == ElementTypes.TextBlock)
                {
                    if (StringEquals(ss, "TextBlockName"))
                    {
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "유효하지 않은 속성값입니다.");

                        }
                        else
                        {
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "TextBlockPropTextFileID : 유효하지 않은 속성값입니다.");
                            }
                        }
                    }
                }
                else if (mType == ElementTypes.Video)
                {
                    if (StringEquals(ss, "VideoName"))
                    {
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "유효하지 않은 속성값입니다.");

                        }
                        else
                        {
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "VideoPropVideoFileID : 유효하지 않은 속성값입니다.");
                            }
                        }
                    }
                }
                else if (mType == ElementTypes.Web)
                {
                    if (StringEquals(ss, "WebName"))
                    {
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "유효하지 않은 속성값입니다.");
                        }
                        else
                        {
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "WebPropWebSiteID : 유효하지 않은 속성값입니다.");
                            }
                        }
                    }
                }
                else if (mType == ElementTypes.Pdf)
                {
                    if (StringEquals(ss, "PdfName"))
                    {
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "유효하지 않은 속성값입니다.");
                        }
                        else
                        {
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "PdfPropPdfFileID : 유효하지 않은 속성값입니다.");
                            }
                        }
                    }
                }
                else if (mType == ElementTypes.Flash)
                {
                    if (StringEquals(ss, "FlashName"))
                    {
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "유효하지 않은 속성값입니다.");
                        }
                        else
                        {
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "FlashPropFlashFileID : 유효하지 않은 속성값입니다.");
                            }
                        }
                    }
                }
                else if (mType == ElementTypes.Gif)
                {
                    if (StringEquals(ss, "GifName"))
                    {
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "유효하지 않은 속성값입니다.");
                        }
                        else
                        {
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "GifPropGifFileID : 유효하지 않은 속성값입니다.");
                            }
                        }
                    }
                }
                else if (mType == ElementTypes.MessageBoard)
                {
                    if (StringEquals(ss, "MessageBoardName"))
                    {
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "유효하지 않은 속성값입니다.");
                        }
                        else
                        {
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "MsgBrdPropMsgBrdID : 유효하지 않은 속성값입니다.");
                            }
                        }
                    }
                }
                else if (mType == ElementTypes.PictureGalleryModule)
                {
                    if (StringEquals(ss, "PictureGalleryModuleName"))
                    {
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "유효하지 않은 속성값입니다.");
                        }
                        else
                        {
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "PicGalleryPropPicGalleryModuleID : 유효하지 않은 속성값입니다.");
                            }
                        }
                    }
                }
                else if (mType == ElementTypes.VideoGalleryModule)
                {
                    if (StringEquals(ss, "VideoGalleryModuleName"))
                    {
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "유효하지 않은 속성값입니다.");
                        }
                        else
                        {
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "VidGalleryPropVidGalleryModuleID : 유효하지 않은 속성값입니다.");
                            }
                        }
                    }
                }
                else if (mType == ElementTypes.WebModule)
                {
                    if (StringEquals(ss, "WebModuleName"))
                    {
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "유효하지 않은 속성값입니다.");
                        }
                        else
                        {
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "WebModulePropWebSiteID : 유효하지 않은 속성값입니다.");
                            }
                        }
                    }
                }
                else if (mType == ElementTypes.PdfModule)
                {
                    if (StringEquals(ss, "PdfModuleName"))
                    {
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                            ToastNotification.Toast(this, "유효하지 않은 속성값입니다.");
                        }
                        else
                        {
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                                ToastNotification.Toast(this, "PdfModulePropPdfFileID : 유효하지 않은 속성값입니다.");
                            }
                        }
                    }
                }
                else if (mType == ElementTypes.MessageBoardModule)
                {
                    // Unlike the other types, an empty or null MessageBoardModule name cancels the
                    // edit silently, with no toast shown.
                    if (StringEquals(ss, "MessageBoardModuleName"))
                    {
                        if (GetCellChangingNewValue(e) == null)
                        {
                            SetRoutedEventCancel(e, true);
                        }
                        else
                        {
                            if (GetStringLength(TrimString(GetCellChangingNewValue(e).ToString())) == 0)
                            {
                                SetRoutedEventCancel(e, true);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception inside the checks is reported as a toast carrying the full
                // exception text. The event is not cancelled in that case.
                ToastNotification.Toast(this, "PdfModulePropPdfFileID : " + ex.ToString());
            }
        }

        /// <summary>
        /// Opens the rename dialog as a modal child of this window, pre-filled with the selected
        /// tree node's current name. A selected item that is not FolderPageData reaches the name
        /// getter as null through the "as" cast.
        /// </summary>
        private void RenameFolderPageClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            FolderPageData selectedData = GetSelectedItem(treePage) as FolderPageData;
            frmRenameFolderPage frm = new frmRenameFolderPage();
            SetWindowOwner(frm, this);
            SetRenameFolderName(frm, GetFolderPageName(selectedData));
            // ShowDialog blocks until the dialog closes. Its result is not read here.
            frm.ShowDialog();
        }

        /// <summary>
        /// Adjusts the tree's context menu for the node under selection before it opens. Both bar
        /// items are set explicitly on every call, so visibility left over from a previous node
        /// does not carry over.
        /// </summary>
        private void UpdateFolderPageMenu(object sender, DevExpress.Xpf.Grid.GridMenuEventArgs e)
        {
            // With no selection the menu is left exactly as it was last configured.
            if (GetSelectedItem(treePage) == null)
            {
                return;
            }

            FolderPageData selectedData = GetSelectedItem(treePage) as FolderPageData;

            if (GetFolderPageType(selectedData) == FolderPageTypes.Root)
            {
                // Root nodes mark the menu event handled and stop, so the visibility toggles below
                // are never applied to them.
                SetRoutedEventHandled(e, true);
                return;
            }

            if (GetFolderPageType(selectedData) == FolderPageTypes.Folder)
            {
                // Folders get neither the move-to-folder nor the clone command. Every other
                // non-root type gets both.
                SetBarItemVisible(bFolderPageMoveToFolder, false);
                SetBarItemVisible(bFolderPageClone, false);
            }
            else
            {
                SetBarItemVisible(bFolderPageMoveToFolder, true);
                SetBarItemVisible(bFolderPageClone, true);
            }
        }

        /// <summary>
        /// Only shows the folder picker dialog modally. The actual reparenting happens in
        /// DoMovePageToFolder.
        /// </summary>
        private void MovePageToFolderClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            frmMovePageToFolder frm = new frmMovePageToFolder();
            SetWindowOwner(frm, this);
            frm.ShowDialog();
        }

        /// <summary>
        /// Reparents the tree's current selection under the folder whose ID is given. Reparenting
        /// to the current parent is a no-op, so it neither refreshes the tree nor marks the project
        /// dirty.
        /// </summary>
        public void DoMovePageToFolder(string strFolderID)
        {
            FolderPageData selectedData = GetSelectedItem(treePage) as FolderPageData;

            if (StringEquals(GetFolderParentId(selectedData), strFolderID))
            {
                return;
            }

            // The parent ID alone determines placement in the tree, so the grid has to be
            // refreshed to show the node under its new folder.
            SetFolderPageParentID(selectedData, strFolderID);
            RefreshGrid(treePage);
            // Any real move flags the project as modified.
            mblnProjectDataChanged = true;
        }

        /// <summary>
        /// A click on the page canvas selects the first Page-type entry in ElementList in
        /// cmbElement. If there is no Page entry, the selection stays as it was.
        /// </summary>
        private void cvPage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            int i;

            for (i = 0; i < GetElementCount(ElementList); i++)
            {
                if (GetElementDataType(ElementList[i]) == ElementTypes.Page)
                {
                    SetLookUpSelectedIndex(cmbElement, i);
                    break;
                }
            }

            // The video flag on the data binding is cleared on every click, whether or not a Page
            // entry was found.
            SetElementIsVideo(oMyDataBinding, false);
        }

        /// <summary>
        /// Despite the handler name, this moves the selected element to the top of the z-order and
        /// deletes nothing. The top z-order is taken as ElementList.Count - 1, so z-orders are
        /// expected to run contiguously up to that value.
        /// </summary>
        private void DeleteSelectedElementClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            int iSelectIndex;
            int iElementOldZIndex;
            int iZindex;
            int iMaxZindex = ElementList.Count - 1;

            if (GetLookUpSelectedItem(cmbElement) == null)
            {
                return;
            }

            iSelectIndex = GetLookUpSelectedIndex(cmbElement);

            iElementOldZIndex = GetElementZOrder(ElementList[iSelectIndex]);

            // An element already at the top gets an informational message box, and no change is
            // made.
            if (iElementOldZIndex == iMaxZindex)
            {
                ShowMessageBox("요소가 가장 앞에 위치해 있습니다", App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            // The loop starts at index 1, so the entry at index 0 keeps its z-order. Each changed
            // element is re-rendered right away.
            for (iZindex = 1; iZindex < ElementList.Count; iZindex++)
            {
                if (GetElementZOrder(ElementList[iZindex]) == iElementOldZIndex)
                {
                    // Every element that holds the old z-order jumps to the top. Elements above it
                    // each drop by one to close the gap. For example, with a top of 4 and an old
                    // z-order of 2, z-orders 3 and 4 become 2 and 3, and the selected element
                    // becomes 4.
                    SetElementZOrder(ElementList[iZindex], iMaxZindex);
                    RenderElement(iZindex);
                }
                else if (GetElementZOrder(ElementList[iZindex]) > iElementOldZIndex)
                {
                    var EL = ElementList[iZindex];
                    int i = GetElementZOrder(EL);
                    SetElementZOrder(EL, i - 1);
                    RenderElement(iZindex);
                }
            }

            // Any completed reorder marks the page data as changed.
            mblnPageDataChanged = true;
        }

        /// <summary>
        /// Raises the selected element one step in z-order by swapping it with the element directly
        /// above. As in the handler above, index 0 is skipped and the top is ElementList.Count - 1.
        /// </summary>
        private void ReorderElementClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            int iSelectIndex;
            int iElementOldZIndex;
            int iZindex;
            int iMaxZindex = ElementList.Count - 1;

            if (GetLookUpSelectedItem(cmbElement) == null)
            {
                return;
            }

            iSelectIndex = GetLookUpSelectedIndex(cmbElement);

            iElementOldZIndex = GetElementZOrder(ElementList[iSelectIndex]);

            if (iElementOldZIndex == iMaxZindex)
            {
                ShowMessageBox("요소가 가장 앞에 위치해 있습니다", App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            for (iZindex = 1; iZindex < ElementList.Count; iZindex++)
            {
                // Both branches test the z-orders as they stood before the loop changed anything.
                // A promoted element whose z-order is now old + 1 may still be reached later in
                // the loop and be lowered again.
                if (GetElementZOrder(ElementList[iZindex]) == iElementOldZIndex)
                {
                    var EL = ElementList[iZindex];
                    int i = GetElementZOrder(EL);
                    SetElementZOrder(EL, i + 1);
                    RenderElement(iZindex);
                }
                else if (GetElementZOrder(ElementList[iZindex]) == iElementOldZIndex + 1)
                {
                    var EL = ElementList[iZindex];
                    int i = GetElementZOrder(EL);
                    SetElementZOrder(EL, i - 1);
                    RenderElement(iZindex);
                }
            }

            mblnPageDataChanged = true;
        }
    }
}
