/*
 * File transfer protocol variants, with FTP at zero as the default.
 */
namespace TORVODEX.Shared.Enums
{
    public enum FtpType
    {
        FTP = 0,
        FTPS = 1,
        SFTP = 2
    }
}
