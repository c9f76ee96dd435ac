/*
 * Rebuilds the property grid in MainWindow so it can edit one message board.
 * BuildPropertyDefinitions first detaches any selected object and empties the grid's definitions.
 * It then appends a fixed sequence of definitions, each with a path, a header, a description and
 * usually an editor: text, button, popup colour, spin, combo or password. Many later definitions
 * tie their IsReadOnly state to a binding on a named element. Only after every definition is in
 * place does it look up the board by id and hand it to the grid as the selected object.
 */
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.PropertyGrid;

namespace meltaRo
{
  /// <summary>
  /// Логика взаимодействия для MainWindow.xaml
  /// </summary>
  public partial class MainWindow : Window
  {
    /// <summary>
    /// Called with the id of the board to show. The definitions are rebuilt in full on every call,
    /// whether or not the id matches a board. The id is used only at the end to find the object the
    /// grid displays.
    /// </summary>
    private void BuildPropertyDefinitions(int messageBoardId)
    {
      // One local for each editor kind is declared up front and reassigned for each row. A fresh
      // settings instance is created before it is used again, so no two rows share an editor
      // settings object. The Binding local is the only exception.
      PropertyDefinition definition = null;
      TextEditSettings textSettings;
      ButtonEditSettings buttonSettings;
      PopupColorEditSettings colorSettings;
      SpinEditSettings spinSettings;
      ComboBoxEditSettings comboSettings;
      ButtonInfo buttonInfo;
      Binding binding;
      PasswordBoxEditSettings passwordSettings;

      // The selected object is cleared before the definitions are emptied, so the grid holds no
      // object while its definition list is torn down and refilled. An object is only attached
      // again at the end of the method, if the id is found.
      SetSelectedObject(PropertyElement, null);
      // Every block below only appends, so this clear keeps a second call from adding a duplicate
      // set of rows after the first set.
      ClearPropertyDefinitions(GetPropertyDefinitions(PropertyElement));

      // Each block follows the same steps: create a definition, set its property path, header and
      // description, attach editor settings, set the flag, and append it to PropertyElement.
      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34204));
      SetPropertyHeader(definition, DecryptString(116042));
      SetPropertyDescription(definition, DecryptString(122450));
      textSettings = new TextEditSettings();
      // A plain text editor whose input is capped at 128 characters.
      SetTextEditFlag(textSettings, false);
      SetTextMaxLength(textSettings, 128);
      SetPropertyEditSettings(definition, textSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34240));
      SetPropertyHeader(definition, DecryptString(122480));
      SetPropertyDescription(definition, DecryptString(122494));
      buttonSettings = new ButtonEditSettings();
      // The text cannot be typed in, so the value only changes through ChooseMessageBoardFolder,
      // which runs when the default button is clicked.
      buttonSettings.IsTextEditable = false;
      AddDefaultButtonClickHandler(buttonSettings, new RoutedEventHandler(ChooseMessageBoardFolder));
      SetPropertyEditSettings(definition, buttonSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34878));
      SetPropertyHeader(definition, DecryptString(122520));
      SetPropertyDescription(definition, DecryptString(122532));
      // A popup colour picker is used for this property.
      colorSettings = new PopupColorEditSettings();
      SetPropertyEditSettings(definition, colorSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34898));
      SetPropertyHeader(definition, DecryptString(122552));
      SetPropertyDescription(definition, DecryptString(122564));
      spinSettings = new SpinEditSettings();
      // Spin range 1 to 100. The mask fetched with key 117288 also serves as the display format,
      // and the same key is reused by the later 0–100, 0–360 and 0–999 spins, so they all format
      // alike.
      spinSettings.MinValue = ToDecimal(1);
      spinSettings.MaxValue = ToDecimal(100);
      SetTextMask(spinSettings, DecryptString(117288));
      SetTextMaskUseAsDisplayFormat(spinSettings, true);
      SetPropertyEditSettings(definition, spinSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(116078));
      SetPropertyHeader(definition, DecryptString(116110));
      comboSettings = new ComboBoxEditSettings();
      // The combo's items come from a resource that FindElementResource finds from this window.
      // Text editing is turned off so the value can only be picked from that list. Here the
      // description is set after the editor, unlike most other blocks.
      SetLookUpSettingsItemsSource(comboSettings, FindElementResource(this, DecryptString(116122)));
      comboSettings.IsTextEditable = false;
      SetPropertyEditSettings(definition, comboSettings);
      SetPropertyDescription(definition, DecryptString(122592));
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(1148));
      SetPropertyHeader(definition, DecryptString(81724));
      SetPropertyDescription(definition, DecryptString(122632));
      // A new PopupColorEditSettings is created for this row rather than reusing the one from the
      // earlier colour row.
      colorSettings = new PopupColorEditSettings();
      SetPropertyEditSettings(definition, colorSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(1170));
      SetPropertyHeader(definition, DecryptString(116236));
      SetPropertyDescription(definition, DecryptString(122678));
      colorSettings = new PopupColorEditSettings();
      SetPropertyEditSettings(definition, colorSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(1202));
      SetPropertyHeader(definition, DecryptString(116296));
      SetPropertyDescription(definition, DecryptString(122730));
      colorSettings = new PopupColorEditSettings();
      SetPropertyEditSettings(definition, colorSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(1234));
      SetPropertyHeader(definition, DecryptString(75494));
      SetPropertyDescription(definition, DecryptString(122782));
      // This editor has two buttons. The extra button with the Apply glyph runs
      // OnElementBackModeChanged. The default button runs OnPictureSelectClick. Typing is
      // disabled, so these handlers are the only way to change the value.
      buttonSettings = new ButtonEditSettings();
      buttonSettings.IsTextEditable = false;
      buttonInfo = new ButtonInfo();
      SetButtonGlyphKind(buttonInfo, GlyphKind.Apply);
      AddButtonClickHandler(buttonInfo, new RoutedEventHandler(OnElementBackModeChanged));
      AddButtonInfo(GetEditButtons(buttonSettings), buttonInfo);
      AddDefaultButtonClickHandler(buttonSettings, new RoutedEventHandler(OnPictureSelectClick));
      SetPropertyEditSettings(definition, buttonSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(1268));
      SetPropertyHeader(definition, DecryptString(117216));
      SetPropertyDescription(definition, DecryptString(122824));
      colorSettings = new PopupColorEditSettings();
      SetPropertyEditSettings(definition, colorSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(1294));
      SetPropertyHeader(definition, DecryptString(117248));
      SetPropertyDescription(definition, DecryptString(122846));
      spinSettings = new SpinEditSettings();
      // Unlike the first spin, this one allows zero: its range is 0 to 100.
      spinSettings.MinValue = decimal.Zero;
      spinSettings.MaxValue = ToDecimal(100);
      SetTextMask(spinSettings, DecryptString(117288));
      SetTextMaskUseAsDisplayFormat(spinSettings, true);
      SetPropertyEditSettings(definition, spinSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(1328));
      spinSettings = new SpinEditSettings();
      spinSettings.MinValue = decimal.Zero;
      // Range 0 to 360, with the same mask as the percent-style spins.
      spinSettings.MaxValue = ToDecimal(360);
      SetTextMask(spinSettings, DecryptString(117288));
      SetTextMaskUseAsDisplayFormat(spinSettings, true);
      SetPropertyEditSettings(definition, spinSettings);
      SetPropertyHeader(definition, DecryptString(117298));
      SetPropertyDescription(definition, DecryptString(122876));
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(9396));
      spinSettings = new SpinEditSettings();
      spinSettings.MinValue = decimal.Zero;
      // Range 0 to 999.
      spinSettings.MaxValue = ToDecimal(999);
      SetTextMask(spinSettings, DecryptString(117288));
      SetTextMaskUseAsDisplayFormat(spinSettings, true);
      SetPropertyEditSettings(definition, spinSettings);
      SetPropertyHeader(definition, DecryptString(118984));
      SetPropertyDescription(definition, DecryptString(122910));
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(117342));
      SetPropertyHeader(definition, DecryptString(117396));
      SetPropertyDescription(definition, DecryptString(122946));
      buttonSettings = new ButtonEditSettings();
      buttonSettings.IsTextEditable = false;
      // A button-only row. Clicking the default button calls ShowMessageBoardProperties, and the
      // text cannot be edited directly.
      AddDefaultButtonClickHandler(buttonSettings, new RoutedEventHandler(ShowMessageBoardProperties));
      SetPropertyEditSettings(definition, buttonSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34268));
      spinSettings = new SpinEditSettings();
      // No MinValue or MaxValue is set here, so only the 5-character cap and the mask from key
      // 115430 restrict input. The next block is set up the same way.
      SetTextMaxLength(spinSettings, 5);
      SetTextMask(spinSettings, DecryptString(115430));
      SetTextMaskUseAsDisplayFormat(spinSettings, true);
      SetPropertyEditSettings(definition, spinSettings);
      SetPropertyHeader(definition, DecryptString(115566));
      SetPropertyDescription(definition, DecryptString(122972));
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34304));
      spinSettings = new SpinEditSettings();
      SetTextMaxLength(spinSettings, 5);
      SetTextMask(spinSettings, DecryptString(115430));
      SetTextMaskUseAsDisplayFormat(spinSettings, true);
      SetPropertyEditSettings(definition, spinSettings);
      SetPropertyHeader(definition, DecryptString(115606));
      SetPropertyDescription(definition, DecryptString(123004));
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34338));
      spinSettings = new SpinEditSettings();
      spinSettings.MinValue = ToDecimal(1);
      // Both this spin and the next allow 1 to 3840 and share the mask from key 117912.
      spinSettings.MaxValue = ToDecimal(3840);
      SetTextMask(spinSettings, DecryptString(117912));
      SetTextMaskUseAsDisplayFormat(spinSettings, true);
      SetPropertyEditSettings(definition, spinSettings);
      SetPropertyHeader(definition, DecryptString(115396));
      SetPropertyDescription(definition, DecryptString(123036));
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34376));
      spinSettings = new SpinEditSettings();
      spinSettings.MinValue = ToDecimal(1);
      spinSettings.MaxValue = ToDecimal(3840);
      SetTextMask(spinSettings, DecryptString(117912));
      SetTextMaskUseAsDisplayFormat(spinSettings, true);
      SetPropertyEditSettings(definition, spinSettings);
      SetPropertyHeader(definition, DecryptString(115532));
      SetPropertyDescription(definition, DecryptString(123062));
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(2058));
      spinSettings = new SpinEditSettings();
      // Range −180 to 180 in steps of 1. The same string is given explicitly as both mask and
      // display format, instead of relying on the use-mask-as-display-format flag.
      spinSettings.MinValue = ToDecimal(-180);
      spinSettings.MaxValue = ToDecimal(180);
      SetSpinIncrement(spinSettings, decimal.One);
      SetTextMask(spinSettings, DecryptString(117972));
      SetDisplayFormat(spinSettings, DecryptString(117972));
      SetPropertyEditSettings(definition, spinSettings);
      SetPropertyHeader(definition, DecryptString(117988));
      SetPropertyDescription(definition, DecryptString(123088));
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      // No edit settings are attached, so the grid picks its own editor for this property.
      SetPropertyPath(definition, DecryptString(34416));
      SetPropertyHeader(definition, DecryptString(123110));
      SetPropertyDescription(definition, DecryptString(123122));
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34454));
      SetPropertyHeader(definition, DecryptString(123154));
      SetPropertyDescription(definition, DecryptString(123170));
      textSettings = new TextEditSettings();
      SetTextMaxLength(textSettings, 128);
      // A binding is built from a path, an element name and a BoolInverseConverter. It is attached
      // to the definition's IsReadOnlyProperty, so whether this row can be edited follows a
      // property of that named element.
      binding = new Binding();
      SetBindingPath(binding, new PropertyPath(DecryptString(123194).ToString()));
      SetBindingElementName(binding, DecryptString(115498));
      SetBindingConverter(binding, new BoolInverseConverter());
      SetElementBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, binding);
      SetPropertyEditSettings(definition, textSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34476));
      SetPropertyHeader(definition, DecryptString(123262));
      SetPropertyDescription(definition, DecryptString(123282));
      textSettings = new TextEditSettings();
      SetTextMaxLength(textSettings, 128);
      // The same Binding instance from the block above is reused. This row and the next two become
      // read-only or editable together with the previous one.
      SetElementBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, binding);
      SetPropertyEditSettings(definition, textSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34506));
      SetPropertyHeader(definition, DecryptString(123308));
      SetPropertyDescription(definition, DecryptString(123324));
      textSettings = new TextEditSettings();
      SetTextMaxLength(textSettings, 128);
      SetElementBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, binding);
      SetPropertyEditSettings(definition, textSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34524));
      SetPropertyHeader(definition, DecryptString(123354));
      SetPropertyDescription(definition, DecryptString(123368));
      // A password box editor is used for this property. It is still governed by the shared
      // read-only binding.
      passwordSettings = new PasswordBoxEditSettings();
      SetTextMaxLength(textSettings, 128);
      SetElementBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, binding);
      SetPropertyEditSettings(definition, passwordSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      // This row has neither editor settings nor a read-only binding, so it stays editable
      // whatever the bound element says.
      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34550));
      SetPropertyHeader(definition, DecryptString(123396));
      SetPropertyDescription(definition, DecryptString(123412));
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34570));
      SetPropertyHeader(definition, DecryptString(123454));
      SetPropertyDescription(definition, DecryptString(123480));
      textSettings = new TextEditSettings();
      SetTextMaxLength(textSettings, 128);
      // A new binding replaces the local. It uses a different path but the same element name and
      // converter. Every later block that sets IsReadOnly (ten of them, through the end) picks up
      // this binding rather than the first one.
      binding = new Binding();
      SetBindingPath(binding, new PropertyPath(DecryptString(123518).ToString()));
      SetBindingElementName(binding, DecryptString(115498));
      SetBindingConverter(binding, new BoolInverseConverter());
      SetElementBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, binding);
      SetPropertyEditSettings(definition, textSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34594));
      SetPropertyHeader(definition, DecryptString(123568));
      SetPropertyDescription(definition, DecryptString(123586));
      spinSettings = new SpinEditSettings();
      spinSettings.MinValue = ToDecimal(1);
      // Range 1 to 65535 in steps of 1. The mask from key 118518 is used for both input and
      // display.
      spinSettings.MaxValue = ToDecimal(65535);
      SetSpinIncrement(spinSettings, decimal.One);
      SetTextMask(spinSettings, DecryptString(118518));
      SetDisplayFormat(spinSettings, DecryptString(118518));
      SetElementBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, binding);
      SetPropertyEditSettings(definition, spinSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      // There are no edit settings here, so the grid's own editor applies, but the row still
      // follows the second read-only binding.
      SetPropertyPath(definition, DecryptString(34614));
      SetPropertyHeader(definition, DecryptString(123624));
      SetPropertyDescription(definition, DecryptString(123640));
      SetElementBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, binding);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34670));
      SetPropertyHeader(definition, DecryptString(123672));
      comboSettings = new ComboBoxEditSettings();
      // Its items come from a different window resource than the earlier combo. Free text is
      // disabled, and the row follows the second read-only binding.
      SetLookUpSettingsItemsSource(comboSettings, FindElementResource(this, DecryptString(123688)));
      comboSettings.IsTextEditable = false;
      SetElementBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, binding);
      SetPropertyEditSettings(definition, comboSettings);
      SetPropertyDescription(definition, DecryptString(123748));
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34728));
      SetPropertyHeader(definition, DecryptString(123786));
      SetPropertyDescription(definition, DecryptString(123804));
      // The remaining text rows each get their own 128-character TextEditSettings. All of them
      // take IsReadOnly from the second binding.
      textSettings = new TextEditSettings();
      SetTextMaxLength(textSettings, 128);
      SetElementBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, binding);
      SetPropertyEditSettings(definition, textSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34748));
      SetPropertyHeader(definition, DecryptString(123848));
      SetPropertyDescription(definition, DecryptString(123864));
      // A password editor row, bound for read-only state like its neighbours.
      passwordSettings = new PasswordBoxEditSettings();
      SetTextMaxLength(textSettings, 128);
      SetElementBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, binding);
      SetPropertyEditSettings(definition, passwordSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34776));
      SetPropertyHeader(definition, DecryptString(123906));
      SetPropertyDescription(definition, DecryptString(123918));
      textSettings = new TextEditSettings();
      SetTextMaxLength(textSettings, 128);
      SetElementBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, binding);
      SetPropertyEditSettings(definition, textSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34802));
      SetPropertyHeader(definition, DecryptString(123950));
      SetPropertyDescription(definition, DecryptString(123960));
      textSettings = new TextEditSettings();
      SetTextMaxLength(textSettings, 128);
      SetElementBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, binding);
      SetPropertyEditSettings(definition, textSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34822));
      SetPropertyHeader(definition, DecryptString(123978));
      SetPropertyDescription(definition, DecryptString(123990));
      textSettings = new TextEditSettings();
      SetTextMaxLength(textSettings, 128);
      SetElementBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, binding);
      SetPropertyEditSettings(definition, textSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34844));
      SetPropertyHeader(definition, DecryptString(124046));
      SetPropertyDescription(definition, DecryptString(124056));
      textSettings = new TextEditSettings();
      SetTextMaxLength(textSettings, 128);
      SetElementBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, binding);
      SetPropertyEditSettings(definition, textSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      definition = new PropertyDefinition();
      SetPropertyPath(definition, DecryptString(34860));
      SetPropertyHeader(definition, DecryptString(124074));
      SetPropertyDescription(definition, DecryptString(124086));
      textSettings = new TextEditSettings();
      SetTextMaxLength(textSettings, 128);
      SetElementBinding(definition, PropertyDefinitionBase.IsReadOnlyProperty, binding);
      SetPropertyEditSettings(definition, textSettings);
      SetPropertyFlag(definition, true);
      PropertyElement.PropertyDefinitions.Add(definition);

      // The board is looked up only after all definitions are in place. The returned index is used
      // directly against MessageBoardList.
      int formIndex = FindMessageBoardIndex(messageBoardId);

      // A negative index means no board matched. For example, an unknown id gives −1, the method
      // returns here, and the grid keeps the full set of definitions but no selected object.
      if (formIndex < 0)
        return;

      // Attaching the board now fills all the rows defined above at once.
      SetSelectedObject(PropertyElement, MessageBoardList[formIndex]);
      // The path fetched with key 34204 is the same one given to the first definition, so that
      // first row becomes the selected one in the grid.
      SetSelectedPropertyPath(PropertyElement, DecryptString(34204));
    }
  }
}
