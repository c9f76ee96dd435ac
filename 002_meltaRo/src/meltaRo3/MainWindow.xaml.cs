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
        private void BuildElementProperties2(int index)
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
            itemDefinition.Path = "TextData";
            itemDefinition.Header = "テキスト";
            itemDefinition.Description = "";
            textEditSettings = new TextEditSettings();
            textEditSettings.IsReadOnly = false;
            textEditSettings.MaxLength = 128;
            itemDefinition.EditSettings = textEditSettings;
            itemDefinition.IsReadOnly = true;
            PropertyElement.PropertyDefinitions.Add(itemDefinition);

            itemDefinition = new PropertyDefinition();
            itemDefinition.Path = "SizeKind";
            itemDefinition.Header = "フォントサイズ";
            comboBoxEditSettings = new ComboBoxEditSettings();
            comboBoxEditSettings.ItemsSource = this.FindResource("SizeList");
            comboBoxEditSettings.IsTextEditable = false;
            itemDefinition.EditSettings = comboBoxEditSettings;
            itemDefinition.Description = "";
            itemDefinition.IsReadOnly = true;
            PropertyElement.PropertyDefinitions.Add(itemDefinition);

            itemDefinition = new PropertyDefinition();
            itemDefinition.Path = "ForeKind";
            itemDefinition.Header = "文字色";
            itemDefinition.Description = "";
            PopupColorEditSettings = new PopupColorEditSettings();
            itemDefinition.EditSettings = PopupColorEditSettings;
            itemDefinition.IsReadOnly = true;
            PropertyElement.PropertyDefinitions.Add(itemDefinition);

            itemDefinition = new PropertyDefinition();
            itemDefinition.Path = "BackgroundColor";
            itemDefinition.Header = "背景色";
            itemDefinition.Description = "";
            PopupColorEditSettings = new PopupColorEditSettings();
            itemDefinition.EditSettings = PopupColorEditSettings;
            itemDefinition.IsReadOnly = true;
            PropertyElement.PropertyDefinitions.Add(itemDefinition);

            itemDefinition = new PropertyDefinition();
            itemDefinition.Path = "Color2";
            itemDefinition.Header = "色2";
            itemDefinition.Description = "";
            PopupColorEditSettings = new PopupColorEditSettings();
            itemDefinition.EditSettings = PopupColorEditSettings;
            itemDefinition.IsReadOnly = true;
            PropertyElement.PropertyDefinitions.Add(itemDefinition);

            itemDefinition = new PropertyDefinition();
            itemDefinition.Path = "BackgroundPicFile";
            itemDefinition.Header = "ファイル名";
            itemDefinition.Description = "";
            buttonEditSettings = new ButtonEditSettings();
            buttonEditSettings.IsTextEditable = false;
            buttonInfo = new ButtonInfo();
            buttonInfo.GlyphKind = GlyphKind.Cancel;
            buttonInfo.Click += new RoutedEventHandler(OnElementBackModeChanged);
            buttonEditSettings.Buttons.Add(buttonInfo);
            buttonEditSettings.DefaultButtonClick += new RoutedEventHandler(OnPictureSelectClick);
            itemDefinition.EditSettings = buttonEditSettings;
            itemDefinition.IsReadOnly = true;
            PropertyElement.PropertyDefinitions.Add(itemDefinition);

            PropertyElement.SelectedObject = currentPage;
            PropertyElement.SelectedPropertyPath = "TextData";
        }

        private void BuildPageProperties()
        {
            PropertyDefinition itemDefinition;
            TextEditSettings textEditSettings;

            PropertyElement.PropertyDefinitions.Clear();

            itemDefinition = new PropertyDefinition();
            itemDefinition.Path = "FolderName";
            itemDefinition.Header = "テキスト";
            itemDefinition.Description = "";
            textEditSettings = new TextEditSettings();
            textEditSettings.IsReadOnly = false;
            textEditSettings.MaxLength = 128;
            itemDefinition.EditSettings = textEditSettings;
            itemDefinition.IsReadOnly = true;
            PropertyElement.PropertyDefinitions.Add(itemDefinition);

            PropertyElement.SelectedObject = currentFolder;
            PropertyElement.SelectedPropertyPath = "FolderName";
        }

        private void OnElementBackModeChanged(object sender, RoutedEventArgs e)
        {
            BaseEdit baseEdit;

            baseEdit = BaseEdit.GetOwnerEdit((DependencyObject)sender);
            if (baseEdit == null) return;
            baseEdit.EditValue = "";

            if (PropertyElement.SelectedObject is PageData)
            {
                currentPage.BackgroundPicFile = "";
                cvPage.Background = new SolidColorBrush(currentPage.BackgroundColor);
            }

            if (PropertyElement.SelectedObject is ButtonData)
            {
                int buttonIndex = FindButtonIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                ButtonList[buttonIndex].BackgroundPicFile = "";
                if (ButtonList[buttonIndex].BackElementType == ElementBackModes.Picture)
                {
                    Border container = this.FindName("Zone0Button" + ButtonList[buttonIndex].ButtonID.ToString()) as Border;
                    if (container != null)
                        container.Background = Brushes.Transparent;
                }
            }

            if (PropertyElement.SelectedObject is TextBlockData)
            {
                int textBlockIndex = FindTextBlockIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                TextBlockList[textBlockIndex].BackgroundPicFile = "";
                if (TextBlockList[textBlockIndex].BackElementType == ElementBackModes.Picture)
                {
                    Border container = this.FindName("Zone0TextBlock" + TextBlockList[textBlockIndex].TextBlockID.ToString()) as Border;
                    if (container != null)
                        container.Background = Brushes.Transparent;
                }
            }

            if (PropertyElement.SelectedObject is WebData)
            {
                int webIndex = FindWebIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                WebList[webIndex].BackgroundPicFile = "";
                if (WebList[webIndex].BackElementType == ElementBackModes.Picture)
                {
                    Border container = this.FindName("Zone0Web" + WebList[webIndex].WebID.ToString()) as Border;
                    if (container != null)
                        container.Background = Brushes.Transparent;
                }
            }

            if (PropertyElement.SelectedObject is FlashData)
            {
                int flashIndex = FindFlashIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                FlashList[flashIndex].BackgroundPicFile = "";
                if (FlashList[flashIndex].BackElementType == ElementBackModes.Picture)
                {
                    Border container = this.FindName("Zone0Flash" + FlashList[flashIndex].FlashID.ToString()) as Border;
                    if (container != null)
                        container.Background = Brushes.Transparent;
                }
            }

            if (PropertyElement.SelectedObject is GifData)
            {
                int gifIndex = FindGifIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                GifList[gifIndex].BackgroundPicFile = "";
                if (GifList[gifIndex].BackElementType == ElementBackModes.Picture)
                {
                    Border container = this.FindName("Zone0Gif" + GifList[gifIndex].GifID.ToString()) as Border;
                    if (container != null)
                        container.Background = Brushes.Transparent;
                }
            }

            if (PropertyElement.SelectedObject is MessageBoardData)
            {
                int messageBoardIndex = FindMessageBoardIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                MessageBoardList[messageBoardIndex].BackgroundPicFile = "";
                if (MessageBoardList[messageBoardIndex].BackElementType == ElementBackModes.Picture)
                {
                    Border container = this.FindName("Zone0MessageBoard" + MessageBoardList[messageBoardIndex].MessageBoardID.ToString()) as Border;
                    if (container != null)
                        container.Background = Brushes.Transparent;
                }
            }
        }

        private void OnEditorLoaded(object sender, RoutedEventArgs e)
        {
            BaseEdit baseEdit;

            baseEdit = BaseEdit.GetOwnerEdit((DependencyObject)sender);
            if (baseEdit != null)
                baseEdit.EditValue = -1;
        }
    }
}
