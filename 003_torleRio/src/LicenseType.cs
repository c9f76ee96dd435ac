/*
 * Declares two license states. Trial is 0, so default(LicenseType) is Trial.
 */
using System.Linq.Expressions;

namespace torleRio
{
    public enum LicenseType
    {
        Trial, Licensed
    }
}
