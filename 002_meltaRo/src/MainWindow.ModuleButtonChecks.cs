/*
 * Checks picture gallery, video gallery and web modules for buttons that share one button id, and
 * rebuilds a page's element records. Each validator refills one reusable list with a module's
 * buttons via AddModuleButton and hands it to FindDuplicateButton. It stops at the first module
 * with a clash and shows one exclamation message naming that module and the two clashing captions.
 * The validators return true when a clash was found, so true means the check failed.
 */
using System.Collections.Generic;
using System.Windows;
using ModuleButtons;
using ElementEditing;

namespace meltaRo
{
    public partial class MainWindow
    {
        /// <summary>
        /// Deletes the page's element records first and then saves one new record per ElementList
        /// entry, each through its own fresh ElementEditor.
        /// </summary>
        private void FillElementItems(int pageId)
        {
            DeleteElementsOfPage(new ElementEditor(), pageId);
            // The loop starts at index 1, so the entry at index 0 gets no record, and a count of 0
            // or 1 saves nothing.
            for (var i = 1; i < GetElementCount(ElementList); i++)
            {
                var editor = new ElementEditor();
                SetElementIsNew(editor, true);
                SetElementPageId(editor, pageId);
                SetElementRecordType(editor, GetElementDataType(ElementList[i]));
                SetElementId(editor, GetElementDataId(ElementList[i]));
                SetElementRecordZOrder(editor, GetElementZOrder(ElementList[i]));
                SaveElement(editor);
            }
        }

