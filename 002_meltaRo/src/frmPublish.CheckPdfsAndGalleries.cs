/*
 * Checks, for the page given by id, that the PDFs, picture galleries and video galleries placed on
 * it have what they need, and logs each result. The three Load methods follow the same path. Each
 * clears a shared list field, fills it from a settings store one record at a time, and releases
 * the store. It then walks the list, testing each referenced file, picture, video or button, and
 * queues one log line per test through QueueLogUpdate. Each returns how many tests failed, and its
 * list stays filled with that page's items until the next call.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;

namespace meltaRo
{ 
    public partial class frmPublish : Window
    {
        /// <summary>
        /// Returns the number of missing files among the page's PDFs, and each PDF can add 0, 1 or
        /// 2. For example, take a PDF whose file exists and whose back mode is not Picture, plus a
        /// PDF in Picture mode whose file is missing but whose picture is present. The first logs
        /// one line and adds 0, the second logs two lines and adds 1, so the call returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int LoadPdfs(int id, string pageName)
        {
            int errors = 0;
            string text = "";
            // The pdfs list is a shared field, so it is emptied first; otherwise items from a page
            // checked earlier would be tested and counted again.
            ClearPdfs(pdfs);
            PdfModels.PageSettingsStore store = new PdfModels.PageSettingsStore();
            SelectPdfItem(store, id);
            // Nothing in the body advances the store directly, so the loop ends only when
            // PdfRecordIsReady reports false. That depends on how this check and the Read calls
            // step through the selected records. With no records the loop never runs, nothing is
            // logged and 0 is returned.
            while (PdfRecordIsReady(store))
            {
                DataClass.PdfData pdf = new DataClass.PdfData();
                SetPdfId(pdf, ReadPdfId(store));
                SetPdfName(pdf, ReadPdfName(store));
                SetPdfFileName(pdf, ReadPdfFileName(store));
                // The back mode is read as a number and cast to ElementBackModes; the cast does
                // not check that the value names a defined member.
                SetPdfBackMode(pdf, (ElementBackModes)ReadPdfBackMode(store));
                SetPdfPictureFileName(pdf, ReadPdfPictureFileName(store));
                pdfs.Add(pdf);
            }
            // The store is released once every record has been copied into pdfs, so the checks
            // below work only from the list.
            ReleasePdfRecord(store);
            store = null;

            for (int i = 0; i < CountPdfs(pdfs); i++)
            {
                // The prefix is rebuilt before every check so each log line carries exactly one
                // outcome; appending to the previous text would chain results together.
                text = string.Concat(GetResourceString(69950), pageName, GetResourceString(70016), GetPdfName(pdfs[i]), GetResourceString(69956));
                // The PDF file is looked up under App.ResourceFolder plus a fixed subfolder
                // string, while the picture check below uses a different subfolder string.
                if (File.Exists(App.ResourceFolder + GetResourceString(70306) + GetPdfFileName(pdfs[i])))
                {
                    text = text + GetResourceString(70320);
                }
                else
                {
                    text = text + GetResourceString(70348);
                    errors++;
                }
                // The line is queued whether the check passed or failed, so the log lists every
                // item tested and not only the failures.
                QueueLogUpdate(text);

                // Only PDFs whose back mode is Picture need a background picture file, so only
                // they get this second check and can add a second error.
                if (GetPdfBackMode(pdfs[i]) == ElementBackModes.Picture)
                {
                    text = string.Concat(GetResourceString(69950), pageName, GetResourceString(70016), GetPdfName(pdfs[i]), GetResourceString(69956));
                    if (File.Exists(App.ResourceFolder + GetResourceString(68832) + GetPdfPictureFileName(pdfs[i])))
                    {
                        text = text + GetResourceString(70090);
                    }
                    else
                    {
                        text = text + GetResourceString(70116);
                        errors++;
                    }
                    QueueLogUpdate(text);
                }
            }
            return errors;
        }

        /// <summary>
        /// Follows the same load-then-check pattern for picture gallery modules, but each module
        /// gets five tests. The first checks its picture through HasPicture, and the rest check its
        /// first, previous, next and last buttons through HasButton. Each failed test adds 1, so a
        /// module missing its picture and its next button adds 2, and every module logs five lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int LoadPictureGalleries(int id, string pageName)
        {
            int errors = 0;
            string text = "";
            // Cleared for the same reason as pdfs; afterwards pictureGalleries holds only this
            // page's modules.
            ClearPictureGalleryModules(pictureGalleries);
            PictureGallerySettings.PictureGalleryModuleConfig store = new PictureGallerySettings.PictureGalleryModuleConfig();
            SelectPictureGalleryModule(store, id);
            while (PictureGalleryRecordIsReady(store))
            {
                DataClass.PictureGalleryModuleData gallery = new DataClass.PictureGalleryModuleData();
                SetPictureGalleryModuleId(gallery, ReadPictureGalleryModuleId(store));
                SetPictureGalleryModuleName(gallery, ReadPictureGalleryModuleName(store));
                SetPictureId(gallery, ReadPictureId(store));
                SetPictureFirstButtonId(gallery, ReadPictureFirstButtonId(store));
                SetPicturePreviousButtonId(gallery, ReadPicturePreviousButtonId(store));
                SetPictureNextButtonId(gallery, ReadPictureNextButtonId(store));
                SetPictureLastButtonId(gallery, ReadPictureLastButtonId(store));
                pictureGalleries.Add(gallery);
            }
            ReleasePictureGalleryRecord(store);
            store = null;

            for (int i = 0; i < CountPictureGalleryModules(pictureGalleries); i++)
            {
                text = string.Concat(GetResourceString(69950), pageName, GetResourceString(70016), GetPictureGalleryModuleName(pictureGalleries[i]), GetResourceString(69956));
                if (HasPicture(GetPictureId(pictureGalleries[i])))
                {
                    text = text + GetResourceString(70370);
                }
                else
                {
                    text = text + GetResourceString(70396);
                    errors++;
                }
                QueueLogUpdate(text);

                text = string.Concat(GetResourceString(69950), pageName, GetResourceString(70016), GetPictureGalleryModuleName(pictureGalleries[i]), GetResourceString(69956));
                if (HasButton(GetPictureFirstButtonId(pictureGalleries[i])))
                {
                    text = text + GetResourceString(70416);
                }
                else
                {
                    text = text + GetResourceString(70444);
                    errors++;
                }
                QueueLogUpdate(text);

                text = string.Concat(GetResourceString(69950), pageName, GetResourceString(70016), GetPictureGalleryModuleName(pictureGalleries[i]), GetResourceString(69956));
                if (HasButton(GetPicturePreviousButtonId(pictureGalleries[i])))
                {
                    text = text + GetResourceString(70466);
                }
                else
                {
                    text = text + GetResourceString(70494);
                    errors++;
                }
                QueueLogUpdate(text);

                text = string.Concat(GetResourceString(69950), pageName, GetResourceString(70016), GetPictureGalleryModuleName(pictureGalleries[i]), GetResourceString(69956));
                if (HasButton(GetPictureNextButtonId(pictureGalleries[i])))
                {
                    text = text + GetResourceString(70516);
                }
                else
                {
                    text = text + GetResourceString(70544);
                    errors++;
                }
                QueueLogUpdate(text);

                text = string.Concat(GetResourceString(69950), pageName, GetResourceString(70016), GetPictureGalleryModuleName(pictureGalleries[i]), GetResourceString(69956));
                if (HasButton(GetPictureLastButtonId(pictureGalleries[i])))
                {
                    text = text + GetResourceString(70566);
                }
                else
                {
                    text = text + GetResourceString(70594);
                    errors++;
                }
                QueueLogUpdate(text);
            }
            return errors;
        }

        /// <summary>
        /// Mirrors LoadPictureGalleries for video gallery modules, with HasVideo in place of
        /// HasPicture for the first test, so each module again adds 0 to 5 errors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int LoadVideoGalleries(int id, string pageName)
        {
            int errors = 0;
            string text = "";
            // Cleared so that videoGalleries holds only the modules of the page being checked.
            ClearVideoGalleryModules(videoGalleries);
            VideoGallery2.VideoGalleryRecord store = new VideoGallery2.VideoGalleryRecord();
            SelectVideoGalleryModule(store, id);
            while (VideoGalleryRecordIsReady(store))
            {
                DataClass.VideoGalleryModuleData gallery = new DataClass.VideoGalleryModuleData();
                SetVideoGalleryModuleId(gallery, ReadVideoGalleryModuleId(store));
                SetVideoGalleryModuleName(gallery, ReadVideoGalleryModuleName(store));
                SetVideoId(gallery, ReadVideoId(store));
                SetVideoFirstButtonId(gallery, ReadVideoFirstButtonId(store));
                SetVideoPreviousButtonId(gallery, ReadVideoPreviousButtonId(store));
                SetVideoNextButtonId(gallery, ReadVideoNextButtonId(store));
                SetVideoLastButtonId(gallery, ReadVideoLastButtonId(store));
                videoGalleries.Add(gallery);
            }
            ReleaseVideoGalleryRecord(store);
            store = null;

            for (int i = 0; i < CountVideoGalleryModules(videoGalleries); i++)
            {
                text = string.Concat(GetResourceString(69950), pageName, GetResourceString(70016), GetVideoGalleryModuleName(videoGalleries[i]), GetResourceString(69956));
                if (HasVideo(GetVideoId(videoGalleries[i])))
                {
                    text = text + GetResourceString(70616);
                }
                else
                {
                    text = text + GetResourceString(70642);
                    errors++;
                }
                QueueLogUpdate(text);

                text = string.Concat(GetResourceString(69950), pageName, GetResourceString(70016), GetVideoGalleryModuleName(videoGalleries[i]), GetResourceString(69956));
                // The four button checks use the same resource strings as the picture gallery
                // button checks, so button messages read alike for both kinds of gallery.
                if (HasButton(GetVideoFirstButtonId(videoGalleries[i])))
                {
                    text = text + GetResourceString(70416);
                }
                else
                {
                    text = text + GetResourceString(70444);
                    errors++;
                }
                QueueLogUpdate(text);

                text = string.Concat(GetResourceString(69950), pageName, GetResourceString(70016), GetVideoGalleryModuleName(videoGalleries[i]), GetResourceString(69956));
                if (HasButton(GetVideoPreviousButtonId(videoGalleries[i])))
                {
                    text = text + GetResourceString(70466);
                }
                else
                {
                    text = text + GetResourceString(70494);
                    errors++;
                }
                QueueLogUpdate(text);

                text = string.Concat(GetResourceString(69950), pageName, GetResourceString(70016), GetVideoGalleryModuleName(videoGalleries[i]), GetResourceString(69956));
                if (HasButton(GetVideoNextButtonId(videoGalleries[i])))
                {
                    text = text + GetResourceString(70516);
                }
                else
                {
                    text = text + GetResourceString(70544);
                    errors++;
                }
                QueueLogUpdate(text);

                text = string.Concat(GetResourceString(69950), pageName, GetResourceString(70016), GetVideoGalleryModuleName(videoGalleries[i]), GetResourceString(69956));
                if (HasButton(GetVideoLastButtonId(videoGalleries[i])))
                {
                    text = text + GetResourceString(70566);
                }
                else
                {
                    text = text + GetResourceString(70594);
                    errors++;
                }
                QueueLogUpdate(text);
            }
            // Returns the total of failed tests across all of the page's video gallery modules, or
            // 0 if none were found.
            return errors;
        }
    }
}
