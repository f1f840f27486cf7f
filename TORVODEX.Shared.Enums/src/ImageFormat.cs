/*
 * Image formats whose descriptions are file extensions with the dot; NotSet is ignored.
 */
namespace TORVODEX.Shared.Enums
{
    public enum ImageFormat
    {
        [EnumIgnore]
        NotSet = 0,
        [EnumDescription(".bmp")]
        BMP,
        [EnumDescription(".jpg")]
        JPG,
        [EnumDescription(".png")]
        PNG
    }
}
