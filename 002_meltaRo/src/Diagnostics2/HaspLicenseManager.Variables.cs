/*
 * Holds the feature id and password id used for key logins.
 */
namespace Diagnostics2
{
    internal partial class HaspLicenseManager
    {
        private const int LicenseFeatureId = 12;
        private const int LoginPasswordId = 20590;

        private object loginPassword;
    }
}
