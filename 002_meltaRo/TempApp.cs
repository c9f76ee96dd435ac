// TEMPORARY: stands in for meltaRo.App (src/Source/meltaRo3/src/Tools/App.xaml.cs) until App comes into the build with MainWindow.
// Remove this file (and its Compile line) when App.xaml.cs is compiled.
namespace meltaRo
{
    public partial class App
    {
        public static System.Data.SQLite.SQLiteConnection Connection;
    }
}
