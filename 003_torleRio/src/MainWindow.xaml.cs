using System;
using System.Data.SQLite;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using torleRio.DataClass;

namespace torleRio
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// Opens the published project beside the player and shows its pages in frmPage.
    /// </summary>
    public partial class MainWindow : Window
    {
        public ProjectData mProject = new ProjectData();

        frmPage mPage;

        DateTime mShutdownAt;

        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Published projects beside the player
            String[] strProjects = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.ssi");
            if (strProjects.Length == 1)
            {
                App.ProjectFile = strProjects[0];
            }
            else if (strProjects.Length > 1)
            {
                frmProjectSelector dlg = new frmProjectSelector();
                dlg.DoLoadProjects(strProjects);
                if (dlg.ShowDialog() != true)
                {
                    this.Close();
                    return;
                }
            }
            if (App.ProjectFile.Length == 0)
            {
                this.Close();
                return;
            }

            // Resource folder: the project path without its extension
            App.ResourceFolder = App.ProjectFile.Substring(0, App.ProjectFile.Length - Path.GetExtension(App.ProjectFile).Length);

            // Open the project
            App.Connection = new SQLiteConnection(@"Data Source=" + App.ProjectFile);
            App.Connection.Open();

            // Load project settings
            TorleRio.Configuration.PlayerSettings settings = new TorleRio.Configuration.PlayerSettings();
            settings.OpenReader();
            settings.LoadSettings();
            settings.CloseReader();
            mProject.SPK = settings.SPK;
            mProject.HomePageID = settings.HomePageID;
            mProject.HideCursor = settings.HideCursor;
            mProject.HideRightClickMenu = settings.HideRightClickMenu;
            mProject.FullScreen = settings.FullScreen;
            mProject.WindowWidth = settings.WindowWidth;
            mProject.WindowHeight = settings.WindowHeight;
            mProject.WindowLeft = settings.WindowLeft;
            mProject.WindowTop = settings.WindowTop;
            mProject.EnableIdlePage = settings.EnableIdlePage;
            mProject.IdlePageID = settings.IdlePageID;
            mProject.IdleSeconds = settings.IdleSeconds;
            mProject.AutoShutdown = settings.AutoShutdown;
            mProject.ShutdownTime = settings.ShutdownTime;

            // Show the page window at the project's size, and its home page
            mPage = new frmPage();
            mPage.Owner = this;
            if (mProject.FullScreen)
            {
                mPage.WindowState = WindowState.Maximized;
            }
            else
            {
                mPage.Left = mProject.WindowLeft;
                mPage.Top = mProject.WindowTop;
                mPage.Width = mProject.WindowWidth;
                mPage.Height = mProject.WindowHeight;
            }
            mPage.Show();
            this.Hide();

            if (DoOpenPage(mProject.HomePageID, false))
            {
                frmPage.StartTimer(mPage.idleTimer);
            }

            // Auto shutdown: at the next ShutdownTime of day (today, or tomorrow when it has passed), checked every second
            if (mProject.AutoShutdown)
            {
                mShutdownAt = frmPage.GetNow().Date + mProject.ShutdownTime.TimeOfDay;
                if (!frmPage.IsAfter(mShutdownAt, frmPage.GetNow()))
                    mShutdownAt = mShutdownAt.AddDays(1);
                new DispatcherTimer(TimeSpan.FromSeconds(1), DispatcherPriority.Background, OnShutdownTimerTick, Dispatcher);
            }
        }

        private void OnShutdownTimerTick(object sender, EventArgs e)
        {
            // The player ends once the time of day passes ShutdownTime
            if (frmPage.IsAfter(frmPage.GetNow(), mShutdownAt))
            {
                ((DispatcherTimer)sender).Stop();
                DoExit();
            }
        }

        public bool DoOpenPage(int PageID, bool blnIdlePage)
        {
            // Idle countdown only runs on pages other than the idle page
            return mPage.LoadPage(PageID) && mProject.EnableIdlePage && !blnIdlePage;
        }

        public void DoExit()
        {
            mPage.Close();
            App.Connection.Close();
            this.Close();
        }
    }
}
