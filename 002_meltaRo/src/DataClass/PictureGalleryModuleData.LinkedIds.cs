namespace meltaRo.DataClass
{
    /// <summary>
    /// Ids linking the gallery to its picture component and to the first, previous, next and last
    /// buttons. Also holds the transition used when paging.
    /// </summary>
    public class PictureGalleryModuleData
    {
        #region PictureData
        /// <summary>
        /// 图片编号
        /// </summary>
        public int PictureID { get; set; }

        /// <summary>
        /// 第一张触发按钮编号
        /// </summary>
        public int FirstButtonID { get; set; }

        /// <summary>
        /// 上一张触发按钮编号
        /// </summary>
        public int PreviousButtonID { get; set; }

        /// <summary>
        /// 下一张触发按钮编号
        /// </summary>
        public int NextButtonID { get; set; }

        /// <summary>
        /// 最后一张触发按钮编号
        /// </summary>
        public int LastButtonID { get; set; }

        /// <summary>
        /// 上/下一页时镜头切换样式
        /// </summary>
        public int TransitionID { get; set; }
        #endregion
    }
}
