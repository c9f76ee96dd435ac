/*
 * Loads the PDF viewer modules and the message board modules stored for a source id into the
 * form's two lists, then checks that each module's PDF or board and its buttons can be found,
 * logging one message per check. Both methods use the same order: clear the list, open the store,
 * read rows until the read call returns false, close the store, then walk the list. Each log line
 * joins resource strings with the given title and the module's name, then adds a found or
 * not-found resource string, and is passed to QueueLogUpdate. Each method returns how many of its
 * counted checks failed, so zero means every counted reference was found.
 */
using System.Windows;
using MessageBoard;
using PdfViewer.StateStore;

namespace meltaRo
{
    public partial class frmPublish : Window
    {
        /// <summary>
        /// Returns the number of failed checks that count: a missing PDF, a missing previous button
        /// or a missing next button. A module can therefore add at most three. For example, a
        /// module whose PDF exists but whose previous and next buttons are missing adds 2. Checks
        /// on the other buttons are logged but do not change the result.
        /// </summary>
        private int ImportPdfModules(int sourceId, string title)
        {
            int failures = 0;
            string message = "";
            // Clearing first makes the list hold only the modules read for this sourceId, so a
            // repeat call does not append duplicates.
            pdfModules.Clear();

            ViewerStateStore reader = new ViewerStateStore();
            // The store has to be opened for the source before the read loop below can return
            // rows.
            OpenViewerStateStore(reader, sourceId);
            // Each true result yields one row, and each row becomes one module. An empty store
            // leaves the list empty, so the method logs nothing and returns 0.
            while (ReadViewerState(reader))
            {
                DataClass.PdfModuleData module = new DataClass.PdfModuleData();
                // The module keeps only ids copied from the row. They are resolved later through
                // HasPdf and HasButton, not while reading.
                SetPdfModuleId(module, GetViewerStateId(reader));
                SetPdfModuleName(module, GetViewerStateName(reader));
                SetPdfModulePdfId(module, GetViewerStatePdfId(reader));
                SetPdfModuleFirstButtonId(module, GetViewerStateFirstButtonId(reader));
                SetPdfModulePreviousButtonId(module, GetViewerStatePreviousButtonId(reader));
                SetPdfModuleNextButtonId(module, GetViewerStateNextButtonId(reader));
                SetPdfModuleLastButtonId(module, GetViewerStateLastButtonId(reader));
                SetPdfModuleScrollUpButtonId(module, GetViewerStateScrollUpButtonId(reader));
                SetPdfModuleScrollDownButtonId(module, GetViewerStateScrollDownButtonId(reader));
                SetPdfModuleZoomInButtonId(module, GetViewerStateZoomInButtonId(reader));
                SetPdfModuleZoomOutButtonId(module, GetViewerStateZoomOutButtonId(reader));
                SetPdfModuleFitWidthButtonId(module, GetViewerStateFitWidthButtonId(reader));
                SetPdfModuleWholePageButtonId(module, GetViewerStateWholePageButtonId(reader));
                pdfModules.Add(module);
            }
            // The store is closed before any check runs, so the checks below work only on the
            // in-memory list.
            CloseViewerStateStore(reader);

            for (int i = 0; i < pdfModules.Count; i++)
            {
                // The prefix is rebuilt before every check because message is extended with an
                // outcome each time, and reusing it would chain several outcomes into one log
                // line.
                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasPdf(GetPdfModulePdfId(pdfModules[i])))
                {
                    // The found and not-found texts are separate resource strings for each kind of
                    // check, so each log line names the element that was looked up.
                    message = message + GetResourceString(71030);
                }
                else
                {
                    message = message + GetResourceString(71058);
                    // A missing PDF is one of the three checks that add to the returned count.
                    failures++;
                }
                // One log line is queued per check, whether it passed or failed, so each module
                // produces ten lines.
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                // The first button's outcome is logged, but a missing first button does not
                // increment failures.
                if (HasButton(GetPdfModuleFirstButtonId(pdfModules[i])))
                {
                    message = message + GetResourceString(70416);
                }
                else
                {
                    message = message + GetResourceString(70444);
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                // A missing previous button counts toward the result.
                if (HasButton(GetPdfModulePreviousButtonId(pdfModules[i])))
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
                // A missing next button also counts toward the result.
                if (HasButton(GetPdfModuleNextButtonId(pdfModules[i])))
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
                // Like the first button, a missing last button is logged only and leaves failures
                // unchanged.
                if (HasButton(GetPdfModuleLastButtonId(pdfModules[i])))
                {
                    message = message + GetResourceString(70566);
                }
                else
                {
                    message = message + GetResourceString(70594);
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                // This check and the scroll down, zoom in, zoom out, fit width and whole page
                // checks that follow are all logged only. None of them increments failures.
                if (HasButton(GetPdfModuleScrollUpButtonId(pdfModules[i])))
                {
                    message = message + GetResourceString(70892);
                }
                else
                {
                    message = message + GetResourceString(70918);
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasButton(GetPdfModuleScrollDownButtonId(pdfModules[i])))
                {
                    message = message + GetResourceString(70938);
                }
                else
                {
                    message = message + GetResourceString(70964);
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasButton(GetPdfModuleZoomInButtonId(pdfModules[i])))
                {
                    message = message + GetResourceString(71080);
                }
                else
                {
                    message = message + GetResourceString(71106);
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasButton(GetPdfModuleZoomOutButtonId(pdfModules[i])))
                {
                    message = message + GetResourceString(71126);
                }
                else
                {
                    message = message + GetResourceString(71152);
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasButton(GetPdfModuleFitWidthButtonId(pdfModules[i])))
                {
                    message = message + GetResourceString(71172);
                }
                else
                {
                    message = message + GetResourceString(71202);
                }
                QueueLogUpdate(message);

                message = GetResourceString(69950) + title + GetResourceString(70016) + GetPdfModuleName(pdfModules[i]) + GetResourceString(69956);
                if (HasButton(GetPdfModuleWholePageButtonId(pdfModules[i])))
                {
                    message = message + GetResourceString(71226);
                }
                else
                {
                    message = message + GetResourceString(71256);
                }
                QueueLogUpdate(message);
            }
            // The value is the total over all modules. For example, two modules where the first
            // lacks its PDF and the second lacks its next button give 2.
            return failures;
        }

        /// <summary>
        /// Works like ImportPdfModules, but for message board modules. Here all five checks count:
        /// the board and the undo, redo, clear and save buttons, so each module adds 0 to 5
        /// failures. For example, two modules that each lack only the save button return 2.
        /// </summary>
        private int ImportMessageBoardModules(int sourceId, string title)
        {
            int failures = 0;
            string message = "";
            // As in the PDF method, clearing first keeps modules from an earlier call out of this
            // run.
            messageBoardModules.Clear();

            MessageBoardModuleStore reader = new MessageBoardModuleStore();
            // The store must be opened for the source before rows can be read. Each true result
            // from ReadMessageBoardModuleStore adds one module, and an empty store returns 0 with
            // nothing logged.
            OpenMessageBoardModuleStore(reader, sourceId);
            while (ReadMessageBoardModuleStore(reader))
            {
                DataClass.MessageBoardModuleData module = new DataClass.MessageBoardModuleData();
                SetModuleId(module, GetMessageBoardModuleStoreId(reader));
                SetModuleBoardName(module, GetMessageBoardModuleStoreName(reader));
                SetModuleBoardId(module, GetMessageBoardModuleStoreBoardId(reader));
                SetModuleUndoButtonId(module, GetMessageBoardModuleStoreUndoButtonId(reader));
                SetModuleRedoButtonId(module, GetMessageBoardModuleStoreRedoButtonId(reader));
                SetModuleClearButtonId(module, GetMessageBoardModuleStoreClearButtonId(reader));
                SetModuleSaveButtonId(module, GetMessageBoardModuleStoreSaveButtonId(reader));
                SetModuleColorButtonId(module, GetMessageBoardModuleStoreColorButtonId(reader));
                messageBoardModules.Add(module);
            }
            // Closing here means the checks below use only the loaded list.
            CloseMessageBoardModuleStore(reader);

            // Every module produces five log lines, and every not-found outcome in this loop
            // increments failures.
            for (int i = 0; i < messageBoardModules.Count; i++)
            {
                // The same prefix resource strings as the PDF checks are used, with the board name
                // in place of the PDF module name.
                message = GetResourceString(69950) + title + GetResourceString(70016) + GetModuleBoardName(messageBoardModules[i]) + GetResourceString(69956);
                if (HasMessageBoard(GetModuleBoardId(messageBoardModules[i])))
                {
                    message = message + GetResourceString(71280);
                }
                else
                {
                    message = message + GetResourceString(71308);
                    // A missing board counts as a failure. The button checks still run and are
                    // logged for the same module.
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
                    // Unlike the first and last buttons of a PDF module, a missing undo button
                    // counts toward the result.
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
                    // A missing clear button also counts toward the result.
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
            // The returned sum covers only this source's message board modules. The PDF module
            // count is returned separately by ImportPdfModules.
            return failures;
        }
    }
}
