namespace meltaRo {
    public enum License_Type {
        Trial, Hire, HASP, Shareware
    }
    public enum PdfDefaultSize {
        Default, FitWidth, WholePage
    }
    public enum SmtpEncryptedConnectionTypes {
        TLS, SSL
    }
}
