/*
 * Passes the value that x5TOGsQHpwZo7gdO2BNt derives from ErrorState to lsZDQPQHuTlilyyjLMsf,
 * unless a guard allows skipping.
 */
namespace App.KeyProtection
{
    internal sealed partial class AesCipher
    {
        internal sealed partial class CryptoState
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void ReleaseHandle()
            {
                // Both conditions must hold to return early, so a null ErrorState still reaches
                // the lookup when NyRDNAQH8qtxEBopiMAn returns false.
                if (NyRDNAQH8qtxEBopiMAn() && ErrorState == null)
                    return;

                // The lookup runs twice, and lsZDQPQHuTlilyyjLMsf is called only when it yields
                // non-null.
                if (x5TOGsQHpwZo7gdO2BNt(ErrorState) != null)
                    lsZDQPQHuTlilyyjLMsf(x5TOGsQHpwZo7gdO2BNt(ErrorState));
            }
        }
    }
}
