/*
 * Sets up the DevExpress property grid for two kinds of object, the current page and the current
 * folder, and handles the cancel button that clears a picture. The page builder defines rows for
 * the page name, background mode, a solid colour, two gradient colours and a picture file, each
 * posting edits straight to the bound object. The picture row's cancel button runs
 * OnElementBackModeChanged. That handler clears the picture on whatever object the grid is
 * showing, whether that is the page or the element chosen in cmbElement. Then it resets the
 * matching background on screen. Both builders replace every row definition and then select the
 * first row.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Data.SQLite;
using System.Windows.Forms;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.PropertyGrid;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Editors;
using CefSharp;
using WpfAnimatedGif;
using DevExpress.Xpf.LayoutControl;
using meltaRo.DataClass;

namespace meltaRo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rebuilds the grid for currentPage. The index argument is not read. The grid is detached
        /// from its object before the definitions are cleared and reattached only after all six
        /// rows are added, so it builds its rows from the finished set.
        /// </summary>
        private void BuildPagePropertyGrid(int index)
        {
            PropertyDefinition itemDefinition;
            TextEditSettings textEditSettings;
            ComboBoxEditSettings comboBoxEditSettings;
            PopupColorEditSettings PopupColorEditSettings;
            ButtonEditSettings buttonEditSettings;
            ButtonInfo buttonInfo;

            PropertyElement.SelectedObject = null;
            PropertyElement.PropertyDefinitions.Clear();

            itemDefinition = new PropertyDefinition();
            itemDefinition.Path = "PageName";
            itemDefinition.Header = "이름";
            itemDefinition.Description = "";
            textEditSettings = new TextEditSettings();
            textEditSettings.IsReadOnly = false;
            // Names are limited to 128 characters, the same limit the folder name uses below.
            textEditSettings.MaxLength = 128;
            itemDefinition.EditSettings = textEditSettings;
            // PostOnEditValueChanged writes each change to the bound property as the user edits,
            // not only when the editor loses focus. Every row here relies on this, so the canvas
            // and data stay in step with the editor.
            itemDefinition.PostOnEditValueChanged = true;
            PropertyElement.PropertyDefinitions.Add(itemDefinition);

            itemDefinition = new PropertyDefinition();
            itemDefinition.Path = "BackModeString";
            itemDefinition.Header = "배경방식";
            comboBoxEditSettings = new ComboBoxEditSettings();
            // The drop-down items come from the window resource keyed "SizeList". Text can't be
            // typed, so the value can only be one of those entries.
            comboBoxEditSettings.ItemsSource = this.FindResource("SizeList");
            comboBoxEditSettings.IsTextEditable = false;
            itemDefinition.EditSettings = comboBoxEditSettings;
            itemDefinition.Description = "";
            itemDefinition.PostOnEditValueChanged = true;
            PropertyElement.PropertyDefinitions.Add(itemDefinition);

            itemDefinition = new PropertyDefinition();
            itemDefinition.Path = "BackColor";
            itemDefinition.Header = "배경 색상 (단색)";
            itemDefinition.Description = "";
            PopupColorEditSettings = new PopupColorEditSettings();
            itemDefinition.EditSettings = PopupColorEditSettings;
            itemDefinition.PostOnEditValueChanged = true;
            PropertyElement.PropertyDefinitions.Add(itemDefinition);

            itemDefinition = new PropertyDefinition();
            itemDefinition.Path = "GradientColor1";
            itemDefinition.Header = "그라데이션 색상 1";
            itemDefinition.Description = "";
            PopupColorEditSettings = new PopupColorEditSettings();
            itemDefinition.EditSettings = PopupColorEditSettings;
            itemDefinition.PostOnEditValueChanged = true;
            PropertyElement.PropertyDefinitions.Add(itemDefinition);

            itemDefinition = new PropertyDefinition();
            itemDefinition.Path = "GradientColor2";
            itemDefinition.Header = "그라데이션 색상 2";
            itemDefinition.Description = "";
            PopupColorEditSettings = new PopupColorEditSettings();
            itemDefinition.EditSettings = PopupColorEditSettings;
            itemDefinition.PostOnEditValueChanged = true;
            PropertyElement.PropertyDefinitions.Add(itemDefinition);

            itemDefinition = new PropertyDefinition();
            // The picture path can't be typed. The default (ellipsis) button opens the selection
            // through OnPictureSelectClick, and the extra Cancel-glyph button clears it through
            // OnElementBackModeChanged.
            itemDefinition.Path = "PictureFileName";
            itemDefinition.Header = "그림";
            itemDefinition.Description = "";
            buttonEditSettings = new ButtonEditSettings();
            buttonEditSettings.IsTextEditable = false;
            buttonInfo = new ButtonInfo();
            buttonInfo.GlyphKind = GlyphKind.Cancel;
            buttonInfo.Click += new RoutedEventHandler(OnElementBackModeChanged);
            buttonEditSettings.Buttons.Add(buttonInfo);
            buttonEditSettings.DefaultButtonClick += new RoutedEventHandler(OnPictureSelectClick);
            itemDefinition.EditSettings = buttonEditSettings;
            itemDefinition.PostOnEditValueChanged = true;
            PropertyElement.PropertyDefinitions.Add(itemDefinition);

            PropertyElement.SelectedObject = currentPage;
            PropertyElement.SelectedPropertyPath = "PageName";
        }

        /// <summary>
        /// Shows the current folder's name as the only row. Unlike BuildPagePropertyGrid, it clears
        /// the definitions while the previous object is still selected, then binds currentFolder.
        /// </summary>
        private void BuildPageProperties()
        {
            PropertyDefinition itemDefinition;
            TextEditSettings textEditSettings;

            PropertyElement.PropertyDefinitions.Clear();

            itemDefinition = new PropertyDefinition();
            itemDefinition.Path = "FolderName";
            itemDefinition.Header = "이름";
            itemDefinition.Description = "";
            textEditSettings = new TextEditSettings();
            textEditSettings.IsReadOnly = false;
            textEditSettings.MaxLength = 128;
            itemDefinition.EditSettings = textEditSettings;
            itemDefinition.PostOnEditValueChanged = true;
            PropertyElement.PropertyDefinitions.Add(itemDefinition);

            PropertyElement.SelectedObject = currentFolder;
            PropertyElement.SelectedPropertyPath = "FolderName";
        }

        /// <summary>
        /// Clears the picture behind the grid's selected object. The sender is the cancel button,
        /// so GetOwnerEdit climbs to the editor that owns it. If there is no owner, the handler
        /// stops before changing anything. Emptying the editor value first makes the row show no
        /// file at once.
        /// </summary>
        private void OnElementBackModeChanged(object sender, RoutedEventArgs e)
        {
            BaseEdit baseEdit;

            baseEdit = BaseEdit.GetOwnerEdit((DependencyObject)sender);
            if (baseEdit == null) return;
            baseEdit.EditValue = "";

            // For a page, the canvas falls back to a solid brush of BackColor, even if the mode
            // selected in the grid is a gradient.
            if (PropertyElement.SelectedObject is PageData)
            {
                currentPage.PictureFileName = "";
                cvPage.Background = new SolidColorBrush(currentPage.BackColor);
            }

            // Each element branch follows the same steps. It takes the ElementID of the entry
            // chosen in cmbElement and turns it into an index in the type's own list. If no entry
            // is chosen, SelectedIndex is -1 and ElementList[-1] throws. Only the data's
            // PictureFileName is cleared in every case. The on-screen Border is touched only when
            // BackMode is Picture, because in other modes its background is not the picture.
            if (PropertyElement.SelectedObject is ButtonData)
            {
                int buttonIndex = FindButtonIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                ButtonList[buttonIndex].PictureFileName = "";
                if (ButtonList[buttonIndex].BackMode == ElementBackModes.Picture)
                {
                    // The Border's XAML name is the text GetString returns for this number
                    // followed by the ButtonID. If FindName finds no such element, the cast gives
                    // null and the background stays as it is.
                    Border container = this.FindName(GetString(85342) + ButtonList[buttonIndex].ButtonID.ToString()) as Border;
                    if (container != null)
                        container.Background = Brushes.Transparent;
                }
            }

            if (PropertyElement.SelectedObject is TextBlockData)
            {
                int textBlockIndex = FindTextBlockIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                TextBlockList[textBlockIndex].PictureFileName = "";
                if (TextBlockList[textBlockIndex].BackMode == ElementBackModes.Picture)
                {
                    // Same lookup as for buttons, but with the text-block prefix and TextBlockID.
                    Border container = this.FindName(GetString(85624) + TextBlockList[textBlockIndex].TextBlockID.ToString()) as Border;
                    if (container != null)
                        container.Background = Brushes.Transparent;
                }
            }

            if (PropertyElement.SelectedObject is WebData)
            {
                int webIndex = FindWebIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                WebList[webIndex].PictureFileName = "";
                if (WebList[webIndex].BackMode == ElementBackModes.Picture)
                {
                    // Web elements are looked up by their own prefix plus WebID.
                    Border container = this.FindName(GetString(85816) + WebList[webIndex].WebID.ToString()) as Border;
                    if (container != null)
                        container.Background = Brushes.Transparent;
                }
            }

            if (PropertyElement.SelectedObject is FlashData)
            {
                int flashIndex = FindFlashIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                FlashList[flashIndex].PictureFileName = "";
                if (FlashList[flashIndex].BackMode == ElementBackModes.Picture)
                {
                    // Flash elements are looked up by their own prefix plus FlashID.
                    Border container = this.FindName(GetString(86048) + FlashList[flashIndex].FlashID.ToString()) as Border;
                    if (container != null)
                        container.Background = Brushes.Transparent;
                }
            }

            if (PropertyElement.SelectedObject is GifData)
            {
                int gifIndex = FindGifIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                GifList[gifIndex].PictureFileName = "";
                if (GifList[gifIndex].BackMode == ElementBackModes.Picture)
                {
                    // Gif elements are looked up by their own prefix plus GifID.
                    Border container = this.FindName(GetString(86368) + GifList[gifIndex].GifID.ToString()) as Border;
                    if (container != null)
                        container.Background = Brushes.Transparent;
                }
            }

            if (PropertyElement.SelectedObject is MessageBoardData)
            {
                int messageBoardIndex = FindMessageBoardIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                MessageBoardList[messageBoardIndex].PictureFileName = "";
                if (MessageBoardList[messageBoardIndex].BackMode == ElementBackModes.Picture)
                {
                    // Message boards are looked up by their own prefix plus MessageBoardID.
                    // Setting Transparent leaves the element showing whatever lies behind it until
                    // a new background is set.
                    Border container = this.FindName(GetString(86164) + MessageBoardList[messageBoardIndex].MessageBoardID.ToString()) as Border;
                    if (container != null)
                        container.Background = Brushes.Transparent;
                }
            }
        }

        /// <summary>
        /// On load, sets the owning editor's value to -1. For example, when a loaded editor is
        /// found, it starts with EditValue -1. If the sender sits outside any BaseEdit, nothing is
        /// changed.
        /// </summary>
        private void OnEditorLoaded(object sender, RoutedEventArgs e)
        {
            BaseEdit baseEdit;

            baseEdit = BaseEdit.GetOwnerEdit((DependencyObject)sender);
            if (baseEdit != null)
                baseEdit.EditValue = -1;
        }
    }
}
