/*
 * Face and fingerprint biometric flags, kept in context by ContextHelper.TokenSettings.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class TokenSettings
    {
        public bool UseFaceRecognitionBiometrics { get; set; }
        public bool UseFingerprintBiometrics { get; set; }
    }
}
