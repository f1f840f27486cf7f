using System;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// One special service request: its SSR code and the free-text remark that came with it.
    /// </summary>
    [Serializable()]
    public class SSR
    {
        private SsrOwnerType _ownerType;
        private string _ssrCodeID;
        private string _remark;

        public SSR(SsrOwnerType ownerType, string ssrCodeID, string remark)
        {
            _ownerType = ownerType;
            _ssrCodeID = ssrCodeID;
            _remark = remark;
        }

        public SsrOwnerType OwnerType
        {
            get { return _ownerType; }
        }

        public string SsrCodeID
        {
            get { return _ssrCodeID; }
        }

        public string Remark
        {
            get { return _remark; }
        }
    }
}
