// Stand-in for the SmartHealthCard.Token package (not served here): the exceptions its decoder throws.
using System;

namespace SmartHealthCard.Token.Exceptions
{
    /// <summary>
    /// The token or card data could not be read.
    /// </summary>
    public class SmartHealthCardDecoderException : Exception
    {
        public SmartHealthCardDecoderException(string message, Exception innerException = null) : base(message, innerException) { }
    }

    /// <summary>
    /// The token's signature does not match the issuer's key.
    /// </summary>
    public class SmartHealthCardSignatureInvalidException : Exception
    {
        public SmartHealthCardSignatureInvalidException(string message, Exception innerException = null) : base(message, innerException) { }
    }

    /// <summary>
    /// The issuer's public keys (JWKS) could not be fetched.
    /// </summary>
    public class SmartHealthCardJwksRequestException : Exception
    {
        public SmartHealthCardJwksRequestException(string message, Exception innerException = null) : base(message, innerException) { }
    }
}
