// Stand-in for the PCLCrypto package (not served here): NetFxCrypto.DeriveBytes, PBKDF2 (HMAC-SHA1, as Rfc2898DeriveBytes) from System.Security.Cryptography.
using System.Security.Cryptography;

namespace PCLCrypto
{
    public static class NetFxCrypto
    {
        public static IDeriveBytes DeriveBytes { get; } = new Pbkdf2DeriveBytes();
    }

    public interface IDeriveBytes
    {
        byte[] GetBytes(string keyMaterial, byte[] salt, int iterations, int countBytes);
    }

    internal class Pbkdf2DeriveBytes : IDeriveBytes
    {
        public byte[] GetBytes(string keyMaterial, byte[] salt, int iterations, int countBytes)
        {
            return Rfc2898DeriveBytes.Pbkdf2(keyMaterial, salt, iterations, HashAlgorithmName.SHA1, countBytes);
        }
    }
}
