/*
 * Rebuilds the shared property grid so it shows and edits one video from VideoList.
 * ShowVideoProperties first empties the grid, then adds one PropertyDefinition per row, each bound
 * to the path, header and description that GetString returns for a numeric key. Each row gets its
 * own editor settings, so ranges and handlers never leak between rows. Only after every row exists
 * is the video looked up by id and made the selected object. Rows are shown in the order they are
 * added.
 */
using System.Windows;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.PropertyGrid;

namespace meltaRo
{
	public partial class MainWindow : Window
	{
        /// <summary>
        /// Call this whenever a different video should appear in the grid; it always rebuilds all
        /// rows rather than updating the existing ones.
        /// </summary>
        private void ShowVideoProperties(int videoId)
        {
            // These four locals are reused for each row; every row assigns a new instance before
            // it uses them, so no settings object is shared by two rows.
            PropertyDefinition PD;
            TextEditSettings TES;
            ButtonEditSettings BES;
            SpinEditSettings SES;

            // The object is detached before the definitions are cleared. If the id lookup at the
            // end fails, the grid keeps new rows but no object, rather than still showing the
            // previous video.
            PropertyElement.SelectedObject = null;
            PropertyElement.PropertyDefinitions.Clear();

            PD = new PropertyDefinition();
            PD.Path = GetString(54482);
            PD.Header = GetString(116042);
            PD.Description = GetString(119220);
            TES = new TextEditSettings();
            // SetTextOption is applied to this text editor only; the later text rows are
            // configured by hand.
            SetTextOption(TES, false);
            TES.MaxLength = 128;
            PD.EditSettings = TES;
            SetPropertyOption(PD, true);
            PropertyElement.PropertyDefinitions.Add(PD);

            PD = new PropertyDefinition();
            PD.Path = GetString(16020);
            PD.Header = GetString(75502);
            PD.Description = GetString(119248);
            BES = new ButtonEditSettings();
            // With typing disabled, the value can change only through the ChooseVideoFile handler
            // on the button.
            BES.IsTextEditable = false;
            // The handler is attached to a settings object created in this call, so clearing the
            // definitions on the next call drops it along with the row.
            BES.DefaultButtonClick += ChooseVideoFile;
            PD.EditSettings = BES;
            SetPropertyOption(PD, true);
            PropertyElement.PropertyDefinitions.Add(PD);

            PD = new PropertyDefinition();
            PD.Path = GetString(54596);
            PD.Header = GetString(119262);
            PD.Description = GetString(119274);
            PD.EditSettings = new CheckEditSettings();
            SetPropertyOption(PD, true);
            PropertyElement.PropertyDefinitions.Add(PD);

            PD = new PropertyDefinition();
            PD.Path = GetString(1268);
            PD.Header = GetString(117216);
            PD.Description = GetString(119296);
            PD.EditSettings = new PopupColorEditSettings();
            SetPropertyOption(PD, true);
            PropertyElement.PropertyDefinitions.Add(PD);

            PD = new PropertyDefinition();
            PD.Path = GetString(1294);
            PD.Header = GetString(117248);
            PD.Description = GetString(119316);
            // Spin values are limited to 0 to 100; this range and the mask must agree for typed
            // input to be accepted.
            SES = new SpinEditSettings();
            SES.MinValue = 0;
            SES.MaxValue = 100;
            SES.Mask = GetString(117288);
            SES.MaskUseAsDisplayFormat = true;
            PD.EditSettings = SES;
            SetPropertyOption(PD, true);
            PropertyElement.PropertyDefinitions.Add(PD);

            PD = new PropertyDefinition();
            PD.Path = GetString(1328);
            SES = new SpinEditSettings();
            SES.MinValue = 0;
            // Same pattern as the row above, but the range is 0 to 360. Setting Header after
            // EditSettings has no effect on the result.
            SES.MaxValue = 360;
            SES.Mask = GetString(117288);
            SES.MaskUseAsDisplayFormat = true;
            PD.EditSettings = SES;
            PD.Header = GetString(117298);
            PD.Description = GetString(119344);
            SetPropertyOption(PD, true);
            PropertyElement.PropertyDefinitions.Add(PD);

            PD = new PropertyDefinition();
            PD.Path = GetString(117342);
            PD.Header = GetString(117396);
            PD.Description = GetString(119376);
            BES = new ButtonEditSettings();
            BES.IsTextEditable = false;
            // This button runs OnVideoEditValueChanged instead of a chooser, and the text still
            // cannot be typed.
            BES.DefaultButtonClick += OnVideoEditValueChanged;
            PD.EditSettings = BES;
            SetPropertyOption(PD, true);
            PropertyElement.PropertyDefinitions.Add(PD);

            PD = new PropertyDefinition();
            PD.Path = GetString(54504);
            SES = new SpinEditSettings();
            // These two spin rows give only a length limit of 5 and no MinValue or MaxValue, so
            // the mask alone shapes what is entered.
            SES.MaxLength = 5;
            SES.Mask = GetString(115430);
            SES.MaskUseAsDisplayFormat = true;
            PD.EditSettings = SES;
            PD.Header = GetString(115566);
            PD.Description = GetString(119400);
            SetPropertyOption(PD, true);
            PropertyElement.PropertyDefinitions.Add(PD);

            PD = new PropertyDefinition();
            PD.Path = GetString(54526);
            SES = new SpinEditSettings();
            SES.MaxLength = 5;
            SES.Mask = GetString(115430);
            SES.MaskUseAsDisplayFormat = true;
            PD.EditSettings = SES;
            PD.Header = GetString(115606);
            PD.Description = GetString(119430);
            SetPropertyOption(PD, true);
            PropertyElement.PropertyDefinitions.Add(PD);

            PD = new PropertyDefinition();
            PD.Path = GetString(54546);
            SES = new SpinEditSettings();
            SES.MinValue = 1;
            // Both size rows accept 1 to 3840, so zero is refused as a value.
            SES.MaxValue = 3840;
            SES.Mask = GetString(117912);
            SES.MaskUseAsDisplayFormat = true;
            PD.EditSettings = SES;
            PD.Header = GetString(115396);
            PD.Description = GetString(119460);
            SetPropertyOption(PD, true);
            PropertyElement.PropertyDefinitions.Add(PD);

            PD = new PropertyDefinition();
            PD.Path = GetString(54570);
            SES = new SpinEditSettings();
            SES.MinValue = 1;
            SES.MaxValue = 3840;
            SES.Mask = GetString(117912);
            SES.MaskUseAsDisplayFormat = true;
            PD.EditSettings = SES;
            PD.Header = GetString(115532);
            PD.Description = GetString(119484);
            SetPropertyOption(PD, true);
            PropertyElement.PropertyDefinitions.Add(PD);

            PD = new PropertyDefinition();
            PD.Path = GetString(2058);
            SES = new SpinEditSettings();
            // This range is symmetric around zero, from -180 to 180. The same string serves as
            // both mask and DisplayFormat instead of MaskUseAsDisplayFormat, and each spin step
            // changes the value by exactly 1.
            SES.MinValue = -180;
            SES.MaxValue = 180;
            SES.Increment = 1m;
            SES.Mask = GetString(117972);
            SES.DisplayFormat = GetString(117972);
            PD.EditSettings = SES;
            PD.Header = GetString(117988);
            PD.Description = GetString(119508);
            SetPropertyOption(PD, true);
            PropertyElement.PropertyDefinitions.Add(PD);

            PD = new PropertyDefinition();
            PD.Path = GetString(81762);
            PD.Header = GetString(115396);
            PD.Description = GetString(119528);
            TES = new TextEditSettings();
            TES.DisplayFormat = GetString(118518);
            PD.EditSettings = TES;
            // The last three rows are read-only and skip SetPropertyOption, so they only display
            // values.
            PD.IsReadOnly = true;
            PropertyElement.PropertyDefinitions.Add(PD);

            PD = new PropertyDefinition();
            PD.Path = GetString(81792);
            PD.Header = GetString(115532);
            PD.Description = GetString(119556);
            TES = new TextEditSettings();
            TES.DisplayFormat = GetString(118518);
            PD.EditSettings = TES;
            PD.IsReadOnly = true;
            PropertyElement.PropertyDefinitions.Add(PD);

            PD = new PropertyDefinition();
            PD.Path = GetString(119584);
            // This row has no EditSettings, so the grid chooses its default editor for the value.
            PD.Header = GetString(119632);
            PD.Description = GetString(119640);
            PD.IsReadOnly = true;
            PropertyElement.PropertyDefinitions.Add(PD);

            int index = FindVideoIndex(videoId);
            // A negative index means the id was not found. The method returns with all rows built
            // and no object selected.
            if (index < 0) return;
            PropertyElement.SelectedObject = VideoList[index];
            // Focus goes to the same path as the first row, so the first editable field is
            // selected.
            PropertyElement.SelectedPropertyPath = GetString(54482);
        }
    }
}
