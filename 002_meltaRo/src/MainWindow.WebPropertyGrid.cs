/*
 * Rebuilds the property grid so it edits one web element from WebList. The grid's current object
 * and row definitions are cleared first. Then seventeen definitions are added, each pairing a
 * property path with a configured DevExpress editor and passing through SetPropertyOption. The
 * element is attached only after that, using the index FindWebIndex returns for the id. So
 * PropertyElement and WebList are the shared state, and the definitions must exist before
 * SelectedObject is set.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.PropertyGrid;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Editors;
using CefSharp;
using CefSharp.Wpf;
using System.Data.SQLite;
using DevExpress.Xpf.Docking;
using WpfAnimatedGif;
using Microsoft.Win32;
using System.Net.Http.Headers;
using System.Net.Http;
using DevExpress.Xpf.Bars;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Media.Effects;//图片阴影效果
using DevExpress.Xpf.Grid.Printing;
using DevExpress.Xpf.DocumentViewer;
using System.Management;

namespace meltaRo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Fills the grid for the element with id webId. If FindWebIndex returns a negative index,
        /// the method returns with all rows defined but no object selected, so the grid shows
        /// nothing editable.
        /// </summary>
        private void BuildPropertyGridItems(int webId)
        {
            // The previous object is detached before its definitions are removed. If the id lookup
            // at the end fails, the grid is left with no data rather than the old element.
            PropertyElement.SelectedObject = null;
            PropertyElement.PropertyDefinitions.Clear();

            // Each Path names the property that the grid reads and writes on the element taken
            // from WebList. Header and Description are the label and help text shown in the grid.
            PropertyDefinition item1 = new PropertyDefinition();
            item1.Path = "WebName";
            item1.Header = "이름";
            item1.Description = "웹 요소의 고유 이름";
            TextEditSettings item1Editor = new TextEditSettings();
            SetTextEditOption(item1Editor, false);
            // Caps the typed name at 128 characters. The URL row below uses the same limit.
            item1Editor.MaxLength = 128;
            item1.EditSettings = item1Editor;
            SetPropertyOption(item1, true);
            PropertyElement.PropertyDefinitions.Add(item1);

            PropertyDefinition item2 = new PropertyDefinition();
            item2.Path = "URL";
            item2.Header = "URL";
            item2.Description = "웹 요소에 표시할 웹 페이지 주소";
            TextEditSettings item2Editor = new TextEditSettings();
            SetTextEditOption(item2Editor, false);
            item2Editor.MaxLength = 128;
            item2.EditSettings = item2Editor;
            SetPropertyOption(item2, true);
            PropertyElement.PropertyDefinitions.Add(item2);

            PropertyDefinition item3 = new PropertyDefinition();
            item3.Path = "BackModeString";
            item3.Header = "배경방식";
            ComboBoxEditSettings item3Editor = new ComboBoxEditSettings();
            // FindResource throws if the LookUpItemsKey resource cannot be found from this window,
            // so the grid would fail to build.
            item3Editor.ItemsSource = FindResource("LookUpItemsKey");
            // With typing disabled, the back mode can only be one of the list entries, not free
            // text.
            item3Editor.IsTextEditable = false;
            item3.EditSettings = item3Editor;
            item3.Description = "웹의 배경을 채우는 방식 선택";
            SetPropertyOption(item3, true);
            PropertyElement.PropertyDefinitions.Add(item3);

            PropertyDefinition item4 = new PropertyDefinition();
            item4.Path = "BackColor";
            item4.Header = "배경 색상 (단색)";
            item4.Description = "웹의 배경 색상 (단색 방식일 때)";
            // Colour rows use a popup picker. The two gradient rows are described as the top and
            // bottom colours of the background fill.
            PopupColorEditSettings item4Editor = new PopupColorEditSettings();
            item4.EditSettings = item4Editor;
            SetPropertyOption(item4, true);
            PropertyElement.PropertyDefinitions.Add(item4);

            PropertyDefinition item5 = new PropertyDefinition();
            item5.Path = "GradientColor1";
            item5.Header = "그라데이션 색상 1";
            item5.Description = "웹 배경 그라데이션의 시작 색상 (위쪽)";
            PopupColorEditSettings item5Editor = new PopupColorEditSettings();
            item5.EditSettings = item5Editor;
            SetPropertyOption(item5, true);
            PropertyElement.PropertyDefinitions.Add(item5);

            PropertyDefinition item6 = new PropertyDefinition();
            item6.Path = "GradientColor2";
            item6.Header = "그라데이션 색상 2";
            item6.Description = "웹 배경 그라데이션의 끝 색상 (아래쪽)";
            PopupColorEditSettings item6Editor = new PopupColorEditSettings();
            item6.EditSettings = item6Editor;
            SetPropertyOption(item6, true);
            PropertyElement.PropertyDefinitions.Add(item6);

            PropertyDefinition item7 = new PropertyDefinition();
            item7.Path = "PictureFileName";
            item7.Header = "그림";
            item7.Description = "웹의 배경으로 사용할 그림 파일";
            // Typing is disabled, so the file name changes only through the buttons. The default
            // button raises OnPictureSelectClick, and the added ButtonInfo raises
            // OnElementBackModeChanged.
            ButtonEditSettings item7Editor = new ButtonEditSettings();
            item7Editor.IsTextEditable = false;
            var info = new ButtonInfo();
            info.GlyphKind = (GlyphKind)9;
            info.Click += OnElementBackModeChanged;
            item7Editor.Buttons.Add(info);
            item7Editor.DefaultButtonClick += OnPictureSelectClick;
            item7.EditSettings = item7Editor;
            SetPropertyOption(item7, true);
            PropertyElement.PropertyDefinitions.Add(item7);

            PropertyDefinition item8 = new PropertyDefinition();
            item8.Path = "BorderColor";
            item8.Header = "테두리 색상";
            item8.Description = "웹 테두리 색";
            PopupColorEditSettings item8Editor = new PopupColorEditSettings();
            item8.EditSettings = item8Editor;
            SetPropertyOption(item8, true);
            PropertyElement.PropertyDefinitions.Add(item8);

            PropertyDefinition item9 = new PropertyDefinition();
            item9.Path = "BorderThickness";
            item9.Header = "테두리 두께";
            item9.Description = "웹 테두리 선의 두께";
            // The spin range is 0 to 100, and the "##0" mask allows at most three integer digits.
            // MaskUseAsDisplayFormat shows the stored value through the same mask.
            SpinEditSettings item9Editor = new SpinEditSettings();
            item9Editor.MinValue = 0;
            item9Editor.MaxValue = 100;
            item9Editor.Mask = "##0";
            item9Editor.MaskUseAsDisplayFormat = true;
            item9.EditSettings = item9Editor;
            SetPropertyOption(item9, true);
            PropertyElement.PropertyDefinitions.Add(item9);

            PropertyDefinition item10 = new PropertyDefinition();
            item10.Path = "CornerRadius";
            SpinEditSettings item10Editor = new SpinEditSettings();
            item10Editor.MinValue = 0;
            // Allows 0 to 360 with the same three-digit mask as the border thickness.
            item10Editor.MaxValue = 360;
            item10Editor.Mask = "##0";
            item10Editor.MaskUseAsDisplayFormat = true;
            item10.EditSettings = item10Editor;
            item10.Header = "모서리 반지름";
            item10.Description = "웹 모서리의 둥근 반지름";
            SetPropertyOption(item10, true);
            PropertyElement.PropertyDefinitions.Add(item10);

            PropertyDefinition item11 = new PropertyDefinition();
            item11.Path = "BorderPadding";
            SpinEditSettings item11Editor = new SpinEditSettings();
            item11Editor.MinValue = 0;
            // 999 is the largest value that the three-digit "##0" mask can hold, so the range and
            // the mask agree.
            item11Editor.MaxValue = 999;
            item11Editor.Mask = "##0";
            item11Editor.MaskUseAsDisplayFormat = true;
            item11.EditSettings = item11Editor;
            item11.Header = "테두리 여백";
            item11.Description = "웹 테두리와 내용 간 여백";
            SetPropertyOption(item11, true);
            PropertyElement.PropertyDefinitions.Add(item11);

            PropertyDefinition item12 = new PropertyDefinition();
            item12.Path = "BorderShadowEnabledString";
            item12.Header = "테두리 그림자";
            item12.Description = "웹 테두리 그림자";
            // Shown as a read-only text box. Its value only changes when the default button raises
            // OnWebEditValueChanged.
            ButtonEditSettings item12Editor = new ButtonEditSettings();
            item12Editor.IsTextEditable = false;
            item12Editor.DefaultButtonClick += OnWebEditValueChanged;
            item12.EditSettings = item12Editor;
            SetPropertyOption(item12, true);
            PropertyElement.PropertyDefinitions.Add(item12);

            PropertyDefinition item13 = new PropertyDefinition();
            item13.Path = "WebLeft";
            // No MinValue or MaxValue is set for the position. Input is bounded only by MaxLength
            // 5 and the five-digit "####0" mask, so the largest value that can be typed is 99999.
            // WebTop below is configured the same way.
            SpinEditSettings item13Editor = new SpinEditSettings();
            item13Editor.MaxLength = 5;
            item13Editor.Mask = "####0";
            item13Editor.MaskUseAsDisplayFormat = true;
            item13.EditSettings = item13Editor;
            item13.Header = "X";
            item13.Description = "웹의 왼쪽 위치(픽셀)";
            SetPropertyOption(item13, true);
            PropertyElement.PropertyDefinitions.Add(item13);

            PropertyDefinition item14 = new PropertyDefinition();
            item14.Path = "WebTop";
            SpinEditSettings item14Editor = new SpinEditSettings();
            item14Editor.MaxLength = 5;
            item14Editor.Mask = "####0";
            item14Editor.MaskUseAsDisplayFormat = true;
            item14.EditSettings = item14Editor;
            item14.Header = "Y";
            item14.Description = "웹의 위쪽 위치(픽셀)";
            SetPropertyOption(item14, true);
            PropertyElement.PropertyDefinitions.Add(item14);

            PropertyDefinition item15 = new PropertyDefinition();
            item15.Path = "WebWidth";
            SpinEditSettings item15Editor = new SpinEditSettings();
            // MinValue 1 rules out a zero-size element. Values run from 1 to 3840, which fits the
            // four-digit "###0" mask. WebHeight below uses the same limits.
            item15Editor.MinValue = 1;
            item15Editor.MaxValue = 3840;
            item15Editor.Mask = "###0";
            item15Editor.MaskUseAsDisplayFormat = true;
            item15.EditSettings = item15Editor;
            item15.Header = "W";
            item15.Description = "웹의 너비(픽셀)";
            SetPropertyOption(item15, true);
            PropertyElement.PropertyDefinitions.Add(item15);

            PropertyDefinition item16 = new PropertyDefinition();
            item16.Path = "WebHeight";
            SpinEditSettings item16Editor = new SpinEditSettings();
            item16Editor.MinValue = 1;
            item16Editor.MaxValue = 3840;
            item16Editor.Mask = "###0";
            item16Editor.MaskUseAsDisplayFormat = true;
            item16.EditSettings = item16Editor;
            item16.Header = "H";
            item16.Description = "웹의 높이(픽셀)";
            SetPropertyOption(item16, true);
            PropertyElement.PropertyDefinitions.Add(item16);

            PropertyDefinition item17 = new PropertyDefinition();
            item17.Path = "Angle";
            SpinEditSettings item17Editor = new SpinEditSettings();
            // Rotation is limited to -180 through 180 in steps of 1. The two-section "0°;-0°"
            // format shows 90 as "90°" and -45 as "-45°", and zero takes the first section as
            // "0°".
            item17Editor.MinValue = -180;
            item17Editor.MaxValue = 180;
            item17Editor.Increment = 1m;
            item17Editor.Mask = "0°;-0°";
            item17Editor.DisplayFormat = "0°;-0°";
            item17.EditSettings = item17Editor;
            item17.Header = "회전 각도";
            item17.Description = "웹 회전 각도";
            SetPropertyOption(item17, true);
            PropertyElement.PropertyDefinitions.Add(item17);

            // A negative result means no element has this id.
            int index = FindWebIndex(webId);
            if (index < 0)
            {
                return;
            }
            // The element is attached only after every definition has been added, so each row
            // binds to it through its Path.
            PropertyElement.SelectedObject = WebList[index];
            // Puts the selection on the name row, the first row defined above.
            PropertyElement.SelectedPropertyPath = "WebName";
        }
    }
}
