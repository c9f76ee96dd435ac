/*
 * Rebuilds the picture property grid for one picture id. It detaches the grid's current object,
 * empties its property definitions, then appends a fixed series of rows in display order. Each row
 * gets a property path, a header and a description from LookupString, plus a text, button,
 * color-popup or spin editor setting. Two spin rows have their IsReadOnly bound to another named
 * element, so they lock and unlock together. After every row exists, the picture is looked up by
 * id; only if it is found does the grid receive it as its object and move the selection to the
 * first row.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.PropertyGrid;
namespace meltaRo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Takes a picture id rather than an object, so the same call both resets the grid layout
        /// and picks the picture; an unknown id leaves the rows built but with nothing to show.
        /// </summary>
        private void BuildPicturePropertyGrid(int pictureId)
        {
            // The grid is given a null object before its rows are removed, so it never holds an
            // object while the definitions are half rebuilt; the real picture is assigned only at
            // the end.
            SetSelectedObject(PropertyElement, null);

            object propertyDefinitions = GetPropertyDefinitions(PropertyElement);
            ClearPropertyDefinitions(propertyDefinitions);
            // The definitions object is cast directly, so anything other than a
            // Collection<PropertyDefinitionBase> throws InvalidCastException here before any row
            // is added.
            Collection<PropertyDefinitionBase> definitionList = (Collection<PropertyDefinitionBase>)propertyDefinitions;

            // These locals are reused by every block, but each block creates fresh instances, so
            // no editor setting or binding is shared between two rows.
            PropertyDefinition definition;
            TextEditSettings textSettings;
            ButtonEditSettings buttonSettings;
            PopupColorEditSettings colorSettings;
            SpinEditSettings spinSettings;
            Binding readOnlyBinding;

            // First row uses a text editor limited to 128 characters; its path string id is the
            // same one used at the end to select a row.
            definition = new PropertyDefinition();
            SetPropertyPath(definition, LookupString(44662));
            SetPropertyHeader(definition, LookupString(116042));
            SetPropertyDescription(definition, LookupString(118016));
            textSettings = new TextEditSettings();
            SetTextEditFlag(textSettings, false);
            SetTextMaxLength(textSettings, 128);
            SetPropertyEditSettings(definition, textSettings);
            // Every row except the last two read-only rows sets this flag to true.
            SetPropertyDefinitionFlag(definition, true);
            definitionList.Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LookupString(1234));
            SetPropertyHeader(definition, LookupString(75494));
            SetPropertyDescription(definition, LookupString(118044));
            // The text cannot be typed, so this value changes only through the button, whose
            // default click runs OnPictureSelectClick.
            buttonSettings = new ButtonEditSettings();
            buttonSettings.IsTextEditable = false;
            AddDefaultButtonClickHandler(buttonSettings, new RoutedEventHandler(OnPictureSelectClick));
            SetPropertyEditSettings(definition, buttonSettings);
            SetPropertyDefinitionFlag(definition, true);
            definitionList.Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LookupString(1268));
            SetPropertyHeader(definition, LookupString(117216));
            SetPropertyDescription(definition, LookupString(118058));
            // Color popup with default settings; no range or mask applies.
            colorSettings = new PopupColorEditSettings();
            SetPropertyEditSettings(definition, colorSettings);
            SetPropertyDefinitionFlag(definition, true);
            definitionList.Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LookupString(1294));
            SetPropertyHeader(definition, LookupString(117248));
            SetPropertyDescription(definition, LookupString(118078));
            // Range 0 to 100, and the mask from id 117288 doubles as the display format; the same
            // mask is reused by the 0 to 360 row and the 1 to 100 row below.
            spinSettings = new SpinEditSettings();
            spinSettings.MinValue = 0;
            spinSettings.MaxValue = 100;
            SetTextMask(spinSettings, LookupString(117288));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyDefinitionFlag(definition, true);
            definitionList.Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LookupString(1328));
            // Same mask as the previous row, with a wider range of 0 to 360; here the edit
            // settings are attached before the header and description are set.
            spinSettings = new SpinEditSettings();
            spinSettings.MinValue = 0;
            spinSettings.MaxValue = 360;
            SetTextMask(spinSettings, LookupString(117288));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyHeader(definition, LookupString(117298));
            SetPropertyDescription(definition, LookupString(118106));
            SetPropertyDefinitionFlag(definition, true);
            definitionList.Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LookupString(117342));
            SetPropertyHeader(definition, LookupString(117396));
            SetPropertyDescription(definition, LookupString(118138));
            // Second non-typeable button row; its default button click is routed to
            // OnPictureEditValueChanged.
            buttonSettings = new ButtonEditSettings();
            buttonSettings.IsTextEditable = false;
            AddDefaultButtonClickHandler(buttonSettings, new RoutedEventHandler(OnPictureEditValueChanged));
            SetPropertyEditSettings(definition, buttonSettings);
            SetPropertyDefinitionFlag(definition, true);
            definitionList.Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LookupString(44688));
            // No min or max is set for this row or the next one; typed input is capped at 5
            // characters and shaped by the mask from id 115430. The two rows differ only in path,
            // header and description.
            spinSettings = new SpinEditSettings();
            SetTextMaxLength(spinSettings, 5);
            SetTextMask(spinSettings, LookupString(115430));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyHeader(definition, LookupString(115566));
            SetPropertyDescription(definition, LookupString(118162));
            SetPropertyDefinitionFlag(definition, true);
            definitionList.Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LookupString(44714));
            spinSettings = new SpinEditSettings();
            SetTextMaxLength(spinSettings, 5);
            SetTextMask(spinSettings, LookupString(115430));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyHeader(definition, LookupString(115606));
            SetPropertyDescription(definition, LookupString(118192));
            SetPropertyDefinitionFlag(definition, true);
            definitionList.Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LookupString(44738));
            // This row and the next one share the range 1 to 3840 and the mask from id 117912; a
            // value of 0 falls below MinValue.
            spinSettings = new SpinEditSettings();
            spinSettings.MinValue = 1;
            spinSettings.MaxValue = 3840;
            SetTextMask(spinSettings, LookupString(117912));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyHeader(definition, LookupString(115396));
            SetPropertyDescription(definition, LookupString(118222));
            SetPropertyDefinitionFlag(definition, true);
            definitionList.Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LookupString(44766));
            spinSettings = new SpinEditSettings();
            spinSettings.MinValue = 1;
            spinSettings.MaxValue = 3840;
            SetTextMask(spinSettings, LookupString(117912));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyHeader(definition, LookupString(115532));
            SetPropertyDescription(definition, LookupString(118246));
            SetPropertyDefinitionFlag(definition, true);
            definitionList.Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LookupString(2058));
            // Range -180 to 180, stepping by 1. The same string id is set as both mask and display
            // format, instead of using the mask-as-display-format flag.
            spinSettings = new SpinEditSettings();
            spinSettings.MinValue = -180;
            spinSettings.MaxValue = 180;
            SetSpinIncrement(spinSettings, decimal.One);
            SetTextMask(spinSettings, LookupString(117972));
            SetDisplayFormat(spinSettings, LookupString(117972));
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyHeader(definition, LookupString(117988));
            SetPropertyDescription(definition, LookupString(118270));
            SetPropertyDefinitionFlag(definition, true);
            definitionList.Add(definition);

            definition = new PropertyDefinition();
            // No edit settings are attached to this row, so the grid picks its own editor for the
            // property.
            SetPropertyPath(definition, LookupString(44796));
            SetPropertyHeader(definition, LookupString(118290));
            SetPropertyDescription(definition, LookupString(118302));
            SetPropertyDefinitionFlag(definition, true);
            definitionList.Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LookupString(44828));
            // Range 1 to 100, stepping by 1, with the shared mask from id 117288.
            spinSettings = new SpinEditSettings();
            spinSettings.MinValue = 1;
            spinSettings.MaxValue = 100;
            SetSpinIncrement(spinSettings, decimal.One);
            SetTextMask(spinSettings, LookupString(117288));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyHeader(definition, LookupString(118338));
            SetPropertyDescription(definition, LookupString(118350));
            // IsReadOnly is bound to the property named by id 118384 on the element named by id
            // 115498, and inverted by BoolInverseConverter. Example: source true gives IsReadOnly
            // false, so the row is editable; source false makes it read-only.
            readOnlyBinding = new Binding();
            SetBindingPath(readOnlyBinding, new PropertyPath(LookupString(118384), new object[0]));
            SetBindingElementName(readOnlyBinding, LookupString(115498));
            SetBindingConverter(readOnlyBinding, new BoolInverseConverter());
            BindingOperations.SetBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, readOnlyBinding);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyDefinitionFlag(definition, true);
            definitionList.Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LookupString(44856));
            // Range 1 to 5000, stepping by 1, and typed input is capped at 4 characters.
            spinSettings = new SpinEditSettings();
            spinSettings.MinValue = 1;
            spinSettings.MaxValue = 5000;
            SetSpinIncrement(spinSettings, decimal.One);
            SetTextMaxLength(spinSettings, 4);
            SetTextMask(spinSettings, LookupString(117912));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyHeader(definition, LookupString(118446));
            SetPropertyDescription(definition, LookupString(118458));
            // Uses the same source, path and inverting converter as the previous row, so both rows
            // switch between editable and read-only at the same time.
            readOnlyBinding = new Binding();
            SetBindingPath(readOnlyBinding, new PropertyPath(LookupString(118384), new object[0]));
            SetBindingElementName(readOnlyBinding, LookupString(115498));
            SetBindingConverter(readOnlyBinding, new BoolInverseConverter());
            BindingOperations.SetBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, readOnlyBinding);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyDefinitionFlag(definition, true);
            definitionList.Add(definition);

            // This row and the next are fixed as read-only by setting IsReadOnly directly rather
            // than through a binding, and they skip the definition flag. Both use the display
            // format from id 118518 and reuse header ids from the earlier 1 to 3840 rows.
            definition = new PropertyDefinition();
            SetPropertyPath(definition, LookupString(81762));
            SetPropertyHeader(definition, LookupString(115396));
            SetPropertyDescription(definition, LookupString(118492));
            textSettings = new TextEditSettings();
            SetDisplayFormat(textSettings, LookupString(118518));
            SetPropertyEditSettings(definition, textSettings);
            definition.IsReadOnly = true;
            definitionList.Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LookupString(81792));
            SetPropertyHeader(definition, LookupString(115532));
            SetPropertyDescription(definition, LookupString(118532));
            textSettings = new TextEditSettings();
            SetDisplayFormat(textSettings, LookupString(118518));
            SetPropertyEditSettings(definition, textSettings);
            definition.IsReadOnly = true;
            definitionList.Add(definition);

            // A negative index means no picture matches the id. In that case the grid keeps the
            // null object set at the start, with all rows defined but empty.
            int index = FindPictureIndex(pictureId);

            if (index >= 0)
            {
                // Runs only after every definition is in the collection, so the picture is shown
                // against the complete row set.
                SetSelectedObject(PropertyElement, PictureList[index]);
                // Selects the row whose path matches the first definition added above.
                SetSelectedPropertyPath(PropertyElement, LookupString(44662));
            }
        }
    }
}
