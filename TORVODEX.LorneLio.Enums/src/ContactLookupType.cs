/*
 * Contact lookup target, a group or a member, with NotSet at 0.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum ContactLookupType
    {
        NotSet = 0,

        ContactGroup = 1,
        ContactMember = 2
    }
}
