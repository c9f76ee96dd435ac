using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using CefSharp.Wpf;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.PropertyGrid;
using meltaRo.DataClass;

namespace meltaRo
{
    // The property grids no piece holds (the button's and the message-board module's, which UpdateElementDisplay
    // calls) and the grid's CellValueChanged handler, which shows an edited value on the page.
    public partial class MainWindow
    {
        private PropertyDefinition AddPropertyDefinition(string path, string header, string description, BaseEditSettings settings)
        {
            PropertyDefinition definition = new PropertyDefinition();
            definition.Path = path;
            definition.Header = header;
            definition.Description = description;
            definition.EditSettings = settings;
            SetPropertyDefinitionFlag(definition, true);
            PropertyElement.PropertyDefinitions.Add(definition);
            return definition;
        }

        private static SpinEditSettings CreateSpinSettings(int minValue, int maxValue, string mask)
        {
            SpinEditSettings settings = new SpinEditSettings();
            settings.MinValue = minValue;
            settings.MaxValue = maxValue;
            settings.Mask = mask;
            settings.MaskUseAsDisplayFormat = true;
            return settings;
        }

        private static ButtonEditSettings CreateButtonSettings(RoutedEventHandler defaultButtonClick)
        {
            ButtonEditSettings settings = new ButtonEditSettings();
            settings.IsTextEditable = false;
            settings.DefaultButtonClick += defaultButtonClick;
            return settings;
        }

