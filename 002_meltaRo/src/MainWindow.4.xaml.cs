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
		private void PopulatePropertyGrid4(int moduleNumber)
		{
			PropertyDefinition definition;
			TextEditSettings textSettings;
			ButtonEditSettings buttonSettings;
			ComboBoxEditSettings comboSettings;
			ButtonInfo buttonInfo;
			SpinEditSettings spinSettings;
			int index;

			SetSelectedObject(PropertyElement, null);
			definition = null;
			ClearPropertyDefinitions(GetPropertyDefinitions(PropertyElement));

			definition = new PropertyDefinition();
			SetPropertyPath(definition, OesurjrXCusgAUc763f(31230));
			SetPropertyHeader(definition, OesurjrXCusgAUc763f(116042));
			SetPropertyDescription(definition, OesurjrXCusgAUc763f(124102));
			textSettings = new TextEditSettings();
			WTRAZ7wchsoir613ahPw(textSettings, false);
			SetTextMaxLength(textSettings, 64);
			SetPropertyEditSettings(definition, textSettings);
			nX83JGwcElfx3C8qKgas(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			definition = new PropertyDefinition();
			SetPropertyPath(definition, OesurjrXCusgAUc763f(124138));
			SetPropertyHeader(definition, OesurjrXCusgAUc763f(124166));
			SetPropertyDescription(definition, OesurjrXCusgAUc763f(124178));
			buttonSettings = new ButtonEditSettings();
			buttonSettings.IsTextEditable = false;
			AddDefaultButtonClickHandler(buttonSettings, new RoutedEventHandler(EditPictureGalleryFiles));
			SetPropertyEditSettings(definition, buttonSettings);
			PropertyElement.PropertyDefinitions.Add(definition);

			definition = new PropertyDefinition();
			SetPropertyPath(definition, OesurjrXCusgAUc763f(31384));
			SetPropertyHeader(definition, OesurjrXCusgAUc763f(75494));
			comboSettings = new ComboBoxEditSettings();
			SetLookUpItemsSource2(comboSettings, PictureList);
			SetLookUpDisplayMember(comboSettings, OesurjrXCusgAUc763f(44662));
			SetLookUpValueMember(comboSettings, OesurjrXCusgAUc763f(31384));
			comboSettings.IsTextEditable = false;
			SetPropertyEditSettings(definition, comboSettings);
			SetPropertyDescription(definition, OesurjrXCusgAUc763f(124204));
			nX83JGwcElfx3C8qKgas(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			definition = new PropertyDefinition();
			SetPropertyPath(definition, OesurjrXCusgAUc763f(27642));
			SetPropertyHeader(definition, OesurjrXCusgAUc763f(88160));
			comboSettings = new ComboBoxEditSettings();
			SetLookUpItemsSource2(comboSettings, ButtonList);
			SetLookUpDisplayMember(comboSettings, OesurjrXCusgAUc763f(1036));
			SetLookUpValueMember(comboSettings, OesurjrXCusgAUc763f(1016));
			comboSettings.IsTextEditable = false;
			buttonInfo = new ButtonInfo();
			SetButtonGlyphKind(buttonInfo, GlyphKind.Apply);
			AddButtonClickHandler(buttonInfo, new RoutedEventHandler(OnEditorLoaded));
			AddButtonInfo(GetEditButtons(comboSettings), buttonInfo);
			SetPropertyEditSettings(definition, comboSettings);
			SetPropertyDescription(definition, OesurjrXCusgAUc763f(124242));
			nX83JGwcElfx3C8qKgas(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			definition = new PropertyDefinition();
			SetPropertyPath(definition, OesurjrXCusgAUc763f(27700));
			SetPropertyHeader(definition, OesurjrXCusgAUc763f(88174));
			comboSettings = new ComboBoxEditSettings();
			SetLookUpItemsSource2(comboSettings, ButtonList);
			SetLookUpDisplayMember(comboSettings, OesurjrXCusgAUc763f(1036));
			SetLookUpValueMember(comboSettings, OesurjrXCusgAUc763f(1016));
			comboSettings.IsTextEditable = false;
			buttonInfo = new ButtonInfo();
			SetButtonGlyphKind(buttonInfo, GlyphKind.Apply);
			AddButtonClickHandler(buttonInfo, new RoutedEventHandler(OnEditorLoaded));
			AddButtonInfo(GetEditButtons(comboSettings), buttonInfo);
			SetPropertyEditSettings(definition, comboSettings);
			SetPropertyDescription(definition, OesurjrXCusgAUc763f(124284));
			nX83JGwcElfx3C8qKgas(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			definition = new PropertyDefinition();
			SetPropertyPath(definition, OesurjrXCusgAUc763f(27672));
			SetPropertyHeader(definition, OesurjrXCusgAUc763f(88188));
			comboSettings = new ComboBoxEditSettings();
			SetLookUpItemsSource2(comboSettings, ButtonList);
			SetLookUpDisplayMember(comboSettings, OesurjrXCusgAUc763f(1036));
			SetLookUpValueMember(comboSettings, OesurjrXCusgAUc763f(1016));
			comboSettings.IsTextEditable = false;
			buttonInfo = new ButtonInfo();
			SetButtonGlyphKind(buttonInfo, GlyphKind.Apply);
			AddButtonClickHandler(buttonInfo, new RoutedEventHandler(OnEditorLoaded));
			AddButtonInfo(GetEditButtons(comboSettings), buttonInfo);
			SetPropertyEditSettings(definition, comboSettings);
			SetPropertyDescription(definition, OesurjrXCusgAUc763f(124326));
			nX83JGwcElfx3C8qKgas(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			definition = new PropertyDefinition();
			SetPropertyPath(definition, OesurjrXCusgAUc763f(27736));
			SetPropertyHeader(definition, OesurjrXCusgAUc763f(88202));
			comboSettings = new ComboBoxEditSettings();
			SetLookUpItemsSource2(comboSettings, ButtonList);
			SetLookUpDisplayMember(comboSettings, OesurjrXCusgAUc763f(1036));
			SetLookUpValueMember(comboSettings, OesurjrXCusgAUc763f(1016));
			comboSettings.IsTextEditable = false;
			buttonInfo = new ButtonInfo();
			SetButtonGlyphKind(buttonInfo, GlyphKind.Apply);
			AddButtonClickHandler(buttonInfo, new RoutedEventHandler(OnEditorLoaded));
			AddButtonInfo(GetEditButtons(comboSettings), buttonInfo);
			SetPropertyEditSettings(definition, comboSettings);
			SetPropertyDescription(definition, OesurjrXCusgAUc763f(124368));
			nX83JGwcElfx3C8qKgas(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			definition = new PropertyDefinition();
			SetPropertyPath(definition, OesurjrXCusgAUc763f(31282));
			spinSettings = new SpinEditSettings();
			SetTextMaxLength(spinSettings, 5);
			SetTextMask(spinSettings, OesurjrXCusgAUc763f(115430));
			SetTextMaskUseAsDisplayFormat(spinSettings, true);
			SetPropertyEditSettings(definition, spinSettings);
			SetPropertyHeader(definition, OesurjrXCusgAUc763f(115566));
			SetPropertyDescription(definition, OesurjrXCusgAUc763f(124412));
			nX83JGwcElfx3C8qKgas(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			definition = new PropertyDefinition();
			SetPropertyPath(definition, OesurjrXCusgAUc763f(31334));
			spinSettings = new SpinEditSettings();
			SetTextMaxLength(spinSettings, 5);
			SetTextMask(spinSettings, OesurjrXCusgAUc763f(115430));
			SetTextMaskUseAsDisplayFormat(spinSettings, true);
			SetPropertyEditSettings(definition, spinSettings);
			SetPropertyHeader(definition, OesurjrXCusgAUc763f(115606));
			SetPropertyDescription(definition, OesurjrXCusgAUc763f(124450));
			nX83JGwcElfx3C8qKgas(definition, true);
			PropertyElement.PropertyDefinitions.Add(definition);

			index = FindPictureGalleryModuleIndex(moduleNumber);
			if (index < 0)
			{
				return;
			}
			SetSelectedObject(PropertyElement, PictureGalleryModuleList[index]);
			SetSelectedPropertyPath(PropertyElement, OesurjrXCusgAUc763f(31230));
		}
	}
}
