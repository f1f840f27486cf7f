/*
 * Holds master crew members and selects them by activity or sync status. Filtered results are new
 * lists built with ToObjectList, except GetActiveMasterCrewMembers(false), which returns this
 * instance. ClearSyncStatus marks every member Accepted, after which IsSynchronized reads true.
 */
using System;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class MasterCrewMembers : BaseObjectList<MasterCrewMember>
    {
        #region Constructor
        public MasterCrewMembers() : base() { }
        #endregion
        
        #region Public Methods
        /// <summary>
        /// Skips only what Contains finds; MasterCrewMember.IsEquals is not used here.
        /// </summary>
        public void AddMasterCrewMember(MasterCrewMember masterCrewMember)
        {
            if (!this.Contains(masterCrewMember))
            {
                this.Add(masterCrewMember);
            }
        }

        /// <summary>
        /// With forFCM false this returns the collection itself, not a copy, so changes to the
        /// result change this list. With true it returns a new list of active members not marked
        /// Delete.
        /// </summary>
        public MasterCrewMembers GetActiveMasterCrewMembers(Boolean forFCM)
        {
            if (forFCM)
            {
                return this.Where(x => x.IsActive && x.FileStatus != MasterCrewMemberSyncStatus.Delete).ToObjectList<MasterCrewMember, MasterCrewMembers>();
            }
            else
            {
                // return all
                return this;
            }
        }

        /// <summary>
        /// With no status, returns every member not yet Accepted, NotSet included; with a status,
        /// only members in exactly that status. The Count method below applies the same two
        /// filters.
        /// </summary>
        public MasterCrewMembers GetMasterCrewMembersToSynchronize(MasterCrewMemberSyncStatus? syncStatus = null)
        {
            if (!syncStatus.HasValue)
            {
                return this.Where(x => x.FileStatus != MasterCrewMemberSyncStatus.Accepted).ToObjectList<MasterCrewMember, MasterCrewMembers>();
            }
            else
            {
                return this.Where(x => x.FileStatus == syncStatus).ToObjectList<MasterCrewMember, MasterCrewMembers>();
            }
        }

        public Int32 GetMasterCrewMembersToSynchronizeCount(MasterCrewMemberSyncStatus? syncStatus = null)
        {
            if (!syncStatus.HasValue)
            {
                return this.Where(x => x.FileStatus != MasterCrewMemberSyncStatus.Accepted).Count();
            }
            else
            {
                return this.Where(x => x.FileStatus == syncStatus).Count();
            }
        }

        /// <summary>
        /// Each member takes its own DateTime.UtcNow reading, so the timestamps may differ slightly
        /// across the list.
        /// </summary>
        public void ClearSyncStatus()
        {
            this.ForEach(x =>
            {
                x.ClearSyncStatus();
            });
        }

        /// <summary>
        /// True when no member is outside Accepted, so an empty list counts as synchronized. Unlike
        /// MasterCrewMember.IsSynced, timestamps are not checked.
        /// </summary>
        public Boolean IsSynchronized
        {
            get
            {
                return !(this.Any(x => x.FileStatus != MasterCrewMemberSyncStatus.Accepted));
            }
        }
        #endregion
    }
}
