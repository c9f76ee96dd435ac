using FlashPageStore;
using GifPageStore;
using MessageBoard;
using PdfViewer.StateStore;
using meltaRo.DataClass;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildPdfModuleItems(int pageNum)
        {
            PdfModuleList.Clear();

            var store = new ViewerStateStore();
            store.Open(pageNum);
            while (store.Read())
            {
                PdfModuleList.Add(new PdfModuleData
                {
                    PdfModuleID = store.Id,
                    Moduleurialias = store.Moduleurialias,
                    XmlName = store.XmlName,
                    XmlStartX = store.XmlStartX,
                    XmlStartY = store.XmlStartY,
                    XmlWidth = store.XmlWidth,
                    XmlHeight = store.XmlHeight,
                    PageNumber = store.PageNumber,
                    StartPage = store.StartPage,
                    EndPage = store.EndPage,
                    ZoomMode = store.ZoomMode,
                    ViewMode = store.ViewMode,
                    ShowToolbar = store.ShowToolbar,
                    ShowThumbnails = store.ShowThumbnails,
                    LinkedButtons = store.LinkedButtons,
                    BackgroundColor = store.BackgroundColor,
                    BorderColor = store.BorderColor
                });
                var index = PdfModuleList.Count - 1;

                var textblock = new Border();
                textblock.Name = "" + PdfModuleList[index].PdfModuleID.ToString();
                textblock.BorderBrush = Brushes.Black;
                textblock.BorderThickness = new Thickness(1);
                textblock.IsHitTestVisible = false;

                var designerItem = new DesignerItem();
                designerItem.Content = textblock;
                designerItem.Name = "" + store.Id.ToString();
                designerItem.ElementType = ElementTypes.PdfModule;
                designerItem.ElementID = store.Id;
                designerItem.Width = 200;
                designerItem.Height = 100;
                cvPage.Children.Add(designerItem);
                cvPage.RegisterName(designerItem.Name, designerItem);
                cvPage.RegisterName(textblock.Name, textblock);
                Canvas.SetLeft(designerItem, PdfModuleList[index].XmlStartX);
                Canvas.SetTop(designerItem, PdfModuleList[index].XmlStartY);

                var itemText = store.Moduleurialias + "";
                var data = new ElementData
                {
                    LaunchType = ElementTypes.PdfModule,
                    StartPage = 0,
                    LaunchEvent = PdfModuleList[index].PdfModuleID,
                    Url = itemText,
                    IsWeb = false
                };

                ElementList.Add(data);

                RenderModuleThumbnail(textblock.Name, "", store.Moduleurialias);
                LinkPdfModuleButtons(PdfModuleList[index].PdfModuleID, PdfModuleList[index].LinkedButtons);
            }

            store.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildMessageBoardItems(int pageNum)
        {
            MessageBoardModuleList.Clear();

            var store = new MessageBoardModuleStore();
            store.Open(pageNum);
            while (store.Read())
            {
                MessageBoardModuleList.Add(new MessageBoardModuleData
                {
                    MessageBoardModuleID = store.Id,
                    XmlPath = store.XmlPath,
                    URL = store.URL,
                    Page = store.Page,
                    XmlStartX = store.XmlStartX,
                    XmlStartY = store.XmlStartY,
                    XmlWidth = store.XmlWidth,
                    XmlHeight = store.XmlHeight,
                    Title = store.Title,
                    RefreshInterval = store.RefreshInterval,
                    LinkedButtons = store.LinkedButtons,
                    PageNumber = store.PageNumber
                });
                var index = MessageBoardModuleList.Count - 1;

                var textblock = new Border();
                textblock.Name = "" + MessageBoardModuleList[index].MessageBoardModuleID.ToString();
                textblock.BorderBrush = Brushes.Black;
                textblock.BorderThickness = new Thickness(1);
                textblock.IsHitTestVisible = false;

                var designerItem = new DesignerItem();
                designerItem.Content = textblock;
                designerItem.Name = "" + store.Id.ToString();
                designerItem.ElementType = ElementTypes.MessageBoardModule;
                designerItem.ElementID = store.Id;
                designerItem.Width = 200;
                designerItem.Height = 100;
                cvPage.Children.Add(designerItem);
                cvPage.RegisterName(designerItem.Name, designerItem);
                cvPage.RegisterName(textblock.Name, textblock);
                Canvas.SetLeft(designerItem, MessageBoardModuleList[index].XmlStartX);
                Canvas.SetTop(designerItem, MessageBoardModuleList[index].XmlStartY);

                var itemText = store.XmlPath + "";
                var data = new ElementData { LaunchType = ElementTypes.MessageBoardModule, StartPage = 0, LaunchEvent = MessageBoardModuleList[index].MessageBoardModuleID, Url = itemText, IsWeb = false };

                ElementList.Add(data);

                RenderModuleThumbnail(textblock.Name, "", store.XmlPath);
                LinkMessageBoardButtons(MessageBoardModuleList[index].MessageBoardModuleID, MessageBoardModuleList[index].LinkedButtons);
            }

            store.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildFlashItems(int pageNum)
        {
            FlashList.Clear();

            var flashPage = new FlashPage();
            flashPage.Open(pageNum);
            while (flashPage.Read())
            {
                FlashList.Add(new FlashData
                {
                    FlashID = flashPage.Id,
                    XmlPath = flashPage.XmlPath,
                    FlashXmlName = flashPage.FlashXmlName,
                    FlashXmlBackgroundMode = (ElementBackModes)flashPage.FlashXmlBackgroundMode,
                    FlashOutlineColor = (Color)ColorConverter.ConvertFromString(flashPage.FlashOutlineColor),
                    FlashInnerColor = (Color)ColorConverter.ConvertFromString(flashPage.FlashInnerColor),
                    FlashOpenIngColor = (Color)ColorConverter.ConvertFromString(flashPage.FlashOpenIngColor),
                    FlashCorners = flashPage.FlashCorners,
                    FlashBackgroundColor = (Color)ColorConverter.ConvertFromString(flashPage.FlashBackgroundColor),
                    FlashPlayTime = flashPage.FlashPlayTime,
                    FlashStartX = flashPage.FlashStartX,
                    FlashStartY = flashPage.FlashStartY,
                    FlashWidth = flashPage.FlashWidth,
                    FlashHeight = flashPage.FlashHeight,
                    FlashFontName = flashPage.FlashFontName,
                    FlashFontSize = flashPage.FlashFontSize,
                    FlashFontAlign = flashPage.FlashFontAlign,
                    FlashFontColor = (Color)ColorConverter.ConvertFromString(flashPage.FlashFontColor),
                    TextConcerDistanceX = flashPage.TextConcerDistanceX,
                    TextConcerDistanceY = flashPage.TextConcerDistanceY,
                    PagePassword = flashPage.PagePassword,
                    PageNumber = flashPage.PageNumber,
                    IsPasswordProtectedPage = flashPage.IsPasswordProtectedPage,
                    LmsCompletion = flashPage.LmsCompletion,
                    LmsPdfNumber = flashPage.LmsPdfNumber
                });

                RenderFlashElements();
            }

            flashPage.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildGifItems(int pageNum)
        {
            GifList.Clear();

            var gifPage = new GifPage();
            gifPage.Open(pageNum);
            while (gifPage.Read())
            {
                GifList.Add(new GifData
                {
                    GifID = gifPage.Id,
                    XmlPath = gifPage.XmlPath,
                    GifXmlName = gifPage.GifXmlName,
                    GifXmlBackgroundMode = (ElementBackModes)gifPage.GifXmlBackgroundMode,
                    GifOutlineColor = (Color)ColorConverter.ConvertFromString(gifPage.GifOutlineColor),
                    GifInnerColor = (Color)ColorConverter.ConvertFromString(gifPage.GifInnerColor),
                    GifOpenIngColor = (Color)ColorConverter.ConvertFromString(gifPage.GifOpenIngColor),
                    GifCorners = gifPage.GifCorners,
                    GifBackgroundColor = (Color)ColorConverter.ConvertFromString(gifPage.GifBackgroundColor),
                    GifPlayTime = gifPage.GifPlayTime,
                    GifStartX = gifPage.GifStartX,
                    GifStartY = gifPage.GifStartY,
                    GifWidth = gifPage.GifWidth,
                    GifHeight = gifPage.GifHeight,
                    GifFontName = gifPage.GifFontName,
                    GifFontSize = gifPage.GifFontSize,
                    GifFontAlign = gifPage.GifFontAlign,
                    GifFontColor = (Color)ColorConverter.ConvertFromString(gifPage.GifFontColor),
                    TextConcernDistanceX = gifPage.TextConcernDistanceX,
                    TextConcerDistanceY = gifPage.TextConcerDistanceY,
                    PagePassword = gifPage.PagePassword,
                    PageNumber = gifPage.PageNumber,
                    IsPasswordProtectedPage = gifPage.IsPasswordProtectedPage,
                    LmsCompletion = gifPage.LmsCompletion,
                    LmsPdfNumber = gifPage.LmsPdfNumber
                });

                RebuildGifElements();
            }

            gifPage.Close();
        }
    }
}