        private void BuildPropertyGrid(int buttonId)
        {
            TextEditSettings textSettings;
            ButtonEditSettings buttonSettings;
            ComboBoxEditSettings comboSettings;
            SpinEditSettings spinSettings;
            ButtonInfo buttonInfo;
            Binding readOnlyBinding;

            PropertyElement.SelectedObject = null;
            PropertyElement.PropertyDefinitions.Clear();

            textSettings = new TextEditSettings();
            textSettings.MaxLength = 128;
            AddPropertyDefinition(GetString(1036), GetString(116042), "버튼 요소의 고유 이름", textSettings);
            AddPropertyDefinition("ButtonTypeString", "버튼 종류", "링크 버튼 또는 모듈의 버튼", new TextEditSettings()).IsReadOnly = true;
            AddPropertyDefinition("ModuleName", "모듈", "버튼을 쓰는 모듈", new TextEditSettings()).IsReadOnly = true;

            readOnlyBinding = new Binding("SelectedObject.IsLinkToPageNameReadOnly");
            readOnlyBinding.ElementName = GetString(115498);
            BindingOperations.SetBinding(AddPropertyDefinition("LinkToPageName", "링크 화면", "버튼을 누르면 표시할 화면",
                CreateButtonSettings(OnSelectButtonLinkPageClick)), PropertyDefinitionBase.IsReadOnlyProperty, readOnlyBinding);

            textSettings = new TextEditSettings();
            textSettings.MaxLength = 128;
            AddPropertyDefinition("Text", "텍스트", "버튼에 표시할 글자", textSettings);
            AddPropertyDefinition("TextColor", "글자 색상", "버튼 글자의 색", new PopupColorEditSettings());
            comboSettings = new FontEditSettings();
            comboSettings.IsTextEditable = false;
            AddPropertyDefinition("FontName", "글꼴", "버튼 글자의 글꼴", comboSettings);
            AddPropertyDefinition("FontSize", "글자 크기", "버튼 글자의 크기(픽셀)", CreateSpinSettings(1, 500, GetString(117288)));
            AddPropertyDefinition("FontBold", "굵게", "버튼 글자를 굵게 표시", new CheckEditSettings());
            AddPropertyDefinition("FontItalic", "기울임꼴", "버튼 글자를 기울여 표시", new CheckEditSettings());
            AddPropertyDefinition("TextShadowEnabledString", "글자 그림자", "버튼 글자의 그림자", CreateButtonSettings(OnButtonTextChanged));

            comboSettings = new ComboBoxEditSettings();
            comboSettings.ItemsSource = FindResource(GetString(116122));
            comboSettings.IsTextEditable = false;
            AddPropertyDefinition(GetString(116078), GetString(116110), "버튼의 배경을 채우는 방식 선택", comboSettings);
            AddPropertyDefinition(GetString(1148), GetString(81724), "버튼의 배경 색상 (단색 방식일 때)", new PopupColorEditSettings());
            AddPropertyDefinition(GetString(1170), GetString(116236), "버튼 배경 그라데이션의 시작 색상 (위쪽)", new PopupColorEditSettings());
            AddPropertyDefinition(GetString(1202), GetString(116296), "버튼 배경 그라데이션의 끝 색상 (아래쪽)", new PopupColorEditSettings());
            buttonSettings = CreateButtonSettings(OnPictureSelectClick);
            buttonInfo = new ButtonInfo();
            buttonInfo.GlyphKind = GlyphKind.Cancel;
            buttonInfo.Click += OnElementBackModeChanged;
            buttonSettings.Buttons.Add(buttonInfo);
            AddPropertyDefinition(GetString(1234), GetString(75494), "버튼의 배경으로 사용할 그림 파일", buttonSettings);

            AddPropertyDefinition(GetString(1268), GetString(117216), "버튼 테두리 색", new PopupColorEditSettings());
            AddPropertyDefinition(GetString(1294), GetString(117248), "버튼 테두리 선의 두께", CreateSpinSettings(0, 100, GetString(117288)));
            AddPropertyDefinition(GetString(1328), GetString(117298), "버튼 모서리의 둥근 반지름", CreateSpinSettings(0, 360, GetString(117288)));
            AddPropertyDefinition(GetString(117342), GetString(117396), "버튼 테두리 그림자", CreateButtonSettings(OnButtonEditValueChanged));

            spinSettings = new SpinEditSettings();
            spinSettings.MaxLength = 5;
            spinSettings.Mask = GetString(115430);
            spinSettings.MaskUseAsDisplayFormat = true;
            AddPropertyDefinition("ButtonLeft", GetString(115566), "버튼의 왼쪽 위치(픽셀)", spinSettings);
            spinSettings = new SpinEditSettings();
            spinSettings.MaxLength = 5;
            spinSettings.Mask = GetString(115430);
            spinSettings.MaskUseAsDisplayFormat = true;
            AddPropertyDefinition("ButtonTop", GetString(115606), "버튼의 위쪽 위치(픽셀)", spinSettings);
            AddPropertyDefinition("ButtonWidth", GetString(115396), "버튼의 너비(픽셀)", CreateSpinSettings(1, 3840, GetString(117912)));
            AddPropertyDefinition("ButtonHeight", GetString(115532), "버튼의 높이(픽셀)", CreateSpinSettings(1, 3840, GetString(117912)));
            spinSettings = CreateSpinSettings(-180, 180, GetString(117972));
            spinSettings.DisplayFormat = GetString(117972);
            AddPropertyDefinition(GetString(2058), GetString(117988), "버튼 회전 각도", spinSettings);

            int index = FindButtonIndex(buttonId);
            if (index >= 0)
            {
                PropertyElement.SelectedObject = ButtonList[index];
                PropertyElement.SelectedPropertyPath = GetString(1036);
            }
        }

