// Stand-in for the SmartHealthCard.Token package (not served here): reads a SMART Health Card JWS
// (base64url parts, raw DEFLATE payload) into its JSON payload, and on request verifies the ES256
// signature with the issuer's keys fetched from <iss>/.well-known/jwks.json.
using SmartHealthCard.Token.Exceptions;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace SmartHealthCard.Token
{
    public class SmartHealthCardDecoder
    {
        /// <summary>
        /// Returns the card's payload JSON. With verify, a failed key download throws
        /// SmartHealthCardJwksRequestException and a bad signature
        /// SmartHealthCardSignatureInvalidException; unreadable data throws
        /// SmartHealthCardDecoderException.
        /// </summary>
        public async Task<string> DecodeToJsonAsync(string token, bool verify)
        {
            string[] parts = (token ?? string.Empty).Split('.');
            if (parts.Length != 3)
            {
                throw new SmartHealthCardDecoderException("The token is not a JWS of three parts.");
            }

            string json;
            string kid;
            try
            {
                using (JsonDocument header = JsonDocument.Parse(Base64UrlDecode(parts[0])))
                {
                    JsonElement element;
                    kid = header.RootElement.TryGetProperty("kid", out element) ? element.GetString() : null;
                    bool isDeflated = header.RootElement.TryGetProperty("zip", out element) && element.GetString() == "DEF";
                    byte[] payload = Base64UrlDecode(parts[1]);
                    json = Encoding.UTF8.GetString(isDeflated ? Inflate(payload) : payload);
                }
                JsonDocument.Parse(json).Dispose();
            }
            catch (Exception ex) when (ex is FormatException || ex is JsonException || ex is InvalidDataException)
            {
                throw new SmartHealthCardDecoderException("The token could not be decoded.", ex);
            }

            if (verify)
            {
                await VerifySignatureAsync(parts, json, kid);
            }

            return json;
        }

        private static async Task VerifySignatureAsync(string[] parts, string json, string kid)
        {
            string issuer;
            using (JsonDocument payload = JsonDocument.Parse(json))
            {
                JsonElement element;
                issuer = payload.RootElement.TryGetProperty("iss", out element) ? element.GetString() : null;
            }

            string jwks;
            try
            {
                using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                {
                    jwks = await client.GetStringAsync(issuer.TrimEnd('/') + "/.well-known/jwks.json");
                }
            }
            catch (Exception ex)
            {
                throw new SmartHealthCardJwksRequestException($"The issuer's keys could not be fetched from '{issuer}'.", ex);
            }

            bool isValid;
            try
            {
                using (JsonDocument keys = JsonDocument.Parse(jwks))
                {
                    JsonElement key = keys.RootElement.GetProperty("keys").EnumerateArray().First(k => k.GetProperty("kid").GetString() == kid);
                    ECParameters parameters = new ECParameters
                    {
                        Curve = ECCurve.NamedCurves.nistP256,
                        Q = new ECPoint { X = Base64UrlDecode(key.GetProperty("x").GetString()), Y = Base64UrlDecode(key.GetProperty("y").GetString()) }
                    };
                    using (ECDsa ecdsa = ECDsa.Create(parameters))
                    {
                        isValid = ecdsa.VerifyData(Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]), Base64UrlDecode(parts[2]), HashAlgorithmName.SHA256);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new SmartHealthCardJwksRequestException($"The issuer's keys from '{issuer}' hold no usable key '{kid}'.", ex);
            }

            if (!isValid)
            {
                throw new SmartHealthCardSignatureInvalidException("The token's signature is invalid.");
            }
        }

        private static byte[] Base64UrlDecode(string value)
        {
            string base64 = value.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='));
        }

        private static byte[] Inflate(byte[] data)
        {
            using (MemoryStream input = new MemoryStream(data))
            using (DeflateStream deflate = new DeflateStream(input, CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                deflate.CopyTo(output);
                return output.ToArray();
            }
        }
    }
}
