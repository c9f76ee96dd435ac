// The obfuscator's one-line accessor wrappers that the MainWindow pieces call and that no piece holds.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using meltaRo.DataClass;

namespace meltaRo
{
    public partial class MainWindow
    {
        internal static bool GetAutoShutdown(object e)
        {
            return ((global::App.Kiosk.SettingsStore)e).AutoShutdown;
        }

        internal static bool GetEnableIdlePage(object e)
        {
            return ((global::App.Kiosk.SettingsStore)e).EnableIdlePage;
        }

        internal static bool GetHideCursor(object e)
        {
            return ((global::App.Kiosk.SettingsStore)e).HideCursor;
        }

        internal static bool GetHideRightClickMenu(object e)
        {
            return ((global::App.Kiosk.SettingsStore)e).HideRightClickMenu;
        }

        internal static int GetIdlePageID(object e)
        {
            return ((global::App.Kiosk.SettingsStore)e).IdlePageID;
        }

        internal static int GetIdleSeconds(object e)
        {
            return ((global::App.Kiosk.SettingsStore)e).IdleSeconds;
        }

        internal static object GetSessionPayload(object e)
        {
            return ((global::App.Kiosk.SettingsStore)e).SPK;
        }

        internal static DateTime GetShutdownTime(object e)
        {
            return ((global::App.Kiosk.SettingsStore)e).ShutdownTime;
        }

        internal static double GetWindowTop(object e)
        {
            return ((global::App.Kiosk.SettingsStore)e).WindowTop;
        }

        internal static void ReleaseKioskReader(object e)
        {
            ((global::App.Kiosk.SettingsStore)e).ReleaseReader();
        }

        internal static void CloseButtonRecord(object e)
        {
            ((ButtonBuilding.ButtonRecord)e).CloseReaderIfOpen();
        }

        internal static object GetBackColor(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).BackColor;
        }

