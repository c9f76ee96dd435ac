/*
 * Loads stored element records for a given number into the window's in-memory lists: videos, web
 * views, PDFs, message boards and picture gallery modules. Each method runs the same cycle: clear
 * its list, open a record reader with the number, copy each row into a data object while parsing
 * color strings into Color values and casting integer codes to enums, and close the reader. The
 * first four methods hand drawing off to a builder method after each row. The gallery method
 * builds its canvas item, registers its names and adds an ElementList entry itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.IO;
using meltaRo.DataClass;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region New版
        /// <summary>
        /// 建立影片元素
        /// </summary>
        /// <param name="e"></param>
        private void ProduceVideoElement(int e)
        {
            // Clearing first means the list afterwards holds only the rows read for this number,
            // not rows left from an earlier call.
            VideoList.Clear();

            VideoOverlay.VideoOverlayRecord VideoEle = new VideoOverlay.VideoOverlayRecord();
            // The reader must be opened with the number before Read is called; each true result
            // from Read exposes one row through its properties.
            VideoEle.Open(e);
            while (VideoEle.Read())
            {
                // Every color field goes through ColorConverter, so the stored string must be a
                // form it accepts, such as a named color or #AARRGGBB; a string it cannot parse
                // throws instead of giving a default color.
                VideoList.Add(new VideoData()
                {
                    VideoID = VideoEle.VideoID,
                    Title = VideoEle.Title,
                    Path = VideoEle.Path,
                    BorderColor = (Color)ColorConverter.ConvertFromString(VideoEle.BorderColor),
                    BorderWidth = VideoEle.BorderWidth,
                    Autoplay = VideoEle.Autoplay,
                    Controller = VideoEle.Controller,
                    Width = VideoEle.Width,
                    Height = VideoEle.Height,
                    X = VideoEle.X,
                    Y = VideoEle.Y,
                    BackColor = (Color)ColorConverter.ConvertFromString(VideoEle.BackColor),
                    RoundX = VideoEle.RoundX,
                    RoundY = VideoEle.RoundY,
                    ElementID = VideoEle.ElementID,
                    RatioType = VideoEle.RatioType,
                    Proportion = VideoEle.Proportion,
                    CanDrop = VideoEle.CanDrop,
                    StickToParent = VideoEle.StickToParent,
                    Source = VideoEle.Source
                });
                // Runs once per row, right after that row is added, so on each pass it sees the
                // list with all rows read so far; with zero rows it never runs.
                BuildVideoItems();
            }
            // Close is reached only after Read returns false.
            VideoEle.Close();
        }

        /// <summary>
        /// 生成網頁元素
        /// </summary>
        /// <param name="e"></param>
        private void ProduceWebviewElement(int e)
        {
            // Resets the web list so it holds just this number's rows.
            WebList.Clear();

            WebModels.PageSettingsRecord WebEle = new WebModels.PageSettingsRecord();
            WebEle.Open(e);
            while (WebEle.Read())
            {
                // The cast to ElementBackModes does not check the integer, so a code with no
                // matching enum member is kept as a raw value rather than rejected.
                WebList.Add(new WebData()
                {
                    WebID = WebEle.WebID,
                    Title = WebEle.Title,
                    Url = WebEle.Url,
                    BackMode = (ElementBackModes)WebEle.BackMode,
                    BackColor = (Color)ColorConverter.ConvertFromString(WebEle.BackColor),
                    BorderColor = (Color)ColorConverter.ConvertFromString(WebEle.BorderColor),
                    ShadowColor = (Color)ColorConverter.ConvertFromString(WebEle.ShadowColor),
                    BorderWidth = WebEle.BorderWidth,
                    FontColor = (Color)ColorConverter.ConvertFromString(WebEle.FontColor),
                    RoundX = WebEle.RoundX,
                    RoundY = WebEle.RoundY,
                    X = WebEle.X,
                    Y = WebEle.Y,
                    Width = WebEle.Width,
                    Height = WebEle.Height,
                    ElementID = WebEle.ElementID,
                    RatioType = WebEle.RatioType,
                    TitleColor = (Color)ColorConverter.ConvertFromString(WebEle.TitleColor),
                    Proportion = WebEle.Proportion,
                    CanDrop = WebEle.CanDrop,
                    StickToParent = WebEle.StickToParent,
                    AnimationType = WebEle.AnimationType,
                    AnimationDuration = WebEle.AnimationDuration,
                    ContainingRatio = WebEle.ContainingRatio,
                    InBackground = WebEle.InBackground
                });
                // Called after every added row, not once after the loop, so with three rows it
                // runs three times.
                CreateWebElements();
            }
            // Ends reading once the rows are used up.
            WebEle.Close();
        }

        /// <summary>
        /// Builds the PDF list for the given number the same way as the web view method, also
        /// mapping the default size code and default display page.
        /// </summary>
        private void ProducePdfElement(int e)
        {
            // Drops PDF rows from any earlier call before reading.
            PdfList.Clear();

            PdfModels.PageSettingsStore PdfEle = new PdfModels.PageSettingsStore();
            PdfEle.Open(e);
            while (PdfEle.Read())
            {
                // Both BackMode and DefaultSize are plain integer-to-enum casts, so an
                // out-of-range code passes through unchecked; the six color strings must all parse
                // or the conversion throws.
                PdfList.Add(new PdfData()
                {
                    PdfID = PdfEle.PdfID,
                    Title = PdfEle.Title,
                    Path = PdfEle.Path,
                    BackMode = (ElementBackModes)PdfEle.BackMode,
                    BackColor = (Color)ColorConverter.ConvertFromString(PdfEle.BackColor),
                    BorderColor = (Color)ColorConverter.ConvertFromString(PdfEle.BorderColor),
                    ShadowColor = (Color)ColorConverter.ConvertFromString(PdfEle.ShadowColor),
                    BorderWidth = PdfEle.BorderWidth,
                    FontColor = (Color)ColorConverter.ConvertFromString(PdfEle.FontColor),
                    RoundX = PdfEle.RoundX,
                    RoundY = PdfEle.RoundY,
                    X = PdfEle.X,
                    Y = PdfEle.Y,
                    Width = PdfEle.Width,
                    Height = PdfEle.Height,
                    ElementID = PdfEle.ElementID,
                    RatioType = PdfEle.RatioType,
                    TitleColor = (Color)ColorConverter.ConvertFromString(PdfEle.TitleColor),
                    Proportion = PdfEle.Proportion,
                    DefaultSize = (PdfDefaultSize)PdfEle.DefaultSize,
                    DefaultDisplayPage = PdfEle.DefaultDisplayPage,
                    CanDrop = PdfEle.CanDrop,
                    StickToParent = PdfEle.StickToParent,
                    Autoplay = PdfEle.Autoplay,
                    Controller = PdfEle.Controller,
                    InBackground = PdfEle.InBackground,
                    AnimationType = PdfEle.AnimationType,
                    AnimationDuration = PdfEle.AnimationDuration,
                    ContainingRatio = PdfEle.ContainingRatio
                });
                // Runs after each row is added, so it sees the partly filled list on every pass.
                BuildPdfItems();
            }
            PdfEle.Close();
        }

        /// <summary>
        /// Fills the message board list for the given number; this row type carries the most
        /// fields, including the message items and the scroll, separator and popup settings.
        /// </summary>
        private void ProduceMessageBoardElement(int e)
        {
            // Empties the list so only rows from this read remain.
            MessageBoardList.Clear();

            MessageBoardExport.PageSettingsStore MessageBoardEle = new MessageBoardExport.PageSettingsStore();
            MessageBoardEle.Open(e);
            while (MessageBoardEle.Read())
            {
                // SeparatorColor is parsed like the other colors; the remaining fields, such as
                // the message items and the scroll settings, are copied as they are.
                MessageBoardList.Add(new MessageBoardData()
                {
                    MessageBoardID = MessageBoardEle.MessageBoardID,
                    Title = MessageBoardEle.Title,
                    MessageItems = MessageBoardEle.MessageItems,
                    BackMode = (ElementBackModes)MessageBoardEle.BackMode,
                    BackColor = (Color)ColorConverter.ConvertFromString(MessageBoardEle.BackColor),
                    BorderColor = (Color)ColorConverter.ConvertFromString(MessageBoardEle.BorderColor),
                    ShadowColor = (Color)ColorConverter.ConvertFromString(MessageBoardEle.ShadowColor),
                    BorderWidth = MessageBoardEle.BorderWidth,
                    FontColor = (Color)ColorConverter.ConvertFromString(MessageBoardEle.FontColor),
                    RoundX = MessageBoardEle.RoundX,
                    RoundY = MessageBoardEle.RoundY,
                    X = MessageBoardEle.X,
                    Y = MessageBoardEle.Y,
                    Width = MessageBoardEle.Width,
                    Height = MessageBoardEle.Height,
                    ElementID = MessageBoardEle.ElementID,
                    RatioType = MessageBoardEle.RatioType,
                    TitleColor = (Color)ColorConverter.ConvertFromString(MessageBoardEle.TitleColor),
                    Proportion = MessageBoardEle.Proportion,
                    CanDrop = MessageBoardEle.CanDrop,
                    StickToParent = MessageBoardEle.StickToParent,
                    Autoplay = MessageBoardEle.Autoplay,
                    Interval = MessageBoardEle.Interval,
                    FontSize = MessageBoardEle.FontSize,
                    MessageSingleHeight = MessageBoardEle.MessageSingleHeight,
                    InBackground = MessageBoardEle.InBackground,
                    IsLocked = MessageBoardEle.IsLocked,
                    IsPrior = MessageBoardEle.IsPrior,
                    OpenType = MessageBoardEle.OpenType,
                    WebEvent = MessageBoardEle.WebEvent,
                    WebEventPageID = MessageBoardEle.WebEventPageID,
                    MonitorID = MessageBoardEle.MonitorID,
                    InputID = MessageBoardEle.InputID,
                    IsPopup = MessageBoardEle.IsPopup,
                    IsSecondDisplay = MessageBoardEle.IsSecondDisplay,
                    ContainingRatio = MessageBoardEle.ContainingRatio,
                    HideCloseButton = MessageBoardEle.HideCloseButton,
                    AnimationType = MessageBoardEle.AnimationType,
                    AnimationDuration = MessageBoardEle.AnimationDuration,
                    FontFamily = MessageBoardEle.FontFamily,
                    ScrollDirection = MessageBoardEle.ScrollDirection,
                    ScrollSpeed = MessageBoardEle.ScrollSpeed,
                    SeparatorColor = (Color)ColorConverter.ConvertFromString(MessageBoardEle.SeparatorColor),
                    SeparatorWidth = MessageBoardEle.SeparatorWidth
                });
                // Called once per row, after that row's add.
                BuildMessageBoardItems();
            }
            // The reader is closed only once Read reports no more rows.
            MessageBoardEle.Close();
        }

        /// <summary>
        /// Reads the gallery module rows for the given number. For each row it appends a data
        /// object, puts a bordered DesignerItem on cvPage at the row's X and Y, adds a matching
        /// ElementList entry, then draws a thumbnail and applies the module's buttons.
        /// </summary>
        private void ProducePictureGalleryModuleElement(int e)
        {
            PictureGalleryModuleList.Clear();

            PictureGallerySettings.PictureGalleryModuleConfig PictureGalleryModuleEle = new PictureGallerySettings.PictureGalleryModuleConfig();
            PictureGalleryModuleEle.Open(e);
            while (PictureGalleryModuleEle.Read())
            {
                // Only ID, title, position, content and the IDs of the linked picture, buttons and
                // transition are stored; the row has no size or color fields.
                PictureGalleryModuleList.Add(new PictureGalleryModuleData()
                {
                    PictureGalleryModuleID = PictureGalleryModuleEle.PictureGalleryModuleID,
                    Title = PictureGalleryModuleEle.Title,
                    X = PictureGalleryModuleEle.X,
                    Y = PictureGalleryModuleEle.Y,
                    ValueContent = PictureGalleryModuleEle.ValueContent,
                    PictureID = PictureGalleryModuleEle.PictureID,
                    FirstButtonID = PictureGalleryModuleEle.FirstButtonID,
                    PreviousButtonID = PictureGalleryModuleEle.PreviousButtonID,
                    NextButtonID = PictureGalleryModuleEle.NextButtonID,
                    LastButtonID = PictureGalleryModuleEle.LastButtonID,
                    TransitionID = PictureGalleryModuleEle.TransitionID
                });

                // Points at the row just added: after the third Add, Count is 3 and i is 2.
                int i = PictureGalleryModuleList.Count - 1;
                // Runs on the new entry before its canvas item is created.
                ResetPictureGalleryModule(i);

                // The border is the item's visible content; with IsHitTestVisible false, mouse
                // hits go past it rather than to it.
                Border border = new Border();
                // Built from the module ID alone, so ID 12 gives the name "12".
                border.Name = "" + PictureGalleryModuleList[i].PictureGalleryModuleID.ToString();
                border.BorderBrush = Brushes.Black;
                border.BorderThickness = new Thickness(1);
                border.IsHitTestVisible = false;

                // The item's ElementType and ElementID tie it to this gallery module.
                DesignerItem item = new DesignerItem();
                item.Content = border;
                item.Name = "" + PictureGalleryModuleEle.PictureGalleryModuleID.ToString();
                item.ElementType = ElementTypes.PictureGalleryModule;
                item.ElementID = PictureGalleryModuleEle.PictureGalleryModuleID;
                // Every gallery item gets the same fixed 200 by 100 size, because the row stores
                // no width or height.
                item.Width = 200;
                item.Height = 100;

                // The item is added to the canvas before its position is set; Canvas.SetLeft and
                // Canvas.SetTop then place it at the row's X and Y.
                cvPage.Children.Add(item);
                cvPage.RegisterName(item.Name, item);
                cvPage.RegisterName(border.Name, border);
                Canvas.SetLeft(item, PictureGalleryModuleList[i].X);
                Canvas.SetTop(item, PictureGalleryModuleList[i].Y);

                // Adding "" turns a null title into an empty string, so DisplayContent is never
                // null.
                string disPlayContent = PictureGalleryModuleEle.Title + "";
                // The entry's EffectID holds the module ID, which links it to the gallery entry
                // above; ZOrder is set to 0 and IsInherited to false.
                ElementList.Add(new ElementData()
                {
                    ElementType = ElementTypes.PictureGalleryModule,
                    ZOrder = 0,
                    EffectID = PictureGalleryModuleList[i].PictureGalleryModuleID,
                    DisplayContent = disPlayContent,
                    IsInherited = false
                });

                // Passes the border's registered name with an empty string and the title; the
                // border has to be registered first for it to be found by name.
                RenderModuleThumbnail(border.Name, "", PictureGalleryModuleEle.Title);
                // Called last, once the module's data, canvas item and ElementList entry are all
                // in place.
                ApplyPictureGalleryModuleButtons(PictureGalleryModuleList[i].PictureGalleryModuleID, PictureGalleryModuleList[i].Title);
            }
            // The reader is closed after the last row has been turned into a canvas item.
            PictureGalleryModuleEle.Close();
        }
        #endregion
    }
}
