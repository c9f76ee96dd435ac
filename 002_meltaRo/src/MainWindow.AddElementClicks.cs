/*
 * Handles ribbon clicks that add elements to the design surface. It also keeps the canvas
 * selection in step with the element combo box and marks navigation buttons as belonging to a
 * module. Each add handler only forwards to its DoAdd method. When the combo selection changes,
 * the chosen element is displayed, and then one other element still marked selected is cleared,
 * both in ElementList and on its canvas item. The canvas item is found by a name built from a type
 * prefix and the ElementID. The Apply methods look up a module record by element id and rewrite
 * the ButtonList entries whose IDs that record holds.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.PropertyGrid;
using DevExpress.Xpf.Controls;
using DevExpress.Xpf.Editors;
using System.Windows.Interop;
using System.Windows.Threading;
using meltaRo.DataClass;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Net.Http;
using System.Security.Cryptography;

namespace meltaRo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The add handlers differ only in which DoAdd method they call. Those whose target takes a
        /// position pass 100, 100, as int or double to match that method's parameters. The rest
        /// pass no position at all.
        /// </summary>
        private void OnAddButtonClick(object sender, ItemClickEventArgs e)
        {
            DoAddButton(100, 100);
        }

        private void OnAddPictureClick(object sender, ItemClickEventArgs e)
        {
            DoAddPicture(100, 100);
        }

        private void OnAddTextBlockClick(object sender, ItemClickEventArgs e)
        {
            DoAddTextBlock();
        }

        private void OnAddVideoClick(object sender, ItemClickEventArgs e)
        {
            DoAddVideo(100.0, 100.0);
        }

        private void OnAddWebClick(object sender, ItemClickEventArgs e)
        {
            DoAddWeb(100, 100);
        }

        private void OnAddPdfClick(object sender, ItemClickEventArgs e)
        {
            DoAddPdf(100.0, 100.0);
        }

        private void OnAddFlashClick(object sender, ItemClickEventArgs e)
        {
            DoAddFlash();
        }

        private void OnAddGifClick(object sender, ItemClickEventArgs e)
        {
            DoAddGif();
        }

        private void OnAddMessageBoardClick(object sender, ItemClickEventArgs e)
        {
            DoAddMessageBoard(100.0, 100.0);
        }

        private void OnAddPictureGalleryModuleClick(object sender, ItemClickEventArgs e)
        {
            DoAddPictureGalleryModule();
        }

        private void OnAddVideoGalleryModuleClick(object sender, ItemClickEventArgs e)
        {
            DoAddVideoGalleryModule();
        }

        private void OnAddWebModuleClick(object sender, ItemClickEventArgs e)
        {
            DoAddWebModule();
        }

        private void OnAddPdfModuleClick(object sender, ItemClickEventArgs e)
        {
            DoAddPdfModule();
        }

        private void OnAddMessageBoardModuleClick(object sender, ItemClickEventArgs e)
        {
            DoAddMessageBoardModule();
        }

        /// <summary>
        /// Keeps the display and the selection in step with the combo box. The combo index is
        /// passed on as a position in ElementList, so the element shown and the element kept
        /// selected are the same entry.
        /// </summary>
        private void OnElementComboSelectionChanged(object sender, RoutedEventArgs e)
        {
            int index = cmbElement.SelectedIndex;
            // A negative SelectedIndex means no item is chosen, so nothing is displayed and no
            // selection is cleared.
            if (index >= 0)
            {
                UpdateElementDisplay(index);
                // Runs after the display update and receives the same index. That index is the one
                // entry RefreshElementsFrom skips, so the newly chosen element keeps its
                // selection.
                RefreshElementsFrom(index);
            }
        }

        /// <summary>
        /// Clears the selection of the first element other than index that is marked selected, then
        /// stops. For example, with three elements where entries 0 and 2 are selected and index is
        /// 1, entry 0 is cleared at i = 0 and the method returns, so entry 2 stays selected. If no
        /// other element is selected, the loop ends without changing anything.
        /// </summary>
        private void RefreshElementsFrom(int index)
        {
            string ObjectName = "";
            for (int i = 0; i < ElementList.Count; i++)
            {
                // The chosen element is skipped even when it is marked selected, so its own
                // selection is never cleared here.
                if (i == index) continue;

                if (!ElementList[i].IsSelected) continue;

                // Each type block rebuilds the canvas item name as a fixed prefix plus the
                // ElementID. For example, a Button with ElementID 3 is looked up as
                // "designerItemButton3". The remaining blocks repeat this pattern with their own
                // prefix.
                if (ElementList[i].ElementType == ElementTypes.Button)
                {
                    ObjectName = "designerItemButton" + ElementList[i].ElementID;
                    // GetArtWork returns a plain Object, so the result is type-tested before it is
                    // used.
                    Object original = GetArtWork(ObjectName);
                    // The is test is false for null, so an element with no matching canvas item is
                    // skipped here rather than cast. Setting IsSelected on the DesignerItem
                    // removes the selection from the surface, while the ElementList flag is
                    // cleared separately below.
                    if (original is System.Windows.Controls.ContentControl)
                    {
                        DesignerItem sp = original as DesignerItem;
                        sp.IsSelected = false;
                    }
                }

                if (ElementList[i].ElementType == ElementTypes.Picture)
                {
                    ObjectName = "designerItemPicture" + ElementList[i].ElementID;
                    Object original = GetArtWork(ObjectName);
                    if (original is System.Windows.Controls.ContentControl)
                    {
                        DesignerItem sp = original as DesignerItem;
                        sp.IsSelected = false;
                    }
                }

                if (ElementList[i].ElementType == ElementTypes.TextBlock)
                {
                    ObjectName = "designerItemTextBlock" + ElementList[i].ElementID;
                    Object original = GetArtWork(ObjectName);
                    if (original is System.Windows.Controls.ContentControl)
                    {
                        DesignerItem sp = original as DesignerItem;
                        sp.IsSelected = false;
                    }
                }

                if (ElementList[i].ElementType == ElementTypes.Video)
                {
                    ObjectName = "designerItemVideo" + ElementList[i].ElementID;
                    Object original = GetArtWork(ObjectName);
                    if (original is System.Windows.Controls.ContentControl)
                    {
                        DesignerItem sp = original as DesignerItem;
                        sp.IsSelected = false;
                    }
                }

                if (ElementList[i].ElementType == ElementTypes.Web)
                {
                    ObjectName = "designerItemWeb" + ElementList[i].ElementID;
                    Object original = GetArtWork(ObjectName);
                    if (original is System.Windows.Controls.ContentControl)
                    {
                        DesignerItem sp = original as DesignerItem;
                        sp.IsSelected = false;
                    }
                }

                if (ElementList[i].ElementType == ElementTypes.Pdf)
                {
                    ObjectName = "designerItemPdf" + ElementList[i].ElementID;
                    Object original = GetArtWork(ObjectName);
                    if (original is System.Windows.Controls.ContentControl)
                    {
                        DesignerItem sp = original as DesignerItem;
                        sp.IsSelected = false;
                    }
                }

                if (ElementList[i].ElementType == ElementTypes.Flash)
                {
                    ObjectName = "designerItemFlash" + ElementList[i].ElementID;
                    Object original = GetArtWork(ObjectName);
                    if (original is System.Windows.Controls.ContentControl)
                    {
                        DesignerItem sp = original as DesignerItem;
                        sp.IsSelected = false;
                    }
                }

                if (ElementList[i].ElementType == ElementTypes.Gif)
                {
                    ObjectName = "designerItemGif" + ElementList[i].ElementID;
                    Object original = GetArtWork(ObjectName);
                    if (original is System.Windows.Controls.ContentControl)
                    {
                        DesignerItem sp = original as DesignerItem;
                        sp.IsSelected = false;
                    }
                }

                if (ElementList[i].ElementType == ElementTypes.MessageBoard)
                {
                    ObjectName = "designerItemMessageBoard" + ElementList[i].ElementID;
                    Object original = GetArtWork(ObjectName);
                    if (original is System.Windows.Controls.ContentControl)
                    {
                        DesignerItem sp = original as DesignerItem;
                        sp.IsSelected = false;
                    }
                }

                // The module types use longer prefixes such as "designerItemPictureGalleryModule",
                // so their lookups follow the same prefix-plus-ElementID rule with a different
                // name.
                if (ElementList[i].ElementType == ElementTypes.PictureGalleryModule)
                {
                    ObjectName = "designerItemPictureGalleryModule" + ElementList[i].ElementID;
                    Object original = GetArtWork(ObjectName);
                    if (original is System.Windows.Controls.ContentControl)
                    {
                        DesignerItem sp = original as DesignerItem;
                        sp.IsSelected = false;
                    }
                }

                if (ElementList[i].ElementType == ElementTypes.VideoGalleryModule)
                {
                    ObjectName = "designerItemVideoGalleryModule" + ElementList[i].ElementID;
                    Object original = GetArtWork(ObjectName);
                    if (original is System.Windows.Controls.ContentControl)
                    {
                        DesignerItem sp = original as DesignerItem;
                        sp.IsSelected = false;
                    }
                }

                if (ElementList[i].ElementType == ElementTypes.WebModule)
                {
                    ObjectName = "designerItemWebModule" + ElementList[i].ElementID;
                    Object original = GetArtWork(ObjectName);
                    if (original is System.Windows.Controls.ContentControl)
                    {
                        DesignerItem sp = original as DesignerItem;
                        sp.IsSelected = false;
                    }
                }

                if (ElementList[i].ElementType == ElementTypes.PdfModule)
                {
                    ObjectName = "designerItemPdfModule" + ElementList[i].ElementID;
                    Object original = GetArtWork(ObjectName);
                    if (original is System.Windows.Controls.ContentControl)
                    {
                        DesignerItem sp = original as DesignerItem;
                        sp.IsSelected = false;
                    }
                }

                if (ElementList[i].ElementType == ElementTypes.MessageBoardModule)
                {
                    ObjectName = "designerItemMessageBoardModule" + ElementList[i].ElementID;
                    Object original = GetArtWork(ObjectName);
                    if (original is System.Windows.Controls.ContentControl)
                    {
                        DesignerItem sp = original as DesignerItem;
                        sp.IsSelected = false;
                    }
                }

                // The list flag is cleared even when no type block matched or the canvas lookup
                // found nothing. The return then ends the whole method, which is why at most one
                // element is deselected per call.
                ElementList[i].IsSelected = false;
                return;
            }
        }

        /// <summary>
        /// Marks the navigation buttons of one picture gallery module as module buttons. The module
        /// record is found by elementId, and moduleName is stored on each of its buttons.
        /// </summary>
        private void ApplyPictureGalleryModuleButtons(int elementId, string moduleName)
        {
            // moduleIndex is used directly to index PictureGalleryModuleList for every button
            // compared below, so it must point at an existing entry.
            int moduleIndex = FindPictureGalleryModuleIndex(elementId);
            for (int i = 0; i < ButtonList.Count; i++)
            {
                // A button matches when its ID equals any of the module's four navigation IDs:
                // first, previous, next or last. All matching ButtonList entries are changed, so
                // if two entries share an ID, both are updated.
                if (ButtonList[i].ButtonID == PictureGalleryModuleList[moduleIndex].FirstButtonID || ButtonList[i].ButtonID == PictureGalleryModuleList[moduleIndex].PreviousButtonID || ButtonList[i].ButtonID == PictureGalleryModuleList[moduleIndex].NextButtonID || ButtonList[i].ButtonID == PictureGalleryModuleList[moduleIndex].LastButtonID)
                {
                    ButtonList[i].ModuleName = moduleName;
                    // Changing ButtonType to Module replaces whatever type the button had before.
                    // ModuleName records which module the button now belongs to.
                    ButtonList[i].ButtonType = ButtonTypes.Module;
                }
            }
        }

        /// <summary>
        /// Does the same as ApplyPictureGalleryModuleButtons, but reads the four navigation IDs
        /// from VideoGalleryModuleList instead.
        /// </summary>
        private void ApplyVideoGalleryModuleButtons(int elementId, string moduleName)
        {
            int moduleIndex = FindVideoGalleryModuleIndex(elementId);
            for (int i = 0; i < ButtonList.Count; i++)
            {
                // This uses the same four-way ID match as the picture gallery: first, previous,
                // next and last.
                if (ButtonList[i].ButtonID == VideoGalleryModuleList[moduleIndex].FirstButtonID || ButtonList[i].ButtonID == VideoGalleryModuleList[moduleIndex].PreviousButtonID || ButtonList[i].ButtonID == VideoGalleryModuleList[moduleIndex].NextButtonID || ButtonList[i].ButtonID == VideoGalleryModuleList[moduleIndex].LastButtonID)
                {
                    ButtonList[i].ModuleName = moduleName;
                    ButtonList[i].ButtonType = ButtonTypes.Module;
                }
            }
        }

        /// <summary>
        /// Marks a web module's buttons as module buttons. Unlike the gallery methods, it checks
        /// seven IDs: home, back, forward, refresh, scroll down, scroll up and keyboard.
        /// </summary>
        private void ApplyWebModuleButtons(int elementId, string moduleName)
        {
            int moduleIndex = FindWebModuleIndex(elementId);
            for (int i = 0; i < ButtonList.Count; i++)
            {
                // Any ButtonList entry whose ID equals one of the seven IDs stored on the
                // WebModuleList record is updated. Buttons with any other ID keep their current
                // ModuleName and ButtonType.
                if (ButtonList[i].ButtonID == WebModuleList[moduleIndex].HomeButtonID || ButtonList[i].ButtonID == WebModuleList[moduleIndex].GoBackButtonID || ButtonList[i].ButtonID == WebModuleList[moduleIndex].GoForwardButtonID || ButtonList[i].ButtonID == WebModuleList[moduleIndex].RefreshButtonID || ButtonList[i].ButtonID == WebModuleList[moduleIndex].ScrollDownButtonID || ButtonList[i].ButtonID == WebModuleList[moduleIndex].ScrollUpButtonID || ButtonList[i].ButtonID == WebModuleList[moduleIndex].KeyboardButtonID)
                {
                    ButtonList[i].ModuleName = moduleName;
                    ButtonList[i].ButtonType = ButtonTypes.Module;
                }
            }
        }

    }
}
