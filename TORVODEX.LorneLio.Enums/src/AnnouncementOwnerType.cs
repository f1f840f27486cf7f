/*
 * Announcement owner. NotSet is -1, so the default value is IrregularOperation.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum AnnouncementOwnerType
    {
        NotSet = -1,
        IrregularOperation = 0
    }
}
