using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Bars;

namespace meltaRo
{
    public partial class MainWindow
    {
        // The obfuscator's start-up hook: it did nothing the program relies on.
        internal static void InitializeWindow(MainWindow window)
        {
        }

        // Creates the tables an opened project lacks.
        private void CreateTablesIfMissing()
        {
            ProjectSchema.Apply(App.Connection);
        }

        // Gives a dialog's context-menu items (ContextMenuButtonItemCut/Copy/Paste) the clipboard commands of its text boxes.
        public static void BindContextMenuButtonItemsToTextBox(Window window)
        {
            BindContextMenuButtonItem(window, "ContextMenuButtonItemCut", ApplicationCommands.Cut);
            BindContextMenuButtonItem(window, "ContextMenuButtonItemCopy", ApplicationCommands.Copy);
            BindContextMenuButtonItem(window, "ContextMenuButtonItemPaste", ApplicationCommands.Paste);
        }

        private static void BindContextMenuButtonItem(Window window, string name, ICommand command)
        {
            ((BarItem)window.FindName(name)).Command = command;
        }
    }

    public partial class CustomDXGridLocalizer
    {
        // The obfuscator's start-up hook: it did nothing the program relies on.
        static void InitializeLocalizer(CustomDXGridLocalizer localizer)
        {
        }
    }
}
