/*
 * Rebuilds the property grid for one picture gallery module. It detaches the current object,
 * clears the old definitions, and then adds nine definitions in a fixed order. Each definition
 * pairs a path, header and description string with its own editor settings: a text editor, a
 * button editor, a combo box over PictureList, four combo boxes over ButtonList and two spin
 * editors. Only after every row exists does it look up the module by number, bind it and select
 * the first row's path.
 */
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.PropertyGrid;
namespace meltaRo
{
	/// <summary>
	/// MainWindow.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class MainWindow : System.Windows.Window
	{
		/// <summary>
		/// moduleNumber is used only in the final lookup, so the same nine definitions are built
		/// whatever module is asked for, even one that is not found.
		/// </summary>
		private void BuildPictureGalleryModulePropertyGrid(int moduleNumber)
		{
			PropertyDefinition definition;
			TextEditSettings textSettings;
			ButtonEditSettings buttonSettings;
			ComboBoxEditSettings comboSettings;
			ButtonInfo buttonInfo;
			SpinEditSettings spinSettings;
			int index;

			// The selected object is cleared and the definitions emptied before any are added,
			// because Add only appends. Without the clear, each call would stack another nine rows
			// onto the grid.
			SetSelectedObject(PropertyElement, null);
			definition = null;
			ClearPropertyDefinitions(GetPropertyDefinitions(PropertyElement));

			// First row: a text editor limited to 64 characters. Its path string is the same one
			// selected at the end, so this is the row that ends up selected.
			definition = new PropertyDefinition();
			SetPropertyPath(definition, GetString(31230));
			SetPropertyHeader(definition, GetString(116042));
			SetPropertyDescription(definition, GetString(124102));
			textSettings = new TextEditSettings();
			SetTextEditFlag(textSettings, false);
			SetTextMaxLength(textSettings, 64);
			SetPropertyEditSettings(definition, textSettings);
			SetPropertyFlag(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			definition = new PropertyDefinition();
			SetPropertyPath(definition, GetString(124138));
			SetPropertyHeader(definition, GetString(124166));
			SetPropertyDescription(definition, GetString(124178));
			buttonSettings = new ButtonEditSettings();
			// With IsTextEditable false the field cannot be typed into, and the default button's
			// click goes to EditPictureGalleryFiles.
			buttonSettings.IsTextEditable = false;
			AddDefaultButtonClickHandler(buttonSettings, new RoutedEventHandler(EditPictureGalleryFiles));
			SetPropertyEditSettings(definition, buttonSettings);
			PropertyElement.PropertyDefinitions.Add(definition);

			// The value member uses the same string as this definition's path. The chosen
			// PictureList item's member of that name therefore becomes the property's value, while
			// the member named by the display string is what is shown.
			definition = new PropertyDefinition();
			SetPropertyPath(definition, GetString(31384));
			SetPropertyHeader(definition, GetString(75494));
			comboSettings = new ComboBoxEditSettings();
			SetLookUpSettingsItemsSource(comboSettings, PictureList);
			SetLookUpDisplayMember(comboSettings, GetString(44662));
			SetLookUpValueMember(comboSettings, GetString(31384));
			comboSettings.IsTextEditable = false;
			SetPropertyEditSettings(definition, comboSettings);
			SetPropertyDescription(definition, GetString(124204));
			SetPropertyFlag(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			// This is the first of four near-identical blocks that differ only in path, header and
			// description. All four look up ButtonList with the same display and value members.
			definition = new PropertyDefinition();
			SetPropertyPath(definition, GetString(27642));
			SetPropertyHeader(definition, GetString(88160));
			// Each block creates its own ComboBoxEditSettings and ButtonInfo instead of reusing
			// the previous ones.
			comboSettings = new ComboBoxEditSettings();
			SetLookUpSettingsItemsSource(comboSettings, ButtonList);
			SetLookUpDisplayMember(comboSettings, GetString(1036));
			SetLookUpValueMember(comboSettings, GetString(1016));
			comboSettings.IsTextEditable = false;
			// Adds an extra editor button with the Apply glyph next to the dropdown; clicking it
			// calls OnEditorLoaded.
			buttonInfo = new ButtonInfo();
			SetButtonGlyphKind(buttonInfo, GlyphKind.Apply);
			AddButtonClickHandler(buttonInfo, new RoutedEventHandler(OnEditorLoaded));
			AddButtonInfo(GetEditButtons(comboSettings), buttonInfo);
			SetPropertyEditSettings(definition, comboSettings);
			SetPropertyDescription(definition, GetString(124242));
			SetPropertyFlag(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			definition = new PropertyDefinition();
			SetPropertyPath(definition, GetString(27700));
			SetPropertyHeader(definition, GetString(88174));
			comboSettings = new ComboBoxEditSettings();
			SetLookUpSettingsItemsSource(comboSettings, ButtonList);
			SetLookUpDisplayMember(comboSettings, GetString(1036));
			SetLookUpValueMember(comboSettings, GetString(1016));
			comboSettings.IsTextEditable = false;
			buttonInfo = new ButtonInfo();
			SetButtonGlyphKind(buttonInfo, GlyphKind.Apply);
			AddButtonClickHandler(buttonInfo, new RoutedEventHandler(OnEditorLoaded));
			AddButtonInfo(GetEditButtons(comboSettings), buttonInfo);
			SetPropertyEditSettings(definition, comboSettings);
			SetPropertyDescription(definition, GetString(124284));
			SetPropertyFlag(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			definition = new PropertyDefinition();
			SetPropertyPath(definition, GetString(27672));
			SetPropertyHeader(definition, GetString(88188));
			comboSettings = new ComboBoxEditSettings();
			SetLookUpSettingsItemsSource(comboSettings, ButtonList);
			SetLookUpDisplayMember(comboSettings, GetString(1036));
			SetLookUpValueMember(comboSettings, GetString(1016));
			comboSettings.IsTextEditable = false;
			buttonInfo = new ButtonInfo();
			SetButtonGlyphKind(buttonInfo, GlyphKind.Apply);
			AddButtonClickHandler(buttonInfo, new RoutedEventHandler(OnEditorLoaded));
			AddButtonInfo(GetEditButtons(comboSettings), buttonInfo);
			SetPropertyEditSettings(definition, comboSettings);
			SetPropertyDescription(definition, GetString(124326));
			SetPropertyFlag(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			definition = new PropertyDefinition();
			SetPropertyPath(definition, GetString(27736));
			SetPropertyHeader(definition, GetString(88202));
			comboSettings = new ComboBoxEditSettings();
			SetLookUpSettingsItemsSource(comboSettings, ButtonList);
			SetLookUpDisplayMember(comboSettings, GetString(1036));
			SetLookUpValueMember(comboSettings, GetString(1016));
			comboSettings.IsTextEditable = false;
			buttonInfo = new ButtonInfo();
			SetButtonGlyphKind(buttonInfo, GlyphKind.Apply);
			AddButtonClickHandler(buttonInfo, new RoutedEventHandler(OnEditorLoaded));
			AddButtonInfo(GetEditButtons(comboSettings), buttonInfo);
			SetPropertyEditSettings(definition, comboSettings);
			SetPropertyDescription(definition, GetString(124368));
			SetPropertyFlag(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			// Two spin editor rows follow, each limited to 5 characters of input. The mask string
			// is also used as the display format, so values show in the masked form when not being
			// edited.
			definition = new PropertyDefinition();
			SetPropertyPath(definition, GetString(31282));
			spinSettings = new SpinEditSettings();
			SetTextMaxLength(spinSettings, 5);
			SetTextMask(spinSettings, GetString(115430));
			SetTextMaskUseAsDisplayFormat(spinSettings, true);
			SetPropertyEditSettings(definition, spinSettings);
			SetPropertyHeader(definition, GetString(115566));
			SetPropertyDescription(definition, GetString(124412));
			SetPropertyFlag(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			// Same spin settings as the row above, built as a new instance; only the path, header
			// and description differ.
			definition = new PropertyDefinition();
			SetPropertyPath(definition, GetString(31334));
			spinSettings = new SpinEditSettings();
			SetTextMaxLength(spinSettings, 5);
			SetTextMask(spinSettings, GetString(115430));
			SetTextMaskUseAsDisplayFormat(spinSettings, true);
			SetPropertyEditSettings(definition, spinSettings);
			SetPropertyHeader(definition, GetString(115606));
			SetPropertyDescription(definition, GetString(124450));
			SetPropertyFlag(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			// The lookup runs after all definitions are in place. A negative index means no
			// matching module, and the method returns with the rows defined but no object bound,
			// so the grid shows no values.
			index = FindPictureGalleryModuleIndex(moduleNumber);
			if (index < 0)
			{
				return;
			}
			// Binds the found module and then selects the first definition's path. Selecting the
			// path before an object is bound would have nothing to select.
			SetSelectedObject(PropertyElement, PictureGalleryModuleList[index]);
			SetSelectedPropertyPath(PropertyElement, GetString(31230));
		}
	}
}
