/*
 * Rebuilds the property grid so that it edits one PDF module entry picked by id. It first detaches
 * the current object and removes every existing property definition. It then adds fourteen
 * definitions: a text field, a combo over PdfList, ten combos over ButtonList that each carry a
 * Redo glyph button, and two masked spin editors. Finally it looks up the module, and only if the
 * lookup succeeds does it bind that list entry as the grid's selected object and move the
 * selection to the text field's row.
 */
namespace meltaRo {
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        /// <summary>
        /// The attribute tells the JIT never to inline this method, so it always runs as its own
        /// call frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuildPdfModulePropertyGrid(int moduleId) {
            // These locals are declared once and reassigned block by block. Each block builds a
            // new definition and a new settings object, so no two rows share an editor settings
            // instance.
            DevExpress.Xpf.PropertyGrid.PropertyDefinition definition = default(DevExpress.Xpf.PropertyGrid.PropertyDefinition);
            DevExpress.Xpf.Editors.Settings.TextEditSettings textSettings = default(DevExpress.Xpf.Editors.Settings.TextEditSettings);
            DevExpress.Xpf.Editors.Settings.ComboBoxEditSettings comboSettings = default(DevExpress.Xpf.Editors.Settings.ComboBoxEditSettings);
            DevExpress.Xpf.Editors.ButtonInfo button = default(DevExpress.Xpf.Editors.ButtonInfo);
            DevExpress.Xpf.Editors.Settings.SpinEditSettings spinSettings = default(DevExpress.Xpf.Editors.Settings.SpinEditSettings);
            int moduleIndex = default(int);

            // The old object is detached before the definitions are cleared. If the module lookup
            // below fails, the grid is therefore left with the fresh definitions and no selected
            // object, rather than showing the previously selected entry.
            this.PropertyElement.SelectedObject = null;
            definition = null;
            this.PropertyElement.PropertyDefinitions.Clear();

            // The first row is a plain text editor. Its path string (id 27554) is reused at the
            // end as SelectedPropertyPath, so this is the row that gets selected once a module is
            // bound.
            definition = new DevExpress.Xpf.PropertyGrid.PropertyDefinition();
            definition.Path = GetString(27554);
            definition.Header = GetString(116042);
            definition.Description = GetString(125216);
            textSettings = new DevExpress.Xpf.Editors.Settings.TextEditSettings();
            // SetTextEditOption is applied to the text settings before MaxLength is assigned.
            // SetPropertyOption is called with true on every definition just before it is added to
            // the grid.
            SetTextEditOption(textSettings, false);
            // MaxLength caps typed input at 64 characters. A 65th keystroke is not accepted by the
            // editor.
            textSettings.MaxLength = 64;
            definition.EditSettings = textSettings;
            SetPropertyOption(definition, true);
            this.PropertyElement.PropertyDefinitions.Add(definition);

            // This combo lists PdfList entries. It shows the member named by id 23022 and stores
            // the member named by id 23008, which is the same string used as this row's Path.
            definition = new DevExpress.Xpf.PropertyGrid.PropertyDefinition();
            definition.Path = GetString(23008);
            definition.Header = GetString(114166);
            comboSettings = new DevExpress.Xpf.Editors.Settings.ComboBoxEditSettings();
            comboSettings.ItemsSource = this.PdfList;
            comboSettings.DisplayMember = GetString(23022);
            comboSettings.ValueMember = GetString(23008);
            // IsTextEditable false makes the user pick an existing list item instead of typing
            // free text. The same setting is used by all eleven combos.
            comboSettings.IsTextEditable = false;
            definition.EditSettings = comboSettings;
            definition.Description = GetString(125254);
            SetPropertyOption(definition, true);
            this.PropertyElement.PropertyDefinitions.Add(definition);

