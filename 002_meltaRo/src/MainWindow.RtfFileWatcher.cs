/*
 * Lets the user edit an RTF resource outside the app and reloads it when it is saved. The click
 * handler resolves the file from the editor's value, watches it for writes and shows it in
 * Explorer. The change handler hands the reload to the UI thread, with isPageLoaded as a gate.
 */
using DevExpress.Xpf.Editors;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Threading;

namespace meltaRo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OpenTextInExternalEditor(object sender, RoutedEventArgs e)
        {
            BaseEdit edit = BaseEdit.GetOwnerEdit((DependencyObject)sender);
            if (edit == null)
            {
                return;
            }
            // The edit value is a file name relative to the rtf subfolder, so "a.rtf" becomes
            // ResourceFolder\rtf\a.rtf.
            String fileName = edit.EditValue.ToString();
            fileName = Path.Combine(App.ResourceFolder, "rtf", fileName);

            FileSystemWatcher watcher = new FileSystemWatcher();
            watcher.Filter = Path.GetFileName(fileName);
            watcher.Path = Path.GetDirectoryName(fileName);
            watcher.NotifyFilter = NotifyFilters.LastWrite;
            watcher.EnableRaisingEvents = true;
            watcher.Changed += new FileSystemEventHandler(OnSourceFileChanged);

            Process process = new Process();
            process.EnableRaisingEvents = false;
            process.StartInfo.FileName = "explorer";
            // Explorer's /select option opens the containing folder with the file highlighted
            // instead of opening the file.
            process.StartInfo.Arguments = "/select, " + "\"" + fileName + "\"";
            process.Start();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSourceFileChanged(object sender, FileSystemEventArgs e)
        {
            if (!isPageLoaded)
            {
                return;
            }
            // Clearing the flag before the reload drops any further Changed events until the flag
            // is set true again.
            isPageLoaded = false;
            ProcessUpdateTextBlockRtf update = new ProcessUpdateTextBlockRtf(LoadTextBlockContent);
            // Watcher events arrive off the UI thread, so the reload goes through the Dispatcher;
            // e.Name holds only the file name.
            this.Dispatcher.Invoke(DispatcherPriority.Background, update, e.Name);
        }
    }
}
