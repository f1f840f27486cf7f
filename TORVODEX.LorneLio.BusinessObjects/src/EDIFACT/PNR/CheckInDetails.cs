/*
 * A serializable list of CheckInDetail records; AddCheckInDetail forwards straight to the base
 * list's Add.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR
{
    [Serializable]
    public class CheckInDetails : BaseObjectList<CheckInDetail>
    {
        public CheckInDetails() : base()
        {
        }

        public void AddCheckInDetail(CheckInDetail checkInDetail)
        {
            base.Add(checkInDetail);
        }
    }
}
