/*
 * Pastes the element held in elementClipboard onto the current page when a DevExpress bar item is
 * clicked. The clipboard supplies a type, a key compared against the current page's id, and an
 * element id. When the key matches the current page, the source is copied from that type's
 * in-memory list. Otherwise it is read through a per-type record object from stored data. Either
 * way a new data object gets a fresh id one above the type's current maximum and the current
 * page's id, it is appended to that type's list, the type's visuals are rebuilt and the page is
 * flagged as changed. A missing source ends in a warning box; otherwise the element selector moves
 * to its last entry unless ButtonDataChanged is set.
 */
using DevExpress.Xpf.Bars;
using System.Windows;
using System.Windows.Media;
using meltaRo.DataClass;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Click handler that performs the paste. Each of the type blocks below compares
        /// ElementType with a different ElementTypes member, so only one can run, and each has a
        /// same-page branch and a cross-page branch. The method writes only to the matching type's
        /// list, to mblnPageDataChanged and, at the end, to cmbElement. The local found chooses
        /// between the warning and the final selection step.
        /// </summary>
        private void HandleItemClick(object sender, ItemClickEventArgs e)
        {
            // A key of -1 marks an empty clipboard. The click then does nothing at all: it shows
            // no warning and leaves the selection alone.
            if (elementClipboard.ElementKey == -1) return;
            // Starts true, so a clipboard type that no block below handles never counts as a miss.
            // It skips the paste and the warning and goes straight to the selection step. Each
            // block that does run overwrites this with its own search or read result.
            bool found = true;

            // Button paste. Every visual field is copied one by one into a new ButtonData rather
            // than reusing the source object, so the source and the copy are separate list entries
            // that can be edited independently.
            if (elementClipboard.ElementType == ElementTypes.Button)
            {
                // The new id is computed before the source is looked up, as one above whatever
                // GetMaxButtonValue returns. For example, a maximum of 7 gives the pasted button
                // the id 8. If the lookup then fails, the id is simply never used.
                int buttonId = GetMaxButtonValue() + 1;
                // ElementKey is compared with the current page's PageID. When they are equal, the
                // copied button should still be in ButtonList, so it is copied from memory without
                // reading stored data.
                if (elementClipboard.ElementKey == currentPage.PageID)
                {
                    // Reset so that the branch counts as a miss unless ButtonList still contains a
                    // button with the copied id. For example, if that button has been removed
                    // since it was copied, the warning at the end is shown.
                    found = false;
                    // Remains null unless the scan below finds a match; it is only read inside the
                    // found branch.
                    ButtonData source = null;
                    // Linear scan over ButtonList comparing ButtonID with the copied element id.
                    for (int i = 0; i < ButtonList.Count; i++)
                    {
                        // Compares against ElementId only; ElementKey has already been matched to
                        // the current page above.
                        if (ButtonList[i].ButtonID == elementClipboard.ElementId)
                        {
                            source = ButtonList[i];
                            found = true;
                            // Stops at the first match, so if two entries ever shared an id, the
                            // earlier one in the list would be the one copied.
                            break;
                        }
                    }
                    // found is true here exactly when source was assigned, so the initializer
                    // below can read source's members without a null check.
                    if (found)
                    {
                        // The new button gets the fresh id and the current page, and every style
                        // field is taken from source. ButtonType is always Link, whatever the
                        // source's type. Left and top are shifted 20 units so the copy does not
                        // cover the original: a source at (100, 50) lands at (120, 70). Width,
                        // height and TransitionID stay the same.
                        ButtonList.Add(new ButtonData()
                        {
                            ButtonID = buttonId,
                            PageID = currentPage.PageID,
                            ButtonName = source.ButtonName,
                            ButtonType = ButtonTypes.Link,
                            LinkToPageID = source.LinkToPageID,
                            BackMode = source.BackMode,
                            BackColor = source.BackColor,
                            GradientColor1 = source.GradientColor1,
                            GradientColor2 = source.GradientColor2,
                            PictureFileName = source.PictureFileName,
                            BorderColor = source.BorderColor,
                            BorderThickness = source.BorderThickness,
                            CornerRadius = source.CornerRadius,
                            BorderShadowEnabled = source.BorderShadowEnabled,
                            BorderShadowDepth = source.BorderShadowDepth,
                            BorderShadowDirection = source.BorderShadowDirection,
                            BorderShadowColor = source.BorderShadowColor,
                            BorderShadowOpacity = source.BorderShadowOpacity,
                            BorderShadowBlurRadius = source.BorderShadowBlurRadius,
                            Text = source.Text,
                            TextColor = source.TextColor,
                            FontName = source.FontName,
                            FontSize = source.FontSize,
                            FontBold = source.FontBold,
                            FontItalic = source.FontItalic,
                            TextShadowEnabled = source.TextShadowEnabled,
                            TextShadowDepth = source.TextShadowDepth,
                            TextShadowDirection = source.TextShadowDirection,
                            TextShadowColor = source.TextShadowColor,
                            TextShadowOpacity = source.TextShadowOpacity,
                            TextShadowBlurRadius = source.TextShadowBlurRadius,
                            ButtonLeft = source.ButtonLeft + 20d,
                            ButtonTop = source.ButtonTop + 20d,
                            ButtonWidth = source.ButtonWidth,
                            ButtonHeight = source.ButtonHeight,
                            TransitionID = source.TransitionID,
                        });
                        // Adding to ButtonList alone changes no visual. The page's button elements
                        // are rebuilt from the list here, so this call has to come after the Add.
                        BuildButtonElements();
                        // Marks the page as modified. It is set only after a successful paste, so
                        // a failed lookup leaves the page's changed state as it was.
                        mblnPageDataChanged = true;
                    }
                }
                else
                {
                    // Cross-page button paste: the source belongs to another page, so its fields
                    // come from a ButtonRecord rather than from ButtonList.
                    var record = new ButtonBuilding.ButtonRecord();
                    // Positions the record on the copied button, passing the element id first and
                    // the source page key second.
                    record.LoadButtonAt(elementClipboard.ElementId, elementClipboard.ElementKey);
                    // ReadButtonFields fills the record's properties, and its boolean result
                    // becomes found. A false result skips the Add and leads to the warning after
                    // all the blocks.
                    found = record.ReadButtonFields();
                    if (found)
                    {
                        // Same field set as the same-page copy, but the stored values need
                        // converting. Colours are strings parsed with WPF's
                        // ColorConverter.ConvertFromString and cast to Color, and BackMode is a
                        // number cast to ElementBackModes. A colour string that ConvertFromString
                        // cannot parse throws at this point. ButtonType is again forced to Link.
                        // The stored position is used without the 20-unit shift, since the copy
                        // lands on a different page from its source.
                        ButtonList.Add(new ButtonData()
                        {
                            ButtonID = buttonId,
                            PageID = currentPage.PageID,
                            ButtonName = record.ButtonName,
                            ButtonType = ButtonTypes.Link,
                            LinkToPageID = record.LinkToPageID,
                            BackMode = (ElementBackModes)record.BackMode,
                            BackColor = (Color)ColorConverter.ConvertFromString(record.BackColor),
                            GradientColor1 = (Color)ColorConverter.ConvertFromString(record.GradientColor1),
                            GradientColor2 = (Color)ColorConverter.ConvertFromString(record.GradientColor2),
                            PictureFileName = record.PictureFileName,
                            BorderColor = (Color)ColorConverter.ConvertFromString(record.BorderColor),
                            BorderThickness = record.BorderThickness,
                            CornerRadius = record.CornerRadius,
                            BorderShadowEnabled = record.BorderShadowEnabled,
                            BorderShadowDepth = record.BorderShadowDepth,
                            BorderShadowDirection = record.BorderShadowDirection,
                            BorderShadowColor = (Color)ColorConverter.ConvertFromString(record.BorderShadowColor),
                            BorderShadowOpacity = record.BorderShadowOpacity,
                            BorderShadowBlurRadius = record.BorderShadowBlurRadius,
                            Text = record.Text,
                            TextColor = (Color)ColorConverter.ConvertFromString(record.TextColor),
                            FontName = record.FontName,
                            FontSize = record.FontSize,
                            FontBold = record.FontBold,
                            FontItalic = record.FontItalic,
                            TextShadowEnabled = record.TextShadowEnabled,
                            TextShadowDepth = record.TextShadowDepth,
                            TextShadowDirection = record.TextShadowDirection,
                            TextShadowColor = (Color)ColorConverter.ConvertFromString(record.TextShadowColor),
                            TextShadowOpacity = record.TextShadowOpacity,
                            TextShadowBlurRadius = record.TextShadowBlurRadius,
                            ButtonLeft = record.ButtonLeft,
                            ButtonTop = record.ButtonTop,
                            ButtonWidth = record.ButtonWidth,
                            ButtonHeight = record.ButtonHeight,
                            TransitionID = record.TransitionID,
                        });
                        // Rebuild after the Add so the copied button becomes visible.
                        BuildButtonElements();
                        // Flag set only when a record was actually read and added.
                        mblnPageDataChanged = true;
                    }
                    // Placed after the if so the record's reader is closed whether the read
                    // succeeded or not.
                    record.CloseReaderIfOpen();
                }
            }

            // Picture paste, with the same same-page / cross-page split as buttons. Pictures have
            // file, border, shadow, geometry and enlarge fields, but no back mode or text fields.
            if (elementClipboard.ElementType == ElementTypes.Picture)
            {
                // One above GetMaxPictureValue; for example, a maximum of 3 gives 4. Each element
                // type takes its new id from its own maximum function.
                int pictureId = GetMaxPictureValue() + 1;
                // Same-page source: copy from PictureList instead of stored data.
                if (elementClipboard.ElementKey == currentPage.PageID)
                {
                    // Counts as a miss unless PictureList still holds the copied PictureID.
                    found = false;
                    PictureData source = null;
                    // First entry whose PictureID equals the copied id is taken as the source.
                    for (int i = 0; i < PictureList.Count; i++)
                    {
                        if (PictureList[i].PictureID == elementClipboard.ElementId)
                        {
                            source = PictureList[i];
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        // Fresh id and current page; every other field, including EnlargeEnabled,
                        // EnlargeScale and EnlargeAnimationDuration, is copied from the source.
                        // PictureFileName is copied as a string, so both entries name the same
                        // image file. Left and top are shifted by 20 each, as with buttons.
                        PictureList.Add(new PictureData()
                        {
                            PictureID = pictureId,
                            PageID = currentPage.PageID,
                            PictureName = source.PictureName,
                            PictureFileName = source.PictureFileName,
                            BorderColor = source.BorderColor,
                            BorderThickness = source.BorderThickness,
                            CornerRadius = source.CornerRadius,
                            BorderShadowEnabled = source.BorderShadowEnabled,
                            BorderShadowDepth = source.BorderShadowDepth,
                            BorderShadowDirection = source.BorderShadowDirection,
                            BorderShadowColor = source.BorderShadowColor,
                            BorderShadowOpacity = source.BorderShadowOpacity,
                            BorderShadowBlurRadius = source.BorderShadowBlurRadius,
                            PictureLeft = source.PictureLeft + 20d,
                            PictureTop = source.PictureTop + 20d,
                            PictureWidth = source.PictureWidth,
                            PictureHeight = source.PictureHeight,
                            EnlargeEnabled = source.EnlargeEnabled,
                            EnlargeScale = source.EnlargeScale,
                            EnlargeAnimationDuration = source.EnlargeAnimationDuration,
                            TransitionID = source.TransitionID,
                        });
                        // Rebuild the picture visuals from PictureList so the copy appears.
                        BuildPictureElements();
                        // Page marked modified only after the picture was added.
                        mblnPageDataChanged = true;
                    }
                }
                else
                {
                    // Cross-page picture: the fields are read through a PictureRecord.
                    var record = new PictureBuilding.PictureRecord();
                    // Unlike the button record, this call takes the source page key first and the
                    // picture id second.
                    record.OpenReaderForPicturePage(elementClipboard.ElementKey, elementClipboard.ElementId);
                    // ReadPictureFields' result decides found and, with it, whether the warning is
                    // shown.
                    found = record.ReadPictureFields();
                    if (found)
                    {
                        // Border colours arrive as strings and are parsed into Color values.
                        // Geometry and TransitionID are copied unchanged, so the picture keeps its
                        // stored position on the new page.
                        PictureList.Add(new PictureData()
                        {
                            PictureID = pictureId,
                            PageID = currentPage.PageID,
                            PictureName = record.PictureName,
                            PictureFileName = record.PictureFileName,
                            BorderColor = (Color)ColorConverter.ConvertFromString(record.BorderColor),
                            BorderThickness = record.BorderThickness,
                            CornerRadius = record.CornerRadius,
                            BorderShadowEnabled = record.BorderShadowEnabled,
                            BorderShadowDepth = record.BorderShadowDepth,
                            BorderShadowDirection = record.BorderShadowDirection,
                            BorderShadowColor = (Color)ColorConverter.ConvertFromString(record.BorderShadowColor),
                            BorderShadowOpacity = record.BorderShadowOpacity,
                            BorderShadowBlurRadius = record.BorderShadowBlurRadius,
                            PictureLeft = record.PictureLeft,
                            PictureTop = record.PictureTop,
                            PictureWidth = record.PictureWidth,
                            PictureHeight = record.PictureHeight,
                            TransitionID = record.TransitionID,
                        });
                        // Same rebuild as the same-page branch, reached only after a successful
                        // read.
                        BuildPictureElements();
                        mblnPageDataChanged = true;
                    }
                    // Closes the picture record's reader on both outcomes of the read.
                    record.CloseReaderIfOpen();
                }
            }

            // Video paste. Videos carry a file name and a LoopPlay flag plus border, shadow and
            // geometry, but no back-mode fields.
            if (elementClipboard.ElementType == ElementTypes.Video)
            {
                // One above GetMaxVideoValue.
                int videoId = GetMaxVideoValue() + 1;
                // Same-page source when the clipboard key equals the current page id.
                if (elementClipboard.ElementKey == currentPage.PageID)
                {
                    // Becomes true only if VideoList still holds the copied VideoID.
                    found = false;
                    VideoData source = null;
                    // Linear scan; the break keeps the first VideoID match.
                    for (int i = 0; i < VideoList.Count; i++)
                    {
                        if (VideoList[i].VideoID == elementClipboard.ElementId)
                        {
                            source = VideoList[i];
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        // Copies file name, LoopPlay, border and shadow styling and size. The
                        // position is offset 20 right and 20 down; for example, (0, 0) becomes
                        // (20, 20). Both entries name the same video file.
                        VideoList.Add(new VideoData()
                        {
                            VideoID = videoId,
                            PageID = currentPage.PageID,
                            VideoName = source.VideoName,
                            VideoFileName = source.VideoFileName,
                            LoopPlay = source.LoopPlay,
                            BorderColor = source.BorderColor,
                            BorderThickness = source.BorderThickness,
                            CornerRadius = source.CornerRadius,
                            BorderShadowEnabled = source.BorderShadowEnabled,
                            BorderShadowDepth = source.BorderShadowDepth,
                            BorderShadowDirection = source.BorderShadowDirection,
                            BorderShadowColor = source.BorderShadowColor,
                            BorderShadowOpacity = source.BorderShadowOpacity,
                            BorderShadowBlurRadius = source.BorderShadowBlurRadius,
                            VideoLeft = source.VideoLeft + 20d,
                            VideoTop = source.VideoTop + 20d,
                            VideoWidth = source.VideoWidth,
                            VideoHeight = source.VideoHeight,
                            TransitionID = source.TransitionID,
                        });
                        // For videos the visuals are rebuilt by BuildVideoItems.
                        BuildVideoItems();
                        // Page flagged modified after the video copy.
                        mblnPageDataChanged = true;
                    }
                }
                else
                {
                    // Cross-page video: read through a VideoOverlayRecord.
                    var record = new VideoOverlay.VideoOverlayRecord();
                    // Video id first, source page key second.
                    record.OpenVideoPageReader(elementClipboard.ElementId, elementClipboard.ElementKey);
                    // ReadRecord's result becomes found.
                    found = record.ReadRecord();
                    if (found)
                    {
                        // Only the two border colours need parsing; video has no enum fields to
                        // cast. The position is kept as stored.
                        VideoList.Add(new VideoData()
                        {
                            VideoID = videoId,
                            PageID = currentPage.PageID,
                            VideoName = record.VideoName,
                            VideoFileName = record.VideoFileName,
                            LoopPlay = record.LoopPlay,
                            BorderColor = (Color)ColorConverter.ConvertFromString(record.BorderColor),
                            BorderThickness = record.BorderThickness,
                            CornerRadius = record.CornerRadius,
                            BorderShadowEnabled = record.BorderShadowEnabled,
                            BorderShadowDepth = record.BorderShadowDepth,
                            BorderShadowDirection = record.BorderShadowDirection,
                            BorderShadowColor = (Color)ColorConverter.ConvertFromString(record.BorderShadowColor),
                            BorderShadowOpacity = record.BorderShadowOpacity,
                            BorderShadowBlurRadius = record.BorderShadowBlurRadius,
                            VideoLeft = record.VideoLeft,
                            VideoTop = record.VideoTop,
                            VideoWidth = record.VideoWidth,
                            VideoHeight = record.VideoHeight,
                            TransitionID = record.TransitionID,
                        });
                        // Rebuild the video visuals after the Add.
                        BuildVideoItems();
                        mblnPageDataChanged = true;
                    }
                    // Closes the reader regardless of whether the record was found.
                    record.CloseReaderIfOpen();
                }
            }

            // GIF paste. GIFs carry the same back-mode, gradient and background-picture fields as
            // buttons, in addition to their own GifFileName.
            if (elementClipboard.ElementType == ElementTypes.Gif)
            {
                // One above GetMaxGifValue.
                int gifId = GetMaxGifValue() + 1;
                // Same-page GIF: the source comes from GifList.
                if (elementClipboard.ElementKey == currentPage.PageID)
                {
                    // Miss unless a GifID match is found below.
                    found = false;
                    GifData source = null;
                    // First GifList entry with the copied GifID is the source.
                    for (int i = 0; i < GifList.Count; i++)
                    {
                        if (GifList[i].GifID == elementClipboard.ElementId)
                        {
                            source = GifList[i];
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        // Copies both file names (GifFileName and the background PictureFileName)
                        // and all styling; left and top get the 20-unit offset.
                        GifList.Add(new GifData()
                        {
                            GifID = gifId,
                            PageID = currentPage.PageID,
                            GifName = source.GifName,
                            GifFileName = source.GifFileName,
                            BackMode = source.BackMode,
                            BackColor = source.BackColor,
                            GradientColor1 = source.GradientColor1,
                            GradientColor2 = source.GradientColor2,
                            PictureFileName = source.PictureFileName,
                            BorderColor = source.BorderColor,
                            BorderThickness = source.BorderThickness,
                            CornerRadius = source.CornerRadius,
                            BorderShadowEnabled = source.BorderShadowEnabled,
                            BorderShadowDepth = source.BorderShadowDepth,
                            BorderShadowDirection = source.BorderShadowDirection,
                            BorderShadowColor = source.BorderShadowColor,
                            BorderShadowOpacity = source.BorderShadowOpacity,
                            BorderShadowBlurRadius = source.BorderShadowBlurRadius,
                            GifLeft = source.GifLeft + 20d,
                            GifTop = source.GifTop + 20d,
                            GifWidth = source.GifWidth,
                            GifHeight = source.GifHeight,
                            TransitionID = source.TransitionID,
                        });
                        // GIF visuals are rebuilt by RebuildGifElements.
                        RebuildGifElements();
                        // Page flagged modified after the GIF copy.
                        mblnPageDataChanged = true;
                    }
                }
                else
                {
                    // Cross-page GIF: read through a GifPage record.
                    var record = new GifPageStore.GifPage();
                    // GIF id first, source page key second.
                    record.OpenByGifAndPage(elementClipboard.ElementId, elementClipboard.ElementKey);
                    // LoadFromReader's result becomes found.
                    found = record.LoadFromReader();
                    if (found)
                    {
                        // BackMode is cast to ElementBackModes, and five colour strings are
                        // parsed: back, two gradient stops, border and border shadow. The position
                        // is used as stored.
                        GifList.Add(new GifData()
                        {
                            GifID = gifId,
                            PageID = currentPage.PageID,
                            GifName = record.GifName,
                            GifFileName = record.GifFileName,
                            BackMode = (ElementBackModes)record.BackMode,
                            BackColor = (Color)ColorConverter.ConvertFromString(record.BackColor),
                            GradientColor1 = (Color)ColorConverter.ConvertFromString(record.GradientColor1),
                            GradientColor2 = (Color)ColorConverter.ConvertFromString(record.GradientColor2),
                            PictureFileName = record.PictureFileName,
                            BorderColor = (Color)ColorConverter.ConvertFromString(record.BorderColor),
                            BorderThickness = record.BorderThickness,
                            CornerRadius = record.CornerRadius,
                            BorderShadowEnabled = record.BorderShadowEnabled,
                            BorderShadowDepth = record.BorderShadowDepth,
                            BorderShadowDirection = record.BorderShadowDirection,
                            BorderShadowColor = (Color)ColorConverter.ConvertFromString(record.BorderShadowColor),
                            BorderShadowOpacity = record.BorderShadowOpacity,
                            BorderShadowBlurRadius = record.BorderShadowBlurRadius,
                            GifLeft = record.GifLeft,
                            GifTop = record.GifTop,
                            GifWidth = record.GifWidth,
                            GifHeight = record.GifHeight,
                            TransitionID = record.TransitionID,
                        });
                        // Rebuild GIF visuals to show the copy.
                        RebuildGifElements();
                        mblnPageDataChanged = true;
                    }
                    // Reader closed on both outcomes.
                    record.CloseReaderIfOpen();
                }
            }

            // Text block paste. Text blocks add RtfFileName and LineHeight, plus text-shadow
            // settings on top of the shared back-mode, border and shadow fields.
            if (elementClipboard.ElementType == ElementTypes.TextBlock)
            {
                // One above GetMaxTextBlockValue.
                int textBlockId = GetMaxTextBlockValue() + 1;
                // Same-page text block: copy from TextBlockList.
                if (elementClipboard.ElementKey == currentPage.PageID)
                {
                    // Miss unless the copied TextBlockID is still listed.
                    found = false;
                    TextBlockData source = null;
                    // Scan stops at the first TextBlockID match.
                    for (int i = 0; i < TextBlockList.Count; i++)
                    {
                        if (TextBlockList[i].TextBlockID == elementClipboard.ElementId)
                        {
                            source = TextBlockList[i];
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        // RtfFileName is copied as a string, so the new block names the same RTF
                        // file as its source rather than a copy of it. Text-shadow fields and
                        // LineHeight carry over, and the position is offset by 20 on each axis.
                        TextBlockList.Add(new TextBlockData()
                        {
                            TextBlockID = textBlockId,
                            PageID = currentPage.PageID,
                            TextBlockName = source.TextBlockName,
                            RtfFileName = source.RtfFileName,
                            LineHeight = source.LineHeight,
                            BackMode = source.BackMode,
                            BackColor = source.BackColor,
                            GradientColor1 = source.GradientColor1,
                            GradientColor2 = source.GradientColor2,
                            PictureFileName = source.PictureFileName,
                            BorderColor = source.BorderColor,
                            BorderThickness = source.BorderThickness,
                            CornerRadius = source.CornerRadius,
                            BorderShadowEnabled = source.BorderShadowEnabled,
                            BorderShadowDepth = source.BorderShadowDepth,
                            BorderShadowDirection = source.BorderShadowDirection,
                            BorderShadowColor = source.BorderShadowColor,
                            BorderShadowOpacity = source.BorderShadowOpacity,
                            BorderShadowBlurRadius = source.BorderShadowBlurRadius,
                            TextShadowEnabled = source.TextShadowEnabled,
                            TextShadowDepth = source.TextShadowDepth,
                            TextShadowDirection = source.TextShadowDirection,
                            TextShadowColor = source.TextShadowColor,
                            TextShadowOpacity = source.TextShadowOpacity,
                            TextShadowBlurRadius = source.TextShadowBlurRadius,
                            TextBlockLeft = source.TextBlockLeft + 20d,
                            TextBlockTop = source.TextBlockTop + 20d,
                            TextBlockWidth = source.TextBlockWidth,
                            TextBlockHeight = source.TextBlockHeight,
                            TransitionID = source.TransitionID,
                        });
                        // Text block visuals are rebuilt by BuildTextBlockItems.
                        BuildTextBlockItems();
                        // Page flagged modified after the text block copy.
                        mblnPageDataChanged = true;
                    }
                }
                else
                {
                    // Cross-page text block: read through a TextBlockRecord.
                    var record = new SqliteTextBlocks.TextBlockRecord();
                    // Text block id first, source page key second.
                    record.OpenTextBlockByPage(elementClipboard.ElementId, elementClipboard.ElementKey);
                    // LoadFromReader's result becomes found.
                    found = record.LoadFromReader();
                    if (found)
                    {
                        // Seven colours arrive as strings and are parsed here, including
                        // TextShadowColor; BackMode is cast to ElementBackModes. The stored
                        // position is used unchanged.
                        TextBlockList.Add(new TextBlockData()
                        {
                            TextBlockID = textBlockId,
                            PageID = currentPage.PageID,
                            TextBlockName = record.TextBlockName,
                            RtfFileName = record.RtfFileName,
                            LineHeight = record.LineHeight,
                            BackMode = (ElementBackModes)record.BackMode,
                            BackColor = (Color)ColorConverter.ConvertFromString(record.BackColor),
                            GradientColor1 = (Color)ColorConverter.ConvertFromString(record.GradientColor1),
                            GradientColor2 = (Color)ColorConverter.ConvertFromString(record.GradientColor2),
                            PictureFileName = record.PictureFileName,
                            BorderColor = (Color)ColorConverter.ConvertFromString(record.BorderColor),
                            BorderThickness = record.BorderThickness,
                            CornerRadius = record.CornerRadius,
                            BorderShadowEnabled = record.BorderShadowEnabled,
                            BorderShadowDepth = record.BorderShadowDepth,
                            BorderShadowDirection = record.BorderShadowDirection,
                            BorderShadowColor = (Color)ColorConverter.ConvertFromString(record.BorderShadowColor),
                            BorderShadowOpacity = record.BorderShadowOpacity,
                            BorderShadowBlurRadius = record.BorderShadowBlurRadius,
                            TextShadowEnabled = record.TextShadowEnabled,
                            TextShadowDepth = record.TextShadowDepth,
                            TextShadowDirection = record.TextShadowDirection,
                            TextShadowColor = (Color)ColorConverter.ConvertFromString(record.TextShadowColor),
                            TextShadowOpacity = record.TextShadowOpacity,
                            TextShadowBlurRadius = record.TextShadowBlurRadius,
                            TextBlockLeft = record.TextBlockLeft,
                            TextBlockTop = record.TextBlockTop,
                            TextBlockWidth = record.TextBlockWidth,
                            TextBlockHeight = record.TextBlockHeight,
                            TransitionID = record.TransitionID,
                        });
                        // Rebuild text block visuals after the Add.
                        BuildTextBlockItems();
                        mblnPageDataChanged = true;
                    }
                    // Reader closed whether or not the record loaded.
                    record.CloseReaderIfOpen();
                }
            }

            // Web element paste. Web elements carry a URL plus the shared back-mode, border and
            // shadow fields.
            if (elementClipboard.ElementType == ElementTypes.Web)
            {
                // One above GetMaxWebValue.
                int webId = GetMaxWebValue() + 1;
                // Same-page web element: copy from WebList.
                if (elementClipboard.ElementKey == currentPage.PageID)
                {
                    // Miss unless the copied WebID is found.
                    found = false;
                    WebData source = null;
                    // First WebID match is used.
                    for (int i = 0; i < WebList.Count; i++)
                    {
                        if (WebList[i].WebID == elementClipboard.ElementId)
                        {
                            source = WebList[i];
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        // The URL is copied unchanged, so both elements point to the same address;
                        // the position is offset by 20.
                        WebList.Add(new WebData()
                        {
                            WebID = webId,
                            PageID = currentPage.PageID,
                            WebName = source.WebName,
                            URL = source.URL,
                            BackMode = source.BackMode,
                            BackColor = source.BackColor,
                            GradientColor1 = source.GradientColor1,
                            GradientColor2 = source.GradientColor2,
                            PictureFileName = source.PictureFileName,
                            BorderColor = source.BorderColor,
                            BorderThickness = source.BorderThickness,
                            CornerRadius = source.CornerRadius,
                            BorderShadowEnabled = source.BorderShadowEnabled,
                            BorderShadowDepth = source.BorderShadowDepth,
                            BorderShadowDirection = source.BorderShadowDirection,
                            BorderShadowColor = source.BorderShadowColor,
                            BorderShadowOpacity = source.BorderShadowOpacity,
                            BorderShadowBlurRadius = source.BorderShadowBlurRadius,
                            WebLeft = source.WebLeft + 20d,
                            WebTop = source.WebTop + 20d,
                            WebWidth = source.WebWidth,
                            WebHeight = source.WebHeight,
                            TransitionID = source.TransitionID,
                        });
                        // Web visuals are rebuilt by CreateWebElements.
                        CreateWebElements();
                        // Page flagged modified after the web copy.
                        mblnPageDataChanged = true;
                    }
                }
                else
                {
                    // Cross-page web element: read through a PageSettingsRecord from WebModels.
                    var record = new WebModels.PageSettingsRecord();
                    // Web id first, source page key second.
                    record.OpenWebReader(elementClipboard.ElementId, elementClipboard.ElementKey);
                    // LoadFromReader's result becomes found.
                    found = record.LoadFromReader();
                    if (found)
                    {
                        // Colour strings are parsed and BackMode is cast; the URL and the stored
                        // position are copied as they are.
                        WebList.Add(new WebData()
                        {
                            WebID = webId,
                            PageID = currentPage.PageID,
                            WebName = record.WebName,
                            URL = record.URL,
                            BackMode = (ElementBackModes)record.BackMode,
                            BackColor = (Color)ColorConverter.ConvertFromString(record.BackColor),
                            GradientColor1 = (Color)ColorConverter.ConvertFromString(record.GradientColor1),
                            GradientColor2 = (Color)ColorConverter.ConvertFromString(record.GradientColor2),
                            PictureFileName = record.PictureFileName,
                            BorderColor = (Color)ColorConverter.ConvertFromString(record.BorderColor),
                            BorderThickness = record.BorderThickness,
                            CornerRadius = record.CornerRadius,
                            BorderShadowEnabled = record.BorderShadowEnabled,
                            BorderShadowDepth = record.BorderShadowDepth,
                            BorderShadowDirection = record.BorderShadowDirection,
                            BorderShadowColor = (Color)ColorConverter.ConvertFromString(record.BorderShadowColor),
                            BorderShadowOpacity = record.BorderShadowOpacity,
                            BorderShadowBlurRadius = record.BorderShadowBlurRadius,
                            WebLeft = record.WebLeft,
                            WebTop = record.WebTop,
                            WebWidth = record.WebWidth,
                            WebHeight = record.WebHeight,
                            TransitionID = record.TransitionID,
                        });
                        // Rebuild web visuals after the Add.
                        CreateWebElements();
                        mblnPageDataChanged = true;
                    }
                    // For this record type the close method is CloseIfOpen; it runs on both
                    // outcomes.
                    record.CloseIfOpen();
                }
            }

            // PDF paste. PDFs add DefaultSize, ShowBookmark, ShowThumbnail and ZoomIncrement to
            // the shared styling fields.
            if (elementClipboard.ElementType == ElementTypes.Pdf)
            {
                // One above GetMaxPdfValue.
                int pdfId = GetMaxPdfValue() + 1;
                // Same-page PDF: copy from PdfList.
                if (elementClipboard.ElementKey == currentPage.PageID)
                {
                    // Miss unless the copied PdfID is still in PdfList.
                    found = false;
                    PdfData source = null;
                    // First PdfID match is the source.
                    for (int i = 0; i < PdfList.Count; i++)
                    {
                        if (PdfList[i].PdfID == elementClipboard.ElementId)
                        {
                            source = PdfList[i];
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        // Viewer settings (DefaultSize, bookmark and thumbnail flags,
                        // ZoomIncrement) and PdfFileName are copied with the styling; left and top
                        // get the 20-unit offset.
                        PdfList.Add(new PdfData()
                        {
                            PdfID = pdfId,
                            PageID = currentPage.PageID,
                            PdfName = source.PdfName,
                            PdfFileName = source.PdfFileName,
                            DefaultSize = source.DefaultSize,
                            ShowBookmark = source.ShowBookmark,
                            ShowThumbnail = source.ShowThumbnail,
                            ZoomIncrement = source.ZoomIncrement,
                            BackMode = source.BackMode,
                            BackColor = source.BackColor,
                            GradientColor1 = source.GradientColor1,
                            GradientColor2 = source.GradientColor2,
                            PictureFileName = source.PictureFileName,
                            BorderColor = source.BorderColor,
                            BorderThickness = source.BorderThickness,
                            CornerRadius = source.CornerRadius,
                            BorderShadowEnabled = source.BorderShadowEnabled,
                            BorderShadowDepth = source.BorderShadowDepth,
                            BorderShadowDirection = source.BorderShadowDirection,
                            BorderShadowColor = source.BorderShadowColor,
                            BorderShadowOpacity = source.BorderShadowOpacity,
                            BorderShadowBlurRadius = source.BorderShadowBlurRadius,
                            PdfLeft = source.PdfLeft + 20d,
                            PdfTop = source.PdfTop + 20d,
                            PdfWidth = source.PdfWidth,
                            PdfHeight = source.PdfHeight,
                            TransitionID = source.TransitionID,
                        });
                        // PDF visuals are rebuilt by BuildPdfItems.
                        BuildPdfItems();
                        // Page flagged modified after the PDF copy.
                        mblnPageDataChanged = true;
                    }
                }
                else
                {
                    // Cross-page PDF: read through a PageSettingsStore from PdfModels.
                    var record = new PdfModels.PageSettingsStore();
                    // This call takes the source page key first and the PDF id second.
                    record.OpenPageItemReader(elementClipboard.ElementKey, elementClipboard.ElementId);
                    // LoadPageSettings' result becomes found.
                    found = record.LoadPageSettings();
                    if (found)
                    {
                        // Two enum casts are needed here: DefaultSize to PdfDefaultSize and
                        // BackMode to ElementBackModes. Colour strings are parsed as in the other
                        // cross-page branches, and the position is kept.
                        PdfList.Add(new PdfData()
                        {
                            PdfID = pdfId,
                            PageID = currentPage.PageID,
                            PdfName = record.PdfName,
                            PdfFileName = record.PdfFileName,
                            DefaultSize = (PdfDefaultSize)record.DefaultSize,
                            ShowBookmark = record.ShowBookmark,
                            ShowThumbnail = record.ShowThumbnail,
                            ZoomIncrement = record.ZoomIncrement,
                            BackMode = (ElementBackModes)record.BackMode,
                            BackColor = (Color)ColorConverter.ConvertFromString(record.BackColor),
                            GradientColor1 = (Color)ColorConverter.ConvertFromString(record.GradientColor1),
                            GradientColor2 = (Color)ColorConverter.ConvertFromString(record.GradientColor2),
                            PictureFileName = record.PictureFileName,
                            BorderColor = (Color)ColorConverter.ConvertFromString(record.BorderColor),
                            BorderThickness = record.BorderThickness,
                            CornerRadius = record.CornerRadius,
                            BorderShadowEnabled = record.BorderShadowEnabled,
                            BorderShadowDepth = record.BorderShadowDepth,
                            BorderShadowDirection = record.BorderShadowDirection,
                            BorderShadowColor = (Color)ColorConverter.ConvertFromString(record.BorderShadowColor),
                            BorderShadowOpacity = record.BorderShadowOpacity,
                            BorderShadowBlurRadius = record.BorderShadowBlurRadius,
                            PdfLeft = record.PdfLeft,
                            PdfTop = record.PdfTop,
                            PdfWidth = record.PdfWidth,
                            PdfHeight = record.PdfHeight,
                            TransitionID = record.TransitionID,
                        });
                        // Rebuild PDF visuals after the Add.
                        BuildPdfItems();
                        mblnPageDataChanged = true;
                    }
                    // Reader closed on both outcomes.
                    record.CloseReaderIfOpen();
                }
            }

            // Flash paste. Flash elements have a FlashFileName plus the shared back-mode, border
            // and shadow fields.
            if (elementClipboard.ElementType == ElementTypes.Flash)
            {
                // One above GetMaxFlashValue.
                int flashId = GetMaxFlashValue() + 1;
                // Same-page Flash element: copy from FlashList.
                if (elementClipboard.ElementKey == currentPage.PageID)
                {
                    // Miss unless the copied FlashID is found.
                    found = false;
                    FlashData source = null;
                    // First FlashID match is used.
                    for (int i = 0; i < FlashList.Count; i++)
                    {
                        if (FlashList[i].FlashID == elementClipboard.ElementId)
                        {
                            source = FlashList[i];
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        // Copies file name and styling; the position is offset by 20, for example
                        // (40, 60) becomes (60, 80).
                        FlashList.Add(new FlashData()
                        {
                            FlashID = flashId,
                            PageID = currentPage.PageID,
                            FlashName = source.FlashName,
                            FlashFileName = source.FlashFileName,
                            BackMode = source.BackMode,
                            BackColor = source.BackColor,
                            GradientColor1 = source.GradientColor1,
                            GradientColor2 = source.GradientColor2,
                            PictureFileName = source.PictureFileName,
                            BorderColor = source.BorderColor,
                            BorderThickness = source.BorderThickness,
                            CornerRadius = source.CornerRadius,
                            BorderShadowEnabled = source.BorderShadowEnabled,
                            BorderShadowDepth = source.BorderShadowDepth,
                            BorderShadowDirection = source.BorderShadowDirection,
                            BorderShadowColor = source.BorderShadowColor,
                            BorderShadowOpacity = source.BorderShadowOpacity,
                            BorderShadowBlurRadius = source.BorderShadowBlurRadius,
                            FlashLeft = source.FlashLeft + 20d,
                            FlashTop = source.FlashTop + 20d,
                            FlashWidth = source.FlashWidth,
                            FlashHeight = source.FlashHeight,
                            TransitionID = source.TransitionID,
                        });
                        // Flash visuals are rebuilt by RenderFlashElements.
                        RenderFlashElements();
                        // Page flagged modified after the Flash copy.
                        mblnPageDataChanged = true;
                    }
                }
                else
                {
                    // Cross-page Flash element: read through a FlashPage record.
                    var record = new FlashPageStore.FlashPage();
                    // This call takes the source page key first and the Flash id second.
                    record.OpenReaderForIdRange(elementClipboard.ElementKey, elementClipboard.ElementId);
                    // A single ReadNext decides found; only that first row is used.
                    found = record.ReadNext();
                    if (found)
                    {
                        // BackMode is cast and the colour strings are parsed; the geometry is
                        // taken as stored.
                        FlashList.Add(new FlashData()
                        {
                            FlashID = flashId,
                            PageID = currentPage.PageID,
                            FlashName = record.FlashName,
                            FlashFileName = record.FlashFileName,
                            BackMode = (ElementBackModes)record.BackMode,
                            BackColor = (Color)ColorConverter.ConvertFromString(record.BackColor),
                            GradientColor1 = (Color)ColorConverter.ConvertFromString(record.GradientColor1),
                            GradientColor2 = (Color)ColorConverter.ConvertFromString(record.GradientColor2),
                            PictureFileName = record.PictureFileName,
                            BorderColor = (Color)ColorConverter.ConvertFromString(record.BorderColor),
                            BorderThickness = record.BorderThickness,
                            CornerRadius = record.CornerRadius,
                            BorderShadowEnabled = record.BorderShadowEnabled,
                            BorderShadowDepth = record.BorderShadowDepth,
                            BorderShadowDirection = record.BorderShadowDirection,
                            BorderShadowColor = (Color)ColorConverter.ConvertFromString(record.BorderShadowColor),
                            BorderShadowOpacity = record.BorderShadowOpacity,
                            BorderShadowBlurRadius = record.BorderShadowBlurRadius,
                            FlashLeft = record.FlashLeft,
                            FlashTop = record.FlashTop,
                            FlashWidth = record.FlashWidth,
                            FlashHeight = record.FlashHeight,
                            TransitionID = record.TransitionID,
                        });
                        // Rebuild Flash visuals after the Add.
                        RenderFlashElements();
                        mblnPageDataChanged = true;
                    }
                    // For this record type the close method is CloseReader, and it runs on both
                    // outcomes.
                    record.CloseReader();
                }
            }

            // Message board paste. Besides styling, boards carry an OutputFolder, FTP upload
            // settings, mail settings, and ink colour and width.
            if (elementClipboard.ElementType == ElementTypes.MessageBoard)
            {
                // One above GetMaxMessageBoardValue.
                int messageBoardId = GetMaxMessageBoardValue() + 1;
                // Same-page board: copy from MessageBoardList.
                if (elementClipboard.ElementKey == currentPage.PageID)
                {
                    // Miss unless the copied MessageBoardID is found.
                    found = false;
                    MessageBoardData source = null;
                    // First MessageBoardID match is the source.
                    for (int i = 0; i < MessageBoardList.Count; i++)
                    {
                        if (MessageBoardList[i].MessageBoardID == elementClipboard.ElementId)
                        {
                            source = MessageBoardList[i];
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        // Everything is copied as-is, including OutputFolder, the FTP server,
                        // path, user and password, and the SMTP server, port, encryption settings,
                        // user, password, addresses and subject. The copy therefore carries the
                        // same upload and mail configuration as its source. Only the id, page and
                        // 20-unit position offset differ.
                        MessageBoardList.Add(new MessageBoardData()
                        {
                            MessageBoardID = messageBoardId,
                            PageID = currentPage.PageID,
                            MessageBoardName = source.MessageBoardName,
                            OutputFolder = source.OutputFolder,
                            BackMode = source.BackMode,
                            BackColor = source.BackColor,
                            GradientColor1 = source.GradientColor1,
                            GradientColor2 = source.GradientColor2,
                            PictureFileName = source.PictureFileName,
                            BorderColor = source.BorderColor,
                            BorderThickness = source.BorderThickness,
                            CornerRadius = source.CornerRadius,
                            BorderShadowEnabled = source.BorderShadowEnabled,
                            BorderShadowDepth = source.BorderShadowDepth,
                            BorderShadowDirection = source.BorderShadowDirection,
                            BorderShadowColor = source.BorderShadowColor,
                            BorderShadowOpacity = source.BorderShadowOpacity,
                            BorderShadowBlurRadius = source.BorderShadowBlurRadius,
                            MessageBoardLeft = source.MessageBoardLeft + 20d,
                            MessageBoardTop = source.MessageBoardTop + 20d,
                            MessageBoardWidth = source.MessageBoardWidth,
                            MessageBoardHeight = source.MessageBoardHeight,
                            UploadToFtpServer = source.UploadToFtpServer,
                            FtpServer = source.FtpServer,
                            FtpServerPath = source.FtpServerPath,
                            FtpUser = source.FtpUser,
                            FtpPassword = source.FtpPassword,
                            SendMail = source.SendMail,
                            SmtpServer = source.SmtpServer,
                            SmtpPort = source.SmtpPort,
                            SmtpUseEncryptedConnection = source.SmtpUseEncryptedConnection,
                            SmtpEncryptedConnectionType = source.SmtpEncryptedConnectionType,
                            SmtpUser = source.SmtpUser,
                            SmtpPassword = source.SmtpPassword,
                            FromAddress = source.FromAddress,
                            FromName = source.FromName,
                            ToAddress = source.ToAddress,
                            ToName = source.ToName,
                            Subject = source.Subject,
                            InkColor = source.InkColor,
                            InkWidth = source.InkWidth,
                            TransitionID = source.TransitionID,
                        });
                        // Board visuals are rebuilt by BuildMessageBoardItems.
                        BuildMessageBoardItems();
                        // Page flagged modified after the board copy.
                        mblnPageDataChanged = true;
                    }
                }
                else
                {
                    // Cross-page board: read through a PageSettingsStore from MessageBoardExport.
                    var record = new MessageBoardExport.PageSettingsStore();
                    // Board id first, source page key second.
                    record.QueryByBoardAndPage(elementClipboard.ElementId, elementClipboard.ElementKey);
                    // LoadFromReader's result becomes found.
                    found = record.LoadFromReader();
                    if (found)
                    {
                        // Besides the usual colour strings and BackMode cast, InkColor is also
                        // parsed from a string into a Color. FTP and SMTP settings are copied
                        // unchanged, and the position is kept as stored.
                        MessageBoardList.Add(new MessageBoardData()
                        {
                            MessageBoardID = messageBoardId,
                            PageID = currentPage.PageID,
                            MessageBoardName = record.MessageBoardName,
                            OutputFolder = record.OutputFolder,
                            BackMode = (ElementBackModes)record.BackMode,
                            BackColor = (Color)ColorConverter.ConvertFromString(record.BackColor),
                            GradientColor1 = (Color)ColorConverter.ConvertFromString(record.GradientColor1),
                            GradientColor2 = (Color)ColorConverter.ConvertFromString(record.GradientColor2),
                            PictureFileName = record.PictureFileName,
                            BorderColor = (Color)ColorConverter.ConvertFromString(record.BorderColor),
                            BorderThickness = record.BorderThickness,
                            CornerRadius = record.CornerRadius,
                            BorderShadowEnabled = record.BorderShadowEnabled,
                            BorderShadowDepth = record.BorderShadowDepth,
                            BorderShadowDirection = record.BorderShadowDirection,
                            BorderShadowColor = (Color)ColorConverter.ConvertFromString(record.BorderShadowColor),
                            BorderShadowOpacity = record.BorderShadowOpacity,
                            BorderShadowBlurRadius = record.BorderShadowBlurRadius,
                            MessageBoardLeft = record.MessageBoardLeft,
                            MessageBoardTop = record.MessageBoardTop,
                            MessageBoardWidth = record.MessageBoardWidth,
                            MessageBoardHeight = record.MessageBoardHeight,
                            UploadToFtpServer = record.UploadToFtpServer,
                            FtpServer = record.FtpServer,
                            FtpServerPath = record.FtpServerPath,
                            FtpUser = record.FtpUser,
                            FtpPassword = record.FtpPassword,
                            SendMail = record.SendMail,
                            SmtpServer = record.SmtpServer,
                            SmtpPort = record.SmtpPort,
                            SmtpUseEncryptedConnection = record.SmtpUseEncryptedConnection,
                            SmtpEncryptedConnectionType = record.SmtpEncryptedConnectionType,
                            SmtpUser = record.SmtpUser,
                            SmtpPassword = record.SmtpPassword,
                            FromAddress = record.FromAddress,
                            FromName = record.FromName,
                            ToAddress = record.ToAddress,
                            ToName = record.ToName,
                            Subject = record.Subject,
                            InkColor = (Color)ColorConverter.ConvertFromString(record.InkColor),
                            InkWidth = record.InkWidth,
                            TransitionID = record.TransitionID,
                        });
                        // Rebuild board visuals after the Add.
                        BuildMessageBoardItems();
                        mblnPageDataChanged = true;
                    }
                    // For this record type the close method is CloseIfOpen, reached on both
                    // outcomes.
                    record.CloseIfOpen();
                }
            }

            // found is false only when a type block searched memory or storage and came up empty.
            // In that case a warning box titled with App.Title is shown, and the method returns
            // before the selection is touched.
            if (!found)
            {
                MessageBox.Show("복사한 요소를 찾을 수 없습니다.", App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            // When ButtonDataChanged is true, the method ends here and leaves cmbElement's
            // selection as it was.
            if (ButtonDataChanged) return;
            // Selects the last entry of ElementList; for example, with 5 entries index 4 is
            // selected. If ElementList is empty the index becomes -1, which clears the selection.
            // This step also runs when the clipboard type matched none of the blocks above,
            // because found stays true then.
            cmbElement.SelectedIndex = ElementList.Count - 1;
        }
    }
}
