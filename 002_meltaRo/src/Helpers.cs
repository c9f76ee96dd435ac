using System.Windows;

namespace meltaRo
{
    /// <summary>
    /// Window helpers shared by the dialogs.
    /// </summary>
    internal static class Helpers
    {
        // Draws the window with the program's DevExpress theme.
        internal static void SetTheme(Window window)
        {
            DevExpress.Xpf.Core.ThemeManager.SetThemeName(window, App.Theme);
        }
    }
}