        private void BuildElementProperties(int messageBoardModuleId)
        {
            TextEditSettings textSettings;
            ComboBoxEditSettings comboSettings;
            SpinEditSettings spinSettings;
            ButtonInfo buttonInfo;

            PropertyElement.SelectedObject = null;
            PropertyElement.PropertyDefinitions.Clear();

            textSettings = new TextEditSettings();
            textSettings.MaxLength = 64;
            AddPropertyDefinition(GetString(41542), GetString(116042), "필기판 모듈의 고유 이름", textSettings);

            comboSettings = new ComboBoxEditSettings();
            comboSettings.ItemsSource = MessageBoardList;
            comboSettings.DisplayMember = GetString(34204);
            comboSettings.ValueMember = GetString(34172);
            comboSettings.IsTextEditable = false;
            AddPropertyDefinition(GetString(34172), "대상 필기판", "제어할 필기판", comboSettings);

            // path, header and description of each property that selects a button
            string[][] buttonProperties =
            {
                new[] { GetString(41684), "실행 취소", "필기를 한 단계 되돌리는 버튼" },
                new[] { GetString(41712), "다시 실행", "되돌린 필기를 다시 하는 버튼" },
                new[] { GetString(41740), "지우기", "필기를 모두 지우는 버튼" },
                new[] { GetString(41770), "저장", "필기를 그림으로 저장하는 버튼" },
                new[] { GetString(41798), "잉크 색", "잉크 색을 고르는 버튼" }
            };
            foreach (string[] property in buttonProperties)
            {
                comboSettings = new ComboBoxEditSettings();
                comboSettings.ItemsSource = ButtonList;
                comboSettings.DisplayMember = GetString(1036);
                comboSettings.ValueMember = GetString(1016);
                comboSettings.IsTextEditable = false;
                buttonInfo = new ButtonInfo();
                buttonInfo.GlyphKind = GlyphKind.Apply;
                buttonInfo.Click += OnEditorLoaded;
                comboSettings.Buttons.Add(buttonInfo);
                AddPropertyDefinition(property[0], property[1], property[2], comboSettings);
            }

            spinSettings = new SpinEditSettings();
            spinSettings.MaxLength = 5;
            spinSettings.Mask = GetString(115430);
            spinSettings.MaskUseAsDisplayFormat = true;
            AddPropertyDefinition(GetString(41590), GetString(115566), "필기판 모듈의 왼쪽 위치(픽셀)", spinSettings);
            spinSettings = new SpinEditSettings();
            spinSettings.MaxLength = 5;
            spinSettings.Mask = GetString(115430);
            spinSettings.MaskUseAsDisplayFormat = true;
            AddPropertyDefinition(GetString(41638), GetString(115606), "필기판 모듈의 위쪽 위치(픽셀)", spinSettings);

            int index = FindMessageBoardModuleIndex(messageBoardModuleId);
            if (index >= 0)
            {
                PropertyElement.SelectedObject = MessageBoardModuleList[index];
                PropertyElement.SelectedPropertyPath = GetString(41542);
            }
        }

        // The grid has written the edited value into its selected object: the data is marked changed and the page shows it.
        private void OnPropertyCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            int index = cmbElement.SelectedIndex;
            if (index < 0)
            {
                return;
            }

            ElementData element = ElementList[index];
            object data = PropertyElement.SelectedObject;
            string path = e.Row.Path;

            switch (element.ElementType)
            {
                case ElementTypes.Project:
                    mblnProjectDataChanged = true;
                    return;
                case ElementTypes.Folder:
                    DoSetFolderPageName(currentFolder.FolderName);
                    return;
                case ElementTypes.Page:
                    if (path == "PageName")
                    {
                        DoSetFolderPageName(currentPage.PageName);
                    }
                    else
                    {
                        cvPage.Background = GetBackgroundBrush(currentPage, GetDefaultPageBrush());
                    }
                    mblnPageDataChanged = true;
                    return;
            }

            string type = element.ElementType.ToString();
            int id = element.ElementID;
            object value = TypeDescriptor.GetProperties(data)[path].GetValue(data);

            // the element's name is the start of its line in the element list
            if (path == type + "Name" && e.OldValue is string && element.ElementItemString.StartsWith((string)e.OldValue))
            {
                element.ElementItemString = value + element.ElementItemString.Substring(((string)e.OldValue).Length);
                RefreshLookUpData(cmbElement);
                SetLayoutItemCaption(panProperty, "" + GetElementText(index));
            }

            DesignerItem item = FindName("designerItem" + type + id) as DesignerItem;
            if (item != null)
            {
                if (path == type + "Left")
                    Canvas.SetLeft(item, Convert.ToDouble(value));
                if (path == type + "Top")
                    Canvas.SetTop(item, Convert.ToDouble(value));
                if (path == type + "Width")
                    item.Width = Convert.ToDouble(value);
                if (path == type + "Height")
                    item.Height = Convert.ToDouble(value);
                if (path == GetString(2058))
                {
                    item.RotateAngle = Convert.ToDouble(value);
                    item.RenderTransform = new RotateTransform(item.RotateAngle);
                }
            }

            Border border = FindName("border" + type + id) as Border;
            if (border != null)
            {
                if (path == GetString(1268))
                    border.BorderBrush = new SolidColorBrush((Color)value);
                if (path == GetString(1294))
                    border.BorderThickness = new Thickness(Convert.ToDouble(value));
                if (path == GetString(1328))
                    border.CornerRadius = new CornerRadius(Convert.ToDouble(value));
                if (path == GetString(9396) && (element.ElementType == ElementTypes.Gif || element.ElementType == ElementTypes.MessageBoard))
                    border.Margin = new Thickness(Convert.ToDouble(value));
                else if (path == GetString(9396))
                    border.Padding = new Thickness(Convert.ToDouble(value));
                if (path == GetString(116078) || path == GetString(1148) || path == GetString(1170) || path == GetString(1202)
                    || (path == GetString(1234) && element.ElementType != ElementTypes.Picture))
                    border.Background = GetBackgroundBrush(data, GetMissingPictureBrush());
            }

