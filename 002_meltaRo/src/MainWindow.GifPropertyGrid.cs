/*
 * Rebuilds the property grid rows for one GIF entry and then binds that entry to the grid. It
 * first detaches the grid's current object and clears its definitions. It then appends one
 * PropertyDefinition per row, each pairing a path, header and description taken from GetString
 * with a text, button, combo, colour or spin editor. Finally it looks the entry up in GifList
 * through FindGifIndex and, if found, selects it. PropertyElement and GifList are the shared state
 * this code reads and replaces.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Window = System.Windows.Window;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using DevExpress.Xpf.PropertyGrid;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Docking;
namespace meltaRo
{
    /// <summary>
    ///     MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        private void BuildGifPropertyGrid(int gifId)
        {
            PropertyDefinition ProbDefin;
            TextEditSettings textEditSettings;
            ButtonEditSettings buttonEditSettings;
            ComboBoxEditSettings comboBoxEditSettings;
            PopupColorEditSettings popupColorEditSettings;
            ButtonInfo buttonInfo;
            SpinEditSettings spinEditSettings;
            // The grid is unbound before its definitions are cleared, so the old object is never
            // shown against a half-built definition list; it stays unbound if the id is not found
            // at the end.
            PropertyElement.SelectedObject = null;
            ProbDefin = null;
            // The definition list is rebuilt from scratch on every call, so calling this twice
            // does not duplicate rows. The local editor-settings variables are reused, but each
            // row gets a newly created settings object.
            PropertyElement.PropertyDefinitions.Clear();

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(17294);
            ProbDefin.Header = GetString(116042);
            ProbDefin.Description = GetString(121732);
            textEditSettings = new TextEditSettings();
            // Text row limited to 128 characters. Its path string is used again at the end as the
            // initially selected property path.
            SetTextEditFlag(textEditSettings, false);
            textEditSettings.MaxLength = 128;
            ProbDefin.EditSettings = textEditSettings;
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(17312);
            ProbDefin.Header = GetString(121766);
            ProbDefin.Description = GetString(121784);
            // The text box is not editable, so this value only changes through the ChooseGifFile
            // handler on the default button.
            buttonEditSettings = new ButtonEditSettings();
            buttonEditSettings.IsTextEditable = false;
            buttonEditSettings.DefaultButtonClick += ChooseGifFile;
            ProbDefin.EditSettings = buttonEditSettings;
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(116078);
            ProbDefin.Header = GetString(116110);
            comboBoxEditSettings = new ComboBoxEditSettings();
            // FindResource throws if no resource has this key, so the resource must exist before
            // the grid is built. The combo is not text-editable, so only items from that source
            // can be chosen.
            comboBoxEditSettings.ItemsSource = FindResource(GetString(116122));
            comboBoxEditSettings.IsTextEditable = false;
            ProbDefin.EditSettings = comboBoxEditSettings;
            ProbDefin.Description = GetString(121804);
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(1148);
            ProbDefin.Header = GetString(81724);
            ProbDefin.Description = GetString(121848);
            // This row and the next two use the same colour-picker setup; each gets its own
            // PopupColorEditSettings instance rather than sharing one.
            popupColorEditSettings = new PopupColorEditSettings();
            ProbDefin.EditSettings = popupColorEditSettings;
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(1170);
            ProbDefin.Header = GetString(116236);
            ProbDefin.Description = GetString(121898);
            popupColorEditSettings = new PopupColorEditSettings();
            ProbDefin.EditSettings = popupColorEditSettings;
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(1202);
            ProbDefin.Header = GetString(116296);
            ProbDefin.Description = GetString(121954);
            popupColorEditSettings = new PopupColorEditSettings();
            ProbDefin.EditSettings = popupColorEditSettings;
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(1234);
            ProbDefin.Header = GetString(75494);
            ProbDefin.Description = GetString(122010);
            // This row has two buttons. The default button calls OnPictureSelectClick. The extra
            // button added below, shown with a minus glyph, calls OnElementBackModeChanged. Typing
            // is disabled, so these handlers are the only way to change the value.
            buttonEditSettings = new ButtonEditSettings();
            buttonEditSettings.IsTextEditable = false;
            buttonInfo = new ButtonInfo();
            buttonInfo.GlyphKind = GlyphKind.Minus;
            buttonInfo.Click += OnElementBackModeChanged;
            buttonEditSettings.Buttons.Add(buttonInfo);
            buttonEditSettings.DefaultButtonClick += OnPictureSelectClick;
            ProbDefin.EditSettings = buttonEditSettings;
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(1268);
            ProbDefin.Header = GetString(117216);
            ProbDefin.Description = GetString(122056);
            popupColorEditSettings = new PopupColorEditSettings();
            ProbDefin.EditSettings = popupColorEditSettings;
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(1294);
            ProbDefin.Header = GetString(117248);
            ProbDefin.Description = GetString(122082);
            // Spin range 0 to 100. The same mask string (117288) is reused by the next two spin
            // rows, whose ranges differ.
            spinEditSettings = new SpinEditSettings();
            spinEditSettings.MinValue = 0M;
            spinEditSettings.MaxValue = 100M;
            spinEditSettings.Mask = GetString(117288);
            spinEditSettings.MaskUseAsDisplayFormat = true;
            ProbDefin.EditSettings = spinEditSettings;
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(1328);
            // Same masked spin setup as the row above, but with a 0 to 360 range.
            spinEditSettings = new SpinEditSettings();
            spinEditSettings.MinValue = 0M;
            spinEditSettings.MaxValue = 360M;
            spinEditSettings.Mask = GetString(117288);
            spinEditSettings.MaskUseAsDisplayFormat = true;
            ProbDefin.EditSettings = spinEditSettings;
            ProbDefin.Header = GetString(117298);
            ProbDefin.Description = GetString(122116);
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(9396);
            // Same masked spin setup again, with a 0 to 999 range.
            spinEditSettings = new SpinEditSettings();
            spinEditSettings.MinValue = 0M;
            spinEditSettings.MaxValue = 999M;
            spinEditSettings.Mask = GetString(117288);
            spinEditSettings.MaskUseAsDisplayFormat = true;
            ProbDefin.EditSettings = spinEditSettings;
            ProbDefin.Header = GetString(118984);
            ProbDefin.Description = GetString(122154);
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(117342);
            ProbDefin.Header = GetString(117396);
            ProbDefin.Description = GetString(122194);
            // Non-editable button row; its default button opens ShowGifProperties rather than
            // changing the value directly.
            buttonEditSettings = new ButtonEditSettings();
            buttonEditSettings.IsTextEditable = false;
            buttonEditSettings.DefaultButtonClick += ShowGifProperties;
            ProbDefin.EditSettings = buttonEditSettings;
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(17338);
            // No MinValue or MaxValue is set here, so the spin range is not limited by these
            // settings. MaxLength caps typed input at five characters, for example 12345. A minus
            // sign uses one of those characters, leaving four digits.
            spinEditSettings = new SpinEditSettings();
            spinEditSettings.MaxLength = 5;
            spinEditSettings.Mask = GetString(115430);
            spinEditSettings.MaskUseAsDisplayFormat = true;
            ProbDefin.EditSettings = spinEditSettings;
            ProbDefin.Header = GetString(115566);
            ProbDefin.Description = GetString(122224);
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(17356);
            // Same unbounded, five-character spin setup as the previous row, with a different
            // path.
            spinEditSettings = new SpinEditSettings();
            spinEditSettings.MaxLength = 5;
            spinEditSettings.Mask = GetString(115430);
            spinEditSettings.MaskUseAsDisplayFormat = true;
            ProbDefin.EditSettings = spinEditSettings;
            ProbDefin.Header = GetString(115606);
            ProbDefin.Description = GetString(122260);
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(17372);
            // Range 1 to 3840, so zero or a negative value cannot be entered. It uses a different
            // mask (117912) from the 0-based spin rows.
            spinEditSettings = new SpinEditSettings();
            spinEditSettings.MinValue = 1M;
            spinEditSettings.MaxValue = 3840M;
            spinEditSettings.Mask = GetString(117912);
            spinEditSettings.MaskUseAsDisplayFormat = true;
            ProbDefin.EditSettings = spinEditSettings;
            ProbDefin.Header = GetString(115396);
            ProbDefin.Description = GetString(122296);
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(17392);
            // Same 1 to 3840 spin setup as the previous row. Its header string (115532) is reused
            // later by the read-only PixelHeight row.
            spinEditSettings = new SpinEditSettings();
            spinEditSettings.MinValue = 1M;
            spinEditSettings.MaxValue = 3840M;
            spinEditSettings.Mask = GetString(117912);
            spinEditSettings.MaskUseAsDisplayFormat = true;
            ProbDefin.EditSettings = spinEditSettings;
            ProbDefin.Header = GetString(115532);
            ProbDefin.Description = GetString(122326);
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            ProbDefin.Path = GetString(2058);
            // The only spin row that is symmetric around zero, from -180 to 180, stepping by 1. It
            // sets Mask and DisplayFormat to the same string instead of using
            // MaskUseAsDisplayFormat.
            spinEditSettings = new SpinEditSettings();
            spinEditSettings.MinValue = -180M;
            spinEditSettings.MaxValue = 180M;
            spinEditSettings.Increment = 1M;
            spinEditSettings.Mask = GetString(117972);
            spinEditSettings.DisplayFormat = GetString(117972);
            ProbDefin.EditSettings = spinEditSettings;
            ProbDefin.Header = GetString(117988);
            ProbDefin.Description = GetString(122356);
            SetPropertyDefinitionFlag(ProbDefin, true);
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            // The path is a literal rather than a GetString value. This row shares its header
            // string (115396) with the editable 1 to 3840 row above.
            ProbDefin.Path = "PixelWidth";
            ProbDefin.Header = GetString(115396);
            ProbDefin.Description = GetString(122382);
            textEditSettings = new TextEditSettings();
            textEditSettings.DisplayFormat = GetString(118518);
            ProbDefin.EditSettings = textEditSettings;
            // Unlike every row above, this one skips SetPropertyDefinitionFlag and is marked
            // read-only directly. The value is shown through DisplayFormat 118518 and cannot be
            // edited in the grid.
            ProbDefin.IsReadOnly = true;
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            ProbDefin = new PropertyDefinition();
            // Read-only counterpart of the PixelWidth row, with the same display format. It shares
            // its header (115532) with the second 1 to 3840 spin row.
            ProbDefin.Path = "PixelHeight";
            ProbDefin.Header = GetString(115532);
            ProbDefin.Description = GetString(122416);
            textEditSettings = new TextEditSettings();
            textEditSettings.DisplayFormat = GetString(118518);
            ProbDefin.EditSettings = textEditSettings;
            ProbDefin.IsReadOnly = true;
            PropertyElement.PropertyDefinitions.Add(ProbDefin);

            // A negative index means the id was not found in GifList. In that case the definitions
            // stay in place but the grid remains unbound, because SelectedObject was set to null
            // at the start.
            int Index = FindGifIndex(gifId);
            if (Index >= 0)
            {
                // The object is bound only after every definition has been added, so the grid
                // resolves each row's path against the finished definition list.
                PropertyElement.SelectedObject = GifList[Index];
                // Selects the same path as the first, 128-character text row, so that row is
                // focused when the grid shows a new entry.
                PropertyElement.SelectedPropertyPath = GetString(17294);
            }
        }
    }
}
