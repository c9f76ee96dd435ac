/*
 * Declares two SMTP encryption choices. TLS is 0, so an unset value means TLS.
 */
using System.Linq.Expressions;

namespace torleRio
{
    public enum SmtpEncryptedConnectionTypes
    {
        TLS, SSL
    }
}
