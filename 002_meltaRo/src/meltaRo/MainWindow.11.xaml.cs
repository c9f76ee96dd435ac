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
        private void BuildPropertyGridItems(int webId)
        {
            PropertyElement.SelectedObject = null;
            PropertyElement.PropertyDefinitions.Clear();

            PropertyDefinition item1 = new PropertyDefinition();
            item1.Path = "Property01";
            item1.Header = "Header01";
            item1.Description = "Description01";
            TextEditSettings item1Editor = new TextEditSettings();
            SetTextEditOption(item1Editor, false);
            item1Editor.MaxLength = 128;
            item1.EditSettings = item1Editor;
            SetPropertyOption(item1, true);
            PropertyElement.PropertyDefinitions.Add(item1);

            PropertyDefinition item2 = new PropertyDefinition();
            item2.Path = "Property02";
            item2.Header = "Header02";
            item2.Description = "Description02";
            TextEditSettings item2Editor = new TextEditSettings();
            SetTextEditOption(item2Editor, false);
            item2Editor.MaxLength = 128;
            item2.EditSettings = item2Editor;
            SetPropertyOption(item2, true);
            PropertyElement.PropertyDefinitions.Add(item2);

            PropertyDefinition item3 = new PropertyDefinition();
            item3.Path = "Property03";
            item3.Header = "Header03";
            ComboBoxEditSettings item3Editor = new ComboBoxEditSettings();
            item3Editor.ItemsSource = FindResource("LookUpItemsKey");
            item3Editor.IsTextEditable = false;
            item3.EditSettings = item3Editor;
            item3.Description = "Description03";
            SetPropertyOption(item3, true);
            PropertyElement.PropertyDefinitions.Add(item3);

            PropertyDefinition item4 = new PropertyDefinition();
            item4.Path = "Property04";
            item4.Header = "Header04";
            item4.Description = "Description04";
            PopupColorEditSettings item4Editor = new PopupColorEditSettings();
            item4.EditSettings = item4Editor;
            SetPropertyOption(item4, true);
            PropertyElement.PropertyDefinitions.Add(item4);

            PropertyDefinition item5 = new PropertyDefinition();
            item5.Path = "Property05";
            item5.Header = "Header05";
            item5.Description = "Description05";
            PopupColorEditSettings item5Editor = new PopupColorEditSettings();
            item5.EditSettings = item5Editor;
            SetPropertyOption(item5, true);
            PropertyElement.PropertyDefinitions.Add(item5);

            PropertyDefinition item6 = new PropertyDefinition();
            item6.Path = "Property06";
            item6.Header = "Header06";
            item6.Description = "Description06";
            PopupColorEditSettings item6Editor = new PopupColorEditSettings();
            item6.EditSettings = item6Editor;
            SetPropertyOption(item6, true);
            PropertyElement.PropertyDefinitions.Add(item6);

            PropertyDefinition item7 = new PropertyDefinition();
            item7.Path = "Property07";
            item7.Header = "Header07";
            item7.Description = "Description07";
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
            item8.Path = "Property08";
            item8.Header = "Header08";
            item8.Description = "Description08";
            PopupColorEditSettings item8Editor = new PopupColorEditSettings();
            item8.EditSettings = item8Editor;
            SetPropertyOption(item8, true);
            PropertyElement.PropertyDefinitions.Add(item8);

            PropertyDefinition item9 = new PropertyDefinition();
            item9.Path = "Property09";
            item9.Header = "Header09";
            item9.Description = "Description09";
            SpinEditSettings item9Editor = new SpinEditSettings();
            item9Editor.MinValue = 0;
            item9Editor.MaxValue = 100;
            item9Editor.Mask = "NumberMask1";
            item9Editor.MaskUseAsDisplayFormat = true;
            item9.EditSettings = item9Editor;
            SetPropertyOption(item9, true);
            PropertyElement.PropertyDefinitions.Add(item9);

            PropertyDefinition item10 = new PropertyDefinition();
            item10.Path = "Property10";
            SpinEditSettings item10Editor = new SpinEditSettings();
            item10Editor.MinValue = 0;
            item10Editor.MaxValue = 360;
            item10Editor.Mask = "NumberMask1";
            item10Editor.MaskUseAsDisplayFormat = true;
            item10.EditSettings = item10Editor;
            item10.Header = "Header10";
            item10.Description = "Description10";
            SetPropertyOption(item10, true);
            PropertyElement.PropertyDefinitions.Add(item10);

            PropertyDefinition item11 = new PropertyDefinition();
            item11.Path = "Property11";
            SpinEditSettings item11Editor = new SpinEditSettings();
            item11Editor.MinValue = 0;
            item11Editor.MaxValue = 999;
            item11Editor.Mask = "NumberMask1";
            item11Editor.MaskUseAsDisplayFormat = true;
            item11.EditSettings = item11Editor;
            item11.Header = "Header11";
            item11.Description = "Description11";
            SetPropertyOption(item11, true);
            PropertyElement.PropertyDefinitions.Add(item11);

            PropertyDefinition item12 = new PropertyDefinition();
            item12.Path = "Property12";
            item12.Header = "Header12";
            item12.Description = "Description12";
            ButtonEditSettings item12Editor = new ButtonEditSettings();
            item12Editor.IsTextEditable = false;
            item12Editor.DefaultButtonClick += OnWebEditValueChanged;
            item12.EditSettings = item12Editor;
            SetPropertyOption(item12, true);
            PropertyElement.PropertyDefinitions.Add(item12);

            PropertyDefinition item13 = new PropertyDefinition();
            item13.Path = "Property13";
            SpinEditSettings item13Editor = new SpinEditSettings();
            item13Editor.MaxLength = 5;
            item13Editor.Mask = "NumberMask2";
            item13Editor.MaskUseAsDisplayFormat = true;
            item13.EditSettings = item13Editor;
            item13.Header = "Header13";
            item13.Description = "Description13";
            SetPropertyOption(item13, true);
            PropertyElement.PropertyDefinitions.Add(item13);

            PropertyDefinition item14 = new PropertyDefinition();
            item14.Path = "Property14";
            SpinEditSettings item14Editor = new SpinEditSettings();
            item14Editor.MaxLength = 5;
            item14Editor.Mask = "NumberMask2";
            item14Editor.MaskUseAsDisplayFormat = true;
            item14.EditSettings = item14Editor;
            item14.Header = "Header14";
            item14.Description = "Description14";
            SetPropertyOption(item14, true);
            PropertyElement.PropertyDefinitions.Add(item14);

            PropertyDefinition item15 = new PropertyDefinition();
            item15.Path = "Property15";
            SpinEditSettings item15Editor = new SpinEditSettings();
            item15Editor.MinValue = 1;
            item15Editor.MaxValue = 3840;
            item15Editor.Mask = "NumberMask3";
            item15Editor.MaskUseAsDisplayFormat = true;
            item15.EditSettings = item15Editor;
            item15.Header = "Header15";
            item15.Description = "Description15";
            SetPropertyOption(item15, true);
            PropertyElement.PropertyDefinitions.Add(item15);

            PropertyDefinition item16 = new PropertyDefinition();
            item16.Path = "Property16";
            SpinEditSettings item16Editor = new SpinEditSettings();
            item16Editor.MinValue = 1;
            item16Editor.MaxValue = 3840;
            item16Editor.Mask = "NumberMask3";
            item16Editor.MaskUseAsDisplayFormat = true;
            item16.EditSettings = item16Editor;
            item16.Header = "Header16";
            item16.Description = "Description16";
            SetPropertyOption(item16, true);
            PropertyElement.PropertyDefinitions.Add(item16);

            PropertyDefinition item17 = new PropertyDefinition();
            item17.Path = "Property17";
            SpinEditSettings item17Editor = new SpinEditSettings();
            item17Editor.MinValue = -180;
            item17Editor.MaxValue = 180;
            item17Editor.Increment = 1m;
            item17Editor.Mask = "NumberMask4";
            item17Editor.DisplayFormat = "NumberMask4";
            item17.EditSettings = item17Editor;
            item17.Header = "Header17";
            item17.Description = "Description17";
            SetPropertyOption(item17, true);
            PropertyElement.PropertyDefinitions.Add(item17);

            int index = FindWebIndex(webId);
            if (index < 0)
            {
                return;
            }
            PropertyElement.SelectedObject = WebList[index];
            PropertyElement.SelectedPropertyPath = "Property01";
        }
    }
}
