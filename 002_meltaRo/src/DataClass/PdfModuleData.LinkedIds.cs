/*
 * Declares auto-properties for a PDF module's linked PDF element, its first/previous/next/last
 * button IDs and its page-turn transition ID.
 */
namespace meltaRo.DataClass
{
    public class PdfModuleData
    {
        public int PdfID { get; set; }
        public int FirstButtonID { get; set; }
        public int PreviousButtonID { get; set; }
        public int NextButtonID { get; set; }
        public int LastButtonID { get; set; }
        /// <summary>
        /// 上/下一页时镜头切换样式
        /// </summary>
        public int TransitionID { get; set; }
    }
}