        internal static int GetBackMode(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).BackMode;
        }

        internal static object GetBorderColor(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).BorderColor;
        }

        internal static double GetBorderShadowBlurRadius(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).BorderShadowBlurRadius;
        }

        internal static object GetBorderShadowColor(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).BorderShadowColor;
        }

        internal static double GetBorderShadowDepth(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).BorderShadowDepth;
        }

        internal static double GetBorderShadowDirection(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).BorderShadowDirection;
        }

        internal static bool GetBorderShadowEnabled(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).BorderShadowEnabled;
        }

        internal static double GetBorderShadowOpacity(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).BorderShadowOpacity;
        }

        internal static int GetBorderThickness(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).BorderThickness;
        }

        internal static int GetButtonID(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).ButtonID;
        }

        internal static object GetButtonName(ButtonBuilding.ButtonRecord e)
        {
            return e.ButtonName;
        }

        internal static int GetButtonPageID(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).PageID;
        }

        internal static int GetButtonRecordType(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).ButtonType;
        }

        internal static object GetButtonRecordPictureFileName(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).PictureFileName;
        }

        internal static int GetButtonRecordLeft(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).ButtonLeft;
        }

        internal static int GetButtonRecordTop(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).ButtonTop;
        }

        internal static int GetButtonRecordWidth(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).ButtonWidth;
        }

        internal static int GetButtonRecordHeight(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).ButtonHeight;
        }

        internal static double GetButtonRecordAngle(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).Angle;
        }

        internal static int GetButtonRecordTransitionID(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).TransitionID;
        }

        internal static double GetCornerRadius(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).CornerRadius;
        }

        internal static bool GetFontBold(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).FontBold;
        }

        internal static bool GetFontItalic(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).FontItalic;
        }

        internal static object GetFontName(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).FontName;
        }

        internal static double GetFontSize(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).FontSize;
        }

        internal static object GetGradientColor1(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).GradientColor1;
        }

        internal static object GetGradientColor2(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).GradientColor2;
        }

        internal static int GetLinkToPageID(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).LinkToPageID;
        }

        internal static object GetText(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).Text;
        }

        internal static object GetTextColor(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).TextColor;
        }

        internal static double GetTextShadowBlurRadius(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).TextShadowBlurRadius;
        }

        internal static object GetTextShadowColor(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).TextShadowColor;
        }

        internal static double GetTextShadowDepth(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).TextShadowDepth;
        }

        internal static double GetTextShadowDirection(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).TextShadowDirection;
        }

        internal static bool GetTextShadowEnabled(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).TextShadowEnabled;
        }

        internal static double GetTextShadowOpacity(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).TextShadowOpacity;
        }

        internal static void OpenButtonsOfPage(object e, int o)
        {
            ((ButtonBuilding.ButtonRecord)e).LoadButton(o);
        }

        internal static bool ReadNextButton(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).ReadButtonFields();
        }

        internal static void SetContentValue(object e, object o)
        {
            ((DesignerItem)e).Content = o;
        }

        internal static void SetDesignerElementId(object e, int o)
        {
            ((DesignerItem)e).ElementID = o;
        }

        internal static void SetDesignerElementType(object e, ElementTypes o)
        {
            ((DesignerItem)e).ElementType = o;
        }

        internal static void SetItemSelected(object e, bool o)
        {
            ((DesignerItem)e).IsSelected = o;
        }

        internal static void SetFlashIsNew(object e, bool o)
        {
            ((FlashPageStore.FlashPage)e).IsNew = o;
        }

        internal static void DeleteFlashesOfPage(object e, int o)
        {
            ((FlashPageStore.FlashPage)e).DeleteByPage(o);
        }

        internal static void SetFlashAngle(object e, double o)
        {
            ((FlashPageStore.FlashPage)e).Angle = o;
        }

        internal static void SetFlashBackColor(object e, object o)
        {
            ((FlashPageStore.FlashPage)e).BackColor = (string)o;
        }

        internal static void SetFlashBackMode(object e, int o)
        {
            ((FlashPageStore.FlashPage)e).BackMode = o;
        }

        internal static void SetFlashBorderColor(object e, object o)
        {
            ((FlashPageStore.FlashPage)e).BorderColor = (string)o;
        }

        internal static void SetFlashBorderPadding(object e, double o)
        {
            ((FlashPageStore.FlashPage)e).BorderPadding = o;
        }

        internal static void SetFlashBorderShadowBlurRadius(object e, double o)
        {
            ((FlashPageStore.FlashPage)e).BorderShadowBlurRadius = o;
        }

        internal static void SetFlashBorderShadowColor(object e, object o)
        {
            ((FlashPageStore.FlashPage)e).BorderShadowColor = (string)o;
        }

        internal static void SetFlashBorderShadowDepth(object e, double o)
        {
            ((FlashPageStore.FlashPage)e).BorderShadowDepth = o;
        }

        internal static void SetFlashBorderShadowDirection(object e, double o)
        {
            ((FlashPageStore.FlashPage)e).BorderShadowDirection = o;
        }

        internal static void SetFlashBorderShadowEnabled(object e, bool o)
        {
            ((FlashPageStore.FlashPage)e).BorderShadowEnabled = o;
        }

        internal static void SetFlashBorderShadowOpacity(object e, double o)
        {
            ((FlashPageStore.FlashPage)e).BorderShadowOpacity = o;
        }

        internal static void SetFlashBorderThickness(object e, int o)
        {
            ((FlashPageStore.FlashPage)e).BorderThickness = o;
        }

        internal static void SetFlashCornerRadius(object e, double o)
        {
            ((FlashPageStore.FlashPage)e).CornerRadius = o;
        }

        internal static void SetFlashFileName(object e, object o)
        {
            ((FlashPageStore.FlashPage)e).FlashFileName = (string)o;
        }

        internal static void SetFlashGradientColor1(object e, object o)
        {
            ((FlashPageStore.FlashPage)e).GradientColor1 = (string)o;
        }

        internal static void SetFlashGradientColor2(object e, object o)
        {
            ((FlashPageStore.FlashPage)e).GradientColor2 = (string)o;
        }

        internal static void SetFlashHeight(object e, double o)
        {
            ((FlashPageStore.FlashPage)e).FlashHeight = o;
        }

        internal static void SetFlashId(object e, int o)
        {
            ((FlashPageStore.FlashPage)e).FlashID = o;
        }

        internal static void SetFlashLeft(object e, double o)
        {
            ((FlashPageStore.FlashPage)e).FlashLeft = o;
        }

        internal static void SetFlashName(object e, object o)
        {
            ((FlashPageStore.FlashPage)e).FlashName = (string)o;
        }

        internal static void SetFlashPageID(object e, int o)
        {
            ((FlashPageStore.FlashPage)e).PageID = o;
        }

        internal static void SetFlashPictureFileName(object e, object o)
        {
            ((FlashPageStore.FlashPage)e).PictureFileName = (string)o;
        }

        internal static void SetFlashTop(object e, double o)
        {
            ((FlashPageStore.FlashPage)e).FlashTop = o;
        }

        internal static void SetFlashWidth(object e, double o)
        {
            ((FlashPageStore.FlashPage)e).FlashWidth = o;
        }

        internal static int GetPageFolderID(object e)
        {
            return ((FolderCounting.PageRecord)e).FolderID;
        }

        internal static int GetPageID(object e)
        {
            return ((FolderCounting.PageRecord)e).PageID;
        }

        internal static object GetPageRecordName(object e)
        {
            return ((FolderCounting.PageRecord)e).PageName;
        }

        internal static int GetPageOrder(object e)
        {
            return ((FolderCounting.PageRecord)e).PageOrder;
        }

        internal static void SetPageBackImage(object e, object o)
        {
            ((FolderCounting.PageRecord)e).PictureFileName = (string)o;
        }

        internal static int GetFolderID(object e)
        {
            return ((PageModels.Folder2)e).FolderID;
        }

        internal static object GetFolderName(object e)
        {
            return ((PageModels.Folder2)e).FolderName;
        }

        internal static int GetFolderOrder(object e)
        {
            return ((PageModels.Folder2)e).FolderOrder;
        }

        internal static bool ReadNextFolder(object e)
        {
            return ((PageModels.Folder2)e).ReadFolderFields();
        }

        internal static void SetPdfIsNew(object e, bool o)
        {
            ((PdfModels.PageSettingsStore)e).SetIsNew(o);
        }

        internal static int DeletePdfsOfPage(object e, int o)
        {
            return ((PdfModels.PageSettingsStore)e).DeletePage(o);
        }

        internal static void SetPdfAngle(object e, double o)
        {
            ((PdfModels.PageSettingsStore)e).Angle = o;
        }

        internal static void SetPdfBackColor(object e, object o)
        {
            ((PdfModels.PageSettingsStore)e).BackColor = (string)o;
        }

        internal static void SetPdfBackMode(object e, int o)
        {
            ((PdfModels.PageSettingsStore)e).BackMode = o;
        }

        internal static void SetPdfBorderColor(object e, object o)
        {
            ((PdfModels.PageSettingsStore)e).BorderColor = (string)o;
        }

        internal static void SetPdfBorderPadding(object e, double o)
        {
            ((PdfModels.PageSettingsStore)e).BorderPadding = o;
        }

        internal static void SetPdfBorderShadowBlurRadius(object e, double o)
        {
            ((PdfModels.PageSettingsStore)e).BorderShadowBlurRadius = o;
        }

        internal static void SetPdfBorderShadowColor(object e, object o)
        {
            ((PdfModels.PageSettingsStore)e).BorderShadowColor = (string)o;
        }

        internal static void SetPdfBorderShadowDepth(object e, double o)
        {
            ((PdfModels.PageSettingsStore)e).BorderShadowDepth = o;
        }

        internal static void SetPdfBorderShadowDirection(object e, double o)
        {
            ((PdfModels.PageSettingsStore)e).BorderShadowDirection = o;
        }

        internal static void SetPdfBorderShadowEnabled(object e, bool o)
        {
            ((PdfModels.PageSettingsStore)e).BorderShadowEnabled = o;
        }

        internal static void SetPdfBorderShadowOpacity(object e, double o)
        {
            ((PdfModels.PageSettingsStore)e).BorderShadowOpacity = o;
        }

        internal static void SetPdfBorderThickness(object e, int o)
        {
            ((PdfModels.PageSettingsStore)e).BorderThickness = o;
        }

        internal static void SetPdfCornerRadius(object e, double o)
        {
            ((PdfModels.PageSettingsStore)e).CornerRadius = o;
        }

        internal static void SetPdfDefaultSize(object e, int o)
        {
            ((PdfModels.PageSettingsStore)e).DefaultSize = o;
        }

        internal static void SetPdfFileName(object e, object o)
        {
            ((PdfModels.PageSettingsStore)e).PdfFileName = (string)o;
        }

        internal static void SetPdfGradientColor1(object e, object o)
        {
            ((PdfModels.PageSettingsStore)e).GradientColor1 = (string)o;
        }

        internal static void SetPdfGradientColor2(object e, object o)
        {
            ((PdfModels.PageSettingsStore)e).GradientColor2 = (string)o;
        }

        internal static void SetPdfHeight(object e, double o)
        {
            ((PdfModels.PageSettingsStore)e).PdfHeight = o;
        }

        internal static void SetPdfId(object e, int o)
        {
            ((PdfModels.PageSettingsStore)e).PdfID = o;
        }

        internal static void SetPdfLeft(object e, double o)
        {
            ((PdfModels.PageSettingsStore)e).PdfLeft = o;
        }

        internal static void SetPdfName(object e, object o)
        {
            ((PdfModels.PageSettingsStore)e).PdfName = (string)o;
        }

        internal static void SetPdfPageID(object e, int o)
        {
            ((PdfModels.PageSettingsStore)e).PageID = o;
        }

        internal static void SetPdfPictureFileName(object e, object o)
        {
            ((PdfModels.PageSettingsStore)e).PictureFileName = (string)o;
        }

        internal static void SetPdfShowBookmark(object e, bool o)
        {
            ((PdfModels.PageSettingsStore)e).ShowBookmark = o;
        }

        internal static void SetPdfShowThumbnail(object e, bool o)
        {
            ((PdfModels.PageSettingsStore)e).ShowThumbnail = o;
        }

        internal static void SetPdfTop(object e, double o)
        {
            ((PdfModels.PageSettingsStore)e).PdfTop = o;
        }

        internal static void SetPdfTransitionID(object e, int o)
        {
            ((PdfModels.PageSettingsStore)e).TransitionID = o;
        }

        internal static void SetPdfWidth(object e, double o)
        {
            ((PdfModels.PageSettingsStore)e).PdfWidth = o;
        }

        internal static void SetPdfZoomIncrement(object e, int o)
        {
            ((PdfModels.PageSettingsStore)e).ZoomIncrement = o;
        }

        internal static void ClosePictureRecord(object e)
        {
            ((PictureBuilding.PictureRecord)e).CloseReaderIfOpen();
        }

        internal static object GetPictureBorderColor(object e)
        {
            return ((PictureBuilding.PictureRecord)e).BorderColor;
        }

        internal static int GetPictureBorderThickness(PictureBuilding.PictureRecord e)
        {
            return e.BorderThickness;
        }

        internal static double GetPictureCornerRadius(PictureBuilding.PictureRecord e)
        {
            return e.CornerRadius;
        }

        internal static int GetPictureID(object e)
        {
            return ((PictureBuilding.PictureRecord)e).PictureID;
        }

        internal static object GetPictureName(PictureBuilding.PictureRecord e)
        {
            return e.PictureName;
        }

        internal static int GetPicturePageID(object e)
        {
            return ((PictureBuilding.PictureRecord)e).PageID;
        }

        internal static double GetPictureShadowBlurRadius(object e)
        {
            return ((PictureBuilding.PictureRecord)e).BorderShadowBlurRadius;
        }

        internal static object GetPictureShadowColor(object e)
        {
            return ((PictureBuilding.PictureRecord)e).BorderShadowColor;
        }

        internal static double GetPictureShadowDepth(object e)
        {
            return ((PictureBuilding.PictureRecord)e).BorderShadowDepth;
        }

        internal static double GetPictureShadowDirection(object e)
        {
            return ((PictureBuilding.PictureRecord)e).BorderShadowDirection;
        }

        internal static bool GetPictureShadowEnabled(object e)
        {
            return ((PictureBuilding.PictureRecord)e).BorderShadowEnabled;
        }

        internal static double GetPictureShadowOpacity(object e)
        {
            return ((PictureBuilding.PictureRecord)e).BorderShadowOpacity;
        }

        internal static object GetPictureRecordFileName(object e)
        {
            return ((PictureBuilding.PictureRecord)e).PictureFileName;
        }

        internal static int GetPictureRecordTransitionID(object e)
        {
            return ((PictureBuilding.PictureRecord)e).TransitionID;
        }

        internal static double GetPictureRecordLeft(object e)
        {
            return ((PictureBuilding.PictureRecord)e).PictureLeft;
        }

        internal static double GetPictureRecordTop(object e)
        {
            return ((PictureBuilding.PictureRecord)e).PictureTop;
        }

        internal static double GetPictureRecordWidth(object e)
        {
            return ((PictureBuilding.PictureRecord)e).PictureWidth;
        }

        internal static double GetPictureRecordHeight(object e)
        {
            return ((PictureBuilding.PictureRecord)e).PictureHeight;
        }

        internal static double GetPictureRecordAngle(object e)
        {
            return ((PictureBuilding.PictureRecord)e).Angle;
        }

        internal static bool GetPictureRecordEnlargeEnabled(object e)
        {
            return ((PictureBuilding.PictureRecord)e).EnlargeEnabled;
        }

        internal static double GetPictureRecordEnlargeScale(object e)
        {
            return ((PictureBuilding.PictureRecord)e).EnlargeScale;
        }

        internal static int GetPictureRecordEnlargeAnimationDuration(object e)
        {
            return ((PictureBuilding.PictureRecord)e).EnlargeAnimationDuration;
        }

        internal static bool ReadNextPicture(object e)
        {
            return ((PictureBuilding.PictureRecord)e).ReadPictureFields();
        }

        internal static void OpenPictureItems(object e, int o, int p)
        {
            ((PictureGalleryData.PictureGalleryItem)e).OpenPictureReader(o, p);
        }

        internal static object GetPictureItemFileName(object e)
        {
            return ((PictureGalleryData.PictureGalleryItem)e).PictureFileName;
        }

        internal static int GetPictureItemOrder(object e)
        {
            return ((PictureGalleryData.PictureGalleryItem)e).PictureOrder;
        }

        internal static bool ReadNextPictureItem(object e)
        {
            return ((PictureGalleryData.PictureGalleryItem)e).LoadPicture();
        }

        internal static bool SavePictureItem(object e)
        {
            return ((PictureGalleryData.PictureGalleryItem)e).SavePicture();
        }

        internal static void SetPictureItemFileName(object e, object o)
        {
            ((PictureGalleryData.PictureGalleryItem)e).PictureFileName = (string)o;
        }

        internal static void SetPictureItemIsNew(object e, bool o)
        {
            ((PictureGalleryData.PictureGalleryItem)e).SetIsNew(o);
        }

        internal static void SetPictureItemModuleId(object e, int o)
        {
            ((PictureGalleryData.PictureGalleryItem)e).PictureGalleryModuleID = o;
        }

        internal static void SetPictureItemOrder(object e, int o)
        {
            ((PictureGalleryData.PictureGalleryItem)e).PictureOrder = o;
        }

        internal static void SetPictureGalleryItemPageId(object e, int o)
        {
            ((PictureGalleryData.PictureGalleryItem)e).PageID = o;
        }

        internal static void CloseTextBlockRecord(object e)
        {
            ((SqliteTextBlocks.TextBlockRecord)e).CloseReaderIfOpen();
        }

        internal static int GetTextBlockBackMode(SqliteTextBlocks.TextBlockRecord e)
        {
            return e.BackMode;
        }

        internal static object GetTextBlockRecordBackColor(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).BackColor;
        }

        internal static object GetTextBlockRecordGradientColor1(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).GradientColor1;
        }

        internal static object GetTextBlockRecordGradientColor2(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).GradientColor2;
        }

        internal static object GetTextBlockRecordBorderColor(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).BorderColor;
        }

        internal static object GetTextBlockRecordBorderShadowColor(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).BorderShadowColor;
        }

        internal static object GetTextBlockRecordTextShadowColor(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).TextShadowColor;
        }

        internal static int GetTextBlockRecordId(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).TextBlockID;
        }

        internal static double GetTextBlockRecordBorderShadowDepth(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).BorderShadowDepth;
        }

        internal static double GetTextBlockRecordBorderShadowDirection(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).BorderShadowDirection;
        }

        internal static double GetTextBlockRecordBorderShadowOpacity(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).BorderShadowOpacity;
        }

        internal static object GetTextBlockRecordRtfFileName(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).RtfFileName;
        }

        internal static double GetTextBlockRecordLineHeight(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).LineHeight;
        }

        internal static bool GetTextBlockRecordTextShadowEnabled(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).TextShadowEnabled;
        }

        internal static double GetTextBlockRecordTextShadowBlurRadius(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).TextShadowBlurRadius;
        }

        internal static double GetTextBlockRecordTextShadowDepth(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).TextShadowDepth;
        }

        internal static double GetTextBlockRecordTextShadowDirection(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).TextShadowDirection;
        }

        internal static double GetTextBlockRecordTextShadowOpacity(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).TextShadowOpacity;
        }

        internal static object GetTextBlockRecordName(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).TextBlockName;
        }

        internal static int GetTextBlockRecordLeft(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).TextBlockLeft;
        }

        internal static int GetTextBlockRecordTop(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).TextBlockTop;
        }

        internal static int GetTextBlockRecordWidth(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).TextBlockWidth;
        }

        internal static int GetTextBlockRecordHeight(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).TextBlockHeight;
        }

        internal static double GetTextBlockRecordAngle(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).Angle;
        }

        internal static int GetTextBlockRecordTransitionID(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).TransitionID;
        }

        internal static int GetTextBlockRecordPageID(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).PageID;
        }

        internal static object GetTextBlockRecordPictureFileName(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).PictureFileName;
        }

        internal static int GetTextBlockRecordBorderThickness(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).BorderThickness;
        }

        internal static double GetTextBlockRecordCornerRadius(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).CornerRadius;
        }

        internal static double GetTextBlockRecordBorderPadding(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).BorderPadding;
        }

        internal static bool GetTextBlockRecordBorderShadowEnabled(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).BorderShadowEnabled;
        }

        internal static double GetTextBlockRecordBorderShadowBlurRadius(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).BorderShadowBlurRadius;
        }

        internal static bool ReadNextTextBlock(object e)
        {
            return ((SqliteTextBlocks.TextBlockRecord)e).LoadFromReader();
        }

        internal static object GetVideoItemFileName(object e)
        {
            return ((VideoGallery.VideoGalleryEntry)e).VideoFileName;
        }

        internal static int GetVideoItemOrder(object e)
        {
            return ((VideoGallery.VideoGalleryEntry)e).VideoOrder;
        }

        internal static int DeleteGalleryVideo(object e, int o, int p)
        {
            return ((VideoGallery.VideoGalleryEntry)e).DeleteGalleryVideo(o, p);
        }

        internal static bool SaveVideoItem(object e)
        {
            return ((VideoGallery.VideoGalleryEntry)e).SaveVideo();
        }

        internal static bool IsVideoItemReady(object e)
        {
            return ((VideoGallery.VideoGalleryEntry)e).ReadVideoRecord();
        }

        internal static void ResetVideoItem(object e)
        {
            ((VideoGallery.VideoGalleryEntry)e).CloseReaderIfOpen();
        }

        internal static void SetVideoItemModuleId(object e, int o)
        {
            ((VideoGallery.VideoGalleryEntry)e).VideoGalleryModuleID = o;
        }

        internal static void SetVideoItemFileName(object e, object o)
        {
            ((VideoGallery.VideoGalleryEntry)e).VideoFileName = (string)o;
        }

        internal static void SetVideoItemIsNew(object e, bool o)
        {
            ((VideoGallery.VideoGalleryEntry)e).SetIsNew(o);
        }

        internal static void SetVideoItemOrder(object e, int o)
        {
            ((VideoGallery.VideoGalleryEntry)e).VideoOrder = o;
        }

        internal static void SetVideoItemPageId(object e, int o)
        {
            ((VideoGallery.VideoGalleryEntry)e).PageID = o;
        }

        internal static void OpenVideoItems(object e, int o, int p)
        {
            ((VideoGallery.VideoGalleryEntry)e).OpenVideoReader(o, p);
        }

        internal static int GetVideoViewFirstButtonId(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).FirstButtonID;
        }

        internal static int GetVideoViewId(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).VideoID;
        }

        internal static int GetVideoViewLastButtonId(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).LastButtonID;
        }

        internal static int GetVideoViewLeft(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).VideoGalleryModuleLeft;
        }

        internal static int GetVideoViewModuleId(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).VideoGalleryModuleID;
        }

        internal static object GetVideoViewName(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).VideoGalleryModuleName;
        }

        internal static int GetVideoViewNextButtonId(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).NextButtonID;
        }

        internal static int GetVideoViewPageId(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).PageID;
        }

        internal static int GetVideoViewPreviousButtonId(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).PreviousButtonID;
        }

        internal static int GetVideoViewTop(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).VideoGalleryModuleTop;
        }

        internal static int GetVideoViewTransitionId(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).TransitionID;
        }

        internal static bool IsVideoViewReady(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).TryReadRecord();
        }

        internal static void ResetVideoView(object e)
        {
            ((VideoGallery2.VideoGalleryRecord)e).CloseReaderIfOpen();
        }

        internal static void OpenVideoViewsOfPage(object e, int o)
        {
            ((VideoGallery2.VideoGalleryRecord)e).OpenReaderById(o);
        }

        internal static void SetWebAngle(object e, double o)
        {
            ((WebModels.PageSettingsRecord)e).Angle = o;
        }

        internal static void SetWebBackColor(object e, object o)
        {
            ((WebModels.PageSettingsRecord)e).BackColor = (string)o;
        }

        internal static void SetWebBorderColor(object e, object o)
        {
            ((WebModels.PageSettingsRecord)e).BorderColor = (string)o;
        }

        internal static void SetWebBorderPadding(object e, double o)
        {
            ((WebModels.PageSettingsRecord)e).BorderPadding = o;
        }

        internal static void SetWebBorderShadowBlurRadius(object e, double o)
        {
            ((WebModels.PageSettingsRecord)e).BorderShadowBlurRadius = o;
        }

        internal static void SetWebBorderShadowColor(object e, object o)
        {
            ((WebModels.PageSettingsRecord)e).BorderShadowColor = (string)o;
        }

        internal static void SetWebBorderShadowDepth(object e, double o)
        {
            ((WebModels.PageSettingsRecord)e).BorderShadowDepth = o;
        }

        internal static void SetWebBorderShadowDirection(object e, double o)
        {
            ((WebModels.PageSettingsRecord)e).BorderShadowDirection = o;
        }

        internal static void SetWebBorderShadowEnabled(object e, bool o)
        {
            ((WebModels.PageSettingsRecord)e).BorderShadowEnabled = o;
        }

        internal static void SetWebBorderShadowOpacity(object e, double o)
        {
            ((WebModels.PageSettingsRecord)e).BorderShadowOpacity = o;
        }

        internal static void SetWebBorderThickness(object e, int o)
        {
            ((WebModels.PageSettingsRecord)e).BorderThickness = o;
        }

        internal static void SetWebCornerRadius(object e, double o)
        {
            ((WebModels.PageSettingsRecord)e).CornerRadius = o;
        }

        internal static void SetWebGradientColor1(object e, object o)
        {
            ((WebModels.PageSettingsRecord)e).GradientColor1 = (string)o;
        }

        internal static void SetWebGradientColor2(object e, object o)
        {
            ((WebModels.PageSettingsRecord)e).GradientColor2 = (string)o;
        }

        internal static void SetWebHeight(WebModels.PageSettingsRecord e, double o)
        {
            e.WebHeight = o;
        }

        internal static void SetWebLeft(object e, double o)
        {
            ((WebModels.PageSettingsRecord)e).WebLeft = o;
        }

        internal static void SetWebPictureFileName(object e, object o)
        {
            ((WebModels.PageSettingsRecord)e).PictureFileName = (string)o;
        }

        internal static void SetWebTop(object e, double o)
        {
            ((WebModels.PageSettingsRecord)e).WebTop = o;
        }

        internal static void SetWebTransitionID(object e, int o)
        {
            ((WebModels.PageSettingsRecord)e).TransitionID = o;
        }

        internal static void SetWebWidth(WebModels.PageSettingsRecord e, double o)
        {
            e.WebWidth = o;
        }

        internal static int GetModuleRecordId(object e)
        {
            return ((WebModuleStorage.WebModuleRecord)e).WebID;
        }

        internal static int GetModuleRecordLeft(object e)
        {
            return ((WebModuleStorage.WebModuleRecord)e).WebModuleLeft;
        }

        internal static int GetModuleRecordModuleId(object e)
        {
            return ((WebModuleStorage.WebModuleRecord)e).WebModuleID;
        }

        internal static object GetModuleRecordName(object e)
        {
            return ((WebModuleStorage.WebModuleRecord)e).WebModuleName;
        }

        internal static int GetModuleRecordPageId(object e)
        {
            return ((WebModuleStorage.WebModuleRecord)e).PageID;
        }

        internal static int GetModuleRecordTop(object e)
        {
            return ((WebModuleStorage.WebModuleRecord)e).WebModuleTop;
        }

        internal static int GetModuleRecordRefreshButtonId(object e)
        {
            return ((WebModuleStorage.WebModuleRecord)e).RefreshButtonID;
        }

        internal static int GetModuleRecordScrollUpButtonId(object e)
        {
            return ((WebModuleStorage.WebModuleRecord)e).ScrollUpButtonID;
        }

        internal static int GetModuleRecordScrollDownButtonId(object e)
        {
            return ((WebModuleStorage.WebModuleRecord)e).ScrollDownButtonID;
        }

        internal static int GetModuleRecordKeyboardButtonId(object e)
        {
            return ((WebModuleStorage.WebModuleRecord)e).KeyboardButtonID;
        }

        internal static int GetModuleRecordTransitionId(object e)
        {
            return ((WebModuleStorage.WebModuleRecord)e).TransitionID;
        }

        internal static int GetModuleRecordHomeButtonId(object e)
        {
            return ((WebModuleStorage.WebModuleRecord)e).HomeButtonID;
        }

        internal static int GetModuleRecordGoBackButtonId(object e)
        {
            return ((WebModuleStorage.WebModuleRecord)e).GoBackButtonID;
        }

        internal static int GetModuleRecordGoForwardButtonId(object e)
        {
            return ((WebModuleStorage.WebModuleRecord)e).GoForwardButtonID;
        }

        internal static bool IsWebModuleRecordReady(object e)
        {
            return ((WebModuleStorage.WebModuleRecord)e).ReadFromReader();
        }

        internal static void ResetWebModuleRecord(object e)
        {
            ((WebModuleStorage.WebModuleRecord)e).CloseReader();
        }

        internal static void OpenWebModulesOfPage(object e, int o)
        {
            ((WebModuleStorage.WebModuleRecord)e).OpenPageReader(o);
        }

        internal static double GetButtonAngle(object e)
        {
            return ((ButtonData)e).Angle;
        }

        internal static ElementBackModes GetButtonBackMode(object e)
        {
            return ((ButtonData)e).BackMode;
        }

        internal static double GetButtonBorderShadowBlurRadius(object e)
        {
            return ((ButtonData)e).BorderShadowBlurRadius;
        }

        internal static Color GetButtonBorderShadowColor(object e)
        {
            return ((ButtonData)e).BorderShadowColor;
        }

        internal static double GetButtonBorderShadowDepth(object e)
        {
            return ((ButtonData)e).BorderShadowDepth;
        }

        internal static double GetButtonBorderShadowDirection(object e)
        {
            return ((ButtonData)e).BorderShadowDirection;
        }

        internal static bool GetButtonBorderShadowEnabled(object e)
        {
            return ((ButtonData)e).BorderShadowEnabled;
        }

        internal static double GetButtonBorderShadowOpacity(object e)
        {
            return ((ButtonData)e).BorderShadowOpacity;
        }

        internal static int GetButtonBorderThickness(object e)
        {
            return ((ButtonData)e).BorderThickness;
        }

        internal static double GetButtonCornerRadius(object e)
        {
            return ((ButtonData)e).CornerRadius;
        }

        internal static object GetButtonFontName(object e)
        {
            return ((ButtonData)e).FontName;
        }

        internal static double GetButtonFontSize(object e)
        {
            return ((ButtonData)e).FontSize;
        }

        internal static double GetButtonHeight(object e)
        {
            return ((ButtonData)e).ButtonHeight;
        }

        internal static int GetButtonId(ButtonData e)
        {
            return e.ButtonID;
        }

        internal static double GetButtonLeft(object e)
        {
            return ((ButtonData)e).ButtonLeft;
        }

        internal static object GetButtonName(ButtonData e)
        {
            return e.ButtonName;
        }

        internal static object GetButtonPictureFileName(object e)
        {
            return ((ButtonData)e).PictureFileName;
        }

        internal static object GetButtonText(object e)
        {
            return ((ButtonData)e).Text;
        }

        internal static double GetButtonTextShadowBlurRadius(object e)
        {
            return ((ButtonData)e).TextShadowBlurRadius;
        }

        internal static Color GetButtonTextShadowColor(object e)
        {
            return ((ButtonData)e).TextShadowColor;
        }

        internal static double GetButtonTextShadowDepth(object e)
        {
            return ((ButtonData)e).TextShadowDepth;
        }

        internal static double GetButtonTextShadowDirection(object e)
        {
            return ((ButtonData)e).TextShadowDirection;
        }

        internal static bool GetButtonTextShadowEnabled(object e)
        {
            return ((ButtonData)e).TextShadowEnabled;
        }

        internal static double GetButtonTextShadowOpacity(object e)
        {
            return ((ButtonData)e).TextShadowOpacity;
        }

        internal static double GetButtonTop(object e)
        {
            return ((ButtonData)e).ButtonTop;
        }

        internal static double GetButtonWidth(object e)
        {
            return ((ButtonData)e).ButtonWidth;
        }

        internal static void SetBackColor(object e, Color o)
        {
            ((ButtonData)e).BackColor = o;
        }

        internal static void SetBackMode(object e, ElementBackModes o)
        {
            ((ButtonData)e).BackMode = o;
        }

        internal static void SetBorderColor(object e, Color o)
        {
            ((ButtonData)e).BorderColor = o;
        }

        internal static void SetBorderShadowBlurRadius(object e, double o)
        {
            ((ButtonData)e).BorderShadowBlurRadius = o;
        }

        internal static void SetBorderShadowColor(object e, Color o)
        {
            ((ButtonData)e).BorderShadowColor = o;
        }

        internal static void SetBorderShadowDepth(object e, double o)
        {
            ((ButtonData)e).BorderShadowDepth = o;
        }

        internal static void SetBorderShadowDirection(object e, double o)
        {
            ((ButtonData)e).BorderShadowDirection = o;
        }

        internal static void SetBorderShadowEnabled(object e, bool o)
        {
            ((ButtonData)e).BorderShadowEnabled = o;
        }

        internal static void SetBorderShadowOpacity(object e, double o)
        {
            ((ButtonData)e).BorderShadowOpacity = o;
        }

        internal static void SetBorderThickness(object e, int o)
        {
            ((ButtonData)e).BorderThickness = o;
        }

        internal static void SetButtonBorderShadowColor(object e, object o)
        {
            ((ButtonData)e).BorderShadowColorString = (string)o;
        }

        internal static void SetButtonDataLeft(object e, double o)
        {
            ((ButtonData)e).ButtonLeft = o;
        }

        internal static void SetButtonDataTop(object e, double o)
        {
            ((ButtonData)e).ButtonTop = o;
        }

        internal static void SetButtonEnabled(object e, bool o)
        {
            ((ButtonData)e).Enabled = o;
        }

        internal static void SetButtonID(object e, int o)
        {
            ((ButtonData)e).ButtonID = o;
        }

        internal static void SetButtonName(object e, object o)
        {
            ((ButtonData)e).ButtonName = (string)o;
        }

        internal static void SetButtonPageID(object e, int o)
        {
            ((ButtonData)e).PageID = o;
        }

        internal static void SetButtonTextColor(object e, object o)
        {
            ((ButtonData)e).TextColorString = (string)o;
        }

        internal static void SetButtonTextShadowColor(object e, object o)
        {
            ((ButtonData)e).TextShadowColorString = (string)o;
        }

        internal static void SetButtonType(object e, ButtonTypes o)
        {
            ((ButtonData)e).ButtonType = o;
        }

        internal static void SetButtonDataPictureFileName(object e, object o)
        {
            ((ButtonData)e).PictureFileName = (string)o;
        }

        internal static void SetButtonDataWidth(object e, double o)
        {
            ((ButtonData)e).ButtonWidth = o;
        }

        internal static void SetButtonDataHeight(object e, double o)
        {
            ((ButtonData)e).ButtonHeight = o;
        }

        internal static void SetButtonDataAngle(object e, double o)
        {
            ((ButtonData)e).Angle = o;
        }

        internal static void SetButtonDataTransitionID(object e, int o)
        {
            ((ButtonData)e).TransitionID = o;
        }

        internal static void SetCornerRadius(object e, double o)
        {
            ((ButtonData)e).CornerRadius = o;
        }

        internal static void SetFontBold(object e, bool o)
        {
            ((ButtonData)e).FontBold = o;
        }

        internal static void SetFontFamilyName(object e, FontFamily o)
        {
            ((ButtonData)e).FontFamilyName = o;
        }

        internal static void SetFontItalic(object e, bool o)
        {
            ((ButtonData)e).FontItalic = o;
        }

        internal static void SetFontName(object e, object o)
        {
            ((ButtonData)e).FontName = (string)o;
        }

        internal static void SetFontSize(object e, double o)
        {
            ((ButtonData)e).FontSize = o;
        }

        internal static void SetGradientColor1(object e, Color o)
        {
            ((ButtonData)e).GradientColor1 = o;
        }

        internal static void SetGradientColor2(object e, Color o)
        {
            ((ButtonData)e).GradientColor2 = o;
        }

        internal static void SetLinkToPageID(object e, int o)
        {
            ((ButtonData)e).LinkToPageID = o;
        }

        internal static void SetLinkToPageName(object e, object o)
        {
            ((ButtonData)e).LinkToPageName = (string)o;
        }

        internal static void SetText(object e, object o)
        {
            ((ButtonData)e).Text = (string)o;
        }

        internal static void SetTextColor(object e, Color o)
        {
            ((ButtonData)e).TextColor = o;
        }

        internal static void SetTextShadowBlurRadius(object e, double o)
        {
            ((ButtonData)e).TextShadowBlurRadius = o;
        }

        internal static void SetTextShadowColor(object e, Color o)
        {
            ((ButtonData)e).TextShadowColor = o;
        }

        internal static void SetTextShadowDepth(object e, double o)
        {
            ((ButtonData)e).TextShadowDepth = o;
        }

        internal static void SetTextShadowDirection(object e, double o)
        {
            ((ButtonData)e).TextShadowDirection = o;
        }

        internal static void SetTextShadowEnabled(object e, bool o)
        {
            ((ButtonData)e).TextShadowEnabled = o;
        }

        internal static void SetTextShadowOpacity(object e, double o)
        {
            ((ButtonData)e).TextShadowOpacity = o;
        }

        internal static void SetElementDataId(object e, int o)
        {
            ((ElementData)e).ElementID = o;
        }

        internal static void SetElementDataType(object e, ElementTypes o)
        {
            ((ElementData)e).ElementType = o;
        }

        internal static void SetElementItemText(object e, object o)
        {
            ((ElementData)e).ElementItemString = (string)o;
        }

        internal static void SetElementSelected(object e, bool o)
        {
            ((ElementData)e).IsSelected = o;
        }

        internal static void SetElementZOrder(object e, int o)
        {
            ((ElementData)e).ElementZOrder = o;
        }

        internal static double GetFlashAngle(object e)
        {
            return ((FlashData)e).Angle;
        }

        internal static object GetFlashBackColorString(object e)
        {
            return ((FlashData)e).BackColorString;
        }

        internal static ElementBackModes GetFlashBackMode(object e)
        {
            return ((FlashData)e).BackMode;
        }

        internal static object GetFlashBorderColorString(object e)
        {
            return ((FlashData)e).BorderColorString;
        }

        internal static double GetFlashBorderPadding(object e)
        {
            return ((FlashData)e).BorderPadding;
        }

        internal static double GetFlashBorderShadowBlurRadius(object e)
        {
            return ((FlashData)e).BorderShadowBlurRadius;
        }

        internal static Color GetFlashBorderShadowColor(object e)
        {
            return ((FlashData)e).BorderShadowColor;
        }

        internal static double GetFlashBorderShadowDepth(object e)
        {
            return ((FlashData)e).BorderShadowDepth;
        }

        internal static double GetFlashBorderShadowDirection(object e)
        {
            return ((FlashData)e).BorderShadowDirection;
        }

        internal static bool GetFlashBorderShadowEnabled(object e)
        {
            return ((FlashData)e).BorderShadowEnabled;
        }

        internal static double GetFlashBorderShadowOpacity(object e)
        {
            return ((FlashData)e).BorderShadowOpacity;
        }

        internal static int GetFlashBorderThickness(object e)
        {
            return ((FlashData)e).BorderThickness;
        }

        internal static double GetFlashCornerRadius(object e)
        {
            return ((FlashData)e).CornerRadius;
        }

        internal static object GetFlashFileName(object e)
        {
            return ((FlashData)e).FlashFileName;
        }

        internal static object GetFlashGradientColorString1(object e)
        {
            return ((FlashData)e).GradientColorString1;
        }

        internal static object GetFlashGradientColorString2(object e)
        {
            return ((FlashData)e).GradientColorString2;
        }

        internal static double GetFlashHeight(object e)
        {
            return ((FlashData)e).FlashHeight;
        }

        internal static int GetFlashId(object e)
        {
            return ((FlashData)e).FlashID;
        }

        internal static double GetFlashLeft(object e)
        {
            return ((FlashData)e).FlashLeft;
        }

        internal static object GetFlashName(object e)
        {
            return ((FlashData)e).FlashName;
        }

        internal static object GetFlashPictureFileName(object e)
        {
            return ((FlashData)e).PictureFileName;
        }

        internal static double GetFlashTop(object e)
        {
            return ((FlashData)e).FlashTop;
        }

        internal static double GetFlashWidth(object e)
        {
            return ((FlashData)e).FlashWidth;
        }

        internal static void SetFlashDataLeft(object e, double o)
        {
            ((FlashData)e).FlashLeft = o;
        }

        internal static void SetFlashDataTop(object e, double o)
        {
            ((FlashData)e).FlashTop = o;
        }

        internal static int GetFolderPageID(object e)
        {
            return ((FolderPageData)e).FolderPageID;
        }

        internal static object GetFolderPageName(object e)
        {
            return ((FolderPageData)e).FolderPageName;
        }

        internal static int GetFolderPageOrder(object e)
        {
            return ((FolderPageData)e).FolderPageOrder;
        }

        internal static void SetFolderPageID(object e, int o)
        {
            ((FolderPageData)e).FolderPageID = o;
        }

        internal static void SetFolderPageKeyID(object e, object o)
        {
            ((FolderPageData)e).KeyID = (string)o;
        }

        internal static void SetFolderPageName(object e, object o)
        {
            ((FolderPageData)e).FolderPageName = (string)o;
        }

        internal static void SetFolderPageOrder(object e, int o)
        {
            ((FolderPageData)e).FolderPageOrder = o;
        }

        internal static void SetFolderPageParentID(object e, object o)
        {
            ((FolderPageData)e).ParentID = (string)o;
        }

        internal static void SetFolderPageType(object e, FolderPageTypes o)
        {
            ((FolderPageData)e).FolderPageType = o;
        }

        internal static object GetGalleryFileName(object e)
        {
            return ((GalleryFileData)e).FileName;
        }

        internal static int GetGalleryFileOrder(object e)
        {
            return ((GalleryFileData)e).FileOrder;
        }

        internal static void SetGalleryFileName(object e, object o)
        {
            ((GalleryFileData)e).FileName = (string)o;
        }

        internal static void SetGalleryFileOrder(object e, int o)
        {
            ((GalleryFileData)e).FileOrder = o;
        }

        internal static void SetGalleryFileViewName(object e, object o)
        {
            ((GalleryFileData)e).ViewFile = (string)o;
        }

        internal static int GetGifId(object e)
        {
            return ((GifData)e).GifID;
        }

        internal static void SetGifDataLeft(object e, double o)
        {
            ((GifData)e).GifLeft = o;
        }

        internal static void SetGifDataTop(object e, double o)
        {
            ((GifData)e).GifTop = o;
        }

        internal static int GetMessageBoardId(MessageBoardData e)
        {
            return e.MessageBoardID;
        }

        internal static void SetMessageBoardDataLeft(object e, double o)
        {
            ((MessageBoardData)e).MessageBoardLeft = o;
        }

        internal static void SetMessageBoardDataTop(object e, double o)
        {
            ((MessageBoardData)e).MessageBoardTop = o;
        }

        internal static int GetMessageBoardModuleId(object e)
        {
            return ((MessageBoardModuleData)e).MessageBoardModuleID;
        }

        internal static object GetMessageBoardModuleName(object e)
        {
            return ((MessageBoardModuleData)e).MessageBoardModuleName;
        }

        internal static void SetMessageBoardClearButtonId(MessageBoardModuleData e, int o)
        {
            e.ClearButtonID = o;
        }

        internal static void SetMessageBoardColorButtonId(MessageBoardModuleData e, int o)
        {
            e.ColorButtonID = o;
        }

        internal static void SetMessageBoardModuleDataLeft(object e, double o)
        {
            ((MessageBoardModuleData)e).MessageBoardModuleLeft = o;
        }

        internal static void SetMessageBoardModuleDataTop(object e, double o)
        {
            ((MessageBoardModuleData)e).MessageBoardModuleTop = o;
        }

        internal static void SetMessageBoardRedoButtonId(MessageBoardModuleData e, int o)
        {
            e.RedoButtonID = o;
        }

        internal static void SetMessageBoardSaveButtonId(MessageBoardModuleData e, int o)
        {
            e.SaveButtonID = o;
        }

        internal static void SetMessageBoardUndoButtonId(MessageBoardModuleData e, int o)
        {
            e.UndoButtonID = o;
        }

        internal static double GetPdfAngle(object e)
        {
            return ((PdfData)e).Angle;
        }

        internal static object GetPdfBackColorString(object e)
        {
            return ((PdfData)e).BackColorString;
        }

        internal static ElementBackModes GetPdfBackMode(object e)
        {
            return ((PdfData)e).BackMode;
        }

        internal static object GetPdfBorderColorString(object e)
        {
            return ((PdfData)e).BorderColorString;
        }

        internal static double GetPdfBorderPadding(object e)
        {
            return ((PdfData)e).BorderPadding;
        }

        internal static double GetPdfBorderShadowBlurRadius(object e)
        {
            return ((PdfData)e).BorderShadowBlurRadius;
        }

        internal static Color GetPdfBorderShadowColor(object e)
        {
            return ((PdfData)e).BorderShadowColor;
        }

        internal static double GetPdfBorderShadowDepth(object e)
        {
            return ((PdfData)e).BorderShadowDepth;
        }

        internal static double GetPdfBorderShadowDirection(object e)
        {
            return ((PdfData)e).BorderShadowDirection;
        }

        internal static bool GetPdfBorderShadowEnabled(object e)
        {
            return ((PdfData)e).BorderShadowEnabled;
        }

        internal static double GetPdfBorderShadowOpacity(object e)
        {
            return ((PdfData)e).BorderShadowOpacity;
        }

        internal static int GetPdfBorderThickness(object e)
        {
            return ((PdfData)e).BorderThickness;
        }

        internal static double GetPdfCornerRadius(object e)
        {
            return ((PdfData)e).CornerRadius;
        }

        internal static PdfDefaultSize GetPdfDefaultSize(object e)
        {
            return ((PdfData)e).DefaultSize;
        }

        internal static object GetPdfFileName(object e)
        {
            return ((PdfData)e).PdfFileName;
        }

        internal static object GetPdfGradientColorString1(object e)
        {
            return ((PdfData)e).GradientColorString1;
        }

        internal static object GetPdfGradientColorString2(object e)
        {
            return ((PdfData)e).GradientColorString2;
        }

        internal static double GetPdfHeight(object e)
        {
            return ((PdfData)e).PdfHeight;
        }

        internal static int GetPdfId(object e)
        {
            return ((PdfData)e).PdfID;
        }

        internal static double GetPdfLeft(object e)
        {
            return ((PdfData)e).PdfLeft;
        }

        internal static object GetPdfName(object e)
        {
            return ((PdfData)e).PdfName;
        }

        internal static object GetPdfPictureFileName(object e)
        {
            return ((PdfData)e).PictureFileName;
        }

        internal static bool GetPdfShowBookmark(object e)
        {
            return ((PdfData)e).ShowBookmark;
        }

        internal static bool GetPdfShowThumbnail(object e)
        {
            return ((PdfData)e).ShowThumbnail;
        }

        internal static double GetPdfTop(object e)
        {
            return ((PdfData)e).PdfTop;
        }

        internal static int GetPdfTransitionID(object e)
        {
            return ((PdfData)e).TransitionID;
        }

        internal static double GetPdfWidth(object e)
        {
            return ((PdfData)e).PdfWidth;
        }

        internal static int GetPdfZoomIncrement(object e)
        {
            return ((PdfData)e).ZoomIncrement;
        }

        internal static void SetPdfDataLeft(object e, double o)
        {
            ((PdfData)e).PdfLeft = o;
        }

        internal static void SetPdfDataTop(object e, double o)
        {
            ((PdfData)e).PdfTop = o;
        }

        internal static int GetPdfModuleFirstButtonId(object e)
        {
            return ((PdfModuleData)e).FirstButtonID;
        }

        internal static int GetPdfModuleId(object e)
        {
            return ((PdfModuleData)e).PdfModuleID;
        }

        internal static int GetPdfModuleLastButtonId(object e)
        {
            return ((PdfModuleData)e).LastButtonID;
        }

        internal static int GetPdfModuleNextButtonId(object e)
        {
            return ((PdfModuleData)e).NextButtonID;
        }

        internal static int GetPdfModulePreviousButtonId(object e)
        {
            return ((PdfModuleData)e).PreviousButtonID;
        }

        internal static void SetPdfModuleDataLeft(object e, double o)
        {
            ((PdfModuleData)e).PdfModuleLeft = o;
        }

        internal static void SetPdfModuleDataTop(object e, double o)
        {
            ((PdfModuleData)e).PdfModuleTop = o;
        }

        internal static int GetDataPictureGalleryModuleId(object e)
        {
            return ((PictureGalleryModuleData)e).PictureGalleryModuleID;
        }

        internal static int GetPictureGalleryFirstButtonId(object e)
        {
            return ((PictureGalleryModuleData)e).FirstButtonID;
        }

        internal static int GetPictureGalleryLastButtonId(object e)
        {
            return ((PictureGalleryModuleData)e).LastButtonID;
        }

        internal static double GetPictureGalleryLeft(object e)
        {
            return ((PictureGalleryModuleData)e).PictureGalleryModuleLeft;
        }

        internal static object GetPictureGalleryName(object e)
        {
            return ((PictureGalleryModuleData)e).PictureGalleryModuleName;
        }

        internal static int GetPictureGalleryNextButtonId(object e)
        {
            return ((PictureGalleryModuleData)e).NextButtonID;
        }

        internal static int GetPictureGalleryPreviousButtonId(object e)
        {
            return ((PictureGalleryModuleData)e).PreviousButtonID;
        }

        internal static double GetPictureGalleryTop(object e)
        {
            return ((PictureGalleryModuleData)e).PictureGalleryModuleTop;
        }

        internal static void SetDataFirstButtonId(object e, int o)
        {
            ((PictureGalleryModuleData)e).FirstButtonID = o;
        }

        internal static void SetDataLastButtonId(object e, int o)
        {
            ((PictureGalleryModuleData)e).LastButtonID = o;
        }

        internal static void SetDataNextButtonId(object e, int o)
        {
            ((PictureGalleryModuleData)e).NextButtonID = o;
        }

        internal static void SetDataPictureId(object e, int o)
        {
            ((PictureGalleryModuleData)e).PictureID = o;
        }

        internal static void SetDataPreviousButtonId(object e, int o)
        {
            ((PictureGalleryModuleData)e).PreviousButtonID = o;
        }

        internal static void SetPictureGalleryDataLeft(object e, double o)
        {
            ((PictureGalleryModuleData)e).PictureGalleryModuleLeft = o;
        }

        internal static void SetPictureGalleryDataTop(object e, double o)
        {
            ((PictureGalleryModuleData)e).PictureGalleryModuleTop = o;
        }

        internal static void SetPictureGalleryFiles(object e, object o)
        {
            ((PictureGalleryModuleData)e).GalleryFiles = (string)o;
        }

        internal static void SetAutoShutdown(object e, bool o)
        {
            ((ProjectData)e).AutoShutdown = o;
        }

        internal static void SetEnableIdlePage(object e, bool o)
        {
            ((ProjectData)e).EnableIdlePage = o;
        }

        internal static void SetHideCursor(object e, bool o)
        {
            ((ProjectData)e).HideCursor = o;
        }

        internal static void SetHideRightClickMenu(object e, bool o)
        {
            ((ProjectData)e).HideRightClickMenu = o;
        }

        internal static void SetIdlePageID(object e, int o)
        {
            ((ProjectData)e).IdlePageID = o;
        }

        internal static void SetIdleSeconds(object e, int o)
        {
            ((ProjectData)e).IdleSeconds = o;
        }

        internal static void SetShutdownTime(object e, DateTime o)
        {
            ((ProjectData)e).ShutdownTime = o;
        }

        internal static void SetWindowTop(object e, double o)
        {
            ((ProjectData)e).WindowTop = o;
        }

        internal static double GetVideoAngle(object e)
        {
            return ((VideoData)e).Angle;
        }

        internal static double GetVideoBorderShadowBlurRadius(object e)
        {
            return ((VideoData)e).BorderShadowBlurRadius;
        }

        internal static Color GetVideoBorderShadowColor(object e)
        {
            return ((VideoData)e).BorderShadowColor;
        }

        internal static double GetVideoBorderShadowDepth(object e)
        {
            return ((VideoData)e).BorderShadowDepth;
        }

        internal static double GetVideoBorderShadowDirection(object e)
        {
            return ((VideoData)e).BorderShadowDirection;
        }

        internal static bool GetVideoBorderShadowEnabled(object e)
        {
            return ((VideoData)e).BorderShadowEnabled;
        }

        internal static double GetVideoBorderShadowOpacity(object e)
        {
            return ((VideoData)e).BorderShadowOpacity;
        }

        internal static int GetVideoBorderThickness(object e)
        {
            return ((VideoData)e).BorderThickness;
        }

        internal static double GetVideoCornerRadius(object e)
        {
            return ((VideoData)e).CornerRadius;
        }

        internal static object GetVideoFileName(object e)
        {
            return ((VideoData)e).VideoFileName;
        }

        internal static double GetVideoHeight(object e)
        {
            return ((VideoData)e).VideoHeight;
        }

        internal static int GetVideoId(object e)
        {
            return ((VideoData)e).VideoID;
        }

        internal static double GetVideoLeft(object e)
        {
            return ((VideoData)e).VideoLeft;
        }

        internal static object GetVideoName(object e)
        {
            return ((VideoData)e).VideoName;
        }

        internal static double GetVideoTop(object e)
        {
            return ((VideoData)e).VideoTop;
        }

        internal static double GetVideoWidth(object e)
        {
            return ((VideoData)e).VideoWidth;
        }

        internal static void SetVideoDataLeft(object e, double o)
        {
            ((VideoData)e).VideoLeft = o;
        }

        internal static void SetVideoDataTop(object e, double o)
        {
            ((VideoData)e).VideoTop = o;
        }

        internal static void SetVideoHeight(VideoData e, double o)
        {
            e.VideoHeight = o;
        }

        internal static void SetVideoWidth(VideoData e, double o)
        {
            e.VideoWidth = o;
        }

        internal static double GetVideoGalleryDataLeft(object e)
        {
            return ((VideoGalleryModuleData)e).VideoGalleryModuleLeft;
        }

        internal static object GetVideoGalleryDataName(object e)
        {
            return ((VideoGalleryModuleData)e).VideoGalleryModuleName;
        }

        internal static double GetVideoGalleryDataTop(object e)
        {
            return ((VideoGalleryModuleData)e).VideoGalleryModuleTop;
        }

        internal static int GetVideoGalleryFirstButtonId(object e)
        {
            return ((VideoGalleryModuleData)e).FirstButtonID;
        }

        internal static int GetVideoGalleryLastButtonId(object e)
        {
            return ((VideoGalleryModuleData)e).LastButtonID;
        }

        internal static int GetVideoGalleryModuleId(object e)
        {
            return ((VideoGalleryModuleData)e).VideoGalleryModuleID;
        }

        internal static int GetVideoGalleryNextButtonId(object e)
        {
            return ((VideoGalleryModuleData)e).NextButtonID;
        }

        internal static int GetVideoGalleryPreviousButtonId(object e)
        {
            return ((VideoGalleryModuleData)e).PreviousButtonID;
        }

        internal static void SetVideoGalleryDataFirstButtonId(object e, int o)
        {
            ((VideoGalleryModuleData)e).FirstButtonID = o;
        }

        internal static void SetVideoGalleryDataId(object e, int o)
        {
            ((VideoGalleryModuleData)e).VideoID = o;
        }

        internal static void SetVideoGalleryDataLastButtonId(object e, int o)
        {
            ((VideoGalleryModuleData)e).LastButtonID = o;
        }

        internal static void SetVideoGalleryDataLeft(object e, double o)
        {
            ((VideoGalleryModuleData)e).VideoGalleryModuleLeft = o;
        }

        internal static void SetVideoGalleryDataModuleId(object e, int o)
        {
            ((VideoGalleryModuleData)e).VideoGalleryModuleID = o;
        }

        internal static void SetVideoGalleryDataName(object e, object o)
        {
            ((VideoGalleryModuleData)e).VideoGalleryModuleName = (string)o;
        }

        internal static void SetVideoGalleryDataNextButtonId(object e, int o)
        {
            ((VideoGalleryModuleData)e).NextButtonID = o;
        }

        internal static void SetVideoGalleryDataPageId(object e, int o)
        {
            ((VideoGalleryModuleData)e).PageID = o;
        }

        internal static void SetVideoGalleryDataPreviousButtonId(object e, int o)
        {
            ((VideoGalleryModuleData)e).PreviousButtonID = o;
        }

        internal static void SetVideoGalleryDataTop(object e, double o)
        {
            ((VideoGalleryModuleData)e).VideoGalleryModuleTop = o;
        }

        internal static void SetVideoGalleryDataTransitionId(object e, int o)
        {
            ((VideoGalleryModuleData)e).TransitionID = o;
        }

        internal static void SetVideoGalleryFiles(object e, object o)
        {
            ((VideoGalleryModuleData)e).GalleryFiles = (string)o;
        }

        internal static double GetWebAngle(object e)
        {
            return ((WebData)e).Angle;
        }

        internal static ElementBackModes GetWebBackMode(object e)
        {
            return ((WebData)e).BackMode;
        }

        internal static object GetWebBorderColorString(object e)
        {
            return ((WebData)e).BorderColorString;
        }

        internal static double GetWebBorderPadding(object e)
        {
            return ((WebData)e).BorderPadding;
        }

        internal static double GetWebBorderShadowBlurRadius(object e)
        {
            return ((WebData)e).BorderShadowBlurRadius;
        }

        internal static Color GetWebBorderShadowColor(object e)
        {
            return ((WebData)e).BorderShadowColor;
        }

        internal static double GetWebBorderShadowDepth(object e)
        {
            return ((WebData)e).BorderShadowDepth;
        }

        internal static double GetWebBorderShadowDirection(object e)
        {
            return ((WebData)e).BorderShadowDirection;
        }

        internal static bool GetWebBorderShadowEnabled(object e)
        {
            return ((WebData)e).BorderShadowEnabled;
        }

        internal static double GetWebBorderShadowOpacity(object e)
        {
            return ((WebData)e).BorderShadowOpacity;
        }

        internal static int GetWebBorderThickness(object e)
        {
            return ((WebData)e).BorderThickness;
        }

        internal static double GetWebCornerRadius(object e)
        {
            return ((WebData)e).CornerRadius;
        }

        internal static object GetWebGradientColorString1(object e)
        {
            return ((WebData)e).GradientColorString1;
        }

        internal static object GetWebGradientColorString2(object e)
        {
            return ((WebData)e).GradientColorString2;
        }

        internal static double GetWebHeight(object e)
        {
            return ((WebData)e).WebHeight;
        }

        internal static int GetWebId(object e)
        {
            return ((WebData)e).WebID;
        }

        internal static double GetWebLeft(object e)
        {
            return ((WebData)e).WebLeft;
        }

        internal static object GetWebName(object e)
        {
            return ((WebData)e).WebName;
        }

        internal static object GetWebPictureFileName(object e)
        {
            return ((WebData)e).PictureFileName;
        }

        internal static double GetWebTop(object e)
        {
            return ((WebData)e).WebTop;
        }

        internal static int GetWebTransitionID(object e)
        {
            return ((WebData)e).TransitionID;
        }

        internal static object GetWebUrl(object e)
        {
            return ((WebData)e).URL;
        }

        internal static double GetWebWidth(object e)
        {
            return ((WebData)e).WebWidth;
        }

        internal static void SetWebDataLeft(object e, double o)
        {
            ((WebData)e).WebLeft = o;
        }

        internal static void SetWebDataTop(object e, double o)
        {
            ((WebData)e).WebTop = o;
        }

        internal static void SetWebHeight(WebData e, double o)
        {
            e.WebHeight = o;
        }

        internal static void SetWebWidth(WebData e, double o)
        {
            e.WebWidth = o;
        }

        internal static double GetWebModuleDataLeft(object e)
        {
            return ((WebModuleData)e).WebModuleLeft;
        }

        internal static object GetWebModuleDataName(object e)
        {
            return ((WebModuleData)e).WebModuleName;
        }

        internal static double GetWebModuleDataTop(object e)
        {
            return ((WebModuleData)e).WebModuleTop;
        }

        internal static int GetWebModuleGoBackButtonId(object e)
        {
            return ((WebModuleData)e).GoBackButtonID;
        }

        internal static int GetWebModuleGoForwardButtonId(object e)
        {
            return ((WebModuleData)e).GoForwardButtonID;
        }

        internal static int GetWebModuleHomeButtonId(object e)
        {
            return ((WebModuleData)e).HomeButtonID;
        }

        internal static int GetWebModuleId(object e)
        {
            return ((WebModuleData)e).WebModuleID;
        }

        internal static int GetWebModuleKeyboardButtonId(object e)
        {
            return ((WebModuleData)e).KeyboardButtonID;
        }

        internal static double GetWebModuleLeft(object e)
        {
            return ((WebModuleData)e).WebModuleLeft;
        }

        internal static object GetWebModuleName(object e)
        {
            return ((WebModuleData)e).WebModuleName;
        }

        internal static int GetWebModuleRefreshButtonId(object e)
        {
            return ((WebModuleData)e).RefreshButtonID;
        }

        internal static int GetWebModuleScrollDownButtonId(object e)
        {
            return ((WebModuleData)e).ScrollDownButtonID;
        }

        internal static int GetWebModuleScrollUpButtonId(object e)
        {
            return ((WebModuleData)e).ScrollUpButtonID;
        }

        internal static double GetWebModuleTop(object e)
        {
            return ((WebModuleData)e).WebModuleTop;
        }

        internal static void SetWebModuleDataId(object e, int o)
        {
            ((WebModuleData)e).WebID = o;
        }

        internal static void SetWebModuleDataLeft(object e, double o)
        {
            ((WebModuleData)e).WebModuleLeft = o;
        }

        internal static void SetWebModuleDataModuleId(object e, int o)
        {
            ((WebModuleData)e).WebModuleID = o;
        }

        internal static void SetWebModuleDataName(object e, object o)
        {
            ((WebModuleData)e).WebModuleName = (string)o;
        }

        internal static void SetWebModuleDataPageId(object e, int o)
        {
            ((WebModuleData)e).PageID = o;
        }

        internal static void SetWebModuleDataTop(object e, double o)
        {
            ((WebModuleData)e).WebModuleTop = o;
        }

        internal static void SetWebModuleDataTransitionId(object e, int o)
        {
            ((WebModuleData)e).TransitionID = o;
        }

        internal static void SetWebModuleGoBackButtonId(object e, int o)
        {
            ((WebModuleData)e).GoBackButtonID = o;
        }

        internal static void SetWebModuleGoForwardButtonId(object e, int o)
        {
            ((WebModuleData)e).GoForwardButtonID = o;
        }

        internal static void SetWebModuleHomeButtonId(object e, int o)
        {
            ((WebModuleData)e).HomeButtonID = o;
        }

        internal static void SetWebModuleKeyboardButtonId(object e, int o)
        {
            ((WebModuleData)e).KeyboardButtonID = o;
        }

        internal static void SetWebModuleRefreshButtonId(object e, int o)
        {
            ((WebModuleData)e).RefreshButtonID = o;
        }

        internal static void SetWebModuleScrollDownButtonId(object e, int o)
        {
            ((WebModuleData)e).ScrollDownButtonID = o;
        }

        internal static void SetWebModuleScrollUpButtonId(object e, int o)
        {
            ((WebModuleData)e).ScrollUpButtonID = o;
        }

        internal static void SetWebModuleWebId(object e, int o)
        {
            ((WebModuleData)e).WebID = o;
        }

        internal static void SetElementIsVideo(object e, bool o)
        {
            ((MyDataBinding)e).ElementIsVideo = o;
        }

        internal static void SetPageSelected(object e, bool o)
        {
            ((MyDataBinding)e).IsPageSelected = o;
        }

        internal static double GetPictureAngle(object e)
        {
            return ((PictureData)e).Angle;
        }

        internal static double GetPictureBorderShadowBlurRadius(object e)
        {
            return ((PictureData)e).BorderShadowBlurRadius;
        }

        internal static Color GetPictureBorderShadowColor(object e)
        {
            return ((PictureData)e).BorderShadowColor;
        }

        internal static double GetPictureBorderShadowDepth(object e)
        {
            return ((PictureData)e).BorderShadowDepth;
        }

        internal static double GetPictureBorderShadowDirection(object e)
        {
            return ((PictureData)e).BorderShadowDirection;
        }

        internal static bool GetPictureBorderShadowEnabled(object e)
        {
            return ((PictureData)e).BorderShadowEnabled;
        }

        internal static double GetPictureBorderShadowOpacity(object e)
        {
            return ((PictureData)e).BorderShadowOpacity;
        }

        internal static int GetPictureBorderThickness(PictureData e)
        {
            return e.BorderThickness;
        }

        internal static double GetPictureCornerRadius(PictureData e)
        {
            return e.CornerRadius;
        }

        internal static object GetPictureFileName(object e)
        {
            return ((PictureData)e).PictureFileName;
        }

        internal static double GetPictureHeight(object e)
        {
            return ((PictureData)e).PictureHeight;
        }

        internal static int GetPictureId(object e)
        {
            return ((PictureData)e).PictureID;
        }

        internal static double GetPictureLeft(object e)
        {
            return ((PictureData)e).PictureLeft;
        }

        internal static object GetPictureName(PictureData e)
        {
            return e.PictureName;
        }

        internal static double GetPictureTop(object e)
        {
            return ((PictureData)e).PictureTop;
        }

        internal static double GetPictureWidth(object e)
        {
            return ((PictureData)e).PictureWidth;
        }

        internal static void SetPictureBorderColor(object e, Color o)
        {
            ((PictureData)e).BorderColor = o;
        }

        internal static void SetPictureBorderThickness(PictureData e, int o)
        {
            e.BorderThickness = o;
        }

        internal static void SetPictureCornerRadius(PictureData e, double o)
        {
            e.CornerRadius = o;
        }

        internal static void SetPictureDataLeft(object e, double o)
        {
            ((PictureData)e).PictureLeft = o;
        }

        internal static void SetPictureDataTop(object e, double o)
        {
            ((PictureData)e).PictureTop = o;
        }

        internal static void SetPictureHeight(PictureData e, double o)
        {
            e.PictureHeight = o;
        }

        internal static void SetPictureID(object e, int o)
        {
            ((PictureData)e).PictureID = o;
        }

        internal static void SetPictureName(object e, object o)
        {
            ((PictureData)e).PictureName = (string)o;
        }

        internal static void SetPicturePageID(object e, int o)
        {
            ((PictureData)e).PageID = o;
        }

        internal static void SetPictureShadowBlurRadius(object e, double o)
        {
            ((PictureData)e).BorderShadowBlurRadius = o;
        }

        internal static void SetPictureShadowColor(object e, Color o)
        {
            ((PictureData)e).BorderShadowColor = o;
        }

        internal static void SetPictureShadowDepth(object e, double o)
        {
            ((PictureData)e).BorderShadowDepth = o;
        }

        internal static void SetPictureShadowDirection(object e, double o)
        {
            ((PictureData)e).BorderShadowDirection = o;
        }

        internal static void SetPictureShadowEnabled(object e, bool o)
        {
            ((PictureData)e).BorderShadowEnabled = o;
        }

        internal static void SetPictureShadowOpacity(object e, double o)
        {
            ((PictureData)e).BorderShadowOpacity = o;
        }

        internal static void SetPictureDataFileName(object e, object o)
        {
            ((PictureData)e).PictureFileName = (string)o;
        }

        internal static void SetPictureDataTransitionID(object e, int o)
        {
            ((PictureData)e).TransitionID = o;
        }

        internal static void SetPictureDataWidth(object e, double o)
        {
            ((PictureData)e).PictureWidth = o;
        }

        internal static void SetPictureDataHeight(object e, double o)
        {
            ((PictureData)e).PictureHeight = o;
        }

        internal static void SetPictureDataAngle(object e, double o)
        {
            ((PictureData)e).Angle = o;
        }

        internal static void SetPictureDataEnlargeEnabled(object e, bool o)
        {
            ((PictureData)e).EnlargeEnabled = o;
        }

        internal static void SetPictureDataEnlargeScale(object e, double o)
        {
            ((PictureData)e).EnlargeScale = o;
        }

        internal static void SetPictureDataEnlargeAnimationDuration(object e, int o)
        {
            ((PictureData)e).EnlargeAnimationDuration = o;
        }

        internal static void SetPictureWidth(PictureData e, double o)
        {
            e.PictureWidth = o;
        }

        internal static double GetTextBlockAngle(object e)
        {
            return ((TextBlockData)e).Angle;
        }

        internal static ElementBackModes GetTextBlockBackMode(TextBlockData e)
        {
            return e.BackMode;
        }

        internal static double GetTextBlockBorderPadding(object e)
        {
            return ((TextBlockData)e).BorderPadding;
        }

        internal static double GetTextBlockBorderShadowBlurRadius(object e)
        {
            return ((TextBlockData)e).BorderShadowBlurRadius;
        }

        internal static Color GetTextBlockBorderShadowColor(object e)
        {
            return ((TextBlockData)e).BorderShadowColor;
        }

        internal static double GetTextBlockBorderShadowDepth(object e)
        {
            return ((TextBlockData)e).BorderShadowDepth;
        }

        internal static double GetTextBlockBorderShadowDirection(object e)
        {
            return ((TextBlockData)e).BorderShadowDirection;
        }

        internal static bool GetTextBlockBorderShadowEnabled(object e)
        {
            return ((TextBlockData)e).BorderShadowEnabled;
        }

        internal static double GetTextBlockBorderShadowOpacity(object e)
        {
            return ((TextBlockData)e).BorderShadowOpacity;
        }

        internal static int GetTextBlockBorderThickness(object e)
        {
            return ((TextBlockData)e).BorderThickness;
        }

        internal static double GetTextBlockCornerRadius(object e)
        {
            return ((TextBlockData)e).CornerRadius;
        }

        internal static double GetTextBlockHeight(object e)
        {
            return ((TextBlockData)e).TextBlockHeight;
        }

        internal static int GetTextBlockId(object e)
        {
            return ((TextBlockData)e).TextBlockID;
        }

        internal static double GetTextBlockLeft(object e)
        {
            return ((TextBlockData)e).TextBlockLeft;
        }

        internal static double GetTextBlockLineHeight(object e)
        {
            return ((TextBlockData)e).LineHeight;
        }

        internal static object GetTextBlockName(object e)
        {
            return ((TextBlockData)e).TextBlockName;
        }

        internal static object GetTextBlockPictureFileName(object e)
        {
            return ((TextBlockData)e).PictureFileName;
        }

        internal static object GetTextBlockRtfFileName(object e)
        {
            return ((TextBlockData)e).RtfFileName;
        }

        internal static double GetTextBlockTextShadowBlurRadius(object e)
        {
            return ((TextBlockData)e).TextShadowBlurRadius;
        }

        internal static Color GetTextBlockTextShadowColor(object e)
        {
            return ((TextBlockData)e).TextShadowColor;
        }

        internal static double GetTextBlockTextShadowDepth(object e)
        {
            return ((TextBlockData)e).TextShadowDepth;
        }

        internal static double GetTextBlockTextShadowDirection(object e)
        {
            return ((TextBlockData)e).TextShadowDirection;
        }

        internal static bool GetTextBlockTextShadowEnabled(object e)
        {
            return ((TextBlockData)e).TextShadowEnabled;
        }

        internal static double GetTextBlockTextShadowOpacity(object e)
        {
            return ((TextBlockData)e).TextShadowOpacity;
        }

        internal static double GetTextBlockTop(object e)
        {
            return ((TextBlockData)e).TextBlockTop;
        }

        internal static double GetTextBlockWidth(object e)
        {
            return ((TextBlockData)e).TextBlockWidth;
        }

        internal static void SetTextBlockBackMode(TextBlockData e, ElementBackModes o)
        {
            e.BackMode = o;
        }

        internal static void SetTextBlockDataBackColor(object e, Color o)
        {
            ((TextBlockData)e).BackColor = o;
        }

        internal static void SetTextBlockDataGradientColor1(object e, Color o)
        {
            ((TextBlockData)e).GradientColor1 = o;
        }

        internal static void SetTextBlockDataGradientColor2(object e, Color o)
        {
            ((TextBlockData)e).GradientColor2 = o;
        }

        internal static void SetTextBlockDataBorderColor(object e, Color o)
        {
            ((TextBlockData)e).BorderColor = o;
        }

        internal static void SetTextBlockDataBorderShadowColor(object e, Color o)
        {
            ((TextBlockData)e).BorderShadowColor = o;
        }

        internal static void SetTextBlockDataTextShadowColor(object e, Color o)
        {
            ((TextBlockData)e).TextShadowColor = o;
        }

        internal static void SetTextBlockDataLeft(object e, double o)
        {
            ((TextBlockData)e).TextBlockLeft = o;
        }

        internal static void SetTextBlockDataTop(object e, double o)
        {
            ((TextBlockData)e).TextBlockTop = o;
        }

        internal static void SetTextBlockEnabled(object e, bool o)
        {
            ((TextBlockData)e).Enabled = o;
        }

        internal static void SetTextBlockDataId(object e, int o)
        {
            ((TextBlockData)e).TextBlockID = o;
        }

        internal static void SetTextBlockDataBorderShadowDepth(object e, double o)
        {
            ((TextBlockData)e).BorderShadowDepth = o;
        }

        internal static void SetTextBlockDataBorderShadowDirection(object e, double o)
        {
            ((TextBlockData)e).BorderShadowDirection = o;
        }

        internal static void SetTextBlockDataBorderShadowOpacity(object e, double o)
        {
            ((TextBlockData)e).BorderShadowOpacity = o;
        }

        internal static void SetTextBlockDataRtfFileName(object e, object o)
        {
            ((TextBlockData)e).RtfFileName = (string)o;
        }

        internal static void SetTextBlockDataLineHeight(object e, double o)
        {
            ((TextBlockData)e).LineHeight = o;
        }

        internal static void SetTextBlockDataTextShadowEnabled(object e, bool o)
        {
            ((TextBlockData)e).TextShadowEnabled = o;
        }

        internal static void SetTextBlockDataTextShadowBlurRadius(object e, double o)
        {
            ((TextBlockData)e).TextShadowBlurRadius = o;
        }

        internal static void SetTextBlockDataTextShadowDepth(object e, double o)
        {
            ((TextBlockData)e).TextShadowDepth = o;
        }

        internal static void SetTextBlockDataTextShadowDirection(object e, double o)
        {
            ((TextBlockData)e).TextShadowDirection = o;
        }

        internal static void SetTextBlockDataTextShadowOpacity(object e, double o)
        {
            ((TextBlockData)e).TextShadowOpacity = o;
        }

        internal static void SetTextBlockDataName(object e, object o)
        {
            ((TextBlockData)e).TextBlockName = (string)o;
        }

        internal static void SetTextBlockDataWidth(object e, double o)
        {
            ((TextBlockData)e).TextBlockWidth = o;
        }

        internal static void SetTextBlockDataHeight(object e, double o)
        {
            ((TextBlockData)e).TextBlockHeight = o;
        }

        internal static void SetTextBlockDataAngle(object e, double o)
        {
            ((TextBlockData)e).Angle = o;
        }

        internal static void SetTextBlockDataTransitionID(object e, int o)
        {
            ((TextBlockData)e).TransitionID = o;
        }

        internal static void SetTextBlockDataPageID(object e, int o)
        {
            ((TextBlockData)e).PageID = o;
        }

        internal static void SetTextBlockDataPictureFileName(object e, object o)
        {
            ((TextBlockData)e).PictureFileName = (string)o;
        }

        internal static void SetTextBlockDataBorderThickness(object e, int o)
        {
            ((TextBlockData)e).BorderThickness = o;
        }

        internal static void SetTextBlockDataCornerRadius(object e, double o)
        {
            ((TextBlockData)e).CornerRadius = o;
        }

        internal static void SetTextBlockDataBorderPadding(object e, double o)
        {
            ((TextBlockData)e).BorderPadding = o;
        }

        internal static void SetTextBlockDataBorderShadowEnabled(object e, bool o)
        {
            ((TextBlockData)e).BorderShadowEnabled = o;
        }

        internal static void SetTextBlockDataBorderShadowBlurRadius(object e, double o)
        {
            ((TextBlockData)e).BorderShadowBlurRadius = o;
        }

        internal static int GetGalleryFileCount(object e)
        {
            return ((List<GalleryFileData>)e).Count;
        }

        internal static void ClearButtons(object e)
        {
            ((BindingList<ButtonData>)e).Clear();
        }

        internal static int GetButtonCount(object e)
        {
            return ((BindingList<ButtonData>)e).Count;
        }

        internal static int GetFolderPageCount(object e)
        {
            return ((BindingList<FolderPageData>)e).Count;
        }

        internal static int GetPictureGalleryModuleCount(object e)
        {
            return ((BindingList<PictureGalleryModuleData>)e).Count;
        }

        internal static int GetVideoCount(object e)
        {
            return ((BindingList<VideoData>)e).Count;
        }

        internal static void ClearVideoGalleryItems(object e)
        {
            ((BindingList<VideoGalleryModuleData>)e).Clear();
        }

        internal static int GetVideoGalleryDataCount(object e)
        {
            return ((BindingList<VideoGalleryModuleData>)e).Count;
        }

        internal static int GetWebCount(object e)
        {
            return ((BindingList<WebData>)e).Count;
        }

        internal static void ClearWebModuleItems(object e)
        {
            ((BindingList<WebModuleData>)e).Clear();
        }

        internal static int GetWebModuleCount(object e)
        {
            return ((BindingList<WebModuleData>)e).Count;
        }

        internal static int GetWebModuleDataCount(object e)
        {
            return ((BindingList<WebModuleData>)e).Count;
        }

        internal static void ClearPictures(object e)
        {
            ((BindingList<PictureData>)e).Clear();
        }

        internal static void ClearTextBlocks(object e)
        {
            ((BindingList<TextBlockData>)e).Clear();
        }

        internal static void SetBorderBrushValue(object e, Brush o)
        {
            ((Border)e).BorderBrush = o;
        }

        internal static void SetBorderThicknessValue(object e, Thickness o)
        {
            ((Border)e).BorderThickness = o;
        }

        internal static void SetHitTestVisible(object e, bool o)
        {
            ((Border)e).IsHitTestVisible = o;
        }

        internal static object GetElementName(object e)
        {
            return ((FrameworkElement)e).Name;
        }

        internal static void SetElementName(object e, object o)
        {
            ((FrameworkElement)e).Name = (string)o;
        }

        internal static int AddChildElement(object e, object o)
        {
            return ((UIElementCollection)e).Add((UIElement)o);
        }

        internal static object ConvertColorFromString(object o)
        {
            return ColorConverter.ConvertFromString((string)o);
        }

        internal object GetArtWork(object o)
        {
            return FindName((string)o);
        }

        internal static Brush GetBlackBrush()
        {
            return Brushes.Black;
        }

        internal static object GetBackgroundProperty()
        {
            return Panel.BackgroundProperty;
        }

        internal static double GetCanvasLeft(object e)
        {
            return Canvas.GetLeft((UIElement)e);
        }

        internal static double GetCanvasTop(object e)
        {
            return Canvas.GetTop((UIElement)e);
        }

        internal static Brush GetDarkBlueBrush()
        {
            return Brushes.DarkBlue;
        }

        internal static Color GetDarkBlueColor()
        {
            return Colors.DarkBlue;
        }

        internal static string GetFileUrl(object o)
        {
            return new Uri((string)o).AbsoluteUri;
        }

        internal static Brush GetMissingPictureBrush()
        {
            return Brushes.Black;
        }

        internal static object GetPanelChildren(object e)
        {
            return ((Panel)e).Children;
        }

        internal static bool IsSameFilePath(object e, object o)
        {
            return string.Compare((string)e, (string)o, true) == 0;
        }

        internal static void ResetCanvasProperty(object e, object o)
        {
            ((DependencyObject)e).ClearValue((DependencyProperty)o);
        }

        internal static void SetCanvasLeft(object e, double o)
        {
            Canvas.SetLeft((UIElement)e, o);
        }

        internal static void SetCanvasTop(object e, double o)
        {
            Canvas.SetTop((UIElement)e, o);
        }
    }
}
