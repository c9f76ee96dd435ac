/*
 * Replaces a few DevExpress PDF viewer captions and tooltips with Russian text and leaves every
 * other id to the base localizer.
 */
using DevExpress.Xpf.PdfViewer;

namespace meltaRo
{
    public class CustomDXPdfViewerLocalizer : PdfViewerLocalizer
    {
        public override string GetLocalizedString(PdfViewerStringId id) {
            switch (id) {
                case PdfViewerStringId.Ok:
                return "OK";
                // Composite format string: with arguments 3 and 10 it yields "Страница 3 из 10",
                // so both placeholders must stay in the text.
                case PdfViewerStringId.SinglePageNavigationToolTipFormat:
                return "Страница {0} из {1}";
                case PdfViewerStringId.CurrentPageTextNavigationToolTipFormat:
                return "Страница {0}";
                case PdfViewerStringId.FitToWidthButtonToolTip:
                return "По ширине страницы";
                case PdfViewerStringId.FitToVisibleButtonToolTip:
                return "По размеру страницы";
                case PdfViewerStringId.SingleContinuousButtonToolTip:
                return "Следующая страница";
                case PdfViewerStringId.FacingContinuousButtonToolTip:
                return "Две страницы";
                // Ids not listed here keep the base localizer's wording.
                default:
                    return base.GetLocalizedString(id);
            }
        }
    }

}
