// Stand-in for the SmartHealthCard.QRCode package (not served here): turns the numeric "shc:/" QR
// text of a SMART Health Card, in one or more chunks, back into its JWS token.
using SmartHealthCard.Token.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SmartHealthCard.QRCode
{
    public class SmartHealthCardQRCodeDecoder
    {
        private const string Prefix = "shc:/";

        /// <summary>
        /// Each chunk is "shc:/" + digits, or "shc:/index/total/" + digits when the card is split;
        /// every two digits n stand for the character (n + 45). The chunks are joined in index order.
        /// </summary>
        public string GetToken(List<string> qrCodeRawDataList)
        {
            if (qrCodeRawDataList == null || qrCodeRawDataList.Count == 0)
            {
                throw new SmartHealthCardDecoderException("No QR code data was given.");
            }

            SortedDictionary<int, string> chunks = new SortedDictionary<int, string>();

            foreach (string raw in qrCodeRawDataList)
            {
                if (raw == null || !raw.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase))
                {
                    throw new SmartHealthCardDecoderException($"QR code data must start with '{Prefix}'.");
                }

                string[] parts = raw.Substring(Prefix.Length).Split('/');
                int index = 1;
                if (parts.Length == 3)
                {
                    int total;
                    if (!int.TryParse(parts[0], out index) || !int.TryParse(parts[1], out total) || total != qrCodeRawDataList.Count)
                    {
                        throw new SmartHealthCardDecoderException("QR code chunk header is invalid.");
                    }
                }
                else if (parts.Length != 1)
                {
                    throw new SmartHealthCardDecoderException("QR code data is not in the 'shc:/' numeric form.");
                }

                chunks[index] = parts[parts.Length - 1];
            }

            return string.Concat(chunks.Values.Select(DecodeNumeric));
        }

        private static string DecodeNumeric(string digits)
        {
            if (digits.Length % 2 != 0 || !digits.All(char.IsDigit))
            {
                throw new SmartHealthCardDecoderException("QR code numeric data must be an even number of digits.");
            }

            StringBuilder token = new StringBuilder(digits.Length / 2);
            for (int i = 0; i < digits.Length; i += 2)
            {
                int value = (digits[i] - '0') * 10 + (digits[i + 1] - '0');
                if (value > 77)
                {
                    throw new SmartHealthCardDecoderException("QR code numeric data is out of range.");
                }
                token.Append((char)(value + 45));
            }

            return token.ToString();
        }
    }
}
