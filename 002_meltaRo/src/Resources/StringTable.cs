// Stands in for meltaRo.Resources.StringTable, the lost resource class whose named texts the picture, RTF and PDF
// pickers of the main window (MainWindow.PictureRtfPdfFilePickers.cs) show and copy with.
namespace meltaRo.Resources
{
    internal static class StringTable
    {
        // The resource subfolder of the pictures (the page loader reads App.ResourceFolder + "\picture\").
        internal const string RS_RESOURCE_FOLDER = "picture";

        internal const string MB_FAIL_TO_UPDATE_PICTURE = "그림을 바꿀 수 없습니다. 그림은 3840 x 3840 픽셀 이하여야 합니다.";

        // {0}: the file in the resource folder, {1}: the chosen file, {2}: the resource subfolder
        internal const string LOG_VERIFY_OVERWRITE_FILE = "{2} 폴더에 같은 이름의 파일이 있습니다.\r\n{0}\r\n\r\n이 파일로 덮어쓸까요?\r\n{1}";

        internal const string LOG_ERR_RESEIVED = "파일을 처리하는 중 오류가 발생했습니다.";
    }
}
