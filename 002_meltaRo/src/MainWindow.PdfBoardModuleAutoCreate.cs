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

            if (MessageBox.Show("PDF 모듈용 PDF 요소와 버튼을 자동으로 추가할까요?", App.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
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

                var container = FindName("designerItemPdf" + PdfList[PdfList.Count - 1].PdfID.ToString()) as ContentControl;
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
            SetButtonText(ButtonList.Count - 1, "맨 앞");
            PdfModuleList[PdfModuleList.Count - 1].FirstButtonID = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "이전");
            PdfModuleList[PdfModuleList.Count - 1].PreviousButtonID = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "다음");
            PdfModuleList[PdfModuleList.Count - 1].NextButtonID = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "맨 뒤");
            PdfModuleList[PdfModuleList.Count - 1].LastButtonID = ButtonList[ButtonList.Count - 1].ButtonID;

            x = ButtonList[ButtonList.Count - 4].ButtonLeft;
            y += ButtonList[ButtonList.Count - 1].ButtonHeight + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "위로");
            PdfModuleList[PdfModuleList.Count - 1].ScrollUpButtonID = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "아래");
            PdfModuleList[PdfModuleList.Count - 1].ScrollDownButtonID = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "확대");
            PdfModuleList[PdfModuleList.Count - 1].ZoomInButtonID = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "축소");
            PdfModuleList[PdfModuleList.Count - 1].ZoomOutButtonID = ButtonList[ButtonList.Count - 1].ButtonID;

            LinkPdfModuleButtons(PdfModuleList[PdfModuleList.Count - 1].PdfModuleID, PdfModuleList[PdfModuleList.Count - 1].PdfModuleName);

            for (int i = ElementList.Count - 1; i >= 0; i--)
            {
                if (GetElementDataType(ElementList[i]) == ElementTypes.PdfModule)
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

            if (MessageBox.Show("메시지 보드 모듈용 메시지 보드와 버튼을 자동으로 추가할까요?", App.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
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

                var container = FindName("designerItemMessageBoard" + MessageBoardList[MessageBoardList.Count - 1].MessageBoardID.ToString()) as ContentControl;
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
            SetButtonText(ButtonList.Count - 1, "실행 취소");
            MessageBoardModuleList[MessageBoardModuleList.Count - 1].UndoButtonID = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "다시 실행");
            MessageBoardModuleList[MessageBoardModuleList.Count - 1].RedoButtonID = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "지우기");
            MessageBoardModuleList[MessageBoardModuleList.Count - 1].ClearButtonID = ButtonList[ButtonList.Count - 1].ButtonID;

            x += ButtonList[ButtonList.Count - 1].ButtonWidth + 20;
            DoAddButton(x, y);
            SetButtonText(ButtonList.Count - 1, "저장");
            MessageBoardModuleList[MessageBoardModuleList.Count - 1].SaveButtonID = ButtonList[ButtonList.Count - 1].ButtonID;

            LinkMessageBoardButtons(MessageBoardModuleList[MessageBoardModuleList.Count - 1].MessageBoardModuleID, MessageBoardModuleList[MessageBoardModuleList.Count - 1].MessageBoardModuleName);

            for (int i = ElementList.Count - 1; i >= 0; i--)
            {
                if (GetElementDataType(ElementList[i]) == ElementTypes.MessageBoardModule)
                {
                    cmbElement.SelectedIndex = i;
                    return;
                }
            }
        }
        private int DeleteGalleryVideoAt(int index)
        {
            return DeleteGalleryVideo(new VideoGalleryEntry(), index, selectedIndex);
        }
        private void SetButtonText(int index, string text)
        {
            string name = "textButton" + ButtonList[index].ButtonID.ToString();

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
                if (VideoList[i].VideoPlayer == null)
                {
                    continue;
                }

                VideoList[i].OriginalWidth = VideoList[i].VideoPlayer.NaturalVideoWidth;
                VideoList[i].OriginalDuration = VideoList[i].VideoPlayer.NaturalDuration;
                VideoList[i].OriginalHeight = VideoList[i].VideoPlayer.NaturalVideoHeight;
            }
        }
    }
}
