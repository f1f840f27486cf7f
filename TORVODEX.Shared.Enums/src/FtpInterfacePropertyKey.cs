/*
 * Keys for FTP interface settings with display labels, numbered explicitly 0 to 6.
 */
using System;

namespace TORVODEX.Shared.Enums
{
    public enum FtpInterfacePropertyKey
    {
        /// <summary>
        /// This is a settings key; the separate FtpType enum lists the FTP, FTPS and SFTP choices.
        /// </summary>
        [EnumDescription("FTP Type")]
        FtpType = 0,
        [EnumDescription("FTP Address")]
        FtpAddress = 1,
        [EnumDescription("FTP Port")]
        FtpPort = 2,
        [EnumDescription("Username")]
        Username = 3,
        [EnumDescription("Password")]
        Password = 4,
        [EnumDescription("Filepath")]
        Filepath = 5,
        [EnumDescription("Filename")]
        Filename = 6
    }
}
