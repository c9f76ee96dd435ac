/*
 * Checks that the elements placed on one page point at things that exist, writing one log line per
 * check and counting the failures. Each method clears a shared list field, fills it from a record
 * reader for the page, closes the reader, and then walks the list. For each check it builds a
 * message from resource strings, the prefix and the element's name, adds a pass or fail string,
 * and bumps the error count on a fail before it queues the message. File checks join
 * App.ResourceFolder, a subfolder string from the resources and the stored file name.
 */
using System;
using System.IO;
using System.Windows;
using meltaRo.DataClass;

namespace meltaRo
{
    public partial class frmPublish : Window
    {
        /// <summary>
        /// Loads the page's buttons into the buttons field, replacing what it held, and then checks
        /// each one. A Link button must point to a positive page id that HasPage finds. A button
        /// with a picture background must have its picture file present. A button can fail both
        /// checks and add 2 to the result, while a button of neither kind logs nothing.
        /// </summary>
        private int GenerateButtons(int pageId, string prefix)
        {
            int errors = 0;
            string message = "";

            // Clearing first keeps only this page's buttons in the list; without it, a later call
            // would check the previous page's buttons again.
            buttons.Clear();

            ButtonBuilding.ButtonRecord record = new ButtonBuilding.ButtonRecord();
            record.LoadButton(pageId);
            // Reads rows until ReadButtonFields returns false, copying each into a ButtonData so
            // the reader can be closed before any checks or logging run.
            while (record.ReadButtonFields())
            {
                DataClass.ButtonData button = new DataClass.ButtonData();
                button.ButtonID = record.ButtonID;
                button.ButtonName = record.ButtonName;
                button.LinkToPageID = record.LinkToPageID;
                // These are plain integer casts, so a stored value that matches no member still
                // converts; it equals neither Link nor Picture, and no check runs for it.
                button.ButtonType = (ButtonTypes)record.ButtonType;
                button.BackMode = (ElementBackModes)record.BackMode;
                button.PictureFileName = record.PictureFileName;
                buttons.Add(button);
            }
            record.CloseReaderIfOpen();
            record = null;

            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttons[i].ButtonType == ButtonTypes.Link)
                {
                    // The same heading is rebuilt for every check, so each queued line names its
                    // element even when one element logs two lines.
                    message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), buttons[i].ButtonName, GetResourceString(69956));

                    // A zero or negative id counts as no link and is reported without calling
                    // HasPage. For example, LinkToPageID 0 takes this branch, while 7 with no such
                    // page takes the next one; each adds one error.
                    if (buttons[i].LinkToPageID <= 0)
                    {
                        message = message + GetResourceString(70070);
                        errors++;
                    }
                    else if (!HasPage(buttons[i].LinkToPageID))
                    {
                        message = message + GetResourceString(70050);
                        errors++;
                    }
                    else
                    {
                        message = message + GetResourceString(70024);
                    }

