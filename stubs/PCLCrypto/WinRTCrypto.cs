// Stand-in for the PCLCrypto package (not served here): WinRTCrypto symmetric key provider and engine for AES-CBC-PKCS7,
// handed on to System.Security.Cryptography.Aes. Without an IV the engine uses a zero IV, as PCLCrypto does.
using System;
using System.Security.Cryptography;

namespace PCLCrypto
{
    public enum SymmetricAlgorithm
    {
        AesCbcPkcs7
    }

    public interface ICryptographicKey
    {
    }

    public interface ISymmetricKeyAlgorithmProvider
    {
        ICryptographicKey CreateSymmetricKey(byte[] keyMaterial);
    }

    public interface ICryptographicEngine
    {
        byte[] Encrypt(ICryptographicKey key, byte[] data, byte[] iv = null);
        byte[] Decrypt(ICryptographicKey key, byte[] data, byte[] iv = null);
    }

    public interface ISymmetricKeyAlgorithmProviderFactory
    {
        ISymmetricKeyAlgorithmProvider OpenAlgorithm(SymmetricAlgorithm algorithm);
    }

    public static class WinRTCrypto
    {
        public static ISymmetricKeyAlgorithmProviderFactory SymmetricKeyAlgorithmProvider { get; } = new AesProviderFactory();

        public static ICryptographicEngine CryptographicEngine { get; } = new AesEngine();
    }

    internal class AesKey : ICryptographicKey
    {
        public byte[] KeyMaterial { get; set; }
    }

    internal class AesProviderFactory : ISymmetricKeyAlgorithmProviderFactory, ISymmetricKeyAlgorithmProvider
    {
        /// <summary>
        /// The algorithm argument is ignored and this same object is returned, so every request
        /// gives AES in CBC mode with PKCS7 padding, whereas the real package opens the provider
        /// for the algorithm asked for.
        /// </summary>
        public ISymmetricKeyAlgorithmProvider OpenAlgorithm(SymmetricAlgorithm algorithm)
        {
            return this;
        }

        public ICryptographicKey CreateSymmetricKey(byte[] keyMaterial)
        {
            return new AesKey { KeyMaterial = (byte[])keyMaterial.Clone() };
        }
    }

    internal class AesEngine : ICryptographicEngine
    {
        static Aes Create(ICryptographicKey key)
        {
            var aes = Aes.Create();
            aes.Key = ((AesKey)key).KeyMaterial;
            return aes;
        }

        public byte[] Encrypt(ICryptographicKey key, byte[] data, byte[] iv = null)
        {
            using (var aes = Create(key))
                return aes.EncryptCbc(data, iv ?? new byte[aes.BlockSize / 8], PaddingMode.PKCS7);
        }

        public byte[] Decrypt(ICryptographicKey key, byte[] data, byte[] iv = null)
        {
            using (var aes = Create(key))
                return aes.DecryptCbc(data, iv ?? new byte[aes.BlockSize / 8], PaddingMode.PKCS7);
        }
    }
}
