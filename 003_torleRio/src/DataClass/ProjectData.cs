/*
 * Holds project-wide settings as a mutable record; System is imported for the DateTime used by
 * ShutdownTime. Each property reads and writes one private field, with no validation or side
 * effects. The settings form groups: identification strings, a home page ID, display flags, window
 * geometry, a timed shutdown pair and an idle-page trio. Flags and the values they govern are
 * stored independently. A caller can set ShutdownTime while AutoShutdown is false, or IdleSeconds
 * while EnableIdlePage is false, and nothing here reconciles them.
 */
using System;

namespace torleRio.DataClass
{
    public class ProjectData
    {
        /// <summary>
        /// Version, Password and SPK are stored exactly as assigned; any of them may be null, which
        /// is also their default.
        /// </summary>
        string version;
        string password;
        string spk;
        /// <summary>
        /// HomePageID, like IdlePageID, is a bare int that defaults to 0; no page lookup happens in
        /// this class.
        /// </summary>
        int homePageID;
        bool hideCursor;
        bool hideRightClickMenu;
        bool fullScreen;
        /// <summary>
        /// All four geometry values default to 0.0. The class does not require width and height to
        /// be positive, and it does not tie them to FullScreen.
        /// </summary>
        double windowWidth;
        double windowHeight;
        double windowLeft;
        double windowTop;

        bool autoShutdown;
        /// <summary>
        /// An unassigned DateTime field holds DateTime.MinValue, so ShutdownTime reads as that
        /// value until it is set.
        /// </summary>
        DateTime shutdownTime;

        bool enableIdlePage;
        int idlePageID;
        /// <summary>
        /// IdleSeconds accepts zero and negative counts and starts at 0, so any lower bound must be
        /// enforced by whoever sets it.
        /// </summary>
        int idleSeconds;

        public string Version
        {
            get
            {
                return version;
            }

            set
            {
                version = value;
            }
        }
        public string Password
        {
            get
            {
                return password;
            }

            set
            {
                password = value;
            }
        }

        public string SPK
        {
            get
            {
                return spk;
            }

            set
            {
                spk = value;
            }
        }

        public int HomePageID
        {
            get
            {
                return homePageID;
            }

            set
            {
                homePageID = value;
            }
        }

        public bool HideCursor
        {
            get
            {
                return hideCursor;
            }

            set
            {
                hideCursor = value;
            }
        }
        public bool HideRightClickMenu
        {
            get
            {
                return hideRightClickMenu;
            }

            set
            {
                hideRightClickMenu = value;
            }
        }
        public bool FullScreen
        {
            get
            {
                return fullScreen;
            }

            set
            {
                fullScreen = value;
            }
        }

        public double WindowWidth
        {
            get
            {
                return windowWidth;
            }

            set
            {
                windowWidth = value;
            }
        }
        public double WindowHeight
        {
            get
            {
                return windowHeight;
            }

            set
            {
                windowHeight = value;
            }
        }
        public double WindowLeft
        {
            get
            {
                return windowLeft;
            }

            set
            {
                windowLeft = value;
            }
        }
        public double WindowTop
        {
            get
            {
                return windowTop;
            }

            set
            {
                windowTop = value;
            }
        }

        public bool AutoShutdown
        {
            get
            {
                return autoShutdown;
            }

            set
            {
                autoShutdown = value;
            }
        }
        public DateTime ShutdownTime
        {
            get
            {
                return shutdownTime;
            }

            set
            {
                shutdownTime = value;
            }
        }

        public bool EnableIdlePage
        {
            get
            {
                return enableIdlePage;
            }

            set
            {
                enableIdlePage = value;
            }
        }
        public int IdlePageID
        {
            get
            {
                return idlePageID;
            }
            set
            {
                idlePageID = value;
            }
        }
        public int IdleSeconds
        {
            get
            {
                return idleSeconds;
            }

            set
            {
                idleSeconds = value;
            }
        }
    }
}
