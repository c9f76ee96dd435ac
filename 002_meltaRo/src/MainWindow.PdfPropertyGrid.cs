/*
 * Rebuilds the PDF-element property grid on the main window. The grid's selected object is cleared
 * first, then its property definitions are emptied and refilled, each row pairing a loaded path,
 * header and description with an editor configuration. The editors are plain text, read-only
 * button editors wired to window click handlers, combo boxes fed from window resources, popup
 * color pickers, and masked spin editors with fixed bounds. Only after every row exists is the
 * caller's index mapped through FindPdfIndex into PdfList and bound. When no entry matches, the
 * grid keeps its new definitions but shows no object.
 */
using System.Collections.ObjectModel;
using DevExpress.Xpf.Core;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using System.Windows.Markup;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.LayoutControl;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using DevExpress.Xpf.Editors.Settings;
using System.Net.Http;
using System.Security;
using DevExpress.Xpf.DocumentViewer;
using DevExpress.Xpf.PropertyGrid;
using PropertyDefinition = DevExpress.Xpf.PropertyGrid.PropertyDefinition;
using WpfAnimatedGif;
using System.Management;

namespace meltaRo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The argument is not a PdfList position; it is translated by FindPdfIndex at the end.
        /// Every call clears and recreates all definitions, so calling it again for another element
        /// replaces the rows instead of adding a second set.
        /// </summary>
        private void BuildPdfPropertyGrid(int index)
        {
            // These are working variables reused from row to row. Each row assigns a fresh
            // settings instance before use, so no editor settings object is shared by two
            // definitions.
            PropertyDefinition definition;
            TextEditSettings textSettings;
            ButtonEditSettings buttonSettings;
            ComboBoxEditSettings comboSettings;
            SpinEditSettings spinSettings;
            PopupColorEditSettings colorSettings;
            ButtonInfo buttonInfo;
            int pdfIndex;

            // The selected object is dropped before the definitions are cleared, so the grid never
            // shows the previous object while its rows are being replaced. It also leaves the grid
            // without an object if the method returns early below.
            SetSelectedObject(PropertyElement, null);
            definition = null;
            ClearPropertyDefinitions(GetPropertyDefinitions(PropertyElement));

            // This first row's path string is loaded again at the end to move the selection onto
            // this row once an object is bound.
            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(23022));
            SetPropertyHeader(definition, LoadString(116042));
            SetPropertyDescription(definition, LoadString(120220));
            textSettings = new TextEditSettings();
            SetTextEditFlag(textSettings, false);
            // Typed input for this row is capped at 128 characters.
            SetTextMaxLength(textSettings, 128);
            SetPropertyEditSettings(definition, textSettings);
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(23040));
            SetPropertyHeader(definition, LoadString(120250));
            SetPropertyDescription(definition, LoadString(120264));
            // Text entry is turned off, so the value can change only through OnPdfFileSelectClick,
            // which is attached as the default button's click handler.
            buttonSettings = new ButtonEditSettings();
            buttonSettings.IsTextEditable = false;
            AddDefaultButtonClickHandler(buttonSettings, new RoutedEventHandler(OnPdfFileSelectClick));
            SetPropertyEditSettings(definition, buttonSettings);
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(120284));
            SetPropertyHeader(definition, LoadString(120322));
            // The item list is whatever FindElementResource returns for the loaded key on this
            // window. Text entry is disabled, so only listed items can be picked.
            comboSettings = new ComboBoxEditSettings();
            SetLookUpSettingsItemsSource(comboSettings, FindElementResource(this, LoadString(120334)));
            comboSettings.IsTextEditable = false;
            SetPropertyEditSettings(definition, comboSettings);
            SetPropertyDescription(definition, LoadString(120366));
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            // No edit settings are assigned to this row or the next, so the grid picks its own
            // editor for them.
            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(23092));
            SetPropertyHeader(definition, LoadString(120402));
            SetPropertyDescription(definition, LoadString(120414));
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(23120));
            SetPropertyHeader(definition, LoadString(120444));
            SetPropertyDescription(definition, LoadString(120458));
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(23150));
            SetPropertyHeader(definition, LoadString(120490));
            SetPropertyDescription(definition, LoadString(120502));
            // The spin range is 5 to 100. The mask loaded from 117288 doubles as the display
            // format, the same mask the 0–100, 0–360 and 0–999 rows use.
            spinSettings = new SpinEditSettings();
            spinSettings.MinValue = ToDecimal(5);
            spinSettings.MaxValue = ToDecimal(100);
            SetTextMask(spinSettings, LoadString(117288));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(116078));
            SetPropertyHeader(definition, LoadString(116110));
            // This is the same pattern as the earlier combo row, with a different resource key and
            // therefore a different item list.
            comboSettings = new ComboBoxEditSettings();
            SetLookUpSettingsItemsSource(comboSettings, FindElementResource(this, LoadString(116122)));
            comboSettings.IsTextEditable = false;
            SetPropertyEditSettings(definition, comboSettings);
            SetPropertyDescription(definition, LoadString(120564));
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(1148));
            SetPropertyHeader(definition, LoadString(81724));
            SetPropertyDescription(definition, LoadString(120604));
            // This is the first of several color rows. Each gets its own PopupColorEditSettings
            // instance rather than sharing one.
            colorSettings = new PopupColorEditSettings();
            SetPropertyEditSettings(definition, colorSettings);
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(1170));
            SetPropertyHeader(definition, LoadString(116236));
            SetPropertyDescription(definition, LoadString(120650));
            colorSettings = new PopupColorEditSettings();
            SetPropertyEditSettings(definition, colorSettings);
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(1202));
            SetPropertyHeader(definition, LoadString(116296));
            SetPropertyDescription(definition, LoadString(120702));
            colorSettings = new PopupColorEditSettings();
            SetPropertyEditSettings(definition, colorSettings);
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(1234));
            SetPropertyHeader(definition, LoadString(75494));
            SetPropertyDescription(definition, LoadString(120754));
            // This editor carries two buttons. The extra ButtonInfo, whose glyph kind is cast from
            // 9, raises OnElementBackModeChanged, while the default button raises
            // OnPictureSelectClick. Typing is disabled, so both buttons are the only way to change
            // the value.
            buttonSettings = new ButtonEditSettings();
            buttonSettings.IsTextEditable = false;
            buttonInfo = new ButtonInfo();
            SetButtonGlyphKind(buttonInfo, (GlyphKind)9);
            AddButtonClickHandler(buttonInfo, new RoutedEventHandler(OnElementBackModeChanged));
            // The extra button is added to the settings' button collection before the settings are
            // attached to the definition.
            AddButtonInfo(GetEditButtons(buttonSettings), buttonInfo);
            AddDefaultButtonClickHandler(buttonSettings, new RoutedEventHandler(OnPictureSelectClick));
            SetPropertyEditSettings(definition, buttonSettings);
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(1268));
            SetPropertyHeader(definition, LoadString(117216));
            SetPropertyDescription(definition, LoadString(120796));
            // This is another independent color editor, built the same way as the three above.
            colorSettings = new PopupColorEditSettings();
            SetPropertyEditSettings(definition, colorSettings);
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(1294));
            SetPropertyHeader(definition, LoadString(117248));
            SetPropertyDescription(definition, LoadString(120818));
            spinSettings = new SpinEditSettings();
            // The range is 0 to 100. The lower bound is written as the literal 0m rather than
            // through ToDecimal, which gives the same value.
            spinSettings.MinValue = 0m;
            spinSettings.MaxValue = ToDecimal(100);
            SetTextMask(spinSettings, LoadString(117288));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(1328));
            spinSettings = new SpinEditSettings();
            spinSettings.MinValue = 0m;
            // The range is 0 to 360, with the same shared mask and display behaviour as the other
            // bounded spin rows.
            spinSettings.MaxValue = ToDecimal(360);
            SetTextMask(spinSettings, LoadString(117288));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyHeader(definition, LoadString(117298));
            SetPropertyDescription(definition, LoadString(120848));
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(9396));
            spinSettings = new SpinEditSettings();
            spinSettings.MinValue = 0m;
            // The range is 0 to 999, again with the mask from 117288 used as the display format.
            spinSettings.MaxValue = ToDecimal(999);
            SetTextMask(spinSettings, LoadString(117288));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyHeader(definition, LoadString(118984));
            SetPropertyDescription(definition, LoadString(120882));
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(117342));
            SetPropertyHeader(definition, LoadString(117396));
            SetPropertyDescription(definition, LoadString(120918));
            // This is a non-editable button row whose default button runs ShowPdfProperties, the
            // same handler signature as the other click handlers here.
            buttonSettings = new ButtonEditSettings();
            buttonSettings.IsTextEditable = false;
            AddDefaultButtonClickHandler(buttonSettings, new RoutedEventHandler(ShowPdfProperties));
            SetPropertyEditSettings(definition, buttonSettings);
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(23180));
            // No MinValue or MaxValue is set. Input is limited only by a maximum length of 5
            // characters and the mask from 115430, and the next row is configured identically.
            spinSettings = new SpinEditSettings();
            SetTextMaxLength(spinSettings, 5);
            SetTextMask(spinSettings, LoadString(115430));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyHeader(definition, LoadString(115566));
            SetPropertyDescription(definition, LoadString(120944));
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(23198));
            spinSettings = new SpinEditSettings();
            // This mirrors the previous row: 5 characters at most, with the same mask shown as the
            // display format.
            SetTextMaxLength(spinSettings, 5);
            SetTextMask(spinSettings, LoadString(115430));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyHeader(definition, LoadString(115606));
            SetPropertyDescription(definition, LoadString(120976));
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(23214));
            spinSettings = new SpinEditSettings();
            // The range is 1 to 3840 under the mask from 117912, which is shared with the
            // following row. Zero is excluded by the lower bound.
            spinSettings.MinValue = ToDecimal(1);
            spinSettings.MaxValue = ToDecimal(3840);
            SetTextMask(spinSettings, LoadString(117912));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyHeader(definition, LoadString(115396));
            SetPropertyDescription(definition, LoadString(121008));
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(23234));
            spinSettings = new SpinEditSettings();
            // This uses the same 1 to 3840 bounds and mask as the row above.
            spinSettings.MinValue = ToDecimal(1);
            spinSettings.MaxValue = ToDecimal(3840);
            SetTextMask(spinSettings, LoadString(117912));
            SetTextMaskUseAsDisplayFormat(spinSettings, true);
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyHeader(definition, LoadString(115532));
            SetPropertyDescription(definition, LoadString(121034));
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            definition = new PropertyDefinition();
            SetPropertyPath(definition, LoadString(2058));
            spinSettings = new SpinEditSettings();
            // This is the only spin row with a negative lower bound and an explicit increment.
            // Each spin step changes the value by 1 within -180 to 180, so stepping from -180 to
            // 180 takes 360 clicks.
            spinSettings.MinValue = ToDecimal(-180);
            spinSettings.MaxValue = ToDecimal(180);
            SetSpinIncrement(spinSettings, decimal.One);
            SetTextMask(spinSettings, LoadString(117972));
            // Here the mask string is also passed separately as the display format, instead of
            // setting the use-mask-as-display-format flag as the other spin rows do.
            SetDisplayFormat(spinSettings, LoadString(117972));
            SetPropertyEditSettings(definition, spinSettings);
            SetPropertyHeader(definition, LoadString(117988));
            SetPropertyDescription(definition, LoadString(121060));
            SetPropertyFlag(definition, true);
            ((Collection<PropertyDefinitionBase>)GetPropertyDefinitions(PropertyElement)).Add(definition);

            // The caller's index is translated into a PdfList position. A negative result means no
            // matching PDF entry.
            pdfIndex = FindPdfIndex(index);

            // Returning here leaves the grid with its full set of rows but no selected object,
            // because it was cleared at the start.
            if (pdfIndex < 0)
                return;

            // The object is bound only after all definitions exist, so the grid builds its editors
            // against the complete row set.
            SetSelectedObject(PropertyElement, PdfList[pdfIndex]);
            // The path loaded from 23022 is the first row's path, so the selection lands on that
            // row after binding.
            SetSelectedPropertyPath(PropertyElement, LoadString(23022));
        }
    }
}
