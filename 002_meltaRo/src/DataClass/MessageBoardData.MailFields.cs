/*
 * Declares plain auto-properties for a message board's mail recipient address and name, subject,
 * ink color text, ink width and transition ID, with no logic and no change notification.
 */
namespace meltaRo.DataClass
{
    public class MessageBoardData
    {
        public string ToAddress { get; set; }
        public string ToName { get; set; }
        public string Subject { get; set; }
        /// <summary>
        /// 墨水颜色
        /// </summary>
        public string InkColorString { get; set; }
        /// <summary>
        /// 墨水宽度
        /// </summary>
        public int InkWidth { get; set; }
        /// <summary>
        /// 进入Transition
        /// </summary>
        public int TransitionID { get; set; }
    }
}
