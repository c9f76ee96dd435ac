/*
 * Declares three PDF sizing choices. Default is 0, so it is also default(PdfDefaultSize).
 */
using System.Linq.Expressions;

namespace torleRio
{
    public enum PdfDefaultSize
    {
        Default,
        FitWidth,
        WholePage
    }
}
