namespace meltaRo.DataClass
{
    /// <summary>
    /// Ids linking the web module to its web component and to its home, back, forward, refresh,
    /// scroll and keyboard buttons. Also holds the transition style used on page changes.
    /// </summary>
    public class WebModuleData
    {
        #region WebModuleData
        public int WebID { get; set; }
        /// <summary>
        /// 返回按钮编号
        /// </summary>
        public int HomeButtonID { get; set; }
        /// <summary>
        /// 后退按钮编号
        /// </summary>
        public int GoBackButtonID { get; set; }
        /// <summary>
        /// 前进按钮编号
        /// </summary>
        public int GoForwardButtonID { get; set; }
        /// <summary>
        /// 刷新按钮编号
        /// </summary>
        public int RefreshButtonID { get; set; }
        /// <summary>
        /// 上翻按钮编号
        /// </summary>
        public int ScrollUpButtonID { get; set; }
        /// <summary>
        /// 下翻按钮编号
        /// </summary>
        public int ScrollDownButtonID { get; set; }
        /// <summary>
        /// 键盘按钮编号
        /// </summary>
        public int KeyboardButtonID { get; set; }
        /// <summary>
        /// 上/下一页时镜头切换样式
        /// </summary>
        public int TransitionID { get; set; }
        #endregion

    }
}
