/*
 * Fills the DevExpress property grid with editors for one video gallery module and then binds that
 * module to it. BuildVideoGalleryModulePropertyGrid empties the grid, adds nine property
 * definitions in a fixed order, and only then looks up the module by id through
 * FindVideoGalleryModuleIndex and sets it as the selected object. Two helpers build editor
 * settings: CreateButtonListSettings makes a read-only combo box over ButtonList with an extra
 * button, used for four rows, and CreateMaskedSpinSettings makes a masked spin editor, used for
 * two rows.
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
    /// 
    public partial class MainWindow : Window
    {
        private void BuildVideoGalleryModulePropertyGrid(int moduleId)
        {
            PropertyDefinition propertyDefinition;

            {
                // The previous selection and every definition are dropped first, so each call
                // starts from an empty grid and repeated calls for different modules do not pile
                // up duplicate rows.
                PropertyElement.SelectedObject = null;
                propertyDefinition = null;
                PropertyElement.PropertyDefinitions.Clear();

                {
                    // The first row uses a text editor capped at 64 characters; its path string is
                    // reused at the end to focus this row.
                    propertyDefinition = new PropertyDefinition
                    {
                        Path = DecryptString(57784),
                        Header = DecryptString(116042),
                        Description = DecryptString(124488)
                    };

                    TextEditSettings settings = new TextEditSettings();
                    SetTextEditFlag(settings, false);
                    settings.MaxLength = 64;
                    propertyDefinition.EditSettings = settings;

                    // SetPropertyFlag is called with true on every definition except the file-list
                    // row below.
                    SetPropertyFlag(propertyDefinition, true);
                    PropertyElement.PropertyDefinitions.Add(propertyDefinition);
                }
                {
                    propertyDefinition = new PropertyDefinition
                    {
                        Path = DecryptString(124138),
                        Header = DecryptString(124526),
                        Description = DecryptString(124540)
                    };

                    // The text cannot be typed, so this row's value is changed only through
                    // EditVideoGalleryFiles when the default button is clicked; a new settings
                    // object, and so a new handler subscription, is made on each rebuild.
                    ButtonEditSettings settings = new ButtonEditSettings();
                    settings.IsTextEditable = false;
                    settings.DefaultButtonClick += EditVideoGalleryFiles;
                    propertyDefinition.EditSettings = settings;

                    PropertyElement.PropertyDefinitions.Add(propertyDefinition);
                }
                {
                    propertyDefinition = new PropertyDefinition
                    {
                        Path = DecryptString(54464),
                        Header = DecryptString(75502),
                        Description = DecryptString(124568)
                    };

                    // The combo lists VideoList, and its ValueMember is the same string as this
                    // row's Path, so the value stored is the item member with that same name.
                    ComboBoxEditSettings settings = new ComboBoxEditSettings();
                    settings.ItemsSource = VideoList;
                    settings.DisplayMember = DecryptString(54482);
                    settings.ValueMember = DecryptString(54464);
                    settings.IsTextEditable = false;
                    propertyDefinition.EditSettings = settings;

                    SetPropertyFlag(propertyDefinition, true);
                    PropertyElement.PropertyDefinitions.Add(propertyDefinition);
                }
                {
                    // Each of these four rows gets its own settings object from
                    // CreateButtonListSettings instead of one shared instance.
                    propertyDefinition = new PropertyDefinition
                    {
                        Path = DecryptString(27642),
                        Header = DecryptString(88160),
                        Description = DecryptString(124608)
                    };
                    propertyDefinition.EditSettings = CreateButtonListSettings();

                    SetPropertyFlag(propertyDefinition, true);
                    PropertyElement.PropertyDefinitions.Add(propertyDefinition);
                }
                {
                    propertyDefinition = new PropertyDefinition
                    {
                        Path = DecryptString(27700),
                        Header = DecryptString(88174),
                        Description = DecryptString(124652)
                    };
                    propertyDefinition.EditSettings = CreateButtonListSettings();

                    SetPropertyFlag(propertyDefinition, true);
                    PropertyElement.PropertyDefinitions.Add(propertyDefinition);
                }
                {
                    propertyDefinition = new PropertyDefinition
                    {
                        Path = DecryptString(27672),
                        Header = DecryptString(88188),
                        Description = DecryptString(124696)
                    };
                    propertyDefinition.EditSettings = CreateButtonListSettings();

                    SetPropertyFlag(propertyDefinition, true);
                    PropertyElement.PropertyDefinitions.Add(propertyDefinition);
                }
                {
                    propertyDefinition = new PropertyDefinition
                    {
                        Path = DecryptString(27736),
                        Header = DecryptString(88202),
                        Description = DecryptString(124740)
                    };
                    propertyDefinition.EditSettings = CreateButtonListSettings();

                    SetPropertyFlag(propertyDefinition, true);
                    PropertyElement.PropertyDefinitions.Add(propertyDefinition);
                }
                {
                    // Header and description are set after the editor here, which changes nothing
                    // because the definition is not added to the grid until the end of the block.
                    propertyDefinition = new PropertyDefinition
                    {
                        Path = DecryptString(57832)
                    };
                    propertyDefinition.EditSettings = CreateMaskedSpinSettings();
                    propertyDefinition.Header = DecryptString(115566);
                    propertyDefinition.Description = DecryptString(124786);

                    SetPropertyFlag(propertyDefinition, true);
                    PropertyElement.PropertyDefinitions.Add(propertyDefinition);
                }
                {
                    propertyDefinition = new PropertyDefinition
                    {
                        Path = DecryptString(57880)
                    };
                    propertyDefinition.EditSettings = CreateMaskedSpinSettings();
                    propertyDefinition.Header = DecryptString(115606);
                    propertyDefinition.Description = DecryptString(124826);

                    SetPropertyFlag(propertyDefinition, true);
                    PropertyElement.PropertyDefinitions.Add(propertyDefinition);
                }

                // A negative index means no module has this id; for example -1 returns early,
                // leaving the definitions in place but no selected object, so the grid shows rows
                // with nothing bound.
                int index = FindVideoGalleryModuleIndex(moduleId);
                if (index < 0)
                {
                    return;
                }

                PropertyElement.SelectedObject = VideoGalleryModuleList[index];
                // Puts focus on the row whose path matches the first definition, the 64-character
                // text row.
                PropertyElement.SelectedPropertyPath = DecryptString(57784);
            }
        }

        /// <summary>
        /// Builds a read-only combo over ButtonList, showing one member and storing another, so the
        /// bound property holds the value member, not the displayed text.
        /// </summary>
        private ComboBoxEditSettings CreateButtonListSettings()
        {
            ComboBoxEditSettings settings = new ComboBoxEditSettings();
            settings.ItemsSource = ButtonList;
            settings.DisplayMember = DecryptString(1036);
            settings.ValueMember = DecryptString(1016);
            settings.IsTextEditable = false;

            {
                // Every combo from this helper gets one extra button with a Regular glyph whose
                // Click goes to OnEditorLoaded, next to the combo's own dropdown.
                var buttonInfo = new ButtonInfo();
                buttonInfo.GlyphKind = GlyphKind.Regular;
                buttonInfo.Click += OnEditorLoaded;
                settings.Buttons.Add(buttonInfo);
            }

            return settings;
        }

        /// <summary>
        /// Builds a spin editor limited to 5 characters whose mask is also applied when the value
        /// is only displayed, since MaskUseAsDisplayFormat is true; each call returns a new
        /// instance.
        /// </summary>
        private SpinEditSettings CreateMaskedSpinSettings()
        {
            SpinEditSettings settings = new SpinEditSettings();
            settings.MaxLength = 5;
            settings.Mask = DecryptString(115430);
            settings.MaskUseAsDisplayFormat = true;
            return settings;
        }

    }

}
