/*
 * Records a pair of carrier codes as an interline mapping, with each write going through
 * ChangeProperty. Both codes pass through FormatString with the arguments false and 3. The order
 * of the two codes does not matter to InterlineCarrierMappings, which checks each pair in both
 * directions.
 */
using TORVODEX.Shared.BOs;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class InterlineCarrierMapping : BaseObject
    {
        #region Member Variables

        private Guid _id;
        /// <summary>
        /// Both codes start empty, so an unassigned mapping matches only a lookup made with two
        /// empty codes.
        /// </summary>
        private string _carrierCode1;
        private string _carrierCode2;

        #endregion Member Variables

        #region Constructor

        public InterlineCarrierMapping()
        {
            _id = Guid.Empty;
            _carrierCode1 = string.Empty;
            _carrierCode2 = string.Empty;
        }

        #endregion Constructor

        #region BO Properties

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        public string CarrierCode1
        {
            get { return _carrierCode1; }
            set { ChangeProperty("CarrierCode1", ref _carrierCode1, FormatString(value, false, 3)); }
        }

        public string CarrierCode2
        {
            get { return _carrierCode2; }
            set { ChangeProperty("CarrierCode2", ref _carrierCode2, FormatString(value, false, 3)); }
        }

        #endregion BO Properties
    }
}
