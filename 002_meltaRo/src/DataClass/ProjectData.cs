/*
 * Holds one project's display settings as plain properties over private fields: the home page, the
 * idle page, window size, position and full-screen mode, cursor and context-menu hiding, a
 * scheduled shutdown, and several password strings. Category attributes from System.ComponentModel
 * group the properties for any designer or property grid that reads that metadata. Setting either
 * page ID opens a PageRecord for that ID and copies the page's name into the matching name field,
 * so ID and name stay paired. Some setters raise PropertyChanged with their own property name; the
 * others only store the value.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using FolderCounting;


namespace meltaRo.DataClass
{
    public class ProjectData : IDisposable, INotifyPropertyChanged
    {

        /// <summary>
        /// Dispose has an empty body; the PageRecord opened by each ID setter is closed inside that
        /// setter, so no reader outlives the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
        }

        /// <summary>
        /// Defaults until assigned: page IDs 0 with empty names, window size and position 0, full
        /// screen on, and shutdown, idle page and both hiding options off.
        /// </summary>
        int m_lHomePageID = 0;
        string m_strHomePageName = "";
        /// <summary>
        /// The float literal 0.0f widens to the double 0.0.
        /// </summary>
        double m_lWindowWidth = 0.0f;
        double m_lWindowHeight = 0.0f;
        bool m_bFullScreen = true;
        bool m_bAutoShutdown = false;
        bool m_bEnableIdlePage = false;
        int m_lIdlePageID = 0;
        string m_strIdlePageName = "";
        double m_lWindowLeft = 0.0f;
        double m_lWindowTop = 0.0f;
        /// <summary>
        /// Version and the three password strings start null, not empty, so readers must handle
        /// null until they are set.
        /// </summary>
        string m_strVersion = null;
        string m_strPassword = null;
        string m_strPasswordEntered = null;
        string m_strSPK = null;
        bool m_bHideCursor = false;
        bool m_bHideRightClickMenu = false;
        /// <summary>
        /// new DateTime() equals DateTime.MinValue, midnight of 1 January of year 1, until a
        /// shutdown time is assigned.
        /// </summary>
        DateTime m_ShutdownTime = new DateTime();
        /// <summary>
        /// There is no range check here, so zero or negative idle times are stored as given.
        /// </summary>
        int m_lIdleSeconds = 0;

        [Category("节目")]
        public string Version
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strVersion; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_strVersion = value; }
        }

        [Category("安全")]
        public string Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strPassword; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_strPassword = value; }
        }

        /// <summary>
        /// PasswordEntered and ServerPassphrase carry no Category attribute, so a grid places them
        /// in its default group.
        /// </summary>
        public string PasswordEntered
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strPasswordEntered; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_strPasswordEntered = value; }
        }

        public string ServerPassphrase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strSPK; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_strSPK = value; }
        }

        [Category("播放页")]
        public int HomePageID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_lHomePageID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The name is cleared before the lookup, so an ID with no matching page leaves the
                // name empty instead of keeping the previous page's name.
                m_lHomePageID = value;
                m_strHomePageName = "";
                // Each set creates a new record. ReloadReader is given the new ID, PageName is
                // read only after ReadPageFields returns true, and CloseReaderIfOpen runs after
                // either outcome.
                PageRecord record = new PageRecord();
                record.ReloadReader(m_lHomePageID);
                if (record.ReadPageFields())
                    m_strHomePageName = record.PageName;
                record.CloseReaderIfOpen();
                record = null;
            }
        }

        [Category("播放页")]
        public string HomePageName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strHomePageName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Unlike the ID setter, this path raises PropertyChanged. The name is not checked
                // against HomePageID, so the two can diverge when set directly.
                m_strHomePageName = value;
                // With no subscribers the event field is null, and invoking it would throw; the
                // check skips the call in that case.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("HomePageName"));
            }
        }

        [Category("闲置隐藏")]
        public bool HideCursor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_bHideCursor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_bHideCursor = value; }
        }

        [Category("闲置隐藏")]
        public bool HideRightClickMenu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_bHideRightClickMenu; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_bHideRightClickMenu = value; }
        }

        [Category("展示窗口")]
        public bool FullScreen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_bFullScreen; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // FullScreen, WindowWidth, WindowHeight, AutoShutdown and EnableIdlePage notify on
                // every set, even when the value is unchanged.
                m_bFullScreen = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("FullScreen"));
            }
        }

        [Category("展示窗口")]
        public double WindowWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_lWindowWidth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_lWindowWidth = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("WindowWidth"));
            }
        }

        [Category("展示窗口")]
        public double WindowHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_lWindowHeight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_lWindowHeight = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("WindowHeight"));
            }
        }

        [Category("展示窗口")]
        public double WindowLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_lWindowLeft; }
            // WindowLeft and WindowTop raise no change event, unlike width and height.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_lWindowLeft = value; }
        }

        [Category("展示窗口")]
        public double WindowTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_lWindowTop; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_lWindowTop = value; }
        }

        [Category("自动关机")]
        public bool AutoShutdown
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_bAutoShutdown; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_bAutoShutdown = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("AutoShutdown"));
            }
        }

        [Category("自动关机")]
        public DateTime ShutdownTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ShutdownTime; }
            // The whole DateTime is stored; nothing here separates the time of day from the date.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ShutdownTime = value; }
        }

        [Category("空闲页面")]
        public bool EnableIdlePage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_bEnableIdlePage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_bEnableIdlePage = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("EnableIdlePage"));
            }
        }

        [Category("空闲页面")]
        public int IdlePageID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_lIdlePageID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Works like HomePageID: the name is cleared, looked up through a fresh
                // PageRecord, left empty when no page is read, and set without raising an event.
                m_lIdlePageID = value;
                m_strIdlePageName = "";
                PageRecord record = new PageRecord();
                record.ReloadReader(m_lIdlePageID);
                if (record.ReadPageFields())
                    m_strIdlePageName = record.PageName;
                record.CloseReaderIfOpen();
                record = null;
            }
        }

        [Category("空闲页面")]
        public string IdlePageName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strIdlePageName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_strIdlePageName = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("IdlePageName"));
            }
        }

        [Category("空闲页面")]
        public int IdleSeconds
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_lIdleSeconds; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_lIdleSeconds = value; }
        }


        #region Notify Event

        /// <summary>
        /// Raised only by the setters of HomePageName, FullScreen, WindowWidth, WindowHeight,
        /// AutoShutdown, EnableIdlePage and IdlePageName, each passing its own property name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// The constructor does nothing, so a new instance carries only the field initializer
        /// defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProjectData()
        {
        }
    }
}
