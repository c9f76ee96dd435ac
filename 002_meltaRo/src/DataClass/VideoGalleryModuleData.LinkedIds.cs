namespace meltaRo.DataClass
{
    /// <summary>
    /// Ids linking the video gallery to its video component and to the first, previous, next and
    /// last buttons. Also holds the transition used when paging.
    /// </summary>
    public class VideoGalleryModuleData
    {
        #region VideoGalleryModuleData
        /// <summary>
        /// 视频编号
        /// </summary>
        public int VideoID { get; set; }

        /// <summary>
        /// 第一个触发按钮编号
        /// </summary>
        public int FirstButtonID { get; set; }

        /// <summary>
        /// 上一个触发按钮编号
        /// </summary>
        public int PreviousButtonID { get; set; }

        /// <summary>
        /// 下一个触发按钮编号
        /// </summary>
        public int NextButtonID { get; set; }

        /// <summary>
        /// 最后一个触发按钮编号
        /// </summary>
        public int LastButtonID { get; set; }

        /// <summary>
        /// 上/下一页时镜头切换样式
        /// </summary>
        public int TransitionID { get; set; }
        #endregion
    }
}
