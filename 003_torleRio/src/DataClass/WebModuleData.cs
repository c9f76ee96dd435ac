/*
 * Holds the layout of a web module as plain data. It stores its page and transition, a web ID, the
 * IDs of its home, navigation, refresh, scroll and keyboard buttons, and its left and top
 * position. The class only stores these IDs and does no lookup itself.
 */
namespace torleRio.DataClass
{
    public class WebModuleData
    {
        public int WebModuleID { get; set; } = 0;
        public string WebModuleName { get; set; } = string.Empty;
        public int PageID { get; set; } = 0;
        public int TransitionID { get; set; } = 0;
        public int WebID { get; set; } = 0;
        /// <summary>
        /// Button references are plain integer IDs that stay 0 unless they are assigned.
        /// </summary>
        public int HomeButtonID { get; set; } = 0;
        public int GoBackButtonID { get; set; } = 0;
        public int GoForwardButtonID { get; set; } = 0;
        public int RefreshButtonID { get; set; } = 0;
        public int ScrollUpButtonID { get; set; } = 0;
        public int ScrollDownButtonID { get; set; } = 0;
        public int KeyboardButtonID { get; set; } = 0;
        public double WebModuleLeft { get; set; } = 0;
        public double WebModuleTop { get; set; } = 0;
    }
}
