/*
 * Prepares a publish destination and copies the media files that page elements point to into it.
 * ValidateSettings makes sure the destination folder and six subpaths built from resource strings
 * exist, using CheckPath, which creates any missing folder and reports a failure in a message box.
 * Each Collect method clears its list field, fills it from a record opened for the given id,
 * releases the record, then hands each element's source file to TryCopyFile with a target folder
 * built from destFolder plus a resource string. File.Copy fails on a missing target folder, so the
 * folders ValidateSettings creates must exist before the Collect methods run.
 */
using System;
using System.Windows;
using System.IO;
using meltaRo.DataClass;
using DevExpress.Xpf.Core;

namespace meltaRo
{
    public partial class frmPublish : Window
    {
        /// <summary>
        /// Returns true only when the root and all six subpaths exist or were created; the first
        /// failure returns false at once and later paths are not tried.
        /// </summary>
        private bool ValidateSettings(string destFolder)
        {
            string folder;

            // The root is checked on its own so that a failure there is reported against the root
            // path rather than against a longer subpath.
            if (!CheckPath(destFolder)) return false;

            // Paths are joined by plain concatenation with no separator added, so whatever
            // separator is needed has to come from destFolder or from the resource string itself.
            folder = destFolder + GetResourceString(75210);
            if (!CheckPath(folder)) return false;

            folder = destFolder + GetResourceString(75252);
            if (!CheckPath(folder)) return false;

            folder = destFolder + GetResourceString(75264);
            if (!CheckPath(folder)) return false;

            folder = destFolder + GetResourceString(75280);
            if (!CheckPath(folder)) return false;

            folder = destFolder + GetResourceString(75292);
            if (!CheckPath(folder)) return false;

            folder = destFolder + GetResourceString(75308);
            if (!CheckPath(folder)) return false;

            return true;
        }

