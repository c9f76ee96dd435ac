/*
 * Wraps single calls to the Aladdin HASP API and to application services in static methods. Most
 * parameters are typed as object and cast to Hasp or HaspFile inside, so passing any other type
 * throws InvalidCastException when the wrapper runs. Each wrapper returns the library's status or
 * value unchanged, and none of them check for errors.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using Aladdin.HASP;

namespace Diagnostics2
{
    partial class HaspLicenseManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static meltaRo.License_Type GetLicenseType()
        {
            return
                meltaRo.App.LicenseType();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Aladdin.HASP.HaspFeature CreateFeature(int featureId)
        {
            return
                Aladdin.HASP.HaspFeature.FromFeature(featureId);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Aladdin.HASP.HaspFeature GetDefaultFeature()
        {
            return
                Aladdin.HASP.HaspFeature.Default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Aladdin.HASP.HaspStatus LoginHasp(object hasp, object password
        )
        {
            return
                ((Aladdin.HASP.Hasp)hasp).Login((string)password);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Aladdin.HASP.HaspStatus LogoutHasp(object hasp)
        {
            return
                ((Aladdin.HASP.Hasp)hasp).Logout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHaspFile(object hasp, Aladdin.HASP.HaspFileId fileId)
        {
            return
                ((Aladdin.HASP.Hasp)hasp).GetFile(fileId);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFilePosition(object file, int position)
        {
            ((Aladdin.HASP.HaspFile)file).FilePos = position;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Aladdin.HASP.HaspStatus WriteChar(
            object file, char character)
        {
            return
                ((Aladdin.HASP.HaspFile)file).Write(character);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupCheck()
        {
            Startup.Bootstrapper.WarmUp();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadLoginPassword(int id)
        {
            return Resources2.StringTable.TQAOyyL3Eq(id);
        }
    }
}
