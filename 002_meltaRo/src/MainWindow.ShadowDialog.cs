/*
 * Lets the user edit the drop-shadow settings of the element selected in the element combo box
 * through a modal shadow-settings dialog. Each of the four click handlers looks up the selected
 * entry in ElementList, passes its type, id and a target key to OpenShadowSettings, and after the
 * dialog closes writes the element's border-shadow flag into the TextEdit that raised the event.
 * OpenShadowSettings finds the element's position in its own per-type list, copies the stored
 * shadow values for that target into the dialog's controls, and blocks in ShowDialog until the
 * user closes the dialog.
 */
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Xpf.PropertyGrid;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Editors;
using Microsoft.Win32;
using DevExpress.Xpf.DXBinding;
using DevExpress.Xpf.Editors.Validation;
using meltaRo.DataClass;
using CefSharp.Wpf;
using DevExpress.Xpf.Core.ConditionalFormatting;
using DevExpress.Utils.About;
using DevExpress.Xpf.Grid.Native;
using DevExpress.Xpf.Docking.Base;
using DevExpress.Xpf.Core.Native;
using System.Windows.Interop;

namespace meltaRo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Target keys that select which shadow of an element the dialog edits; the button and text
        /// block each have two (border and text), the other element types one each.
        /// OpenShadowSettings compares these with ordinal string equality, so a key must match
        /// exactly or no values are loaded.
        /// </summary>
        private const string ButtonBorderShadowTarget = "borderButton";
        private const string ButtonTextShadowTarget = "textButton";
        private const string PictureShadowTarget = "borderPicture";
        private const string TextBlockTextShadowTarget = "richTextTextBlock";
        private const string TextBlockBorderShadowTarget = "borderTextBlock";
        private const string VideoShadowTarget = "borderVideo";
        private const string WebShadowTarget = "borderWeb";
        private const string PdfShadowTarget = "borderPdf";
        private const string FlashShadowTarget = "borderFlash";
        private const string GifShadowTarget = "borderGif";
        private const string MessageBoardShadowTarget = "borderMessageBoard";

        /// <summary>
        /// The dialog opens and closes before the index lookup and the TextEdit update run, so the
        /// text shows PdfList's BorderShadowEnabled as it stands after the dialog returns, printed
        /// by bool.ToString as "True" or "False".
        /// </summary>
        private void ShowPdfProperties(object sender, RoutedEventArgs e)
        {
            OpenShadowSettings(ElementList[cmbElement.SelectedIndex].ElementType,
                ElementList[cmbElement.SelectedIndex].ElementID, PdfShadowTarget);

            // The element id is used to find a position in PdfList because ElementList and PdfList
            // are separate lists whose indexes need not match; the lookup repeats the one
            // OpenShadowSettings already did.
            int index = FindPdfIndex(ElementList[cmbElement.SelectedIndex].ElementID);

            (sender as TextEdit).Text = PdfList[index].BorderShadowEnabled.ToString();
        }

        /// <summary>
        /// Works the same way as the PDF handler, but with the Flash target key, FindFlashIndex and
        /// FlashList.
        /// </summary>
        private void ShowFlashProperties(object sender, RoutedEventArgs e)
        {
            OpenShadowSettings(ElementList[cmbElement.SelectedIndex].ElementType,
                ElementList[cmbElement.SelectedIndex].ElementID, FlashShadowTarget);

            int index = FindFlashIndex(ElementList[cmbElement.SelectedIndex].ElementID);

            (sender as TextEdit).Text = FlashList[index].BorderShadowEnabled.ToString();
        }

        /// <summary>
        /// Works the same way as the PDF handler, but with the GIF target key, FindGifIndex and
        /// GifList.
        /// </summary>
        private void ShowGifProperties(object sender, RoutedEventArgs e)
        {
            OpenShadowSettings(ElementList[cmbElement.SelectedIndex].ElementType,
                ElementList[cmbElement.SelectedIndex].ElementID, GifShadowTarget);

            int index = FindGifIndex(ElementList[cmbElement.SelectedIndex].ElementID);

            (sender as TextEdit).Text = GifList[index].BorderShadowEnabled.ToString();
        }

        /// <summary>
        /// Works the same way as the PDF handler, but with the message board target key,
        /// FindMessageBoardIndex and MessageBoardList.
        /// </summary>
        private void ShowMessageBoardProperties(object sender, RoutedEventArgs e)
        {
            OpenShadowSettings(ElementList[cmbElement.SelectedIndex].ElementType,
                ElementList[cmbElement.SelectedIndex].ElementID, MessageBoardShadowTarget);

            int index = FindMessageBoardIndex(ElementList[cmbElement.SelectedIndex].ElementID);

            (sender as TextEdit).Text = MessageBoardList[index].BorderShadowEnabled.ToString();
        }

        /// <summary>
        /// Builds the dialog, loads it with the stored values for one element and one target, and
        /// shows it modally; it returns only after the dialog closes. When the type and key do not
        /// form a pair handled below (for example Picture with "borderButton"), no values are
        /// copied and the dialog opens with its controls' own defaults.
        /// </summary>
        private void OpenShadowSettings(ElementTypes elementType, int elementId, string destination)
        {
            frmShadowSetting shadowSetting = new frmShadowSetting();
            // With this window as Owner, the dialog is an owned window: it stays above the main
            // window and is minimized and closed along with it.
            shadowSetting.Owner = this;
            // The type, id and key are handed to the dialog as well as being used here, so the
            // dialog gets the same identity that chose which values to load.
            shadowSetting.et = elementType;
            shadowSetting.intElementID = elementId;
            shadowSetting.strDst = destination;

            // The type checks are separate ifs, not an else-if chain, but elementType can equal
            // only one ElementTypes value, so at most one block runs.
            if (elementType == ElementTypes.Button)
            {
                // The index is resolved once and shared by both destination branches; the two keys
                // differ, so at most one of those branches fills the controls.
                int index = FindButtonIndex(elementId);
                // With "borderButton" the Border* properties are copied into the controls; with
                // "textButton" (next branch) the Text* properties go into the same six controls.
                // The checkbox, four spin editors and the color picker are the dialog's whole set
                // of shadow inputs.
                if (destination == ButtonBorderShadowTarget)
                {
                    shadowSetting.chkShadowEnabled.IsChecked = ButtonList[index].BorderShadowEnabled;
                    shadowSetting.sptShadowBlurRadius.EditValue = ButtonList[index].BorderShadowBlurRadius;
                    shadowSetting.sptShadowDepth.EditValue = ButtonList[index].BorderShadowDepth;
                    shadowSetting.sptShadowDirection.EditValue = ButtonList[index].BorderShadowDirection;
                    shadowSetting.sptShadowOpacity.EditValue = ButtonList[index].BorderShadowOpacity;
                    shadowSetting.pupShadowColor.Color = ButtonList[index].BorderShadowColor;
                }
                // Text-shadow values of the button fill the same controls that the border branch
                // uses, so the key alone decides which set the user sees.
                if (destination == ButtonTextShadowTarget)
                {
                    shadowSetting.chkShadowEnabled.IsChecked = ButtonList[index].TextShadowEnabled;
                    shadowSetting.sptShadowBlurRadius.EditValue = ButtonList[index].TextShadowBlurRadius;
                    shadowSetting.sptShadowDepth.EditValue = ButtonList[index].TextShadowDepth;
                    shadowSetting.sptShadowDirection.EditValue = ButtonList[index].TextShadowDirection;
                    shadowSetting.sptShadowOpacity.EditValue = ButtonList[index].TextShadowOpacity;
                    shadowSetting.pupShadowColor.Color = ButtonList[index].TextShadowColor;
                }
            }

            // A picture has only a border shadow, so only the "borderPicture" key loads values for
            // it.
            if (elementType == ElementTypes.Picture)
            {
                int index = FindPictureIndex(elementId);
                if (destination == PictureShadowTarget)
                {
                    shadowSetting.chkShadowEnabled.IsChecked = PictureList[index].BorderShadowEnabled;
                    shadowSetting.sptShadowBlurRadius.EditValue = PictureList[index].BorderShadowBlurRadius;
                    shadowSetting.sptShadowDepth.EditValue = PictureList[index].BorderShadowDepth;
                    shadowSetting.sptShadowDirection.EditValue = PictureList[index].BorderShadowDirection;
                    shadowSetting.sptShadowOpacity.EditValue = PictureList[index].BorderShadowOpacity;
                    shadowSetting.pupShadowColor.Color = PictureList[index].BorderShadowColor;
                }
            }

            // A text block, like a button, has two shadows. "richTextTextBlock" loads the Text*
            // properties and "borderTextBlock" loads the Border* properties.
            if (elementType == ElementTypes.TextBlock)
            {
                int index = FindTextBlockIndex(elementId);
                if (destination == TextBlockTextShadowTarget)
                {
                    shadowSetting.chkShadowEnabled.IsChecked = TextBlockList[index].TextShadowEnabled;
                    shadowSetting.sptShadowBlurRadius.EditValue = TextBlockList[index].TextShadowBlurRadius;
                    shadowSetting.sptShadowDepth.EditValue = TextBlockList[index].TextShadowDepth;
                    shadowSetting.sptShadowDirection.EditValue = TextBlockList[index].TextShadowDirection;
                    shadowSetting.sptShadowOpacity.EditValue = TextBlockList[index].TextShadowOpacity;
                    shadowSetting.pupShadowColor.Color = TextBlockList[index].TextShadowColor;
                }
                if (destination == TextBlockBorderShadowTarget)
                {
                    shadowSetting.chkShadowEnabled.IsChecked = TextBlockList[index].BorderShadowEnabled;
                    shadowSetting.sptShadowBlurRadius.EditValue = TextBlockList[index].BorderShadowBlurRadius;
                    shadowSetting.sptShadowDepth.EditValue = TextBlockList[index].BorderShadowDepth;
                    shadowSetting.sptShadowDirection.EditValue = TextBlockList[index].BorderShadowDirection;
                    shadowSetting.sptShadowOpacity.EditValue = TextBlockList[index].BorderShadowOpacity;
                    shadowSetting.pupShadowColor.Color = TextBlockList[index].BorderShadowColor;
                }
            }

            // From here on every type (video, web, PDF, Flash, GIF, message board) has one border
            // shadow with its own key, and each block follows the picture pattern with its own
            // list and Find method.
            if (elementType == ElementTypes.Video)
            {
                int index = FindVideoIndex(elementId);
                if (destination == VideoShadowTarget)
                {
                    shadowSetting.chkShadowEnabled.IsChecked = VideoList[index].BorderShadowEnabled;
                    shadowSetting.sptShadowBlurRadius.EditValue = VideoList[index].BorderShadowBlurRadius;
                    shadowSetting.sptShadowDepth.EditValue = VideoList[index].BorderShadowDepth;
                    shadowSetting.sptShadowDirection.EditValue = VideoList[index].BorderShadowDirection;
                    shadowSetting.sptShadowOpacity.EditValue = VideoList[index].BorderShadowOpacity;
                    shadowSetting.pupShadowColor.Color = VideoList[index].BorderShadowColor;
                }
            }

            if (elementType == ElementTypes.Web)
            {
                int index = FindWebIndex(elementId);
                if (destination == WebShadowTarget)
                {
                    shadowSetting.chkShadowEnabled.IsChecked = WebList[index].BorderShadowEnabled;
                    shadowSetting.sptShadowBlurRadius.EditValue = WebList[index].BorderShadowBlurRadius;
                    shadowSetting.sptShadowDepth.EditValue = WebList[index].BorderShadowDepth;
                    shadowSetting.sptShadowDirection.EditValue = WebList[index].BorderShadowDirection;
                    shadowSetting.sptShadowOpacity.EditValue = WebList[index].BorderShadowOpacity;
                    shadowSetting.pupShadowColor.Color = WebList[index].BorderShadowColor;
                }
            }

            // This block serves ShowPdfProperties, which always passes PdfShadowTarget, so from
            // that handler the branch below always runs.
            if (elementType == ElementTypes.Pdf)
            {
                int index = FindPdfIndex(elementId);
                if (destination == PdfShadowTarget)
                {
                    shadowSetting.chkShadowEnabled.IsChecked = PdfList[index].BorderShadowEnabled;
                    shadowSetting.sptShadowBlurRadius.EditValue = PdfList[index].BorderShadowBlurRadius;
                    shadowSetting.sptShadowDepth.EditValue = PdfList[index].BorderShadowDepth;
                    shadowSetting.sptShadowDirection.EditValue = PdfList[index].BorderShadowDirection;
                    shadowSetting.sptShadowOpacity.EditValue = PdfList[index].BorderShadowOpacity;
                    shadowSetting.pupShadowColor.Color = PdfList[index].BorderShadowColor;
                }
            }

            if (elementType == ElementTypes.Flash)
            {
                int index = FindFlashIndex(elementId);
                if (destination == FlashShadowTarget)
                {
                    shadowSetting.chkShadowEnabled.IsChecked = FlashList[index].BorderShadowEnabled;
                    shadowSetting.sptShadowBlurRadius.EditValue = FlashList[index].BorderShadowBlurRadius;
                    shadowSetting.sptShadowDepth.EditValue = FlashList[index].BorderShadowDepth;
                    shadowSetting.sptShadowDirection.EditValue = FlashList[index].BorderShadowDirection;
                    shadowSetting.sptShadowOpacity.EditValue = FlashList[index].BorderShadowOpacity;
                    shadowSetting.pupShadowColor.Color = FlashList[index].BorderShadowColor;
                }
            }

            // This block serves ShowGifProperties, which always passes GifShadowTarget.
            if (elementType == ElementTypes.Gif)
            {
                int index = FindGifIndex(elementId);
                if (destination == GifShadowTarget)
                {
                    shadowSetting.chkShadowEnabled.IsChecked = GifList[index].BorderShadowEnabled;
                    shadowSetting.sptShadowBlurRadius.EditValue = GifList[index].BorderShadowBlurRadius;
                    shadowSetting.sptShadowDepth.EditValue = GifList[index].BorderShadowDepth;
                    shadowSetting.sptShadowDirection.EditValue = GifList[index].BorderShadowDirection;
                    shadowSetting.sptShadowOpacity.EditValue = GifList[index].BorderShadowOpacity;
                    shadowSetting.pupShadowColor.Color = GifList[index].BorderShadowColor;
                }
            }

            // This block serves ShowMessageBoardProperties, which always passes
            // MessageBoardShadowTarget.
            if (elementType == ElementTypes.MessageBoard)
            {
                int index = FindMessageBoardIndex(elementId);
                if (destination == MessageBoardShadowTarget)
                {
                    shadowSetting.chkShadowEnabled.IsChecked = MessageBoardList[index].BorderShadowEnabled;
                    shadowSetting.sptShadowBlurRadius.EditValue = MessageBoardList[index].BorderShadowBlurRadius;
                    shadowSetting.sptShadowDepth.EditValue = MessageBoardList[index].BorderShadowDepth;
                    shadowSetting.sptShadowDirection.EditValue = MessageBoardList[index].BorderShadowDirection;
                    shadowSetting.sptShadowOpacity.EditValue = MessageBoardList[index].BorderShadowOpacity;
                    shadowSetting.pupShadowColor.Color = MessageBoardList[index].BorderShadowColor;
                }
            }

            // ShowDialog blocks until the dialog closes, so the calling handler's next step,
            // reading the list entry, sees whatever state the element is in once the dialog is
            // done.
            shadowSetting.ShowDialog();
        }
    }
}