        /// <summary>
        /// Returns true when the folder already exists or is created now; on failure it shows the
        /// path and exception message and returns false, leaving the caller to stop.
        /// </summary>
        private bool CheckPath(string path)
        {
            if (!Directory.Exists(path))
            {
                try
                {
                    // CreateDirectory also creates any missing parent folders along the path.
                    Directory.CreateDirectory(path);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(GetResourceString(68134) + path + GetResourceString(68156) + ex.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Copies one file into destFolder and returns false when the source is missing or the copy
        /// throws; the Collect methods in this file ignore that result, so one bad file never stops
        /// the others.
        /// </summary>
        private bool TryCopyFile(string src, string destFolder)
        {
            string fileName;
            bool returnValue = true;

            try
            {
                // A missing source does not raise an exception here: it is only written to the log
                // and reported by the false result, with no dialog.
                if (File.Exists(src))
                {
                    fileName = Path.GetFileName(src);
                    // The progress line is queued before the copy, so it appears even when the
                    // copy then fails.
                    QueueLogUpdate(GetResourceString(75320) + src);
                    // The target is destFolder, a resource string and the bare file name, and
                    // overwrite is on, so two sources with the same name from different folders
                    // end up as one file, the later copy replacing the earlier one.
                    File.Copy(src, destFolder + GetResourceString(66696) + fileName, true);
                }
                else
                {
                    WriteLog(outputFolder, GetResourceString(75330) + src);
                    returnValue = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the existence check, the name lookup or the copy lands here
                // and is shown to the user in a message box.
                MessageBox.Show(GetResourceString(75360) + src + GetResourceString(68156) + ex.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Error);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Loads every button for the id into the buttons list, then copies the background picture
        /// of each button whose back mode is Picture into the picture folder.
        /// </summary>
        private void CollectButtons(int id, string destFolder)
        {
            ButtonBuilding.ButtonRecord record;
            meltaRo.DataClass.ButtonData objButton;
            string file;
            int i;

            // Clearing first stops buttons left from an earlier call, for another id, from staying
            // in the list and being copied again.
            buttons.Clear();
            record = new ButtonBuilding.ButtonRecord();
            OpenButtonRecord(record, id);
            // Each pass copies the current record's fields into a new ButtonData; the integer type
            // and back-mode values are cast to the enums without a range check.
            while (ButtonRecordIsReady(record))
            {
                objButton = new meltaRo.DataClass.ButtonData();
                SetButtonDataId(objButton, GetButtonRecordId(record));
                SetButtonDataName(objButton, GetButtonRecordName(record));
                SetButtonDataLinkToPageId(objButton, GetButtonRecordLinkToPageId(record));
                SetButtonDataType(objButton, (ButtonTypes)GetButtonRecordType(record));
                SetButtonDataBackMode(objButton, (ElementBackModes)GetButtonRecordBackMode(record));
                SetButtonDataPictureFileName(objButton, GetButtonRecordPictureFileName(record));
                buttons.Add(objButton);
            }
            // The record is released only after the loop has finished, once every button has been
            // read.
            ReleaseButtonRecord(record);
            record = null;

            for (i = 0; i < buttons.Count; i++)
            {
                // Buttons with any other back mode carry no picture file, so nothing is copied for
                // them.
                if (GetButtonDataBackMode(buttons[i]) == ElementBackModes.Picture)
                {
                    // Source files are looked up under the application resource folder plus a
                    // resource subpath, using only the stored file name.
                    file = App.ResourceFolder + GetResourceString(68832) + GetButtonDataPictureFileName(buttons[i]);
                    TryCopyFile(file, destFolder + GetResourceString(75210));
                }
            }
        }

        /// <summary>
        /// Same read-then-copy pattern as CollectButtons, but each flash element can yield two
        /// files: its main file and, for the Picture back mode, a background picture.
        /// </summary>
        private void CollectFlashes(int id, string destFolder)
        {
            FlashPageStore.FlashPage record;
            meltaRo.DataClass.FlashData objFlash;
            string file;
            int i;

            flashes.Clear();
            record = new FlashPageStore.FlashPage();
            OpenFlashRecord(record, id);
            while (FlashRecordIsReady(record))
            {
                objFlash = new meltaRo.DataClass.FlashData();
                SetFlashDataId(objFlash, GetFlashRecordId(record));
                SetFlashDataName(objFlash, GetFlashRecordName(record));
                SetFlashDataFileName(objFlash, GetFlashRecordFileName(record));
                SetFlashDataBackMode(objFlash, (ElementBackModes)GetFlashRecordBackMode(record));
                SetFlashDataPictureFileName(objFlash, GetFlashRecordPictureFileName(record));
                flashes.Add(objFlash);
            }
            ReleaseFlashRecord(record);
            record = null;

            for (i = 0; i < flashes.Count; i++)
            {
                // The main file is copied for every flash whatever its back mode, and it goes to a
                // different target folder than the background pictures.
                file = App.ResourceFolder + GetResourceString(71514) + GetFlashDataFileName(flashes[i]);
                TryCopyFile(file, destFolder + GetResourceString(75292));

                if (GetFlashDataBackMode(flashes[i]) == ElementBackModes.Picture)
                {
                    file = App.ResourceFolder + GetResourceString(68832) + GetFlashDataPictureFileName(flashes[i]);
                    TryCopyFile(file, destFolder + GetResourceString(75210));
                }
            }
        }

        /// <summary>
        /// Mirrors CollectFlashes: every GIF's own file goes to its own target folder, and a
        /// background picture is copied as well only when the back mode is Picture.
        /// </summary>
        private void CollectGifs(int id, string destFolder)
        {
            GifPageStore.GifPage record;
            meltaRo.DataClass.GifData objGif;
            string file;
            int i;

            gifs.Clear();
            record = new GifPageStore.GifPage();
            OpenGifRecord(record, id);
            while (GifRecordIsReady(record))
            {
                objGif = new meltaRo.DataClass.GifData();
                SetGifDataId(objGif, GetGifRecordId(record));
                SetGifDataName(objGif, GetGifRecordName(record));
                SetGifDataFileName(objGif, GetGifRecordFileName(record));
                SetGifDataBackMode(objGif, (ElementBackModes)GetGifRecordBackMode(record));
                SetGifDataPictureFileName(objGif, GetGifRecordPictureFileName(record));
                gifs.Add(objGif);
            }
            ReleaseGifRecord(record);
            record = null;

            for (i = 0; i < gifs.Count; i++)
            {
                file = App.ResourceFolder + GetResourceString(71590) + GetGifDataFileName(gifs[i]);
                TryCopyFile(file, destFolder + GetResourceString(75308));

                if (GetGifDataBackMode(gifs[i]) == ElementBackModes.Picture)
                {
                    file = App.ResourceFolder + GetResourceString(68832) + GetGifDataPictureFileName(gifs[i]);
                    TryCopyFile(file, destFolder + GetResourceString(75210));
                }
            }
        }

        /// <summary>
        /// Fills messageBoards with each board's output folder and mail settings along with its
        /// background data, yet of all these only the background picture leads to a file copy here.
        /// </summary>
        private void CollectMessageBoards(int id, string destFolder)
        {
            MessageBoardExport.PageSettingsStore record;
            meltaRo.DataClass.MessageBoardData objMessageBoard;
            string file;
            int i;

            messageBoards.Clear();
            record = new MessageBoardExport.PageSettingsStore();
            OpenMessageBoardRecord(record, id);
            while (MessageBoardRecordIsReady(record))
            {
                objMessageBoard = new meltaRo.DataClass.MessageBoardData();
                SetMessageBoardDataId(objMessageBoard, GetMessageBoardRecordId(record));
                SetMessageBoardDataName(objMessageBoard, GetMessageBoardRecordName(record));
                SetMessageBoardDataOutputFolder(objMessageBoard, GetMessageBoardRecordOutputFolder(record));
                SetMessageBoardDataBackMode(objMessageBoard, (ElementBackModes)GetMessageBoardRecordBackMode(record));
                SetMessageBoardDataPictureFileName(objMessageBoard, GetMessageBoardRecordPictureFileName(record));
                SetMessageBoardDataSendMail(objMessageBoard, GetMessageBoardRecordSendMail(record));
                SetMessageBoardDataSmtpServer(objMessageBoard, GetMessageBoardRecordSmtpServer(record));
                SetMessageBoardDataSmtpUser(objMessageBoard, GetMessageBoardRecordSmtpUser(record));
                SetMessageBoardDataSmtpPassword(objMessageBoard, GetMessageBoardRecordSmtpPassword(record));
                SetMessageBoardDataFromAddress(objMessageBoard, GetMessageBoardRecordFromAddress(record));
                SetMessageBoardDataToAddress(objMessageBoard, GetMessageBoardRecordToAddress(record));
                SetMessageBoardDataSubject(objMessageBoard, GetMessageBoardRecordSubject(record));
                messageBoards.Add(objMessageBoard);
            }
            ReleaseMessageBoardRecord(record);
            record = null;

            // Boards whose back mode is not Picture add nothing to the destination.
            for (i = 0; i < messageBoards.Count; i++)
            {
                if (GetMessageBoardDataBackMode(messageBoards[i]) == ElementBackModes.Picture)
                {
                    file = App.ResourceFolder + GetResourceString(68832) + GetMessageBoardDataPictureFileName(messageBoards[i]);
                    TryCopyFile(file, destFolder + GetResourceString(75210));
                }
            }
        }

        /// <summary>
        /// Unlike the other element types, pictures have no back-mode check: every stored picture
        /// file is copied into the shared picture folder.
        /// </summary>
        private void CollectPictures(int id, string destFolder)
        {
            PictureBuilding.PictureRecord record;
            PictureData objPicture;
            string file;
            int i;

            pictures.Clear();
            record = new PictureBuilding.PictureRecord();
            OpenPictureRecord(record, id);
            while (PictureRecordIsReady(record))
            {
                objPicture = new PictureData();
                SetPictureDataId(objPicture, GetPictureRecordId(record));
                SetPictureDataName(objPicture, GetPictureRecordName(record));
                SetPictureDataFileName(objPicture, GetPictureRecordFileName(record));
                pictures.Add(objPicture);
            }
            ReleasePictureRecord(record);
            record = null;

            for (i = 0; i < pictures.Count; i++)
            {
                file = App.ResourceFolder + GetResourceString(68832) + GetPictureDataFileName(pictures[i]);
                TryCopyFile(file, destFolder + GetResourceString(75210));
            }
        }

        /// <summary>
        /// Loads every video for the id and copies each video file into the video target folder;
        /// videos carry no back mode, so no picture is copied for them.
        /// </summary>
        private void CollectVideos(int id, string destFolder)
        {
            VideoOverlay.VideoOverlayRecord record;
            meltaRo.DataClass.VideoData objVideo;
            string file;
            int i;

            videos.Clear();
            record = new VideoOverlay.VideoOverlayRecord();
            OpenVideoRecord(record, id);
            while (VideoRecordIsReady(record))
            {
                objVideo = new meltaRo.DataClass.VideoData();
                SetVideoId(objVideo, GetVideoRecordId(record));
                SetVideoName(objVideo, GetVideoRecordName(record));
                SetVideoFileName(objVideo, GetVideoRecordFileName(record));
                videos.Add(objVideo);
            }
            ReleaseVideoRecord(record);
            record = null;

            for (i = 0; i < videos.Count; i++)
            {
                // Video sources sit under their own resource subpath, which is separate from the
                // one used for pictures.
                file = App.ResourceFolder + GetResourceString(70136) + GetVideoFileName(videos[i]);
                TryCopyFile(file, destFolder + GetResourceString(75264));
            }
        }
    }
}
