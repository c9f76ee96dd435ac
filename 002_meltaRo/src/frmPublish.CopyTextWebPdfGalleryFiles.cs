using System.Windows;
using meltaRo.DataClass;

namespace meltaRo
{
    public partial class frmPublish : Window
    {
        private void LoadTextBlocks(int id, string destFolder)
        {
            SqliteTextBlocks.TextBlockRecord record;
            TextBlockData objTextBlock;
            string file;
            int i;

            textBlocks.Clear();
            record = new SqliteTextBlocks.TextBlockRecord();
            record.OpenTextBlock(id);
            while (record.LoadFromReader())
            {
                objTextBlock = new TextBlockData();
                objTextBlock.TextBlockID = record.TextBlockID;
                objTextBlock.TextBlockName = record.TextBlockName;
                objTextBlock.RtfFileName = record.RtfFileName;
                objTextBlock.BackMode = (ElementBackModes)record.BackMode;
                objTextBlock.PictureFileName = record.PictureFileName;
                textBlocks.Add(objTextBlock);
            }
            record.CloseReaderIfOpen();
            record = null;

            for (i = 0; i < textBlocks.Count; i++)
            {
                file = App.ResourceFolder + GetResourceString(70200) + textBlocks[i].RtfFileName;
                TryCopyFile(file, destFolder + GetResourceString(75252));

                if (textBlocks[i].BackMode == ElementBackModes.Picture)
                {
                    file = App.ResourceFolder + GetResourceString(68832) + textBlocks[i].PictureFileName;
                    TryCopyFile(file, destFolder + GetResourceString(75210));
                }
            }
        }

        private void LoadWebItems(int id, string destFolder)
        {
            WebModels.PageSettingsRecord record;
            WebData objWeb;
            string file;
            int i;

            webItems.Clear();
            record = new WebModels.PageSettingsRecord();
            record.LoadPageById(id);
            while (record.LoadFromReader())
            {
                objWeb = new WebData();
                objWeb.WebID = record.WebID;
                objWeb.WebName = record.WebName;
                objWeb.BackMode = (ElementBackModes)record.BackMode;
                objWeb.PictureFileName = record.PictureFileName;
                webItems.Add(objWeb);
            }
            record.CloseIfOpen();
            record = null;

            for (i = 0; i < webItems.Count; i++)
            {
                if (webItems[i].BackMode == ElementBackModes.Picture)
                {
                    file = App.ResourceFolder + GetResourceString(68832) + webItems[i].PictureFileName;
                    TryCopyFile(file, destFolder + GetResourceString(75210));
                }
            }
        }

        private void LoadPdfItems(int id, string destFolder)
        {
            PdfModels.PageSettingsStore record;
            PdfData objPdf;
            string file;
            int i;

            ClearPdfs(pdfs);
            record = new PdfModels.PageSettingsStore();
            SelectPdfItem(record, id);
            while (PdfRecordIsReady(record))
            {
                objPdf = new PdfData();
                SetPdfId(objPdf, ReadPdfId(record));
                SetPdfName(objPdf, ReadPdfName(record));
                SetPdfFileName(objPdf, ReadPdfFileName(record));
                SetPdfBackMode(objPdf, (ElementBackModes)ReadPdfBackMode(record));
                SetPdfPictureFileName(objPdf, ReadPdfPictureFileName(record));
                pdfs.Add(objPdf);
            }
            ReleasePdfRecord(record);
            record = null;

            for (i = 0; i < CountPdfs(pdfs); i++)
            {
                file = App.ResourceFolder + GetResourceString(70306) + GetPdfFileName(pdfs[i]);
                TryCopyFile(file, destFolder + GetResourceString(75280));

                if (GetPdfBackMode(pdfs[i]) == ElementBackModes.Picture)
                {
                    file = App.ResourceFolder + GetResourceString(68832) + GetPdfPictureFileName(pdfs[i]);
                    TryCopyFile(file, destFolder + GetResourceString(75210));
                }
            }
        }

        private void LoadPictureGalleryModules(int id, string destFolder)
        {
            PictureGallerySettings.PictureGalleryModuleConfig record;
            PictureGalleryData.PictureGalleryItem item;
            PictureGalleryModuleData objGallery;
            string file;
            int i;

            ClearPictureGalleryModules(pictureGalleries);
            record = new PictureGallerySettings.PictureGalleryModuleConfig();
            SelectPictureGalleryModule(record, id);
            while (PictureGalleryRecordIsReady(record))
            {
                objGallery = new PictureGalleryModuleData();
                SetPictureGalleryModuleId(objGallery, ReadPictureGalleryModuleId(record));
                SetPictureGalleryModuleName(objGallery, ReadPictureGalleryModuleName(record));
                pictureGalleries.Add(objGallery);
            }
            ReleasePictureGalleryRecord(record);
            record = null;

            for (i = 0; i < CountPictureGalleryModules(pictureGalleries); i++)
            {
                item = new PictureGalleryData.PictureGalleryItem();
                item.OpenPictureReader(pictureGalleries[i].PictureGalleryModuleID, id);
                while (item.LoadPicture())
                {
                    file = App.ResourceFolder + GetResourceString(68832) + item.PictureFileName;
                    TryCopyFile(file, destFolder + GetResourceString(75210));
                }
                item.CloseReaderIfOpen();
            }
        }

        private void LoadVideoGalleryModules(int id, string destFolder)
        {
            VideoGallery2.VideoGalleryRecord record;
            VideoGallery.VideoGalleryEntry item;
            VideoGalleryModuleData objGallery;
            string file;
            int i;

            ClearVideoGalleryModules(videoGalleries);
            record = new VideoGallery2.VideoGalleryRecord();
            SelectVideoGalleryModule(record, id);
            while (VideoGalleryRecordIsReady(record))
            {
                objGallery = new VideoGalleryModuleData();
                SetVideoGalleryModuleId(objGallery, ReadVideoGalleryModuleId(record));
                SetVideoGalleryModuleName(objGallery, ReadVideoGalleryModuleName(record));
                videoGalleries.Add(objGallery);
            }
            ReleaseVideoGalleryRecord(record);
            record = null;

            for (i = 0; i < CountVideoGalleryModules(videoGalleries); i++)
            {
                item = new VideoGallery.VideoGalleryEntry();
                item.OpenVideoReader(videoGalleries[i].VideoGalleryModuleID, id);
                while (item.ReadVideoRecord())
                {
                    file = App.ResourceFolder + GetResourceString(70136) + item.VideoFileName;
                    TryCopyFile(file, destFolder + GetResourceString(75264));
                }
                item.CloseReaderIfOpen();
            }
        }
    }
}
