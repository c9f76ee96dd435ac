/*
 * Rebuilds the DevExpress property grid PropertyElement so that it edits one flash entry from
 * FlashList, chosen by its id. BuildFlashPropertyGrid first detaches any shown object and empties
 * the grid's definitions. It then adds seventeen definitions in a fixed order. Each one pairs a
 * property path and header and description strings from GetString with a new editor setting: plain
 * text, button editors wired to this window's click handlers, a look-up combo box, color pickers
 * and spin editors. Only after every definition exists does it look up the flash by id, attach it
 * as the selected object and select the first row. An unknown id leaves the grid with rows but no
 * object.
 */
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
        /// <summary>
        /// flashId is an id, not a position; FindFlashIndex maps it to an index into FlashList.
        /// Each call clears the definitions and builds them again rather than updating the existing
        /// ones.
        /// </summary>
        private void BuildFlashPropertyGrid(int flashId)
        {
            // These locals are reused by the blocks below, but every block assigns a new instance
            // before using one, so no two rows share a definition or a settings object.
            PropertyDefinition definition;
            TextEditSettings textSettings;
            ButtonEditSettings buttonSettings;
            ComboBoxEditSettings comboSettings;
            PopupColorEditSettings colorSettings;
            ButtonInfo buttonInfo;
            SpinEditSettings spinSettings;

            // Detaching the object before the definitions are touched means the grid holds no
            // object during the rebuild; an object is attached again only at the end, once every
            // row exists.
            SetSelectedObject(PropertyElement, null);
            ClearPropertyDefinitions(GetPropertyDefinitions(PropertyElement));
            // The explicit cast throws InvalidCastException if the grid's collection is of another
            // type; a null result would instead fail at the first Add.
            var definitions = (Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement);

            {
                // Every braced block builds one row with a path, header, description and editor
                // settings, then calls SetPropertyFlag with true and Add; the collection keeps the
                // order of the Add calls.
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(9344));
                SetPropertyHeader(definition, GetString(116042));
                SetPropertyDescription(definition, GetString(121082));
                textSettings = new TextEditSettings();
                // SetTextEditFlag is given false here and for no other row; the text is also
                // capped at 128 characters.
                SetTextEditFlag(textSettings, false);
                SetTextMaxLength(textSettings, 128);
                SetPropertyEditSettings(definition, textSettings);
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(9366));
                SetPropertyHeader(definition, GetString(121116));
                SetPropertyDescription(definition, GetString(121134));
                buttonSettings = new ButtonEditSettings();
                // The text box is read-only, so this value is meant to change through
                // ChooseFlashFile, which runs when the editor's default button is clicked.
                buttonSettings.IsTextEditable = false;
                AddDefaultButtonClickHandler(buttonSettings, new RoutedEventHandler(ChooseFlashFile));
                SetPropertyEditSettings(definition, buttonSettings);
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(116078));
                SetPropertyHeader(definition, GetString(116110));
                comboSettings = new ComboBoxEditSettings();
                // The combo's items come from a resource found on this window by key, not from a
                // fixed list; with text entry off, only those items can be picked.
                SetLookUpSettingsItemsSource(comboSettings, FindElementResource(this, GetString(116122)));
                comboSettings.IsTextEditable = false;
                SetPropertyEditSettings(definition, comboSettings);
                SetPropertyDescription(definition, GetString(121154));
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(1148));
                SetPropertyHeader(definition, GetString(81724));
                SetPropertyDescription(definition, GetString(121198));
                // Four rows use a popup color editor with no further settings: this one, the next
                // two and the one after the picture row.
                colorSettings = new PopupColorEditSettings();
                SetPropertyEditSettings(definition, colorSettings);
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(1170));
                SetPropertyHeader(definition, GetString(116236));
                SetPropertyDescription(definition, GetString(121248));
                colorSettings = new PopupColorEditSettings();
                SetPropertyEditSettings(definition, colorSettings);
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(1202));
                SetPropertyHeader(definition, GetString(116296));
                SetPropertyDescription(definition, GetString(121304));
                colorSettings = new PopupColorEditSettings();
                SetPropertyEditSettings(definition, colorSettings);
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(1234));
                SetPropertyHeader(definition, GetString(75494));
                SetPropertyDescription(definition, GetString(121360));
                buttonSettings = new ButtonEditSettings();
                buttonSettings.IsTextEditable = false;
                // This row has two buttons on one read-only field: the added Refresh-glyph button
                // calls OnElementBackModeChanged, while the editor's default button calls
                // OnPictureSelectClick.
                buttonInfo = new ButtonInfo();
                SetButtonGlyphKind(buttonInfo, GlyphKind.Refresh);
                AddButtonClickHandler(buttonInfo, new RoutedEventHandler(OnElementBackModeChanged));
                AddButtonInfo(GetEditButtons(buttonSettings), buttonInfo);
                AddDefaultButtonClickHandler(buttonSettings, new RoutedEventHandler(OnPictureSelectClick));
                SetPropertyEditSettings(definition, buttonSettings);
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(1268));
                SetPropertyHeader(definition, GetString(117216));
                SetPropertyDescription(definition, GetString(121406));
                colorSettings = new PopupColorEditSettings();
                SetPropertyEditSettings(definition, colorSettings);
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(1294));
                SetPropertyHeader(definition, GetString(117248));
                SetPropertyDescription(definition, GetString(121432));
                spinSettings = new SpinEditSettings();
                // Range is 0 to 100. The mask from GetString(117288) is also used as the display
                // format, and the next two spin rows share that same mask.
                spinSettings.MinValue = 0m;
                spinSettings.MaxValue = ToDecimal(100);
                SetTextMask(spinSettings, GetString(117288));
                SetTextMaskUseAsDisplayFormat(spinSettings, true);
                SetPropertyEditSettings(definition, spinSettings);
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(1328));
                spinSettings = new SpinEditSettings();
                spinSettings.MinValue = 0m;
                // Same mask as the row above, with the upper bound raised to 360.
                spinSettings.MaxValue = ToDecimal(360);
                SetTextMask(spinSettings, GetString(117288));
                SetTextMaskUseAsDisplayFormat(spinSettings, true);
                SetPropertyEditSettings(definition, spinSettings);
                SetPropertyHeader(definition, GetString(117298));
                SetPropertyDescription(definition, GetString(121466));
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(9396));
                spinSettings = new SpinEditSettings();
                spinSettings.MinValue = 0m;
                // Same mask again, now with a range of 0 to 999.
                spinSettings.MaxValue = ToDecimal(999);
                SetTextMask(spinSettings, GetString(117288));
                SetTextMaskUseAsDisplayFormat(spinSettings, true);
                SetPropertyEditSettings(definition, spinSettings);
                SetPropertyHeader(definition, GetString(118984));
                SetPropertyDescription(definition, GetString(121504));
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(117342));
                SetPropertyHeader(definition, GetString(117396));
                SetPropertyDescription(definition, GetString(121544));
                buttonSettings = new ButtonEditSettings();
                buttonSettings.IsTextEditable = false;
                // The default button runs ShowFlashProperties; as with the file row, the field
                // itself can't be typed into.
                AddDefaultButtonClickHandler(buttonSettings, new RoutedEventHandler(ShowFlashProperties));
                SetPropertyEditSettings(definition, buttonSettings);
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(9426));
                spinSettings = new SpinEditSettings();
                // This row and the next set no MinValue or MaxValue. Input is bounded only by the
                // 5-character limit and the mask from GetString(115430), so a five-digit entry
                // such as 12345 is the longest that fits.
                SetTextMaxLength(spinSettings, 5);
                SetTextMask(spinSettings, GetString(115430));
                SetTextMaskUseAsDisplayFormat(spinSettings, true);
                SetPropertyEditSettings(definition, spinSettings);
                SetPropertyHeader(definition, GetString(115566));
                SetPropertyDescription(definition, GetString(121574));
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(9448));
                spinSettings = new SpinEditSettings();
                SetTextMaxLength(spinSettings, 5);
                SetTextMask(spinSettings, GetString(115430));
                SetTextMaskUseAsDisplayFormat(spinSettings, true);
                SetPropertyEditSettings(definition, spinSettings);
                SetPropertyHeader(definition, GetString(115606));
                SetPropertyDescription(definition, GetString(121610));
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(9468));
                spinSettings = new SpinEditSettings();
                // This row and the next accept 1 to 3840 under their own mask, so 0 falls below
                // MinValue for both.
                spinSettings.MinValue = ToDecimal(1);
                spinSettings.MaxValue = ToDecimal(3840);
                SetTextMask(spinSettings, GetString(117912));
                SetTextMaskUseAsDisplayFormat(spinSettings, true);
                SetPropertyEditSettings(definition, spinSettings);
                SetPropertyHeader(definition, GetString(115396));
                SetPropertyDescription(definition, GetString(121646));
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(9492));
                spinSettings = new SpinEditSettings();
                spinSettings.MinValue = ToDecimal(1);
                spinSettings.MaxValue = ToDecimal(3840);
                SetTextMask(spinSettings, GetString(117912));
                SetTextMaskUseAsDisplayFormat(spinSettings, true);
                SetPropertyEditSettings(definition, spinSettings);
                SetPropertyHeader(definition, GetString(115532));
                SetPropertyDescription(definition, GetString(121676));
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }
            {
                definition = new PropertyDefinition();
                SetPropertyPath(definition, GetString(2058));
                spinSettings = new SpinEditSettings();
                // The range runs from -180 to 180, stepping by 1 per spin. Unlike the rows above,
                // the same string is passed separately as the mask and as the display format
                // instead of through SetTextMaskUseAsDisplayFormat.
                spinSettings.MinValue = ToDecimal(-180);
                spinSettings.MaxValue = ToDecimal(180);
                SetSpinIncrement(spinSettings, 1m);
                SetTextMask(spinSettings, GetString(117972));
                SetDisplayFormat(spinSettings, GetString(117972));
                SetPropertyEditSettings(definition, spinSettings);
                SetPropertyHeader(definition, GetString(117988));
                SetPropertyDescription(definition, GetString(121706));
                SetPropertyFlag(definition, true);
                definitions.Add(definition);
            }

            // The lookup runs after the rows are built, so a missing id still leaves all seventeen
            // rows in place, with the object that was cleared at the start never replaced.
            int index = FindFlashIndex(flashId);
            if (index < 0)
            {
                return;
            }

            // index is non-negative here, and the item is attached only now that every row exists.
            SetSelectedObject(PropertyElement, FlashList[index]);
            // Selects the row whose path comes from the same GetString(9344) key as the first
            // definition, the 128-character text row.
            SetSelectedPropertyPath(PropertyElement, GetString(9344));
        }
    }
}
