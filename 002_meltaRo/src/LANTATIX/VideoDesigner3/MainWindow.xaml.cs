using System;
using System.IO;
using System.Windows;
using meltaRo.DataClass;

namespace meltaRo
{
    public partial class frmPublish : Window
    {
        private int GenerateButtons(int pageId, string prefix)
        {
            int errors = 0;
            string message = "";

            buttons.Clear();

            ButtonBuilding.ButtonRecord record = new ButtonBuilding.ButtonRecord();
            record.Select(pageId);
            while (record.Read())
            {
                DataClass.ButtonData button = new DataClass.ButtonData();
                button.ID = record.ID;
                button.Name = record.Name;
                button.LinkFile = record.LinkFile;
                button.TypeMode = (ButtonTypes)record.TypeMode;
                button.BackMode = (ElementBackModes)record.BackMode;
                button.PictureFile = record.PictureFile;
                buttons.Add(button);
            }
            record.Close();
            record = null;

            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttons[i].TypeMode == default(ButtonTypes))
                {
                    message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), buttons[i].Name, GetResourceString(69956));

                    if (buttons[i].LinkFile <= 0)
                    {
                        message = message + GetResourceString(70070);
                        errors++;
                    }
                    else if (!HasPageOfType(buttons[i].LinkFile))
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
                    message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), buttons[i].Name, GetResourceString(69956));

                    if (File.Exists(Path.Combine(App.ResourceFolder, GetResourceString(68832), buttons[i].PictureFile)))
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

        private int GeneratePictures(int pageId, string prefix)
        {
            int errors = 0;
            string message = "";

            pictures.Clear();

            PictureBuilding.PictureRecord record = new PictureBuilding.PictureRecord();
            record.Select(pageId);
            while (record.Read())
            {
                PictureData picture = new PictureData();
                picture.ID = record.ID;
                picture.Name = record.Name;
                picture.PictureFile = record.PictureFile;
                pictures.Add(picture);
            }
            record.Close();
            record = null;

            for (int i = 0; i < pictures.Count; i++)
            {
                message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), pictures[i].Name, GetResourceString(69956));

                if (File.Exists(Path.Combine(App.ResourceFolder, GetResourceString(68832), pictures[i].PictureFile)))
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

        private int GenerateVideos(int pageId, string prefix)
        {
            int errors = 0;
            string message = "";

            videos.Clear();

            VideoOverlay.VideoOverlayRecord record = new VideoOverlay.VideoOverlayRecord();
            record.Select(pageId);
            while (record.Read())
            {
                DataClass.VideoData video = new DataClass.VideoData();
                video.ID = record.ID;
                video.Name = record.Name;
                video.VFILE = record.VFILE;
                videos.Add(video);
            }
            record.Close();
            record = null;

            for (int i = 0; i < videos.Count; i++)
            {
                message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), videos[i].Name, GetResourceString(69956));

                if (File.Exists(Path.Combine(App.ResourceFolder, GetResourceString(70136), videos[i].VFILE)))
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

        private int GenerateTextBlocks(int pageId, string prefix)
        {
            int errors = 0;
            string message = "";

            textBlocks.Clear();

            SqliteTextBlocks.TextBlockRecord record = new SqliteTextBlocks.TextBlockRecord();
            record.Select(pageId);
            while (record.Read())
            {
                TextBlockData textBlock = new TextBlockData();
                textBlock.ID = record.ID;
                textBlock.Name = record.Name;
                textBlock.RtfFileName = record.RtfFileName;
                textBlock.BackMode = (ElementBackModes)record.BackMode;
                textBlock.PictureFile = record.PictureFile;
                textBlocks.Add(textBlock);
            }
            record.Close();
            record = null;

            for (int i = 0; i < textBlocks.Count; i++)
            {
                message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), textBlocks[i].Name, GetResourceString(69956));

                if (File.Exists(Path.Combine(App.ResourceFolder, GetResourceString(70200), textBlocks[i].RtfFileName)))
                {
                    message = message + GetResourceString(70214);
                }
                else
                {
                    message = message + GetResourceString(70242);
                    errors++;
                }

                QueueLogUpdate(message);

                if (textBlocks[i].BackMode == ElementBackModes.Picture)
                {
                    message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), textBlocks[i].Name, GetResourceString(69956));

                    if (File.Exists(Path.Combine(App.ResourceFolder, GetResourceString(68832), textBlocks[i].PictureFile)))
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

        private int GenerateWebPages(int pageId, string prefix)
        {
            int errors = 0;
            string message = "";

            webItems.Clear();

            WebModels.PageSettingsRecord record = new WebModels.PageSettingsRecord();
            record.Select(pageId);
            while (record.Read())
            {
                DataClass.WebData web = new DataClass.WebData();
                web.ID = record.ID;
                web.Name = record.Name;
                web.Url = record.Url;
                web.BackMode = (ElementBackModes)record.BackMode;
                web.PictureFile = record.PictureFile;
                webItems.Add(web);
            }
            record.Close();
            record = null;

            for (int i = 0; i < webItems.Count; i++)
            {
                message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), webItems[i].Name, GetResourceString(69956));

                if (webItems[i].Url.Trim().Length <= 0)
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
                    message = string.Concat(GetResourceString(69950), prefix, GetResourceString(70016), webItems[i].Name, GetResourceString(69956));

                    if (File.Exists(Path.Combine(App.ResourceFolder, GetResourceString(68832), webItems[i].PictureFile)))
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
