/*
 * A record lock notes who created it for an item identified by item type and string ID, along with
 * a UTC creation time; RecordLocks is a plain list of them. Expiry is worked out on each read
 * against a timeout from ContextHelper.DatabaseSettings, so a changed setting applies to existing
 * locks.
 */
using System;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects;

[Serializable()]
public class RecordLock : BaseObject
{
    #region FIELDS
    private Guid _id;
    private RecordLockItemType _itemType;
    private string _itemID;
    private string _createdBy;
    private Nullable<DateTime> _createdTimestampUTC;
    #endregion FIELDS

    #region CONSTRUCTOR
    public RecordLock()
    {
        // Set defaults
        _id = Guid.Empty;
        // Parameterless defaults: item type AirlineProfile and a null timestamp, which IsExpired
        // treats as never expiring.
        _itemType = RecordLockItemType.AirlineProfile;
        _itemID = string.Empty;
        _createdBy = string.Empty;
        _createdTimestampUTC = null;
    }

    public RecordLock(RecordLockItemType itemType, string itemID, string createdBy)
    {
        // Set defaults
        _id = Guid.Empty;
        _itemType = itemType;
        _itemID = itemID;
        _createdBy = createdBy;
        // Stamped in UTC at construction so the IsExpired comparison with UtcNow stays in one time
        // base.
        _createdTimestampUTC = DateTime.UtcNow;
    }
    #endregion CONSTRUCTOR

    #region PROPERTIES
    public Guid ID
    {
        get { return _id; }
        // ID, ItemType and ItemID are assigned directly rather than through ChangeProperty as
        // CreatedBy and the timestamp are.
        set { _id = value; }
    }

    public RecordLockItemType ItemType
    {
        get { return _itemType; }
        set { _itemType = value; }
    }

    public string ItemID
    {
        get { return _itemID; }
        set { _itemID = value; }
    }

    public string CreatedBy
    {
        get { return _createdBy; }
        set { ChangeProperty("CreatedBy", ref _createdBy, value); }
    }

    public Nullable<DateTime> CreatedTimestampUTC
    {
        get { return _createdTimestampUTC; }
        set { ChangeProperty("CreatedTimestampUTC", ref _createdTimestampUTC, value); }
    }

    public bool IsExpired
    {
        // A lock expires once its timestamp is strictly before now minus the timeout; with 30
        // minutes, a lock made at 10:00 UTC expires after 10:30. A null timestamp never expires.
        get { return _createdTimestampUTC.HasValue ? (_createdTimestampUTC.Value < DateTime.UtcNow.AddMinutes(-(ContextHelper.DatabaseSettings.RecordLockTimeoutMinutes))) : false; }
    }
    #endregion PROPERTIES

    #region METHODS
    public override string ToString()
    {
        return string.Format("Item Type: {0}, Item ID: {1}, Timestamp: {2}", ItemType.ToString(), ItemID, CreatedTimestampUTC.HasValue ? Formatting.FormatDateTime(CreatedTimestampUTC, Shared.Enums.DateFormat.dmyy, Shared.Enums.TimeStringFormat.hh24mi, " - ", ":") : "<null>");
    }
    #endregion METHODS
}

[Serializable()]
public class RecordLocks : BaseObjectList<RecordLock>
{
    public RecordLocks()
    {
    }	
}
