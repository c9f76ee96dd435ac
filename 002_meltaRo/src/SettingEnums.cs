namespace meltaRo {
    public enum License_Type {
        Trial, Hire, HASP, Shareware, Full, OfflineWinLic,
        LT_DEMO = Trial
    }
    public enum PdfDefaultSize {
        Default, FitWidth, WholePage
    }
    public enum SmtpEncryptedConnectionTypes {
        TLS, SSL
    }
}