            // This is the first of ten nearly identical ButtonList combos. They differ only in
            // Path, Header and Description ids, and all display member 1036 and store member 1016
            // of each ButtonList item.
            definition = new DevExpress.Xpf.PropertyGrid.PropertyDefinition();
            definition.Path = GetString(27642);
            definition.Header = GetString(88160);
            comboSettings = new DevExpress.Xpf.Editors.Settings.ComboBoxEditSettings();
            comboSettings.ItemsSource = this.ButtonList;
            comboSettings.DisplayMember = GetString(1036);
            comboSettings.ValueMember = GetString(1016);
            comboSettings.IsTextEditable = false;
            // Each combo gets its own new ButtonInfo with the Redo glyph. It is added to that
            // combo's Buttons collection and appears beside the dropdown.
            button = new DevExpress.Xpf.Editors.ButtonInfo();
            button.GlyphKind = DevExpress.Xpf.Editors.GlyphKind.Redo;
            // All ten buttons subscribe the same OnEditorLoaded handler. Any distinction between
            // rows must therefore come from the event's sender or arguments.
            button.Click += new System.Windows.RoutedEventHandler(this.OnEditorLoaded);
            comboSettings.Buttons.Add(button);
            definition.EditSettings = comboSettings;
            definition.Description = GetString(125270);
            SetPropertyOption(definition, true);
            this.PropertyElement.PropertyDefinitions.Add(definition);

            // The second ButtonList combo repeats the first block with path id 27700, header id
            // 88174 and description id 125308.
            definition = new DevExpress.Xpf.PropertyGrid.PropertyDefinition();
            definition.Path = GetString(27700);
            definition.Header = GetString(88174);
            comboSettings = new DevExpress.Xpf.Editors.Settings.ComboBoxEditSettings();
            comboSettings.ItemsSource = this.ButtonList;
            comboSettings.DisplayMember = GetString(1036);
            comboSettings.ValueMember = GetString(1016);
            comboSettings.IsTextEditable = false;
            button = new DevExpress.Xpf.Editors.ButtonInfo();
            button.GlyphKind = DevExpress.Xpf.Editors.GlyphKind.Redo;
            button.Click += new System.Windows.RoutedEventHandler(this.OnEditorLoaded);
            comboSettings.Buttons.Add(button);
            definition.EditSettings = comboSettings;
            definition.Description = GetString(125308);
            SetPropertyOption(definition, true);
            this.PropertyElement.PropertyDefinitions.Add(definition);

            definition = new DevExpress.Xpf.PropertyGrid.PropertyDefinition();
            definition.Path = GetString(27672);
            definition.Header = GetString(88188);
            comboSettings = new DevExpress.Xpf.Editors.Settings.ComboBoxEditSettings();
            comboSettings.ItemsSource = this.ButtonList;
            comboSettings.DisplayMember = GetString(1036);
            comboSettings.ValueMember = GetString(1016);
            comboSettings.IsTextEditable = false;
            button = new DevExpress.Xpf.Editors.ButtonInfo();
            button.GlyphKind = DevExpress.Xpf.Editors.GlyphKind.Redo;
            button.Click += new System.Windows.RoutedEventHandler(this.OnEditorLoaded);
            comboSettings.Buttons.Add(button);
            definition.EditSettings = comboSettings;
            definition.Description = GetString(125346);
            SetPropertyOption(definition, true);
            this.PropertyElement.PropertyDefinitions.Add(definition);

            // From here on the blocks keep the same shape. A change to the ButtonList editor, such
            // as its members or glyph, has to be repeated in each of the ten blocks.
            definition = new DevExpress.Xpf.PropertyGrid.PropertyDefinition();
            definition.Path = GetString(27736);
            definition.Header = GetString(88202);
            comboSettings = new DevExpress.Xpf.Editors.Settings.ComboBoxEditSettings();
            comboSettings.ItemsSource = this.ButtonList;
            comboSettings.DisplayMember = GetString(1036);
            comboSettings.ValueMember = GetString(1016);
            comboSettings.IsTextEditable = false;
            button = new DevExpress.Xpf.Editors.ButtonInfo();
            button.GlyphKind = DevExpress.Xpf.Editors.GlyphKind.Redo;
            button.Click += new System.Windows.RoutedEventHandler(this.OnEditorLoaded);
            comboSettings.Buttons.Add(button);
            definition.EditSettings = comboSettings;
            definition.Description = GetString(125384);
            SetPropertyOption(definition, true);
            this.PropertyElement.PropertyDefinitions.Add(definition);

