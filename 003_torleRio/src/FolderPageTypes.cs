/*
 * Declares three levels, numbered implicitly: Project = 0, Folder = 1, Page = 2.
 */
namespace torleRio
{
    public enum FolderPageTypes
    {
        Project,
        Folder,
        Page
    }
}
