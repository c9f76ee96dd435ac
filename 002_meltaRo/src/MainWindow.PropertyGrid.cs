using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.PropertyGrid;

namespace meltaRo
{
    // The obfuscator's one-line wrappers around the property grid, its definitions and their editor settings.
    public partial class MainWindow
    {
        internal static void SetPropertyPath(object e, object o)
        {
            ((PropertyDefinition)e).Path = (string)o;
        }

        internal static void SetPropertyHeader(object e, object o)
        {
            ((PropertyDefinition)e).Header = o;
        }

        internal static void SetPropertyDescription(object e, object o)
        {
            ((PropertyDefinition)e).Description = o;
        }

        internal static void SetPropertyEditSettings(object e, object o)
        {
            ((PropertyDefinition)e).EditSettings = (BaseEditSettings)o;
        }

        internal static void SetElementBinding(object e, DependencyProperty o, object z)
        {
            ((PropertyDefinitionBase)e).SetBinding(o, (BindingBase)z);
        }

        internal static void SetPropertyFlag(object e, bool o)
        {
            ((PropertyDefinitionBase)e).PostOnEditValueChanged = o;
        }

        internal static void SetPropertyOption(object e, bool o)
        {
            ((PropertyDefinitionBase)e).PostOnEditValueChanged = o;
        }

        internal static void SetPropertyDefinitionFlag(object e, bool o)
        {
            ((PropertyDefinitionBase)e).PostOnEditValueChanged = o;
        }

        internal static void SetSelectedPropertyPath(object e, object o)
        {
            ((PropertyGridControl)e).SelectedPropertyPath = (string)o;
        }

        internal static void SetTextMask(object e, object o)
        {
            ((TextEditSettings)e).Mask = (string)o;
        }

        internal static void SetTextMaskUseAsDisplayFormat(object e, bool o)
        {
            ((TextEditSettings)e).MaskUseAsDisplayFormat = o;
        }

        internal static void SetTextMaxLength(object e, int o)
        {
            ((TextEditSettings)e).MaxLength = o;
        }

        internal static void SetDisplayFormat(object e, object o)
        {
            ((TextEditSettings)e).DisplayFormat = (string)o;
        }

        internal static void SetTextEditFlag(object e, bool o)
        {
            ((BaseEditSettings)e).IsReadOnly = o;
        }

        internal static void SetTextEditOption(object e, bool o)
        {
            ((BaseEditSettings)e).IsReadOnly = o;
        }

        internal static void SetTextOption(object e, bool o)
        {
            ((BaseEditSettings)e).IsReadOnly = o;
        }

        internal static void SetSpinIncrement(object e, decimal o)
        {
            ((SpinEditSettings)e).Increment = o;
        }

        internal static decimal ToDecimal(int e)
        {
            return e;
        }

        internal static void SetLookUpSettingsItemsSource(object e, object o)
        {
            ((ComboBoxEditSettings)e).ItemsSource = o;
        }

        internal static void SetLookUpDisplayMember(object e, object o)
        {
            ((ComboBoxEditSettings)e).DisplayMember = (string)o;
        }

        internal static void SetLookUpValueMember(object e, object o)
        {
            ((ComboBoxEditSettings)e).ValueMember = (string)o;
        }

        internal static void AddDefaultButtonClickHandler(object e, object o)
        {
            ((ButtonEditSettings)e).DefaultButtonClick += (RoutedEventHandler)o;
        }

        internal static object GetEditButtons(object e)
        {
            return ((ButtonEditSettings)e).Buttons;
        }

        internal static void AddButtonInfo(object e, object o)
        {
            ((Collection<ButtonInfo>)e).Add((ButtonInfo)o);
        }

        internal static void SetButtonGlyphKind(object e, GlyphKind o)
        {
            ((ButtonInfo)e).GlyphKind = o;
        }

        internal static void AddButtonClickHandler(object e, object o)
        {
            ((ButtonInfo)e).Click += (RoutedEventHandler)o;
        }

        internal static void SetBindingPath(object e, object o)
        {
            ((Binding)e).Path = (PropertyPath)o;
        }

        internal static void SetBindingElementName(object e, object o)
        {
            ((Binding)e).ElementName = (string)o;
        }

        internal static void SetBindingConverter(object e, object o)
        {
            ((Binding)e).Converter = (IValueConverter)o;
        }

        internal static object FindElementResource(object e, object o)
        {
            return ((FrameworkElement)e).FindResource(o);
        }
    }
}
