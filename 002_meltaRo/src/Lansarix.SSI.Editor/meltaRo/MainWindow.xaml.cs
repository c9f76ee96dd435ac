using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.PropertyGrid;
using System.Windows;
using System.Windows.Controls;

namespace meltaRo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        //for control the visibility of elements in the property grid
        private void BuildPropertyItems(int textBlockId)
        {
            PropertyDefinition Element = null;
            TextEditSettings EditSettingText;
            ButtonEditSettings EditSettingButton;
            ButtonInfo bi;
            SpinEditSettings EditSettingSpin;
            ComboBoxEditSettings EditSettingComboBox;
            PopupColorEditSettings EditSettingColor;

            PropertyElement.SelectedObject = null;
            PropertyElement.PropertyDefinitions.Clear();

            Element = new PropertyDefinition();
            Element.Path = "Property01";
            Element.Header = "Header01";
            Element.Description = "Description01";
            EditSettingText = new TextEditSettings();
            SetTextEditFlag(EditSettingText, false);
            EditSettingText.MaxLength = 128;
            Element.EditSettings = EditSettingText;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property02";
            Element.Header = "Header02";
            Element.Description = "Description02";
            EditSettingButton = new ButtonEditSettings();
            EditSettingButton.IsTextEditable = false;
            bi = new ButtonInfo();
            bi.GlyphKind = GlyphKind.Edit;
            bi.Click += OpenTextInExternalEditor;
            EditSettingButton.Buttons.Add(bi);
            EditSettingButton.DefaultButtonClick += OnTextBlockFileClick;
            Element.EditSettings = EditSettingButton;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property03";
            EditSettingSpin = new SpinEditSettings();
            EditSettingSpin.MinValue = 1;
            EditSettingSpin.MaxValue = 3840;
            EditSettingSpin.Mask = "Mask1";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            Element.Header = "Header03";
            Element.Description = "Description03";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property04";
            Element.Header = "Header04";
            EditSettingComboBox = new ComboBoxEditSettings();
            EditSettingComboBox.ItemsSource = FindResource("ItemsSourceKey");
            EditSettingComboBox.IsTextEditable = false;
            Element.EditSettings = EditSettingComboBox;
            Element.Description = "Description04";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property05";
            Element.Header = "Header05";
            Element.Description = "Description05";
            EditSettingColor = new PopupColorEditSettings();
            Element.EditSettings = EditSettingColor;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property06";
            Element.Header = "Header06";
            Element.Description = "Description06";
            EditSettingColor = new PopupColorEditSettings();
            Element.EditSettings = EditSettingColor;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property07";
            Element.Header = "Header07";
            Element.Description = "Description07";
            EditSettingColor = new PopupColorEditSettings();
            Element.EditSettings = EditSettingColor;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property08";
            Element.Header = "Header08";
            Element.Description = "Description08";
            EditSettingButton = new ButtonEditSettings();
            EditSettingButton.IsTextEditable = false;
            bi = new ButtonInfo();
            bi.GlyphKind = GlyphKind.Apply;
            bi.Click += OnElementBackModeChanged;
            EditSettingButton.Buttons.Add(bi);
            EditSettingButton.DefaultButtonClick += OnPictureSelectClick;
            Element.EditSettings = EditSettingButton;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property09";
            Element.Header = "Header09";
            Element.Description = "Description09";
            EditSettingColor = new PopupColorEditSettings();
            Element.EditSettings = EditSettingColor;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property10";
            Element.Header = "Header10";
            Element.Description = "Description10";
            EditSettingSpin = new SpinEditSettings();
            EditSettingSpin.MinValue = 0;
            EditSettingSpin.MaxValue = 100;
            EditSettingSpin.Mask = "Mask2";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property11";
            EditSettingSpin = new SpinEditSettings();
            EditSettingSpin.MinValue = 0;
            EditSettingSpin.MaxValue = 360;
            EditSettingSpin.Mask = "Mask2";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            Element.Header = "Header11";
            Element.Description = "Description11";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property12";
            EditSettingSpin = new SpinEditSettings();
            EditSettingSpin.MinValue = 0;
            EditSettingSpin.MaxValue = 999;
            EditSettingSpin.Mask = "Mask2";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            Element.Header = "Header12";
            Element.Description = "Description12";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property13";
            Element.Header = "Header13";
            Element.Description = "Description13";
            EditSettingButton = new ButtonEditSettings();
            EditSettingButton.IsTextEditable = false;
            EditSettingButton.DefaultButtonClick += OnTextBlockEditValueChanged;
            Element.EditSettings = EditSettingButton;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property14";
            Element.Header = "Header14";
            Element.Description = "Description14";
            EditSettingButton = new ButtonEditSettings();
            EditSettingButton.IsTextEditable = false;
            EditSettingButton.DefaultButtonClick += OnTextBlockTextChanged;
            Element.EditSettings = EditSettingButton;
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property15";
            EditSettingSpin = new SpinEditSettings();
            EditSettingSpin.MaxLength = 5;
            EditSettingSpin.Mask = "Mask3";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            Element.Header = "Header15";
            Element.Description = "Description15";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property16";
            EditSettingSpin = new SpinEditSettings();
            EditSettingSpin.MaxLength = 5;
            EditSettingSpin.Mask = "Mask3";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            Element.Header = "Header16";
            Element.Description = "Description16";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property17";
            EditSettingSpin = new SpinEditSettings();
            EditSettingSpin.MinValue = 1;
            EditSettingSpin.MaxValue = 3840;
            EditSettingSpin.Mask = "Mask1";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            Element.Header = "Header17";
            Element.Description = "Description17";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property18";
            EditSettingSpin = new SpinEditSettings();
            EditSettingSpin.MinValue = 1;
            EditSettingSpin.MaxValue = 3840;
            EditSettingSpin.Mask = "Mask1";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            Element.Header = "Header18";
            Element.Description = "Description18";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Property19";
            EditSettingSpin = new SpinEditSettings();
            EditSettingSpin.MinValue = -180;
            EditSettingSpin.MaxValue = 180;
            EditSettingSpin.Increment = 1m;
            EditSettingSpin.Mask = "Mask4";
            EditSettingSpin.DisplayFormat = "Mask4";
            Element.EditSettings = EditSettingSpin;
            Element.Header = "Header19";
            Element.Description = "Description19";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            int index = FindTextBlockIndex(textBlockId);
            if (index >= 0)
            {
                PropertyElement.SelectedObject = TextBlockList[index];
                PropertyElement.SelectedPropertyPath = "Property01";
            }
        }
    }
}