                    QueueLogUpdate(message);
                }

                if (buttons[i].BackMode == ElementBackModes.Picture)
                {
                    message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), buttons[i].ButtonName, GetResourceString(69956));

                    // The path is built by plain string joining, so any separators must come from
                    // ResourceFolder and the folder resource string.
                    if (File.Exists(App.ResourceFolder + GetResourceString(68832) + buttons[i].PictureFileName))
                    {
                        message = message + GetResourceString(70090);
                    }
                    else
                    {
                        message = message + GetResourceString(70116);
                        errors++;
                    }

                    QueueLogUpdate(message);
                }
            }

            // The result counts failed checks, not failed elements.
            return errors;
        }

        /// <summary>
        /// Replaces the pictures field with the page's pictures and checks that each picture's file
        /// exists. Each picture gives one log line and at most one error, so a page with no
        /// pictures returns 0 and logs nothing.
        /// </summary>
        private int GeneratePictures(int pageId, string prefix)
        {
            int errors = 0;
            string message = "";

            pictures.Clear();

            PictureBuilding.PictureRecord record = new PictureBuilding.PictureRecord();
            record.ReadData(pageId);
            while (record.ReadPictureFields())
            {
                PictureData picture = new PictureData();
                picture.PictureID = record.PictureID;
                picture.PictureName = record.PictureName;
                picture.PictureFileName = record.PictureFileName;
                pictures.Add(picture);
            }
            record.CloseReaderIfOpen();
            record = null;

            // Reuses the same pass and fail strings as the picture-background checks in the other
            // methods.
            for (int i = 0; i < pictures.Count; i++)
            {
                message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), pictures[i].PictureName, GetResourceString(69956));

                if (File.Exists(App.ResourceFolder + GetResourceString(68832) + pictures[i].PictureFileName))
                {
                    message = message + GetResourceString(70090);
                }
                else
                {
                    message = message + GetResourceString(70116);
                    errors++;
                }

                QueueLogUpdate(message);
            }

            return errors;
        }

        /// <summary>
        /// Works like GeneratePictures but for the page's video overlays. It looks in the folder
        /// named by resource 70136 and logs with the video-specific pass and fail strings.
        /// </summary>
        private int GenerateVideos(int pageId, string prefix)
        {
            int errors = 0;
            string message = "";

            videos.Clear();

            VideoOverlay.VideoOverlayRecord record = new VideoOverlay.VideoOverlayRecord();
            record.OpenPageReader(pageId);
            while (record.ReadRecord())
            {
                DataClass.VideoData video = new DataClass.VideoData();
                video.VideoID = record.VideoID;
                video.VideoName = record.VideoName;
                video.VideoFileName = record.VideoFileName;
                videos.Add(video);
            }
            record.CloseReaderIfOpen();
            record = null;

            for (int i = 0; i < videos.Count; i++)
            {
                message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), videos[i].VideoName, GetResourceString(69956));

                // The video folder string differs from the picture one, so a video file placed in
                // the picture folder is reported missing.
                if (File.Exists(App.ResourceFolder + GetResourceString(70136) + videos[i].VideoFileName))
                {
                    message = message + GetResourceString(70154);
                }
                else
                {
                    message = message + GetResourceString(70180);
                    errors++;
                }

                QueueLogUpdate(message);
            }

            return errors;
        }

        /// <summary>
        /// Replaces the textBlocks field with the page's text blocks. Each block's RTF file must
        /// exist in the folder from resource 70200, and a block with a picture background must also
        /// have its picture file. That allows up to 2 errors per block.
        /// </summary>
        private int GenerateTextBlocks(int pageId, string prefix)
        {
            int errors = 0;
            string message = "";

            textBlocks.Clear();

            SqliteTextBlocks.TextBlockRecord record = new SqliteTextBlocks.TextBlockRecord();
            record.OpenTextBlock(pageId);
            while (record.LoadFromReader())
            {
                TextBlockData textBlock = new TextBlockData();
                textBlock.TextBlockID = record.TextBlockID;
                textBlock.TextBlockName = record.TextBlockName;
                textBlock.RtfFileName = record.RtfFileName;
                textBlock.BackMode = (ElementBackModes)record.BackMode;
                textBlock.PictureFileName = record.PictureFileName;
                textBlocks.Add(textBlock);
            }
            record.CloseReaderIfOpen();
            record = null;

            for (int i = 0; i < textBlocks.Count; i++)
            {
                message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), textBlocks[i].TextBlockName, GetResourceString(69956));

                if (File.Exists(App.ResourceFolder + GetResourceString(70200) + textBlocks[i].RtfFileName))
                {
                    message = message + GetResourceString(70214);
                }
                else
                {
                    message = message + GetResourceString(70242);
                    errors++;
                }

                // The RTF result has to be queued before the background check below, because that
                // check overwrites message.
                QueueLogUpdate(message);

                if (textBlocks[i].BackMode == ElementBackModes.Picture)
                {
                    message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), textBlocks[i].TextBlockName, GetResourceString(69956));

                    if (File.Exists(App.ResourceFolder + GetResourceString(68832) + textBlocks[i].PictureFileName))
                    {
                        message = message + GetResourceString(70090);
                    }
                    else
                    {
                        message = message + GetResourceString(70116);
                        errors++;
                    }

                    QueueLogUpdate(message);
                }
            }

            return errors;
        }

        /// <summary>
        /// Replaces the webItems field with the page's web items and checks that each has a URL. It
        /// also checks the background picture when the back mode is Picture, allowing up to 2
        /// errors per item.
        /// </summary>
        private int GenerateWebPages(int pageId, string prefix)
        {
            int errors = 0;
            string message = "";

            webItems.Clear();

            WebModels.PageSettingsRecord record = new WebModels.PageSettingsRecord();
            record.LoadPageById(pageId);
            while (record.LoadFromReader())
            {
                DataClass.WebData web = new DataClass.WebData();
                web.WebID = record.WebID;
                web.WebName = record.WebName;
                web.URL = record.URL;
                web.BackMode = (ElementBackModes)record.BackMode;
                web.PictureFileName = record.PictureFileName;
                webItems.Add(web);
            }
            // Closes the reader before the loop so the checks and logging run on the copied list
            // alone.
            record.CloseIfOpen();
            record = null;

            for (int i = 0; i < webItems.Count; i++)
            {
                message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), webItems[i].WebName, GetResourceString(69956));

                // Trimming first means a URL made only of spaces counts as empty and adds an
                // error. Only emptiness is tested; the URL's form is not checked.
                if (webItems[i].URL.Trim().Length <= 0)
                {
                    message = message + GetResourceString(70288);
                    errors++;
                }
                else
                {
                    message = message + GetResourceString(70264);
                }

                QueueLogUpdate(message);

                if (webItems[i].BackMode == ElementBackModes.Picture)
                {
                    message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), webItems[i].WebName, GetResourceString(69956));

                    if (File.Exists(App.ResourceFolder + GetResourceString(68832) + webItems[i].PictureFileName))
                    {
                        message = message + GetResourceString(70090);
                    }
                    else
                    {
                        message = message + GetResourceString(70116);
                        errors++;
                    }

                    QueueLogUpdate(message);
                }
            }

            return errors;
        }
    }
}