            // a message board shows its background on its ink canvas
            InkCanvas ink = FindName(GetString(86250) + id) as InkCanvas;
            if (element.ElementType == ElementTypes.MessageBoard && ink != null && border != null)
            {
                ink.Background = border.Background;
            }

            // the buttons a module names are its buttons; a button that no module names any more is a link again
            if (path.EndsWith("ButtonID") || path == type + "Name")
            {
                int oldButton = path == type + "Name" ? -1 : FindButtonIndex(Convert.ToInt32(e.OldValue));
                if (oldButton >= 0 && !ContainsModuleId(ButtonList[oldButton].ButtonID))
                {
                    ButtonList[oldButton].ButtonType = ButtonTypes.Link;
                    ButtonList[oldButton].ModuleName = "";
                }
                string name = Convert.ToString(TypeDescriptor.GetProperties(data)[type + "Name"].GetValue(data));
                switch (element.ElementType)
                {
                    case ElementTypes.PictureGalleryModule:
                        ApplyPictureGalleryModuleButtons(id, name);
                        break;
                    case ElementTypes.VideoGalleryModule:
                        ApplyVideoGalleryModuleButtons(id, name);
                        break;
                    case ElementTypes.WebModule:
                        ApplyWebModuleButtons(id, name);
                        break;
                    case ElementTypes.PdfModule:
                        LinkPdfModuleButtons(id, name);
                        break;
                    case ElementTypes.MessageBoardModule:
                        LinkMessageBoardButtons(id, name);
                        break;
                }
                // a module's box shows its name, as the page's drawers paint it
                if (path == type + "Name" && element.ElementType >= ElementTypes.PictureGalleryModule)
                    RenderModuleThumbnail("border" + type + id, "", name);
            }

            TextBlock text = FindName(GetString(85370) + id) as TextBlock;
            if (element.ElementType == ElementTypes.Button && text != null)
            {
                ButtonData button = (ButtonData)data;
                text.Text = button.Text;
                text.Foreground = new SolidColorBrush(button.TextColor);
                text.FontFamily = button.FontFamilyName;
                text.FontSize = button.FontSize;
                text.FontWeight = button.FontBold ? FontWeights.Bold : FontWeights.Normal;
                text.FontStyle = button.FontItalic ? FontStyles.Italic : FontStyles.Normal;
            }

            ChromiumWebBrowser browser = FindName(GetString(85838) + id) as ChromiumWebBrowser;
            if (element.ElementType == ElementTypes.Web && path == "URL" && browser != null)
            {
                browser.Address = (string)value;
            }

            if (element.ElementType == ElementTypes.Pdf && path == GetString(120284))
            {
                RefreshPdfViewer(((PdfData)data).PdfFileName);
            }
            if (element.ElementType == ElementTypes.TextBlock && path == GetString(49114))
            {
                LoadTextBlockContent(((TextBlockData)data).RtfFileName);
            }

            mblnPageDataChanged = true;
        }

        // The background of a page or an element as its BackMode, colours and picture file give it.
        private static Brush GetBackgroundBrush(object data, Brush missingPicture)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(data);
            ElementBackModes mode = (ElementBackModes)properties["BackMode"].GetValue(data);

            if (mode == ElementBackModes.GradientColor)
            {
                return new LinearGradientBrush((Color)properties[GetString(1170)].GetValue(data), (Color)properties[GetString(1202)].GetValue(data), 30.0);
            }
            if (mode == ElementBackModes.Picture)
            {
                string path = App.ResourceFolder + LookupString(68832) + properties[GetString(1234)].GetValue(data);
                if (!File.Exists(path))
                {
                    return missingPicture;
                }
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                bitmapImage.UriSource = new Uri(path, UriKind.Absolute);
                bitmapImage.EndInit();
                return new ImageBrush(bitmapImage);
            }
            return new SolidColorBrush((Color)properties[GetString(1148)].GetValue(data));
        }
    }
}
