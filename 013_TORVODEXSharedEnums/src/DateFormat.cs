namespace TORVODEX.Shared.Enums
{
    /// <summary>
    /// Descriptions are .NET date format strings; "d" is the culture short date. custom gives
    /// dd-MMM-yyyy, e.g. 05-Mar-2024.
    /// </summary>
    public enum DateFormat
    {
        [EnumDescription("d")]
        @default = 0,
        [EnumDescription("MM/dd/yy")]
        short_USA = 1,
        [EnumDescription("MM/dd/yyyy")]
        long_USA = 2,
        [EnumDescription("dd/MM/yy")]
        short_British = 3,
        [EnumDescription("dd/MM/yyyy")]
        long_British = 4,
        [EnumDescription("yy-MM-dd")]
        short_ISO = 5,
        [EnumDescription("yyyy-MM-dd")]
        long_ISO = 6,
        [EnumDescription("ddMMM")]
        ddMMM = 7,
        [EnumDescription("ddMMMyy")]
        ddMMMyy = 8,
        [EnumDescription("ddMMMyyyy")]
        ddMMMyyyy = 9,
        [EnumDescription("dd-MMM-yyyy")]
        custom = 10
    }
}
