// The obfuscator's start-up hooks that the data and store classes call from their constructors.
// They did nothing the program relies on: empty methods.
namespace meltaRo.DataClass
{
    public partial class FolderData
    {
        internal static void InitializeInstance(object instance)
        {
        }
    }

    public partial class FolderPageData
    {
        internal static void InitializeInstance(object instance)
        {
        }
    }

    public partial class GalleryFileData
    {
        internal static void InitializeInstance(object instance)
        {
        }
    }

    public partial class PictureGalleryModuleData
    {
        internal static void InitValue(object instance)
        {
        }
    }

    public partial class VideoData
    {
        internal static void InitializeInstance(object instance)
        {
        }
    }
}

namespace meltaRo
{
    internal static class Initializer
    {
        internal static void RegisterDisposable(object instance)
        {
        }
    }
}

namespace ModuleButtons
{
    internal partial class ButtonModuleInfo
    {
        internal static void InitializeInstance(object instance)
        {
        }
    }
}

namespace WebModuleStorage
{
    internal partial class WebModuleRecord
    {
        internal static void InitializeInstance(object instance)
        {
        }
    }
}

namespace Diagnostics2
{
    internal partial class HaspLicenseManager
    {
        internal static void aNUI97nvydYa4tnesoc(object instance)
        {
        }
    }
}