            definition = new DevExpress.Xpf.PropertyGrid.PropertyDefinition();
            definition.Path = GetString(27764);
            definition.Header = GetString(88362);
            comboSettings = new DevExpress.Xpf.Editors.Settings.ComboBoxEditSettings();
            comboSettings.ItemsSource = this.ButtonList;
            comboSettings.DisplayMember = GetString(1036);
            comboSettings.ValueMember = GetString(1016);
            comboSettings.IsTextEditable = false;
            button = new DevExpress.Xpf.Editors.ButtonInfo();
            button.GlyphKind = DevExpress.Xpf.Editors.GlyphKind.Redo;
            button.Click += new System.Windows.RoutedEventHandler(this.OnEditorLoaded);
            comboSettings.Buttons.Add(button);
            definition.EditSettings = comboSettings;
            definition.Description = GetString(125422);
            SetPropertyOption(definition, true);
            this.PropertyElement.PropertyDefinitions.Add(definition);

            definition = new DevExpress.Xpf.PropertyGrid.PropertyDefinition();
            definition.Path = GetString(27800);
            definition.Header = GetString(88374);
            comboSettings = new DevExpress.Xpf.Editors.Settings.ComboBoxEditSettings();
            comboSettings.ItemsSource = this.ButtonList;
            comboSettings.DisplayMember = GetString(1036);
            comboSettings.ValueMember = GetString(1016);
            comboSettings.IsTextEditable = false;
            button = new DevExpress.Xpf.Editors.ButtonInfo();
            button.GlyphKind = DevExpress.Xpf.Editors.GlyphKind.Redo;
            button.Click += new System.Windows.RoutedEventHandler(this.OnEditorLoaded);
            comboSettings.Buttons.Add(button);
            definition.EditSettings = comboSettings;
            definition.Description = GetString(125466);
            SetPropertyOption(definition, true);
            this.PropertyElement.PropertyDefinitions.Add(definition);

            // The last three ButtonList combos take their headers from a different id range
            // (125510, 125562, 125614) than the earlier seven. Their structure is unchanged.
            definition = new DevExpress.Xpf.PropertyGrid.PropertyDefinition();
            definition.Path = GetString(27840);
            definition.Header = GetString(125510);
            comboSettings = new DevExpress.Xpf.Editors.Settings.ComboBoxEditSettings();
            comboSettings.ItemsSource = this.ButtonList;
            comboSettings.DisplayMember = GetString(1036);
            comboSettings.ValueMember = GetString(1016);
            comboSettings.IsTextEditable = false;
            button = new DevExpress.Xpf.Editors.ButtonInfo();
            button.GlyphKind = DevExpress.Xpf.Editors.GlyphKind.Redo;
            button.Click += new System.Windows.RoutedEventHandler(this.OnEditorLoaded);
            comboSettings.Buttons.Add(button);
            definition.EditSettings = comboSettings;
            definition.Description = GetString(125522);
            SetPropertyOption(definition, true);
            this.PropertyElement.PropertyDefinitions.Add(definition);

            definition = new DevExpress.Xpf.PropertyGrid.PropertyDefinition();
            definition.Path = GetString(27872);
            definition.Header = GetString(125562);
            comboSettings = new DevExpress.Xpf.Editors.Settings.ComboBoxEditSettings();
            comboSettings.ItemsSource = this.ButtonList;
            comboSettings.DisplayMember = GetString(1036);
            comboSettings.ValueMember = GetString(1016);
            comboSettings.IsTextEditable = false;
            button = new DevExpress.Xpf.Editors.ButtonInfo();
            button.GlyphKind = DevExpress.Xpf.Editors.GlyphKind.Redo;
            button.Click += new System.Windows.RoutedEventHandler(this.OnEditorLoaded);
            comboSettings.Buttons.Add(button);
            definition.EditSettings = comboSettings;
            definition.Description = GetString(125574);
            SetPropertyOption(definition, true);
            this.PropertyElement.PropertyDefinitions.Add(definition);

