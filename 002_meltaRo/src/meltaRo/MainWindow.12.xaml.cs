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
                SetPropertyPath(o, OesurjrXCusgAUc763f(9344));
                SetPropertyHeader(o, OesurjrXCusgAUc763f(116042));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121082));
                z = new TextEditSettings();
                WTRAZ7wchsoir613ahPw(z, false);
                SetTextMaxLength(z, 128);
                SetPropertyEditSettings(o, z);
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(9366));
                SetPropertyHeader(o, OesurjrXCusgAUc763f(121116));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121134));
                aa = new ButtonEditSettings();
                aa.IsTextEditable = false;
                AddDefaultButtonClickHandler(aa, new RoutedEventHandler(ChooseFlashFile));
                SetPropertyEditSettings(o, aa);
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(116078));
                SetPropertyHeader(o, OesurjrXCusgAUc763f(116110));
                ab = new ComboBoxEditSettings();
                SetLookUpItemsSource2(ab, FindElementResource(this, OesurjrXCusgAUc763f(116122)));
                ab.IsTextEditable = false;
                SetPropertyEditSettings(o, ab);
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121154));
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(1148));
                SetPropertyHeader(o, OesurjrXCusgAUc763f(81724));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121198));
                ac = new PopupColorEditSettings();
                SetPropertyEditSettings(o, ac);
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(1170));
                SetPropertyHeader(o, OesurjrXCusgAUc763f(116236));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121248));
                ac = new PopupColorEditSettings();
                SetPropertyEditSettings(o, ac);
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(1202));
                SetPropertyHeader(o, OesurjrXCusgAUc763f(116296));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121304));
                ac = new PopupColorEditSettings();
                SetPropertyEditSettings(o, ac);
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(1234));
                SetPropertyHeader(o, OesurjrXCusgAUc763f(75494));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121360));
                aa = new ButtonEditSettings();
                aa.IsTextEditable = false;
                ad = new ButtonInfo();
                SetButtonGlyphKind(ad, GlyphKind.Refresh);
                AddButtonClickHandler(ad, new RoutedEventHandler(OnElementBackModeChanged));
                AddButtonInfo(GetEditButtons(aa), ad);
                AddDefaultButtonClickHandler(aa, new RoutedEventHandler(OnPictureSelectClick));
                SetPropertyEditSettings(o, aa);
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(1268));
                SetPropertyHeader(o, OesurjrXCusgAUc763f(117216));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121406));
                ac = new PopupColorEditSettings();
                SetPropertyEditSettings(o, ac);
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(1294));
                SetPropertyHeader(o, OesurjrXCusgAUc763f(117248));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121432));
                ae = new SpinEditSettings();
                ae.MinValue = 0m;
                ae.MaxValue = ToDecimal(100);
                SetTextMask(ae, OesurjrXCusgAUc763f(117288));
                SetTextMaskUseAsDisplayFormat(ae, true);
                SetPropertyEditSettings(o, ae);
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(1328));
                ae = new SpinEditSettings();
                ae.MinValue = 0m;
                ae.MaxValue = ToDecimal(360);
                SetTextMask(ae, OesurjrXCusgAUc763f(117288));
                SetTextMaskUseAsDisplayFormat(ae, true);
                SetPropertyEditSettings(o, ae);
                SetPropertyHeader(o, OesurjrXCusgAUc763f(117298));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121466));
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(9396));
                ae = new SpinEditSettings();
                ae.MinValue = 0m;
                ae.MaxValue = ToDecimal(999);
                SetTextMask(ae, OesurjrXCusgAUc763f(117288));
                SetTextMaskUseAsDisplayFormat(ae, true);
                SetPropertyEditSettings(o, ae);
                SetPropertyHeader(o, OesurjrXCusgAUc763f(118984));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121504));
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(117342));
                SetPropertyHeader(o, OesurjrXCusgAUc763f(117396));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121544));
                aa = new ButtonEditSettings();
                aa.IsTextEditable = false;
                AddDefaultButtonClickHandler(aa, new RoutedEventHandler(ShowFlashProperties));
                SetPropertyEditSettings(o, aa);
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(9426));
                ae = new SpinEditSettings();
                SetTextMaxLength(ae, 5);
                SetTextMask(ae, OesurjrXCusgAUc763f(115430));
                SetTextMaskUseAsDisplayFormat(ae, true);
                SetPropertyEditSettings(o, ae);
                SetPropertyHeader(o, OesurjrXCusgAUc763f(115566));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121574));
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(9448));
                ae = new SpinEditSettings();
                SetTextMaxLength(ae, 5);
                SetTextMask(ae, OesurjrXCusgAUc763f(115430));
                SetTextMaskUseAsDisplayFormat(ae, true);
                SetPropertyEditSettings(o, ae);
                SetPropertyHeader(o, OesurjrXCusgAUc763f(115606));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121610));
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(9468));
                ae = new SpinEditSettings();
                ae.MinValue = ToDecimal(1);
                ae.MaxValue = ToDecimal(3840);
                SetTextMask(ae, OesurjrXCusgAUc763f(117912));
                SetTextMaskUseAsDisplayFormat(ae, true);
                SetPropertyEditSettings(o, ae);
                SetPropertyHeader(o, OesurjrXCusgAUc763f(115396));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121646));
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(9492));
                ae = new SpinEditSettings();
                ae.MinValue = ToDecimal(1);
                ae.MaxValue = ToDecimal(3840);
                SetTextMask(ae, OesurjrXCusgAUc763f(117912));
                SetTextMaskUseAsDisplayFormat(ae, true);
                SetPropertyEditSettings(o, ae);
                SetPropertyHeader(o, OesurjrXCusgAUc763f(115532));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121676));
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }
            {
                o = new PropertyDefinition();
                SetPropertyPath(o, OesurjrXCusgAUc763f(2058));
                ae = new SpinEditSettings();
                ae.MinValue = ToDecimal(-180);
                ae.MaxValue = ToDecimal(180);
                SetSpinIncrement(ae, 1m);
                SetTextMask(ae, OesurjrXCusgAUc763f(117972));
                SetDisplayFormat(ae, OesurjrXCusgAUc763f(117972));
                SetPropertyEditSettings(o, ae);
                SetPropertyHeader(o, OesurjrXCusgAUc763f(117988));
                SetPropertyDescription(o, OesurjrXCusgAUc763f(121706));
                nX83JGwcElfx3C8qKgas(o, true);
                definitions.Add(o);
            }

            int index = FindFlashIndex(flashId);
            if (index < 0)
            {
                return;
            }

            SetSelectedObject(PropertyElement, FlashList[index]);
            SetSelectedPropertyPath(PropertyElement, OesurjrXCusgAUc763f(9344));
        }
    }
}
