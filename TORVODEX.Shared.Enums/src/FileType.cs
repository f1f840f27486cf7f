/*
 * Flag set of file extensions, one bit per type via left shifts, with the lowercase extension as
 * each description.
 */
using System;

namespace TORVODEX.Shared.Enums
{
    [Flags]
    public enum FileType
    {
        /// <summary>
        /// ALL is zero, the empty combination, so HasFlag(ALL) is true for any value; lacking a
        /// description, GetDescription returns "ALL".
        /// </summary>
        ALL = 0,
        [EnumDescription("bmp")]
        BMP = 1 << 0,
        [EnumDescription("csv")]
        CSV = 1 << 1,
        [EnumDescription("doc")]
        DOC = 1 << 2,
        [EnumDescription("docx")]
        DOCX = 1 << 3,
        [EnumDescription("gif")]
        GIF = 1 << 4,
        [EnumDescription("htm")]
        HTM = 1 << 5,
        [EnumDescription("html")]
        HTML = 1 << 6,
        [EnumDescription("jpg")]
        JPG = 1 << 7,
        [EnumDescription("pdf")]
        PDF = 1 << 8,
        [EnumDescription("png")]
        PNG = 1 << 9,
        [EnumDescription("tif")]
        TIF = 1 << 10,
        [EnumDescription("txt")]
        TXT = 1 << 11,
        [EnumDescription("xls")]
        XLS = 1 << 12,
        [EnumDescription("xlsx")]
        XLSX = 1 << 13,
        [EnumDescription("xml")]
        XML = 1 << 14,
        [EnumDescription("zip")]
        ZIP = 1 << 15,
        [EnumDescription("json")]
        JSON = 1 << 16
    }
}
