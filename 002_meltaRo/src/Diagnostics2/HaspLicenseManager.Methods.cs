/*
 * Checks and uses a HASP protection key by opening a short login session, doing one action, and
 * logging out again. TryLogin, ReadLicenseByte, ReadBackupByte and WriteCharAt pick the login
 * feature in the same way: feature 12 when the application reports the HASP license type,
 * otherwise the key's default feature. CheckFeature logs in to whatever feature id it is given.
 * Every login uses loginPassword, which the constructor loads, so no method here can log in before
 * construction has finished.
 */
using System.Runtime.CompilerServices;
namespace Diagnostics2
{
    internal partial class HaspLicenseManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Aladdin.HASP.HaspStatus TryLogin()
        {
            Aladdin.HASP.HaspFeature feature;
            // The feature choice depends on the license type that meltaRo.App reports at the
            // moment of the call, so it can differ between calls if that value changes.
            if (GetLicenseType() == meltaRo.License_Type.HASP)
            {
                feature = CreateFeature(LicenseFeatureId);
            }
            else
            {
                feature = GetDefaultFeature();
            }
            Aladdin.HASP.Hasp hasp = new Aladdin.HASP.Hasp(feature);

            Aladdin.HASP.HaspStatus status = LoginHasp(hasp, loginPassword);
            // Logout runs only after a successful login; a failed status goes straight back to the
            // caller with no session left to close.
            if (status == Aladdin.HASP.HaspStatus.StatusOk)
            {
                LogoutHasp(hasp);
            }
            return status;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckFeature(int featureId)
        {
            bool result = false;
            Aladdin.HASP.Hasp hasp = new Aladdin.HASP.Hasp(CreateFeature(featureId));
            // Unlike the other methods, this ignores the license type and logs in to the given
            // feature id directly, for example CheckFeature(12) tries feature 12 even when the
            // default feature would otherwise be used.
            if (LoginHasp(hasp, loginPassword) != Aladdin.HASP.HaspStatus.StatusOk)
            {
                return result;
            }
            result = true;
            LogoutHasp(hasp);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsLicensed()
        {
            bool licensed = false;
            // Any status other than StatusOk, whatever its cause, counts as unlicensed.
            if (TryLogin() == Aladdin.HASP.HaspStatus.StatusOk)
            {
                licensed = true;
            }
            return licensed;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte ReadLicenseByte(int offset)
        {
            // Starting at 0 means a failed login returns 0, which the caller cannot tell apart
            // from a stored byte of 0.
            byte value = 0;
            Aladdin.HASP.HaspFeature feature;
            if (GetLicenseType() == meltaRo.License_Type.HASP)
            {
                feature = CreateFeature(LicenseFeatureId);
            }
            else
            {
                feature = GetDefaultFeature();
            }
            Aladdin.HASP.Hasp hasp = new Aladdin.HASP.Hasp(feature);
            if (LoginHasp(hasp, loginPassword) == Aladdin.HASP.HaspStatus.StatusOk)
            {
                // This method reads from the key's read-only file; ReadBackupByte reads from the
                // read-write file instead.
                Aladdin.HASP.HaspFile file = new Aladdin.HASP.HaspFile((Aladdin.HASP.HaspFile)GetHaspFile(hasp, Aladdin.HASP.HaspFileId.ReadOnly));
                // The position must be set before Read, which then takes the single byte at that
                // offset, for example offset 5 returns the sixth byte.
                SetFilePosition(file, offset);
                file.Read(ref value);
                LogoutHasp(hasp);
            }
            return
                value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte ReadBackupByte(int offset)
        {
            byte value = 0;
            Aladdin.HASP.HaspFeature feature;
            if (GetLicenseType() == meltaRo.License_Type.HASP)
            {
                feature = CreateFeature(LicenseFeatureId);
            }
            else
            {
                feature = GetDefaultFeature();
            }
            Aladdin.HASP.Hasp hasp = new Aladdin.HASP.Hasp(feature);
            if (LoginHasp(hasp, loginPassword) != Aladdin.HASP.HaspStatus.StatusOk)
            {
                return value;
            }
            // This is the read-write file that WriteCharAt writes to, so values written there can
            // be read back here.
            Aladdin.HASP.HaspFile file = new Aladdin.HASP.HaspFile((Aladdin.HASP.HaspFile)GetHaspFile(hasp, Aladdin.HASP.HaspFileId.ReadWrite));
            SetFilePosition(file, offset);
            file.Read(ref value);
            LogoutHasp(hasp);
            return
                value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteCharAt(int offset, char character)
        {
            Aladdin.HASP.HaspFeature feature;
            if (GetLicenseType() == meltaRo.License_Type.HASP)
            {
                feature = CreateFeature(LicenseFeatureId);
            }
            else
            {
                feature = GetDefaultFeature();
            }
            Aladdin.HASP.Hasp hasp = new Aladdin.HASP.Hasp(feature);
            if (LoginHasp(hasp, loginPassword) !=
            Aladdin.HASP.HaspStatus.StatusOk)
            {
                // If login fails, nothing is written and the caller gets no signal of the failure.
                return;
            }
            Aladdin.HASP.HaspFile file =
                new Aladdin.HASP.HaspFile((Aladdin.HASP.HaspFile)GetHaspFile(hasp, Aladdin.HASP.HaspFileId.ReadWrite));
            SetFilePosition(file, offset);
            // WriteChar returns a status, but this method does not pass it back to the caller.
            WriteChar(file, character);
            LogoutHasp(hasp);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HaspLicenseManager()
        {
            // The startup check runs first, and the password is loaded before any login method can
            // need it.
            RunStartupCheck();
            loginPassword = LoadLoginPassword(LoginPasswordId);
            aNUI97nvydYa4tnesoc(this);
        }
    }
}
