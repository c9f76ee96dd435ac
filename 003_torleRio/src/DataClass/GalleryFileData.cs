/*
 * Plain data holder tying one file name to a gallery module ID and an order value.
 */
namespace torleRio.DataClass
{
    public class GalleryFileData
    {
        public GalleryFileData()
        {

        }

        public int GalleryModuleID { get; set; }
        public string FileName { get; set; }
        public int FileOrder { get; set; }
    }
}
