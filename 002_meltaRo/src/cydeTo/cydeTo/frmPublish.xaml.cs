using System.Windows;
using MessageBoard;
using PdfViewer.StateStore;

namespace meltaRo
{
    public partial class frmPublish : Window
    {
        private int ImportPdfModules(int sourceId, string title)
        {
            int failures = 0;
            string message = "";
            pdfModules.Clear();

            ViewerStateStore reader = new ViewerStateStore();
            OpenViewerStateStore(reader, sourceId);
            while (ReadViewerState(reader))
            {
                DataClass.PdfModuleData module = new DataClass.PdfModuleData();
                SetPdfModuleId(module, GetViewerStateId(reader));
                SetPdfModuleName(module, GetViewerStateName(reader));
                SetPdfModulePdfId(module, GetViewerStatePdfId(reader));
                SetPdfModuleButton1Id(module, GetViewerStateButton1Id(reader));
                SetPdfModuleButton2Id(module, GetViewerStateButton2Id(reader));
                SetPdfModuleButton3Id(module, GetViewerStateButton3Id(reader));
                SetPdfModuleButton4Id(module, GetViewerStateButton4Id(reader));
                SetPdfModuleButton5Id(module, GetViewerStateButton5Id(reader));
                SetPdfModuleButton6Id(module, GetViewerStateButton6Id(reader));
                SetPdfModuleButton7Id(module, GetViewerStateButton7Id(reader));
                SetPdfModuleButton8Id(module, GetViewerStateButton8Id(reader));
                SetPdfModuleButton9Id(module, GetViewerStateButton9Id(reader));
                SetPdfModuleButton10Id(module, GetViewerStateButton10Id(reader));
                pdfModules.Add(module);
            }
            CloseViewerStateStore(reader);

            for (int i = 0; i < pdfModules.Count; i++)
            {
                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasPdf(GetPdfModulePdfId(pdfModules[i])))
                {
                    message = message + GetResourceString(71030);
                }
                else
                {
                    message = message + GetResourceString(71058);
                    failures++;
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasButton(GetPdfModuleButton1Id(pdfModules[i])))
                {
                    message = message + GetResourceString(70416);
                }
                else
                {
                    message = message + GetResourceString(70444);
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasButton(GetPdfModuleButton2Id(pdfModules[i])))
                {
                    message = message + GetResourceString(70466);
                }
                else
                {
                    message = message + GetResourceString(70494);
                    failures++;
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasButton(GetPdfModuleButton3Id(pdfModules[i])))
                {
                    message = message + GetResourceString(70516);
                }
                else
                {
                    message = message + GetResourceString(70544);
                    failures++;
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasButton(GetPdfModuleButton4Id(pdfModules[i])))
                {
                    message = message + GetResourceString(70566);
                }
                else
                {
                    message = message + GetResourceString(70594);
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasButton(GetPdfModuleButton5Id(pdfModules[i])))
                {
                    message = message + GetResourceString(70892);
                }
                else
                {
                    message = message + GetResourceString(70918);
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasButton(GetPdfModuleButton6Id(pdfModules[i])))
                {
                    message = message + GetResourceString(70938);
                }
                else
                {
                    message = message + GetResourceString(70964);
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasButton(GetPdfModuleButton7Id(pdfModules[i])))
                {
                    message = message + GetResourceString(71080);
                }
                else
                {
                    message = message + GetResourceString(71106);
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasButton(GetPdfModuleButton8Id(pdfModules[i])))
                {
                    message = message + GetResourceString(71126);
                }
                else
                {
                    message = message + GetResourceString(71152);
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasButton(GetPdfModuleButton9Id(pdfModules[i])))
                {
                    message = message + GetResourceString(71172);
                }
                else
                {
                    message = message + GetResourceString(71202);
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasButton(GetPdfModuleButton10Id(pdfModules[i])))
                {
                    message = message + GetResourceString(71226);
                }
                else
                {
                    message = message + GetResourceString(71256);
                }
                QueueLogUpdate(message);
            }
            return failures;
        }

        private int ImportMessageBoardModules(int sourceId, string title)
        {
            int failures = 0;
            string message = "";
            messageBoardModules.Clear();

            MessageBoardModuleStore reader = new MessageBoardModuleStore();
            OpenMessageBoardModuleStore(reader, sourceId);
            while (ButtonRecordIsModified(reader))
            {
                DataClass.MessageBoardModuleData module = new DataClass.MessageBoardModuleData();
                SetModuleId(module, GetButtonRecordId(reader));
                SetModuleBoardName(module, GetButtonRecordBoardName(reader));
                SetModuleBoardId(module, GetButtonRecordBoardId(reader));
                SetModuleUndoButtonId(module, GetButtonRecordUndoButtonId(reader));
                SetModuleRedoButtonId(module, GetButtonRecordRedoButtonId(reader));
                SetModuleClearButtonId(module, GetButtonRecordClearButtonId(reader));
                SetModuleSaveButtonId(module, GetButtonRecordSaveButtonId(reader));
                SetModuleColorButtonId(module, GetButtonRecordColorButtonId(reader));
                messageBoardModules.Add(module);
            }
            ResetButtonRecord(reader);

            for (int i = 0; i < messageBoardModules.Count; i++)
            {
                message = GetResourceString(69950) + title + GetResourceString(70016) + GetModuleBoardName(messageBoardModules[i]) + GetResourceString(69956);
                if (HasMessageBoard(GetModuleBoardId(messageBoardModules[i])))
                {
                    message = message + GetResourceString(71280);
                }
                else
                {
                    message = message + GetResourceString(71308);
                    failures++;
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetModuleBoardName(messageBoardModules[i]) + GetResourceString(69956);
                if (HasButton(GetModuleUndoButtonId(messageBoardModules[i])))
                {
                    message = message + GetResourceString(71330);
                }
                else
                {
                    message = message + GetResourceString(71356);
                    failures++;
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetModuleBoardName(messageBoardModules[i]) + GetResourceString(69956);
                if (HasButton(GetModuleRedoButtonId(messageBoardModules[i])))
                {
                    message = message + GetResourceString(71376);
                }
                else
                {
                    message = message + GetResourceString(71402);
                    failures++;
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetModuleBoardName(messageBoardModules[i]) + GetResourceString(69956);
                if (HasButton(GetModuleClearButtonId(messageBoardModules[i])))
                {
                    message = message + GetResourceString(71422);
                }
                else
                {
                    message = message + GetResourceString(71448);
                    failures++;
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetModuleBoardName(messageBoardModules[i]) + GetResourceString(69956);
                if (HasButton(GetModuleSaveButtonId(messageBoardModules[i])))
                {
                    message = message + GetResourceString(71468);
                }
                else
                {
                    message = message + GetResourceString(71494);
                    failures++;
                }
                QueueLogUpdate(message);
            }
            return failures;
        }
    }
}
