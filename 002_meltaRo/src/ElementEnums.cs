using System.Xml.Serialization;

namespace meltaRo {
    public enum ElementTypes { Project = 0, Folder,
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
        PictureGalleryModule = 101,
        VideoGalleryModule,
        WebModule,
        MessageBoardModule,
        PdfModule,
        None = Project,
        Title = Project };
    public enum FolderPageTypes { Project = 0, 
        Folder, 
        Page,
        Root = Project };
    public enum ElementBackModes {
        SingleColor, GradientColor, Picture, Nothing,
        SolidColor = SingleColor, Color = SingleColor
    }
    public enum ButtonTypes {
        Link, Module
    }

}
