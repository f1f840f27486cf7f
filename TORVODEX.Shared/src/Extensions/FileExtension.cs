using System;
using System.Collections.Generic;
using System.IO;

namespace TORVODEX.Shared.Extensions
{
    public static class FileExtension
    {
        private static readonly Dictionary<string, string> MimeTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".pdf", "application/pdf" },
            { ".jpg", "image/jpeg" },
            { ".jpeg", "image/jpeg" },
            { ".png", "image/png" },
            { ".gif", "image/gif" },
            { ".bmp", "image/bmp" },
            { ".tif", "image/tiff" },
            { ".tiff", "image/tiff" },
            { ".txt", "text/plain" },
            { ".csv", "text/csv" },
            { ".htm", "text/html" },
            { ".html", "text/html" },
            { ".xml", "application/xml" },
            { ".json", "application/json" },
            { ".doc", "application/msword" },
            { ".docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            { ".xls", "application/vnd.ms-excel" },
            { ".xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" },
            { ".zip", "application/zip" }
        };

        /// <summary>
        /// The file's bytes; a missing file throws FileNotFoundException.
        /// </summary>
        public static byte[] FileToByteArray(string filename)
        {
            return File.ReadAllBytes(filename);
        }

        /// <summary>
        /// The MIME type for the file's extension ("scan.PDF" gives "application/pdf");
        /// an unknown or missing extension gives "application/octet-stream".
        /// </summary>
        public static string GetMimeType(string filename)
        {
            string mimeType;

            return MimeTypes.TryGetValue(Path.GetExtension(filename ?? string.Empty), out mimeType) ? mimeType : "application/octet-stream";
        }

        /// <summary>
        /// A byte count as readable text, e.g. 1536 gives "1.5 kB" (FileHelper.ByteSizeToString).
        /// </summary>
        public static string ByteSizeToString(long byteSize)
        {
            return TORVODEX.Shared.Helpers.FileHelper.ByteSizeToString(byteSize);
        }
    }
}
