using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.PropertyGrid;
using WpfAnimatedGif;
using System.Net.Http;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using DevExpress.Xpf.Docking;
using CefSharp;
using ToolTip = System.Windows.Controls.ToolTip;
using UserControl = System.Windows.Controls.UserControl;

namespace meltaRo
{
    /// <summary>
    /// Logique d'interaction pour MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        private void PopulatePropertyGrid2(int flashId)
        {
            PropertyDefinition o;
            TextEditSettings z;
            ButtonEditSettings aa;
            ComboBoxEditSettings ab;
            PopupColorEditSettings ac;
            ButtonInfo ad;
            SpinEditSettings ae;

            SetSelectedObject(PropertyElement, null);
            ClearPropertyDefinitions(GetPropertyDefinitions(PropertyElement));
            var definitions = (Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement);

            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(9344));
                SetPropertyHeader(o, GetString(116042));
                SetPropertyDescription(o, GetString(121082));
                z = new TextEditSettings();
                SetTextEditFlag(z, false);
                SetTextMaxLength(z, 128);
                SetPropertyEditSettings(o, z);
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(9366));
                SetPropertyHeader(o, GetString(121116));
                SetPropertyDescription(o, GetString(121134));
                aa = new ButtonEditSettings();
                aa.IsTextEditable = false;
                AddDefaultButtonClickHandler(aa, new RoutedEventHandler(ChooseFlashFile));
                SetPropertyEditSettings(o, aa);
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(116078));
                SetPropertyHeader(o, GetString(116110));
                ab = new ComboBoxEditSettings();
                SetLookUpItemsSource2(ab, FindElementResource(this, GetString(116122)));
                ab.IsTextEditable = false;
                SetPropertyEditSettings(o, ab);
                SetPropertyDescription(o, GetString(121154));
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(1148));
                SetPropertyHeader(o, GetString(81724));
                SetPropertyDescription(o, GetString(121198));
                ac = new PopupColorEditSettings();
                SetPropertyEditSettings(o, ac);
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(1170));
                SetPropertyHeader(o, GetString(116236));
                SetPropertyDescription(o, GetString(121248));
                ac = new PopupColorEditSettings();
                SetPropertyEditSettings(o, ac);
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(1202));
                SetPropertyHeader(o, GetString(116296));
                SetPropertyDescription(o, GetString(121304));
                ac = new PopupColorEditSettings();
                SetPropertyEditSettings(o, ac);
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(1234));
                SetPropertyHeader(o, GetString(75494));
                SetPropertyDescription(o, GetString(121360));
                aa = new ButtonEditSettings();
                aa.IsTextEditable = false;
                ad = new ButtonInfo();
                SetButtonGlyphKind(ad, GlyphKind.Refresh);
                AddButtonClickHandler(ad, new RoutedEventHandler(OnElementBackModeChanged));
                AddButtonInfo(GetEditButtons(aa), ad);
                AddDefaultButtonClickHandler(aa, new RoutedEventHandler(OnPictureSelectClick));
                SetPropertyEditSettings(o, aa);
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(1268));
                SetPropertyHeader(o, GetString(117216));
                SetPropertyDescription(o, GetString(121406));
                ac = new PopupColorEditSettings();
                SetPropertyEditSettings(o, ac);
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(1294));
                SetPropertyHeader(o, GetString(117248));
                SetPropertyDescription(o, GetString(121432));
                ae = new SpinEditSettings();
                ae.MinValue = 0m;
                ae.MaxValue = ToDecimal(100);
                SetTextMask(ae, GetString(117288));
                SetTextMaskUseAsDisplayFormat(ae, true);
                SetPropertyEditSettings(o, ae);
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(1328));
                ae = new SpinEditSettings();
                ae.MinValue = 0m;
                ae.MaxValue = ToDecimal(360);
                SetTextMask(ae, GetString(117288));
                SetTextMaskUseAsDisplayFormat(ae, true);
                SetPropertyEditSettings(o, ae);
                SetPropertyHeader(o, GetString(117298));
                SetPropertyDescription(o, GetString(121466));
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(9396));
                ae = new SpinEditSettings();
                ae.MinValue = 0m;
                ae.MaxValue = ToDecimal(999);
                SetTextMask(ae, GetString(117288));
                SetTextMaskUseAsDisplayFormat(ae, true);
                SetPropertyEditSettings(o, ae);
                SetPropertyHeader(o, GetString(118984));
                SetPropertyDescription(o, GetString(121504));
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(117342));
                SetPropertyHeader(o, GetString(117396));
                SetPropertyDescription(o, GetString(121544));
                aa = new ButtonEditSettings();
                aa.IsTextEditable = false;
                AddDefaultButtonClickHandler(aa, new RoutedEventHandler(ShowFlashProperties));
                SetPropertyEditSettings(o, aa);
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(9426));
                ae = new SpinEditSettings();
                SetTextMaxLength(ae, 5);
                SetTextMask(ae, GetString(115430));
                SetTextMaskUseAsDisplayFormat(ae, true);
                SetPropertyEditSettings(o, ae);
                SetPropertyHeader(o, GetString(115566));
                SetPropertyDescription(o, GetString(121574));
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(9448));
                ae = new SpinEditSettings();
                SetTextMaxLength(ae, 5);
                SetTextMask(ae, GetString(115430));
                SetTextMaskUseAsDisplayFormat(ae, true);
                SetPropertyEditSettings(o, ae);
                SetPropertyHeader(o, GetString(115606));
                SetPropertyDescription(o, GetString(121610));
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(9468));
                ae = new SpinEditSettings();
                ae.MinValue = ToDecimal(1);
                ae.MaxValue = ToDecimal(3840);
                SetTextMask(ae, GetString(117912));
                SetTextMaskUseAsDisplayFormat(ae, true);
                SetPropertyEditSettings(o, ae);
                SetPropertyHeader(o, GetString(115396));
                SetPropertyDescription(o, GetString(121646));
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(9492));
                ae = new SpinEditSettings();
                ae.MinValue = ToDecimal(1);
                ae.MaxValue = ToDecimal(3840);
                SetTextMask(ae, GetString(117912));
                SetTextMaskUseAsDisplayFormat(ae, true);
                SetPropertyEditSettings(o, ae);
                SetPropertyHeader(o, GetString(115532));
                SetPropertyDescription(o, GetString(121676));
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, GetString(2058));
                ae = new SpinEditSettings();
                ae.MinValue = ToDecimal(-180);
                ae.MaxValue = ToDecimal(180);
                SetSpinIncrement(ae, 1m);
                SetTextMask(ae, GetString(117972));
                SetDisplayFormat(ae, GetString(117972));
                SetPropertyEditSettings(o, ae);
                SetPropertyHeader(o, GetString(117988));
                SetPropertyDescription(o, GetString(121706));
                SetPropertyFlag(o, true);
                definitions.Add(o);
            }

            int index = FindFlashIndex(flashId);
            if (index < 0)
            {
                return;
            }

            SetSelectedObject(PropertyElement, FlashList[index]);
            SetSelectedPropertyPath(PropertyElement, GetString(9344));
        }
    }
}