            definition = new DevExpress.Xpf.PropertyGrid.PropertyDefinition();
            definition.Path = GetString(27906);
            definition.Header = GetString(125614);
            comboSettings = new DevExpress.Xpf.Editors.Settings.ComboBoxEditSettings();
            comboSettings.ItemsSource = this.ButtonList;
            comboSettings.DisplayMember = GetString(1036);
            comboSettings.ValueMember = GetString(1016);
            comboSettings.IsTextEditable = false;
            button = new DevExpress.Xpf.Editors.ButtonInfo();
            button.GlyphKind = DevExpress.Xpf.Editors.GlyphKind.Redo;
            button.Click += new System.Windows.RoutedEventHandler(this.OnEditorLoaded);
            comboSettings.Buttons.Add(button);
            definition.EditSettings = comboSettings;
            definition.Description = GetString(125630);
            SetPropertyOption(definition, true);
            this.PropertyElement.PropertyDefinitions.Add(definition);

            // This is the tenth and final ButtonList combo. Its Redo button is wired to
            // OnEditorLoaded like the others.
            definition = new DevExpress.Xpf.PropertyGrid.PropertyDefinition();
            definition.Path = GetString(27942);
            definition.Header = GetString(125676);
            comboSettings = new DevExpress.Xpf.Editors.Settings.ComboBoxEditSettings();
            comboSettings.ItemsSource = this.ButtonList;
            comboSettings.DisplayMember = GetString(1036);
            comboSettings.ValueMember = GetString(1016);
            comboSettings.IsTextEditable = false;
            button = new DevExpress.Xpf.Editors.ButtonInfo();
            button.GlyphKind = DevExpress.Xpf.Editors.GlyphKind.Redo;
            button.Click += new System.Windows.RoutedEventHandler(this.OnEditorLoaded);
            comboSettings.Buttons.Add(button);
            definition.EditSettings = comboSettings;
            definition.Description = GetString(125692);
            SetPropertyOption(definition, true);
            this.PropertyElement.PropertyDefinitions.Add(definition);

            // This is the first of two numeric spin editors. MaxLength 5 limits the typed text to
            // five characters, so 99999 fits but 100000 cannot be entered.
            definition = new DevExpress.Xpf.PropertyGrid.PropertyDefinition();
            definition.Path = GetString(27584);
            spinSettings = new DevExpress.Xpf.Editors.Settings.SpinEditSettings();
            spinSettings.MaxLength = 5;
            // Both spin editors use the mask string with id 115430. MaskUseAsDisplayFormat true
            // applies that mask to the shown value as well as to input.
            spinSettings.Mask = GetString(115430);
            spinSettings.MaskUseAsDisplayFormat = true;
            definition.EditSettings = spinSettings;
            // Header and Description are assigned after EditSettings here, unlike the text row.
            // The order has no effect, because everything is set before the definition is added.
            definition.Header = GetString(115566);
            definition.Description = GetString(125744);
            SetPropertyOption(definition, true);
            this.PropertyElement.PropertyDefinitions.Add(definition);

            // The second spin editor shares the first one's length limit and mask. Only Path,
            // Header and Description differ.
            definition = new DevExpress.Xpf.PropertyGrid.PropertyDefinition();
            definition.Path = GetString(27614);
            spinSettings = new DevExpress.Xpf.Editors.Settings.SpinEditSettings();
            spinSettings.MaxLength = 5;
            spinSettings.Mask = GetString(115430);
            spinSettings.MaskUseAsDisplayFormat = true;
            definition.EditSettings = spinSettings;
            definition.Header = GetString(115606);
            definition.Description = GetString(125784);
            SetPropertyOption(definition, true);
            this.PropertyElement.PropertyDefinitions.Add(definition);

            // FindPdfModuleIndex maps the id to a position in PdfModuleList. This code treats any
            // negative result as not found.
            moduleIndex = FindPdfModuleIndex(moduleId);
            // On a failed lookup the method stops here, with all fourteen definitions built but
            // SelectedObject still null from the start of the method.
            if (moduleIndex < 0) {
                return;
            }
            // Only the lower bound is checked at this call. The index is used directly on
            // PdfModuleList, so FindPdfModuleIndex must return a position valid for that list.
            this.PropertyElement.SelectedObject = this.PdfModuleList[moduleIndex];
            // The path is set after SelectedObject, once the grid has an object whose rows include
            // this path. It focuses the text row that was defined first.
            this.PropertyElement.SelectedPropertyPath = GetString(27554);
        }
    }
}
