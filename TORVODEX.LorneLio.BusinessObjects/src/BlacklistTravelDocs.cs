/*
 * Keeps a serializable list of BlacklistTravelDoc entries; AddBlacklistTravelDoc appends through
 * Add without the duplicate check used in BlockedSeats.AddBlockedSeat.
 */
using System;
using TORVODEX.Shared.BOs;


namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class BlacklistTravelDocs : BaseObjectList<BlacklistTravelDoc>
    {
        #region Constructors
        public BlacklistTravelDocs()
        { }
        #endregion

        #region Public Methods
        public void AddBlacklistTravelDoc(BlacklistTravelDoc blacklistTravelDoc)
        {
            this.Add(blacklistTravelDoc);
        }
        #endregion
    }
}
