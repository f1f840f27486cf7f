/*
 * Data type choices, each with a lower-case description used as display text.
 */
namespace TORVODEX.Shared.Enums
{
    public enum DataType
    {
        [EnumDescription("Not Set")]
        NotSet = 0,
        /// <summary>
        /// The @ prefix lets C# keywords such as string, decimal and enum serve as member names;
        /// the names themselves, as ToString returns them, have no @.
        /// </summary>
        [EnumDescription("string")]
        @string = 1,
        [EnumDescription("boolean")]
        boolean = 2,
        [EnumDescription("date")]
        date = 3,
        [EnumDescription("date time")]
        datetime = 4,
        [EnumDescription("integer")]
        integer = 5,
        [EnumDescription("decimal")]
        @decimal = 6,
        [EnumDescription("enum")]
        @enum = 7,
        [EnumDescription("json")]
        json = 8
    }
}
