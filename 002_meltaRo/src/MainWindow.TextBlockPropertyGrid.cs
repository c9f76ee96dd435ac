/*
 * Rebuilds a DevExpress property grid so that it edits one text block, chosen by id. The single
 * method first detaches the grid from any object and removes its old row definitions. It then adds
 * one PropertyDefinition for each property path of the text block, and pairs each with its own
 * editor settings object (text, button, spin, combo box or popup color). Those settings limit what
 * can be entered and wire buttons to handlers elsewhere in the partial class. Only after every row
 * exists does it look up the block and bind it, then select the name row.
 */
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

            // Clearing the selected object before the definitions means the old block is no longer
            // bound while its rows are replaced. If the id is not found below, the grid is left
            // with the new rows and no selected object.
            PropertyElement.SelectedObject = null;
            PropertyElement.PropertyDefinitions.Clear();

            // Element is reused for every row, but each block creates a fresh PropertyDefinition
            // and a fresh settings object, so no two rows share an editor settings instance.
            Element = new PropertyDefinition();
            Element.Path = "TextBlockName";
            Element.Header = "이름";
            Element.Description = "텍스트 요소의 고유 이름";
            EditSettingText = new TextEditSettings();
            SetTextEditFlag(EditSettingText, false);
            // Caps the name at 128 characters.
            EditSettingText.MaxLength = 128;
            Element.EditSettings = EditSettingText;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "RtfFileName";
            Element.Header = "RTF 파일명";
            Element.Description = "*.rtf 파일";
            EditSettingButton = new ButtonEditSettings();
            // The file name cannot be typed. It changes only through the default button, which
            // runs OnTextBlockFileClick, or the extra Edit-glyph button added below, which runs
            // OpenTextInExternalEditor.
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
            Element.Path = "LineHeight";
            // The 1 to 3840 range fits the four-digit mask "###0", which shows whole numbers only.
            // MaskUseAsDisplayFormat makes the unfocused value use the same mask, so 24 displays
            // as "24".
            EditSettingSpin = new SpinEditSettings();
            EditSettingSpin.MinValue = 1;
            EditSettingSpin.MaxValue = 3840;
            EditSettingSpin.Mask = "###0";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            Element.Header = "줄 높이";
            Element.Description = "텍스트 줄의 높이(픽셀)";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "BackModeString";
            Element.Header = "배경방식";
            EditSettingComboBox = new ComboBoxEditSettings();
            // Items come from the resource keyed "ItemsSourceKey". WPF's FindResource throws if
            // that key cannot be found from this window, so the resource must exist before this
            // method runs. The combo is not text-editable, so the value must be picked from those
            // items.
            EditSettingComboBox.ItemsSource = FindResource("ItemsSourceKey");
            EditSettingComboBox.IsTextEditable = false;
            Element.EditSettings = EditSettingComboBox;
            Element.Description = "텍스트의 배경을 채우는 방식 선택";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "BackColor";
            Element.Header = "배경 색상 (단색)";
            Element.Description = "텍스트의 배경 색상 (단색 방식일 때)";
            // BackColor, GradientColor1 and GradientColor2 each get their own
            // PopupColorEditSettings instance.
            EditSettingColor = new PopupColorEditSettings();
            Element.EditSettings = EditSettingColor;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "GradientColor1";
            Element.Header = "그라데이션 색상 1";
            Element.Description = "텍스트 배경 그라데이션의 시작 색상 (위쪽)";
            EditSettingColor = new PopupColorEditSettings();
            Element.EditSettings = EditSettingColor;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "GradientColor2";
            Element.Header = "그라데이션 색상 2";
            Element.Description = "텍스트 배경 그라데이션의 끝 색상 (아래쪽)";
            EditSettingColor = new PopupColorEditSettings();
            Element.EditSettings = EditSettingColor;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "PictureFileName";
            Element.Header = "그림";
            Element.Description = "텍스트의 배경으로 사용할 그림 파일";
            EditSettingButton = new ButtonEditSettings();
            // As with the RTF row, the picture path is read-only text. The default button runs
            // OnPictureSelectClick, and the extra Apply-glyph button runs
            // OnElementBackModeChanged.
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
            Element.Path = "BorderColor";
            Element.Header = "테두리 색상";
            Element.Description = "텍스트 테두리 색";
            EditSettingColor = new PopupColorEditSettings();
            Element.EditSettings = EditSettingColor;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "BorderThickness";
            Element.Header = "테두리 두께";
            Element.Description = "텍스트 테두리 선의 두께";
            EditSettingSpin = new SpinEditSettings();
            // Thickness may be 0, unlike line height and size, which start at 1. The three-digit
            // mask "##0" covers the maximum of 100.
            EditSettingSpin.MinValue = 0;
            EditSettingSpin.MaxValue = 100;
            EditSettingSpin.Mask = "##0";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "CornerRadius";
            EditSettingSpin = new SpinEditSettings();
            EditSettingSpin.MinValue = 0;
            // Radius is limited to 0 through 360 whole units, again with a three-digit mask.
            EditSettingSpin.MaxValue = 360;
            EditSettingSpin.Mask = "##0";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            Element.Header = "모서리 반지름";
            Element.Description = "텍스트 모서리의 둥근 반지름";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "BorderPadding";
            EditSettingSpin = new SpinEditSettings();
            EditSettingSpin.MinValue = 0;
            // The 999 maximum is the largest value the three-digit mask "##0" can hold.
            EditSettingSpin.MaxValue = 999;
            EditSettingSpin.Mask = "##0";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            Element.Header = "테두리 여백";
            Element.Description = "텍스트 테두리와 내용 간 여백";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "BorderShadowEnabledString";
            Element.Header = "테두리 그림자";
            Element.Description = "텍스트 테두리 그림자";
            EditSettingButton = new ButtonEditSettings();
            // The shadow setting is shown as read-only text. Clicking the default button runs
            // OnTextBlockEditValueChanged, so that handler decides the new value rather than
            // typing.
            EditSettingButton.IsTextEditable = false;
            EditSettingButton.DefaultButtonClick += OnTextBlockEditValueChanged;
            Element.EditSettings = EditSettingButton;
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "TextShadowEnabledString";
            Element.Header = "글자 그림자";
            Element.Description = "텍스트 글자의 그림자";
            // Works like the border shadow row but clicks go to OnTextBlockTextChanged. Unlike
            // every other row here, this one is added without a SetPropertyDefinitionFlag call, so
            // that flag stays at PropertyDefinition's default for it.
            EditSettingButton = new ButtonEditSettings();
            EditSettingButton.IsTextEditable = false;
            EditSettingButton.DefaultButtonClick += OnTextBlockTextChanged;
            Element.EditSettings = EditSettingButton;
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "TextBlockLeft";
            EditSettingSpin = new SpinEditSettings();
            // X and Y set no MinValue or MaxValue. Input is bounded only by MaxLength 5 and the
            // mask "####0", so at most five digits, such as 12345, can be entered.
            EditSettingSpin.MaxLength = 5;
            EditSettingSpin.Mask = "####0";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            Element.Header = "X";
            Element.Description = "텍스트의 왼쪽 위치(픽셀)";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "TextBlockTop";
            EditSettingSpin = new SpinEditSettings();
            EditSettingSpin.MaxLength = 5;
            EditSettingSpin.Mask = "####0";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            Element.Header = "Y";
            Element.Description = "텍스트의 위쪽 위치(픽셀)";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "TextBlockWidth";
            // Width and height share the 1 to 3840 range and four-digit mask used for line height.
            EditSettingSpin = new SpinEditSettings();
            EditSettingSpin.MinValue = 1;
            EditSettingSpin.MaxValue = 3840;
            EditSettingSpin.Mask = "###0";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            Element.Header = "W";
            Element.Description = "텍스트의 너비(픽셀)";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "TextBlockHeight";
            EditSettingSpin = new SpinEditSettings();
            EditSettingSpin.MinValue = 1;
            EditSettingSpin.MaxValue = 3840;
            EditSettingSpin.Mask = "###0";
            EditSettingSpin.MaskUseAsDisplayFormat = true;
            Element.EditSettings = EditSettingSpin;
            Element.Header = "H";
            Element.Description = "텍스트의 높이(픽셀)";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            Element = new PropertyDefinition();
            Element.Path = "Angle";
            EditSettingSpin = new SpinEditSettings();
            // Angle spans -180 to 180 and each spin step changes it by 1. The format "0°;-0°" has
            // a separate section for negatives, and that section gets no automatic sign, which is
            // why it spells out the minus. So 45 shows as "45°" and -30 as "-30°". DisplayFormat
            // repeats the mask because MaskUseAsDisplayFormat is not set for this row.
            EditSettingSpin.MinValue = -180;
            EditSettingSpin.MaxValue = 180;
            EditSettingSpin.Increment = 1m;
            EditSettingSpin.Mask = "0°;-0°";
            EditSettingSpin.DisplayFormat = "0°;-0°";
            Element.EditSettings = EditSettingSpin;
            Element.Header = "회전 각도";
            Element.Description = "텍스트 회전 각도";
            SetPropertyDefinitionFlag(Element, true);
            PropertyElement.PropertyDefinitions.Add(Element);

            // Only a non-negative index into TextBlockList is used. Any other result leaves the
            // grid with no selected object.
            int index = FindTextBlockIndex(textBlockId);
            if (index >= 0)
            {
                // Binding happens after all definitions are added, so every path above resolves
                // against this block.
                PropertyElement.SelectedObject = TextBlockList[index];
                // Puts the selection on the name row, the first definition added.
                PropertyElement.SelectedPropertyPath = "TextBlockName";
            }
        }
    }
}
