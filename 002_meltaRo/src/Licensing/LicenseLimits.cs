namespace Licensing {
    enum LicenseLimits {
        Trial_Days = 0,
        Runtime_Minutes = 1
    }
}
