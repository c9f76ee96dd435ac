/*
 * Fills the window's DevExpress property grid with editor rows for one entry of ButtonList, so
 * that button's caption, type, label, assignment, optional URL, icons, colours, font and layout
 * numbers can be edited in place. BuildPropertyGrid first detaches the current object and removes
 * every definition. It then adds one PropertyDefinition per property path in display order, each
 * with its own edit settings, and attaches ButtonList[index] last. Several rows carry a ButtonInfo
 * wired to a MainWindow click handler, and the BuilderButton field is overwritten for each of
 * them.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Diagnostics;  // Debugger
using System.Data.SQLite;  // SQLite Data object definitions
using System.Reflection;  // GetMethod
using DevExpress.Xpf.PropertyGrid;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.DocumentViewer;
using System.Windows.Threading;


namespace meltaRo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// index picks the entry in ButtonList. A negative value leaves the grid empty, and any
        /// other value is used directly as a ButtonList position, so it has to be in range.
        /// </summary>
        void BuildPropertyGrid(int index)
        {
            // Each call rebuilds the row list from nothing, so repeated calls for the same or
            // different buttons never pile up duplicate rows.
            PropertyElement.SelectedObject = null;
            PropertyElement.PropertyDefinitions.Clear();

            // A negative index stops here, leaving the grid with no object and no rows.
            if (index < 0) return;

            PropertyDefinition butProp;

            // Caption is shown but cannot be edited, while Tooltip gets no custom edit settings.
            PropertyElement.PropertyDefinitions.Add(new PropertyDefinition { Path = "Caption", IsReadOnly = true });
            PropertyElement.PropertyDefinitions.Add(new PropertyDefinition { Path = "Tooltip" });

            butProp = new PropertyDefinition();
            butProp.Path = "Type";

            // One combo receives all six ButtonTypes values, and after each Add it becomes the
            // Type editor if the button supports that value. Because the same combo is reused, a
            // button supporting only Link still gets the full six-item list. A button supporting
            // none gets no custom editor.
            ComboBoxEditSettings cmbType = new ComboBoxEditSettings();
            cmbType.MaskType = DevExpress.Xpf.Editors.MaskType.RegEx;
            cmbType.Items.Add(ButtonTypes.Bookmark);
            if (ButtonList[index].Supports(ButtonTypes.Bookmark)) butProp.EditSettings = cmbType;
            cmbType.Items.Add(ButtonTypes.Entry);
            if (ButtonList[index].Supports(ButtonTypes.Entry)) butProp.EditSettings = cmbType;
            cmbType.Items.Add(ButtonTypes.FunctionCall);
            if (ButtonList[index].Supports(ButtonTypes.FunctionCall)) butProp.EditSettings = cmbType;
            cmbType.Items.Add(ButtonTypes.Link);
            if (ButtonList[index].Supports(ButtonTypes.Link)) butProp.EditSettings = cmbType;
            cmbType.Items.Add(ButtonTypes.Posting);
            if (ButtonList[index].Supports(ButtonTypes.Posting)) butProp.EditSettings = cmbType;
            cmbType.Items.Add(ButtonTypes.Print);
            if (ButtonList[index].Supports(ButtonTypes.Print)) butProp.EditSettings = cmbType;
            ((PropertyDefinitionBase)butProp).IsReadOnly = true;
            PropertyElement.PropertyDefinitions.Add(butProp);

            butProp = new PropertyDefinition();
            TextEditSettings teEdit = new TextEditSettings();
            teEdit.MaskType = MaskType.RegEx;
            // The mask allows any characters up to 128 of them, so a 129-character label does not
            // match ^.{0,128}$.
            teEdit.Mask = @"^.{0,128}$";
            butProp.Path = "Label";
            butProp.EditSettings = teEdit;
            PropertyElement.PropertyDefinitions.Add(butProp);

            {
                // AssignTo cannot be typed into. It changes only through its button, whose click
                // runs BuilderButton_Click.
                PropertyDefinition aProp = new PropertyDefinition();
                ButtonEditSettings bedAssignTo = new ButtonEditSettings();
                bedAssignTo.IsTextEditable = false;
                aProp.Path = "AssignTo";
                BuilderButton = new ButtonInfo(); // each row its own button, so a click runs only that row's handler
                bedAssignTo.Buttons.Add(BuilderButton);
                // Removing the handler before adding it keeps this ButtonInfo at a single
                // subscription to BuilderButton_Click.
                BuilderButton.Click -= BuilderButton_Click;
                BuilderButton.Click += BuilderButton_Click;
                aProp.EditSettings = bedAssignTo;
                PropertyElement.PropertyDefinitions.Add(aProp);
            }

            // The URL row exists only when TargetWeb is exactly true, so rows after this point sit
            // one place lower for web buttons. Its button runs BuilderBrowse_Click.
            if (ButtonList[index].TargetWeb == true)
            {
                butProp = new PropertyDefinition();
                ButtonEditSettings bedURL = new ButtonEditSettings();
                bedURL.IsTextEditable = false;
                butProp.Path = "URL";
                BuilderButton = new ButtonInfo();
                bedURL.Buttons.Add(BuilderButton);
                BuilderButton.Click -= BuilderBrowse_Click;
                BuilderButton.Click += BuilderBrowse_Click;
                butProp.EditSettings = bedURL;
                PropertyElement.PropertyDefinitions.Add(butProp);
            }


            butProp = new PropertyDefinition();
            // The GlyphKind values are read once and fed into both the IconSelect and the
            // IconSelect16 combos.
            var glyphs = Enum.GetValues(typeof(DevExpress.Xpf.Editors.GlyphKind));
            ComboBoxEditSettings stdLargeGlyph = new ComboBoxEditSettings();
            stdLargeGlyph.MaskType = DevExpress.Xpf.Editors.MaskType.RegEx;
            foreach (DevExpress.Xpf.Editors.GlyphKind g in glyphs)
            {
                stdLargeGlyph.Items.Add(g);   // glyphs is already an array...
            }
            butProp.Path = "IconSelect";
            butProp.EditSettings = stdLargeGlyph;
            PropertyElement.PropertyDefinitions.Add(butProp);
            //----
            butProp = new PropertyDefinition();
            ButtonEditSettings assignIcon = new ButtonEditSettings();
            assignIcon.IsTextEditable = false;
            // IconSelect32 cannot be typed and is set through the BuilderButton_IconFile32Click
            // handler.
            butProp.Path = "IconSelect32";
            BuilderButton = new ButtonInfo();
            assignIcon.Buttons.Add(BuilderButton);
            BuilderButton.Click -= BuilderButton_IconFile32Click;
            BuilderButton.Click += BuilderButton_IconFile32Click;
            butProp.EditSettings = assignIcon;
            PropertyElement.PropertyDefinitions.Add(butProp);

            butProp = new PropertyDefinition();
            ComboBoxEditSettings stdSmallGlyph = new ComboBoxEditSettings();
            stdSmallGlyph.MaskType = DevExpress.Xpf.Editors.MaskType.RegEx;
            foreach (DevExpress.Xpf.Editors.GlyphKind g in glyphs)
            {
                stdSmallGlyph.Items.Add(g);  // glyphs is already a list of dev express supported glyphs
            }
            // IconSelect16 is offered as a combo of every GlyphKind value.
            butProp.Path = "IconSelect16";
            butProp.EditSettings = stdSmallGlyph;
            PropertyElement.PropertyDefinitions.Add(butProp);
            //----
            butProp = new PropertyDefinition();
            assignIcon = new ButtonEditSettings();
            assignIcon.IsTextEditable = false;
            // A second definition with the same IconSelect16 path follows, this one a non-typed
            // button editor whose click runs BuilderButton_IconFile16Click.
            butProp.Path = "IconSelect16";
            BuilderButton = new ButtonInfo();
            assignIcon.Buttons.Add(BuilderButton);
            BuilderButton.Click -= BuilderButton_IconFile16Click;
            BuilderButton.Click += BuilderButton_IconFile16Click;
            butProp.EditSettings = assignIcon;
            PropertyElement.PropertyDefinitions.Add(butProp);

            butProp = new PropertyDefinition();
            // AllowDefaultButton is set on ColorBox, while the TextColor row itself uses a freshly
            // created PopupColorEditSettings.
            ColorBox.AllowDefaultButton = false;
            PopupColorEditSettings colorbox = new PopupColorEditSettings();
            butProp.Path = "TextColor";
            butProp.EditSettings = colorbox;
            PropertyElement.PropertyDefinitions.Add(butProp);

            butProp = new PropertyDefinition();
            butProp.Path = "BackColor";
            ColorBox.AllowDefaultButton = false;
            // BackColor gets its own PopupColorEditSettings instance rather than sharing the one
            // used by TextColor.
            colorbox = new PopupColorEditSettings();
            butProp.EditSettings = colorbox;
            PropertyElement.PropertyDefinitions.Add(butProp);

            butProp = new PropertyDefinition();
            butProp.Path = "TextFont";
            ButtonEditSettings fontbuttons = new ButtonEditSettings(); // add a button to show the font
            fontbuttons.IsTextEditable = false;
            BuilderButton = new ButtonInfo();
            fontbuttons.Buttons.Add(BuilderButton);
            BuilderButton.Click -= BuilderButton_Click;
            BuilderButton.Click += BuilderButton_Click;
            // TextFont is edited through a non-typed font editor, which is the settings object
            // this row actually receives.
            FontEditSettings frm = new FontEditSettings();
            frm.IsTextEditable = false;
            butProp.EditSettings = frm;
            PropertyElement.PropertyDefinitions.Add(butProp);

            butProp = new PropertyDefinition();
            butProp.Path = "TextMargin";
            // With IsFloatValue false the spin editor takes whole numbers only. TextMargin runs
            // from 0 to 128 in steps of 1.
            SpinEditSettings se = new SpinEditSettings();
            se.IsFloatValue = false;
            se.MinValue = 0; se.MaxValue = 128;
            se.Increment = 1;
            butProp.EditSettings = se;
            PropertyElement.PropertyDefinitions.Add(butProp);

            butProp = new PropertyDefinition();
            butProp.Path = "TextSize";
            // TextSize steps by 5 between 1 and 3840, so a size of 10 spins up to 15.
            se = new SpinEditSettings();
            se.IsFloatValue = false;
            se.MinValue = 1; se.MaxValue = 3840;
            se.Increment = 5;
            butProp.EditSettings = se;
            PropertyElement.PropertyDefinitions.Add(butProp);

            butProp = new PropertyDefinition();
            butProp.Path = "Rise";
            // Rise, Span and Run all use the same whole-number range of 0 to 100 in steps of 1.
            se = new SpinEditSettings();
            se.IsFloatValue = false;
            se.MinValue = 0; se.MaxValue = 100;
            se.Increment = 1;
            butProp.EditSettings = se;
            PropertyElement.PropertyDefinitions.Add(butProp);

            butProp = new PropertyDefinition();
            butProp.Path = "Span";
            se = new SpinEditSettings();
            se.IsFloatValue = false;
            se.MinValue = 0; se.MaxValue = 100;
            se.Increment = 1;
            butProp.EditSettings = se;
            PropertyElement.PropertyDefinitions.Add(butProp);


            butProp = new PropertyDefinition();
            butProp.Path = "Run";
            se = new SpinEditSettings();
            se.IsFloatValue = false;
            se.MinValue = 0; se.MaxValue = 100;
            se.Increment = 1;
            butProp.EditSettings = se;
            PropertyElement.PropertyDefinitions.Add(butProp);

            butProp = new PropertyDefinition();
            butProp.Path = "Rotate";
            se = new SpinEditSettings();
            // Rotate accepts fractions between -180 and 180. Four steps of 2.5 from 0 reach 10.
            se.IsFloatValue = true;
            se.MinValue = -180; se.MaxValue = 180;
            se.Increment = 2.5M;
            butProp.EditSettings = se;
            PropertyElement.PropertyDefinitions.Add(butProp);

            butProp = new PropertyDefinition();
            butProp.Path = "Opacity";
            se = new SpinEditSettings();
            // Opacity is a fractional value from 0 to 100 that spins by 1.
            se.IsFloatValue = true;
            se.MinValue = 0; se.MaxValue = 100;
            se.Increment = 1;
            butProp.EditSettings = se;
            PropertyElement.PropertyDefinitions.Add(butProp);


            // The selected button is attached only after every definition has been added, so the
            // grid binds it against the complete row list.
            PropertyElement.SelectedObject = ButtonList[index];


        }
    }
}
