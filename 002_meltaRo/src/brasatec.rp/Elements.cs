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
        PdfModule };
    public enum FolderPageTypes { Project = 0, 
        Folder, 
        Page };
    public enum ElementBackModes {
        SingleColor, GradientColor, Picture
    }
    public enum ButtonTypes {
        Link, Module
    }

}
