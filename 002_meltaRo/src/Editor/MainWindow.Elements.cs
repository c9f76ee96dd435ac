using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using meltaRo.DataClass;

namespace meltaRo
{
    // The page loaders that no piece holds, written like RebuildFlashItems and DrawVideoGalleryModules: each one reads the
    // page's rows of one element kind into its list and draws each element on the page canvas (ApplyPageBackground).
    public partial class MainWindow
    {
        private void RebuildVideoItems(int pageNum)
        {
            VideoList.Clear();

            var record = new VideoOverlay.VideoOverlayRecord();
            record.OpenPageReader(pageNum);
            while (record.ReadRecord())
            {
                VideoList.Add(new VideoData
                {
                    VideoID = record.VideoID,
                    VideoName = record.VideoName,
                    PageID = record.PageID,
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
                    Angle = record.Angle,
                    TransitionID = record.TransitionID
                });

                BuildVideoItems();
            }

            record.CloseReaderIfOpen();
        }

        private void RebuildWebItems(int pageNum)
        {
            WebList.Clear();

            var record = new WebModels.PageSettingsRecord();
            record.LoadPageById(pageNum);
            while (record.LoadFromReader())
            {
                WebList.Add(new WebData
                {
                    WebID = record.WebID,
                    WebName = record.WebName,
                    PageID = record.PageID,
                    URL = record.URL,
                    BackMode = (ElementBackModes)record.BackMode,
                    BackColor = (Color)ColorConverter.ConvertFromString(record.BackColor),
                    GradientColor1 = (Color)ColorConverter.ConvertFromString(record.GradientColor1),
                    GradientColor2 = (Color)ColorConverter.ConvertFromString(record.GradientColor2),
                    PictureFileName = record.PictureFileName,
                    BorderColor = (Color)ColorConverter.ConvertFromString(record.BorderColor),
                    BorderThickness = record.BorderThickness,
                    CornerRadius = record.CornerRadius,
                    BorderPadding = record.BorderPadding,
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
                    Angle = record.Angle,
                    TransitionID = record.TransitionID
                });

                CreateWebElements();
            }

            record.CloseIfOpen();
        }

        private void RebuildPdfItems(int pageNum)
        {
            PdfList.Clear();

            var record = new PdfModels.PageSettingsStore();
            record.OpenPageReader(pageNum);
            while (record.LoadPageSettings())
            {
                PdfList.Add(new PdfData
                {
                    PdfID = record.PdfID,
                    PdfName = record.PdfName,
                    PageID = record.PageID,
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
                    BorderPadding = record.BorderPadding,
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
                    Angle = record.Angle,
                    TransitionID = record.TransitionID
                });

                BuildPdfItems();
            }

            record.CloseReaderIfOpen();
        }

        private void RebuildMessageBoards(int pageNum)
        {
            MessageBoardList.Clear();

            var record = new MessageBoardExport.PageSettingsStore();
            record.QueryPageById(pageNum);
            while (record.LoadFromReader())
            {
                MessageBoardList.Add(new MessageBoardData
                {
                    MessageBoardID = record.MessageBoardID,
                    MessageBoardName = record.MessageBoardName,
                    PageID = record.PageID,
                    OutputFolder = record.OutputFolder,
                    BackMode = (ElementBackModes)record.BackMode,
                    BackColor = (Color)ColorConverter.ConvertFromString(record.BackColor),
                    GradientColor1 = (Color)ColorConverter.ConvertFromString(record.GradientColor1),
                    GradientColor2 = (Color)ColorConverter.ConvertFromString(record.GradientColor2),
                    PictureFileName = record.PictureFileName,
                    BorderColor = (Color)ColorConverter.ConvertFromString(record.BorderColor),
                    BorderThickness = record.BorderThickness,
                    CornerRadius = record.CornerRadius,
                    BorderPadding = record.BorderPadding,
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
                    Angle = record.Angle,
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
                    TransitionID = record.TransitionID
                });

                BuildMessageBoardItems();
            }

            record.CloseIfOpen();
        }

        private void DrawPictureGalleryModules(int pageNum)
        {
            PictureGalleryModuleList.Clear();

            var record = new PictureGallerySettings.PictureGalleryModuleConfig();
            record.OpenReader(pageNum);
            while (record.ReadRecord())
            {
                PictureGalleryModuleList.Add(new PictureGalleryModuleData
                {
                    PictureGalleryModuleID = record.PictureGalleryModuleID,
                    PictureGalleryModuleName = record.PictureGalleryModuleName,
                    PageID = record.PageID,
                    PictureGalleryModuleLeft = record.PictureGalleryModuleLeft,
                    PictureGalleryModuleTop = record.PictureGalleryModuleTop,
                    PictureID = record.PictureID,
                    FirstButtonID = record.FirstButtonID,
                    PreviousButtonID = record.PreviousButtonID,
                    NextButtonID = record.NextButtonID,
                    LastButtonID = record.LastButtonID,
                    TransitionID = record.TransitionID
                });
                var index = PictureGalleryModuleList.Count - 1;
                ResetPictureGalleryModule(index);

                var border = new Border();
                border.Name = "borderPictureGalleryModule" + record.PictureGalleryModuleID.ToString();
                border.BorderBrush = Brushes.Black;
                border.BorderThickness = new Thickness(1);
                border.IsHitTestVisible = false;

                var designerItem = new DesignerItem();
                designerItem.Content = border;
                designerItem.Name = "designerItemPictureGalleryModule" + record.PictureGalleryModuleID.ToString();
                designerItem.ElementType = ElementTypes.PictureGalleryModule;
                designerItem.ElementID = record.PictureGalleryModuleID;
                designerItem.Width = 200;
                designerItem.Height = 100;
                cvPage.Children.Add(designerItem);
                cvPage.RegisterName(designerItem.Name, designerItem);
                cvPage.RegisterName(border.Name, border);
                Canvas.SetLeft(designerItem, PictureGalleryModuleList[index].PictureGalleryModuleLeft);
                Canvas.SetTop(designerItem, PictureGalleryModuleList[index].PictureGalleryModuleTop);

                ElementList.Add(new ElementData
                {
                    ElementType = ElementTypes.PictureGalleryModule,
                    ElementZOrder = 0,
                    ElementID = record.PictureGalleryModuleID,
                    ElementItemString = record.PictureGalleryModuleName,
                    IsSelected = false
                });

                RenderModuleThumbnail(border.Name, "", record.PictureGalleryModuleName);
                ApplyPictureGalleryModuleButtons(record.PictureGalleryModuleID, record.PictureGalleryModuleName);
            }

            record.CloseReaderIfOpen();
        }
    }
}
