using System;
using System.Windows;
using System.Windows.Controls;
using VideoGallery;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        private void RebuildLayout()
        {
            double x;
            double y;

            if (ButtonList.Count > 0)
            {
                return;
            }

            if (PdfList.Count > 0)
            {
                return;
            }

            if (MessageBox.Show("{ADD_PDF_MODULE_PROMPT}", App.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
            {
                return;
            }

            x = PdfModuleList[PdfModuleList.Count - 1].PdfModuleLeft + 200 + 20;
            y = PdfModuleList[PdfModuleList.Count - 1].PdfModuleTop;

            DoAddPdf(x, y);

            if (PdfList.Count <= 0)
            {
                x = PdfModuleList[PdfModuleList.Count - 1].PdfModuleLeft;
                y = PdfModuleList[PdfModuleList.Count - 1].PdfModuleTop + 100 + 20;
            }
            else
            {
                PdfModuleList[PdfModuleList.Count - 1].PdfID = PdfList[PdfList.Count - 1].PdfID;

                var container = FindName("{PDF_ELEMENT_PREFIX}" + PdfList[PdfList.Count - 1].PdfID.ToString()) as ContentControl;
                if (container != null)
                {
                    if (container.Width > 640)
                    {
                        PdfList[PdfList.Count - 1].PdfWidth = 640;
                        container.Width = PdfList[PdfList.Count - 1].PdfWidth;
                    }

                    if (container.Height > 400)
                    {
                        PdfList[PdfList.Count - 1].PdfHeight = 400;
                        container.Height = PdfList[PdfList.Count - 1].PdfHeight;
                    }
                }

                x = PdfList[PdfList.Count - 1].PdfLeft;
                y = PdfList[PdfList.Count - 1].PdfTop + PdfList[PdfList.Count - 1].PdfHeight + 20;
            }

            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "{PDF_MODULE_BUTTON_1}");
            PdfModuleList[PdfModuleList.Count - 1].Button1Id = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "{PDF_MODULE_BUTTON_2}");
            PdfModuleList[PdfModuleList.Count - 1].Button2Id = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "{PDF_MODULE_BUTTON_3}");
            PdfModuleList[PdfModuleList.Count - 1].Button3Id = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "{PDF_MODULE_BUTTON_4}");
            PdfModuleList[PdfModuleList.Count - 1].Button4Id = ButtonList[ButtonList.Count - 1].ButtonID;

            x = ButtonList[ButtonList.Count - 4].ButtonLeft;
            y += ButtonList[ButtonList.Count - 1].ButtonHeight + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "{PDF_MODULE_BUTTON_5}");
            PdfModuleList[PdfModuleList.Count - 1].Button5Id = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "{PDF_MODULE_BUTTON_6}");
            PdfModuleList[PdfModuleList.Count - 1].Button6Id = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "{PDF_MODULE_BUTTON_7}");
            PdfModuleList[PdfModuleList.Count - 1].Button7Id = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "{PDF_MODULE_BUTTON_8}");
            PdfModuleList[PdfModuleList.Count - 1].Button8Id = ButtonList[ButtonList.Count - 1].ButtonID;

            LinkPdfModuleButtons(PdfModuleList[PdfModuleList.Count - 1].PdfModuleID, PdfModuleList[PdfModuleList.Count - 1].PdfModuleName);

            for (int i = ElementList.Count - 1; i >= 0; i--)
            {
                if (GetElementType2(ElementList[i]) == ElementTypes.PdfModule)
                {
                    cmbElement.SelectedIndex = i;
                    return;
                }
            }
        }
        private void RebuildMessageBoardLayout()
        {
            double x;
            double y;

            if (ButtonList.Count > 0)
            {
                return;
            }

            if (MessageBoardList.Count > 0)
            {
                return;
            }

            if (MessageBox.Show("{ADD_MESSAGE_BOARD_MODULE_PROMPT}", App.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
            {
                return;
            }

            x = MessageBoardModuleList[MessageBoardModuleList.Count - 1].MessageBoardModuleLeft + 200 + 20;
            y = MessageBoardModuleList[MessageBoardModuleList.Count - 1].MessageBoardModuleTop;

            DoAddMessageBoard(x, y);

            if (MessageBoardList.Count <= 0)
            {
                x = MessageBoardModuleList[MessageBoardModuleList.Count - 1].MessageBoardModuleLeft;
                y = MessageBoardModuleList[MessageBoardModuleList.Count - 1].MessageBoardModuleTop + 100 + 20;
            }
            else
            {
                MessageBoardModuleList[MessageBoardModuleList.Count - 1].MessageBoardID = MessageBoardList[MessageBoardList.Count - 1].MessageBoardID;

                var container = FindName("{MESSAGE_BOARD_ELEMENT_PREFIX}" + MessageBoardList[MessageBoardList.Count - 1].MessageBoardID.ToString()) as ContentControl;
                if (container != null)
                {
                    if (container.Width > 640)
                    {
                        MessageBoardList[MessageBoardList.Count - 1].MessageBoardWidth = 640;
                        container.Width = MessageBoardList[MessageBoardList.Count - 1].MessageBoardWidth;
                    }

                    if (container.Height > 400)
                    {
                        MessageBoardList[MessageBoardList.Count - 1].MessageBoardHeight = 400;
                        container.Height = MessageBoardList[MessageBoardList.Count - 1].MessageBoardHeight;
                    }
                }

                x = MessageBoardList[MessageBoardList.Count - 1].MessageBoardLeft;
                y = MessageBoardList[MessageBoardList.Count - 1].MessageBoardTop + MessageBoardList[MessageBoardList.Count - 1].MessageBoardHeight + 20;
            }

            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "{MESSAGE_BOARD_MODULE_BUTTON_1}");
            MessageBoardModuleList[MessageBoardModuleList.Count - 1].Button1Id = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "{MESSAGE_BOARD_MODULE_BUTTON_2}");
            MessageBoardModuleList[MessageBoardModuleList.Count - 1].Button2Id = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "{MESSAGE_BOARD_MODULE_BUTTON_3}");
            MessageBoardModuleList[MessageBoardModuleList.Count - 1].Button3Id = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "{MESSAGE_BOARD_MODULE_BUTTON_4}");
            MessageBoardModuleList[MessageBoardModuleList.Count - 1].Button4Id = ButtonList[ButtonList.Count - 1].ButtonID;

            LinkMessageBoardButtons(MessageBoardModuleList[MessageBoardModuleList.Count - 1].MessageBoardModuleID, MessageBoardModuleList[MessageBoardModuleList.Count - 1].MessageBoardModuleName);

            for (int i = ElementList.Count - 1; i >= 0; i--)
            {
                if (GetElementType2(ElementList[i]) == ElementTypes.MessageBoardModule)
                {
                    cmbElement.SelectedIndex = i;
                    return;
                }
            }
        }
        private int ResolveIndex(int index)
        {
            return InvokeWithIntArgs(new VideoGalleryEntry(), index, selectedIndex);
        }
        private void SetButtonText(int index, string text)
        {
            string name = "{BUTTON_TEXT_PREFIX}" + ButtonList[index].ButtonID.ToString();

            var textBlock = FindName(name) as TextBlock;
            if (textBlock == null)
            {
                return;
            }

            textBlock.Text = text;
            ButtonList[index].Text = text;
        }
        private void RefreshVideoList(object sender, EventArgs e)
        {
            for (int i = 0; i < VideoList.Count; i++)
            {
                if (VideoList[i].Media == null)
                {
                    continue;
                }

                VideoList[i].Title = VideoList[i].Media.Title;
                VideoList[i].Duration = VideoList[i].Media.Duration;
                VideoList[i].Thumbnail = VideoList[i].Media.Thumbnail;
            }
        }
    }
}
