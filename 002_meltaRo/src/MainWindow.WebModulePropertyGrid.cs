/*
 * Rebuilds the property grid that edits one web module: it detaches the current object, clears the
 * definitions, adds a fixed set of editor definitions and then binds the grid to the module with
 * the given id. Definitions are added in a fixed order: one text property, one lookup over
 * WebList, seven lookups over ButtonList and two numeric spin properties, eleven in all. The
 * editor setup is the same for every module, and only the selected object changes.
 */
using System.Collections.ObjectModel;
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.PropertyGrid;
using Window = System.Windows.Window;

namespace meltaRo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The definitions are cleared before they are added, so calling this again for another
        /// module replaces them instead of adding duplicates.
        /// </summary>
        private void PopulatePropertyGrid(int webModuleId)
        {
            PropertyDefinition definition;
            TextEditSettings textSettings;
            ComboBoxEditSettings comboSettings;
            ButtonInfo button;
            SpinEditSettings spinSettings;
            int index;

            // The selected object is detached before the definitions are cleared, so the grid
            // holds no object while its definitions are being replaced.
            SetSelectedObject(PropertyElement, null);
            ClearPropertyDefinitions(GetPropertyDefinitions(PropertyElement));

            // The first definition is a text editor capped at 64 characters, and its path is used
            // again at the end as the initially selected property.
            definition = new PropertyDefinition();
            SetPropertyPath(definition, DecodeString(63986));
            SetPropertyHeader(definition, DecodeString(116042));
            SetPropertyDescription(definition, DecodeString(124866));
            textSettings = new TextEditSettings();
            SetTextEditOption(textSettings, false);
            SetTextMaxLength(textSettings, 64);
            SetPropertyEditSettings(definition, textSettings);
            SetPropertyOption(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, DecodeString(60398));
            SetPropertyHeader(definition, DecodeString(114146));
            // The value member uses the same path as this property, so the property stores that
            // member of the chosen WebList entry rather than the entry itself, while another
            // member is shown as its text.
            comboSettings = new ComboBoxEditSettings();
            SetLookUpSettingsItemsSource(comboSettings, WebList);
            SetLookUpDisplayMember(comboSettings, DecodeString(60412));
            SetLookUpValueMember(comboSettings, DecodeString(60398));
            // Turning off text editing means only values from the list can be picked.
            comboSettings.IsTextEditable = false;
            SetPropertyEditSettings(definition, comboSettings);
            SetPropertyDescription(definition, DecodeString(124902));
            SetPropertyOption(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            // path, header and description of each property that selects a button
            int[][] buttonProperties =
            {
                new[] { 64074, 88314, 124916 },
                new[] { 64102, 88326, 124946 },
                new[] { 64134, 88338, 124976 },
                new[] { 64172, 88350, 125006 },
                new[] { 27764, 88362, 125036 },
                new[] { 27800, 88374, 125074 },
                new[] { 64206, 88386, 125112 }
            };
            // Each row gives the path, header and description of one property, and all seven share
            // the ButtonList lookup.
            foreach (int[] property in buttonProperties)
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, DecodeString(property[0]));
                SetPropertyHeader(definition, DecodeString(property[1]));
                comboSettings = new ComboBoxEditSettings();
                SetLookUpSettingsItemsSource(comboSettings, ButtonList);
                SetLookUpDisplayMember(comboSettings, DecodeString(1036));
                SetLookUpValueMember(comboSettings, DecodeString(1016));
                comboSettings.IsTextEditable = false;
                // Each combo gets its own ButtonInfo with an Apply glyph whose click runs
                // OnEditorLoaded.
                button = new ButtonInfo();
                SetButtonGlyphKind(button, GlyphKind.Apply);
                AddButtonClickHandler(button, new RoutedEventHandler(OnEditorLoaded));
                AddButtonInfo(GetEditButtons(comboSettings), button);
                SetPropertyEditSettings(definition, comboSettings);
                SetPropertyDescription(definition, DecodeString(property[2]));
                SetPropertyOption(definition, true);
                ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);
            }

            // path, header and description of each numeric property
            int[][] numericProperties =
            {
                new[] { 64016, 115566, 125140 },
                new[] { 64046, 115606, 125178 }
            };
            // Both numeric properties use a spin editor limited to 5 characters whose mask also
            // formats the displayed value.
            foreach (int[] property in numericProperties)
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, DecodeString(property[0]));
                spinSettings = new SpinEditSettings();
                SetTextMaxLength(spinSettings, 5);
                SetTextMask(spinSettings, DecodeString(115430));
                SetTextMaskUseAsDisplayFormat(spinSettings, true);
                SetPropertyEditSettings(definition, spinSettings);
                SetPropertyHeader(definition, DecodeString(property[1]));
                SetPropertyDescription(definition, DecodeString(property[2]));
                SetPropertyOption(definition, true);
                ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);
            }

            // A negative index means no module has that id, so the method returns with the
            // definitions in place and no selected object.
            index = FindWebModuleIndex(webModuleId);
            if (index < 0)
            {
                return;
            }
            SetSelectedObject(PropertyElement, WebModuleList[index]);
            // After binding, selection moves to the first, text-edited property.
            SetSelectedPropertyPath(PropertyElement, DecodeString(63986));
        }
    }
}
