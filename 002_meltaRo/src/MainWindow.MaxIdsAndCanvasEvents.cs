/*
 * Finds the highest ID in each element and module list, and moves the element combo box selection
 * onto an element given by type and ID. Selection and position-change requests are not handled at
 * once: each is queued on the window's Dispatcher and guarded by a flag. For selection,
 * isRegistered is cleared before queuing and set again only by SelectMatchingElement, so requests
 * that arrive while one is still queued are dropped. Position changes use IsRefreshPending the
 * same way, but the queued call does not set the flag again.
 */
#pragma warning disable 1591

namespace meltaRo
{
    using System.Management;
    using System.Windows.Markup;
    using System.Windows.Threading;

    /// <summary>
    ///     Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : IComponentConnector
    {
        #region MaxValues

        /// <summary>
        /// Walks VideoList and keeps the largest ID. The getter is called again for each new
        /// maximum. For IDs 3, 7 and 5, max goes 0 → 3 → 7 and then stays, so the result is 7.
        /// </summary>
        private int GetMaxVideoValue()
        {
            // Starting at 0 means an empty list, or one whose IDs are all zero or negative,
            // returns 0.
            int max = 0;
            for (int i = 0; i < VideoList.Count; i++)
                if (GetVideoId(VideoList[i]) > max)
                    max = GetVideoId(VideoList[i]);
            return max;
        }

        /// <summary>
        /// Same scan as GetMaxVideoValue, over WebList; the other Max methods below repeat it for
        /// their own lists and ID getters.
        /// </summary>
        private int GetMaxWebValue()
        {
            int max = 0;
            for (int i = 0; i < WebList.Count; i++)
                if (GetWebId(WebList[i]) > max)
                    max = GetWebId(WebList[i]);
            return max;
        }

        private int GetMaxPdfValue()
        {
            int max = 0;
            for (int i = 0; i < PdfList.Count; i++)
                if (GetPdfId(PdfList[i]) > max)
                    max = GetPdfId(PdfList[i]);
            return max;
        }

        private int GetMaxFlashValue()
        {
            int max = 0;
            for (int i = 0; i < FlashList.Count; i++)
                if (GetFlashId(FlashList[i]) > max)
                    max = GetFlashId(FlashList[i]);
            return max;
        }

        private int GetMaxGifValue()
        {
            int max = 0;
            for (int i = 0; i < GifList.Count; i++)
                if (GetGifId(GifList[i]) > max)
                    max = GetGifId(GifList[i]);
            return max;
        }

        private int GetMaxMessageBoardValue()
        {
            int max = 0;
            for (int i = 0; i < MessageBoardList.Count; i++)
                if (GetMessageBoardId(MessageBoardList[i]) > max)
                    max = GetMessageBoardId(MessageBoardList[i]);
            return max;
        }

        private int GetMaxPictureGalleryValue()
        {
            int max = 0;
            for (int i = 0; i < PictureGalleryModuleList.Count; i++)
                if (GetDataPictureGalleryModuleId(PictureGalleryModuleList[i]) > max)
                    max = GetDataPictureGalleryModuleId(PictureGalleryModuleList[i]);
            return max;
        }

        private int GetMaxVideoGalleryValue()
        {
            int max = 0;
            for (int i = 0; i < VideoGalleryModuleList.Count; i++)
                if (GetVideoGalleryModuleId(VideoGalleryModuleList[i]) > max)
                    max = GetVideoGalleryModuleId(VideoGalleryModuleList[i]);
            return max;
        }

        private int GetMaxWebModuleValue()
        {
            int max = 0;
            for (int i = 0; i < WebModuleList.Count; i++)
                if (GetWebModuleId(WebModuleList[i]) > max)
                    max = GetWebModuleId(WebModuleList[i]);
            return max;
        }

        private int GetMaxPdfModuleValue()
        {
            int max = 0;
            for (int i = 0; i < PdfModuleList.Count; i++)
                if (GetPdfModuleId(PdfModuleList[i]) > max)
                    max = GetPdfModuleId(PdfModuleList[i]);
            return max;
        }

        private int GetMaxMessageBoardModuleValue()
        {
            int max = 0;
            for (int i = 0; i < MessageBoardModuleList.Count; i++)
                if (GetMessageBoardModuleId(MessageBoardModuleList[i]) > max)
                    max = GetMessageBoardModuleId(MessageBoardModuleList[i]);
            return max;
        }

        #endregion MaxValues

        /// <summary>
        /// </summary>
        /// <param name="et"></param>
        /// <param name="intElementID"></param>
        public void DoSelectElement(ElementTypes et, int intElementID)
        {
            // A selection is already queued, so this request is dropped rather than stacked.
            if (!isRegistered)
                return;
            // The binding's video flag is true only for Video and is reset to false for every
            // other type.
            if (et == ElementTypes.Video)
                SetElementIsVideo(oMyDataBinding, true);
            else
                SetElementIsVideo(oMyDataBinding, false);
            // Cleared before queuing so later calls return early until SelectMatchingElement runs
            // and sets it back.
            isRegistered = false;
            // Queued at Input priority, so the combo box is updated later on the UI thread and not
            // inside this call.
            this.Dispatcher.BeginInvoke(
                new ProcessUpdateElement(SelectMatchingElement),
                DispatcherPriority.Input, et, intElementID);
        }

        /// <summary>
        /// </summary>
        /// <param name="et"></param>
        /// <param name="intElementID"></param>
        public void DoElementPositionChanged(ElementTypes et, int intElementID)
        {
            // Only one content refresh may be outstanding; calls are ignored until
            // IsRefreshPending is set true again.
            if (!IsRefreshPending)
                return;

            IsRefreshPending = false;

            // Background priority lets input and rendering work run before ApplyElementContent.
            this.Dispatcher.BeginInvoke(new ProcessUpdateElement(ApplyElementContent),
                DispatcherPriority.Background, et, intElementID);
        }

        #region ElementListSelection

        /// <summary>
        /// </summary>
        /// <param name="et"></param>
        /// <param name="intElementID"></param>
        private void SelectMatchingElement(ElementTypes et, int intElementID)
        {
            // The first element whose type and ID both match wins; if none match, the current
            // selection stays as it is.
            for (int i = 0; i < ElementList.Count; i++)
                if (GetElementDataType(ElementList[i]) == et &&
                    GetElementDataId(ElementList[i]) == intElementID)
                {
                    // The position i in ElementList is used directly as the cmbElement index.
                    this.cmbElement.SelectedIndex = i;
                    break;
                }
            // Runs whether or not a match was found, so DoSelectElement accepts requests again.
            isRegistered = true;
        }

        #endregion ElementListSelection
    }
}
#pragma warning restore 1591
