using System;
using System.Data.SQLite;
using System.Windows;
using System.Windows.Controls;
using System.Xml.XPath;
using meltaRo.DataClass;
using System.Windows.Media.Animation;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.PropertyGrid;
using DevExpress.Xpf.PdfViewer;



namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        private string GetElementText(int index)
        {
            if (index < 0)
            {
                return "";
            }

            string text = "";
            int id = ElementList[index].ID;

            if (ElementList[index].Type == ElementTypes.Page)
            {
                text = currentPage.Name;
            }
            else if (ElementList[index].Type == ElementTypes.Folder)
            {
                text = currentFolder.Name;
            }
            else if (ElementList[index].Type == ElementTypes.Button)
            {
                for (int j = 0; j < ButtonList.Count; j++)
                {
                    if (ButtonList[j].ID == id)
                    {
                        text = ButtonList[j].Name;
                        break;
                    }
                }
            }
            else if (ElementList[index].Type == ElementTypes.Picture)
            {
                for (int j = 0; j < PictureList.Count; j++)
                {
                    if (PictureList[j].ID == id)
                    {
                        text = PictureList[j].Name;
                        break;
                    }
                }
            }
            else if (ElementList[index].Type == ElementTypes.TextBlock)
            {
                for (int j = 0; j < TextBlockList.Count; j++)
                {
                    if (TextBlockList[j].ID == id)
                    {
                        text = TextBlockList[j].Name;
                        break;
                    }
                }
            }
            else if (ElementList[index].Type == ElementTypes.Video)
            {
                for (int j = 0; j < VideoList.Count; j++)
                {
                    if (VideoList[j].ID == id)
                    {
                        text = VideoList[j].Name;
                        break;
                    }
                }
            }
            else if (ElementList[index].Type == ElementTypes.Web)
            {
                for (int j = 0; j < WebList.Count; j++)
                {
                    if (WebList[j].ID == id)
                    {
                        text = WebList[j].Name;
                        break;
                    }
                }
            }
            else if (ElementList[index].Type == ElementTypes.Pdf)
            {
                for (int j = 0; j < PdfList.Count; j++)
                {
                    if (PdfList[j].ID == id)
                    {
                        text = PdfList[j].Name;
                        break;
                    }
                }
            }
            else if (ElementList[index].Type == ElementTypes.Flash)
            {
                for (int j = 0; j < FlashList.Count; j++)
                {
                    if (FlashList[j].ID == id)
                    {
                        text = FlashList[j].Name;
                        break;
                    }
                }
            }
            else if (ElementList[index].Type == ElementTypes.Gif)
            {
                for (int j = 0; j < GifList.Count; j++)
                {
                    if (GifList[j].ID == id)
                    {
                        text = GifList[j].Name;
                        break;
                    }
                }
            }
            else if (ElementList[index].Type == ElementTypes.MessageBoard)
            {
                for (int j = 0; j < MessageBoardList.Count; j++)
                {
                    if (MessageBoardList[j].ID == id)
                    {
                        text = MessageBoardList[j].Name;
                        break;
                    }
                }
            }
            else if (ElementList[index].Type == ElementTypes.PictureGalleryModule)
            {
                for (int j = 0; j < PictureGalleryModuleList.Count; j++)
                {
                    if (PictureGalleryModuleList[j].ID == id)
                    {
                        text = PictureGalleryModuleList[j].Name;
                        break;
                    }
                }
            }
            else if (ElementList[index].Type == ElementTypes.VideoGalleryModule)
            {
                for (int j = 0; j < VideoGalleryModuleList.Count; j++)
                {
                    if (VideoGalleryModuleList[j].ID == id)
                    {
                        text = VideoGalleryModuleList[j].Name;
                        break;
                    }
                }
            }
            else if (ElementList[index].Type == ElementTypes.WebModule)
            {
                for (int j = 0; j < WebModuleList.Count; j++)
                {
                    if (WebModuleList[j].ID == id)
                    {
                        text = WebModuleList[j].Name;
                        break;
                    }
                }
            }
            else if (ElementList[index].Type == ElementTypes.PdfModule)
            {
                for (int j = 0; j < PdfModuleList.Count; j++)
                {
                    if (PdfModuleList[j].ID == id)
                    {
                        text = PdfModuleList[j].Name;
                        break;
                    }
                }
            }
            else if (ElementList[index].Type == ElementTypes.MessageBoardModule)
            {
                for (int j = 0; j < MessageBoardModuleList.Count; j++)
                {
                    if (MessageBoardModuleList[j].ID == id)
                    {
                        text = MessageBoardModuleList[j].Name;
                        break;
                    }
                }
            }
            return text;
        }
    }
}
