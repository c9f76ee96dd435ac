/*
 * Stores the module name, button ID and caption of one button; each new instance runs the static
 * startup warm-up and is then handed to InitializeInstance.
 */
namespace ModuleButtons
{
      internal partial class ButtonModuleInfo
    {
        private string moduleName;
        private int buttonId;
        private string caption;
        public string ModuleName { get => moduleName; set => moduleName = value; }
        public int ButtonID { get => buttonId; set => buttonId= value; }
        public string GetCaption()
        {
            return caption;
        }
        public void SetCaption(string e)
        {
            caption = e;
        }

        public ButtonModuleInfo()
        {
            // The warm-up runs before InitializeInstance on every construction.
            RunStartup();
            InitializeInstance(this);
        }

        /// <summary>
        /// These return constants and read no instance state.
        /// </summary>
        internal static bool IsEnabled()
        {
            return true;
        }

        internal static bool IsDisabled()
        {
            return false;
        }

        internal static void RunStartup()
        {
            Startup.Bootstrapper.WarmUp();
        }
    }
}
