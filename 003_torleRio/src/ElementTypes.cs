/*
 * Declares element kinds. The members without explicit values count up from Project = 0, so Pdf =
 * 11.
 */
using System.Linq.Expressions;

namespace torleRio
{
    public enum ElementTypes
    {
        Project,
        Folder,
        Page,
        Button,
        Picture,
        Video,
        Web,
        TextBlock,
        Flash,
        Gif,
        MessageBoard,
        Pdf,
        /// <summary>
        /// The Module members take explicit values from 101 to 105, so the values 12 through 100
        /// are left unassigned.
        /// </summary>
        PictureGalleryModule = 101,
        VideoGalleryModule = 102,
        WebModule = 103,
        MessageBoardModule = 104,
        PdfModule = 105
    }
}
