/*
 * Flag set of communication channels; each member is its own bit, and NotSet, zero, means none is
 * selected.
 */
using System;

namespace TORVODEX.Shared.Enums
{
    [Flags]
    public enum CommsInterfaceType
    {
        [EnumDescription("")]
        NotSet = 0,
        [EnumDescription("MQ")]
        MQ = 1,
        [EnumDescription("Web Service")]
        WebService = 2,
        [EnumDescription("E-mail")]
        Email = 4,
        [EnumDescription("FTP")]
        FTP = 8
    }
}