        private bool ValidatePictureGalleries()
        {
            var hasDuplicate = false;
            var buttons = new List<ButtonModuleInfo>();
            var firstValue = "";
            var secondValue = "";
            var moduleName = "";
            for (var moduleIndex = 0; moduleIndex < GetPictureGalleryModuleCount(PictureGalleryModuleList); moduleIndex++)
            {
                // The list is shared across iterations, so clearing it keeps an earlier module's
                // buttons out of this module's comparison.
                ClearButtonList(buttons);
                var module = PictureGalleryModuleList[moduleIndex];
                // moduleName lives outside the loop so that, after the break, it still names the
                // module whose buttons clashed.
                moduleName = (string)GetPictureGalleryName(module);
                AddModuleButton(buttons, moduleName, GetPictureGalleryFirstButtonId(module), DecryptString(88160));
                AddModuleButton(buttons, moduleName, GetPictureGalleryPreviousButtonId(module), DecryptString(88174));
                AddModuleButton(buttons, moduleName, GetPictureGalleryNextButtonId(module), DecryptString(88188));
                AddModuleButton(buttons, moduleName, GetPictureGalleryLastButtonId(module), DecryptString(88202));
                // Only the first clashing module is reported; later modules are not checked.
                if (FindDuplicateButton(buttons, out firstValue, out secondValue))
                {
                    hasDuplicate = true;
                    break;
                }
            }

            // The message joins seven pieces: a leading text, the module name, the first caption
            // and the second caption, with fixed texts between them. The pieces after the module
            // name are the same in all three validators.
            if (hasDuplicate)
                ShowMessageBox(ConcatStringArray(new[]
                    {
                        DecryptString(88216), moduleName, DecryptString(88236), firstValue,
                        DecryptString(88252), secondValue, DecryptString(88266)
                    }), App.Title,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
            // True means a clash was found and the message was shown; false means no module had a
            // clash.
            return hasDuplicate;
        }

        private bool ValidateVideoGalleries()
        {
            var hasDuplicate = false;
            var buttons = new List<ButtonModuleInfo>();
            var firstValue = "";
            var secondValue = "";
            var moduleName = "";
            // Same steps as the picture gallery check, with the same four caption strings; only
            // the message's leading text differs.
            for (var moduleIndex = 0; moduleIndex < GetVideoGalleryDataCount(VideoGalleryModuleList); moduleIndex++)
            {
                ClearButtonList(buttons);
                var module = VideoGalleryModuleList[moduleIndex];
                moduleName = (string)GetVideoGalleryDataName(module);
                AddModuleButton(buttons, moduleName, GetVideoGalleryFirstButtonId(module), DecryptString(88160));
                AddModuleButton(buttons, moduleName, GetVideoGalleryPreviousButtonId(module), DecryptString(88174));
                AddModuleButton(buttons, moduleName, GetVideoGalleryNextButtonId(module), DecryptString(88188));
                AddModuleButton(buttons, moduleName, GetVideoGalleryLastButtonId(module), DecryptString(88202));
                if (FindDuplicateButton(buttons, out firstValue, out secondValue))
                {
                    hasDuplicate = true;
                    break;
                }
            }

            if (hasDuplicate)
                ShowMessageBox(ConcatStringArray(new[]
                    {
                        DecryptString(88292), moduleName, DecryptString(88236), firstValue,
                        DecryptString(88252), secondValue, DecryptString(88266)
                    }), App.Title,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
            return hasDuplicate;
        }

        private bool ValidateWebModules()
        {
            var hasDuplicate = false;
            var buttons = new List<ButtonModuleInfo>();
            var firstValue = "";
            var secondValue = "";
            var moduleName = "";
            for (var moduleIndex = 0; moduleIndex < WebModuleList.Count; moduleIndex++)
            {
                ClearButtonList(buttons);
                var module = WebModuleList[moduleIndex];
                moduleName = (string)GetWebModuleName(module);
                // Web modules add seven buttons, so FindDuplicateButton compares up to 21 pairs
                // per module, against 6 for the galleries.
                AddModuleButton(buttons, moduleName, GetWebModuleHomeButtonId(module), DecryptString(88314));
                AddModuleButton(buttons, moduleName, GetWebModuleGoBackButtonId(module), DecryptString(88326));
                AddModuleButton(buttons, moduleName, GetWebModuleGoForwardButtonId(module), DecryptString(88338));
                AddModuleButton(buttons, moduleName, GetWebModuleRefreshButtonId(module), DecryptString(88350));
                AddModuleButton(buttons, moduleName, GetWebModuleScrollUpButtonId(module), DecryptString(88362));
                AddModuleButton(buttons, moduleName, GetWebModuleScrollDownButtonId(module), DecryptString(88374));
                AddModuleButton(buttons, moduleName, GetWebModuleKeyboardButtonId(module), DecryptString(88386));
                if (FindDuplicateButton(buttons, out firstValue, out secondValue))
                {
                    hasDuplicate = true;
                    break;
                }
            }

            if (hasDuplicate)
                ShowMessageBox(ConcatStringArray(new[]
                    {
                        DecryptString(88398), moduleName, DecryptString(88236), firstValue,
                        DecryptString(88252), secondValue, DecryptString(88266)
                    }), App.Title,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
            return hasDuplicate;
        }

        /// <summary>
        /// Builds one ButtonModuleInfo from the module name, id and caption and appends it, so list
        /// order follows call order.
        /// </summary>
        private void AddModuleButton(List<ButtonModuleInfo> buttons, string moduleName, int buttonId, object caption)
        {
            var button = new ButtonModuleInfo();
            SetButtonModuleName(button, moduleName);
            SetButtonId(button, buttonId);
            SetButtonCaption(button, caption);
            buttons.Add(button);
        }

        /// <summary>
        /// Compares every pair once, in order. For ids [5, 3, 5, 7], i=0 and j=2 match first, so
        /// the first and third captions come back. The out values stay empty when it returns false.
        /// </summary>
        private bool FindDuplicateButton(List<ButtonModuleInfo> buttons, out string firstValue, out string secondValue)
        {
            firstValue = "";
            secondValue = "";
            // With zero or one button the outer bound is at most 0, so no pair is checked and the
            // result is false.
            for (var i = 0; i < buttons.Count - 1; i++)
                for (var j = i + 1; j < buttons.Count; j++)
                {
                    if (GetButtonId(buttons[i]) != GetButtonId(buttons[j]))
                        continue;
                    // Ids for which FindButtonIndex returns a negative value are passed over, so
                    // buttons that share such an id are not reported.
                    if (FindButtonIndex(GetButtonId(buttons[i])) < 0)
                        continue;
                    // The captions are cast to string, while AddModuleButton accepts any object as
                    // a caption.
                    firstValue = (string)GetButtonCaption(buttons[i]);
                    secondValue = (string)GetButtonCaption(buttons[j]);
                    return true;
                }

            return false;
        }
    }
}
