/*
 * Names one breakdown bucket by a pair of bag category and tracking status. BagLoadBreakdownList
 * matches on this pair when it adds items and when it searches for them.
 */
using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]

    public class BagLoadBreakdownCategory : BaseObject
    {
        #region Private Fields

        private BagCategory _bagCategory;
        private BagTrackingStatus _bagTrackingStatus;

		#endregion

		#region Constructors

		/// <summary>
		/// Defaults are Checked and NotSet. The single-argument constructors chain here, so
		/// whichever value they do not take keeps its default.
		/// </summary>
		public BagLoadBreakdownCategory()
		{
            _bagCategory = BagCategory.Checked;
            _bagTrackingStatus = BagTrackingStatus.NotSet;
		}

        public BagLoadBreakdownCategory(BagCategory bagCategory, BagTrackingStatus bagTrackingStatus) : this()
        {
            _bagCategory = bagCategory;
            _bagTrackingStatus = bagTrackingStatus;
        }

        /// <summary>
        /// Passing only a category leaves the status at NotSet.
        /// </summary>
        public BagLoadBreakdownCategory(BagCategory bagCategory) : this()
        {
            _bagCategory = bagCategory;
        }

        /// <summary>
        /// Passing only a status leaves the category at Checked.
        /// </summary>
        public BagLoadBreakdownCategory(BagTrackingStatus bagTrackingStatus) : this()
        {
            _bagTrackingStatus = bagTrackingStatus;
        }

        #endregion

        #region Public Properties

        public BagCategory BagCategory
        {
            get { return _bagCategory; }
            set { _bagCategory = value; }
        }
        
        public BagTrackingStatus BagTrackingStatus
        {
            get { return _bagTrackingStatus; }
            set { _bagTrackingStatus = value; }
        }
        
        #endregion

        #region Public Override Methods
        
		public override string ToString()
		{
            return string.Format("Bag Category: {0}, Tracking Status: {1}", _bagCategory.ToString(), _bagTrackingStatus.ToString());
		}

		#endregion
    }
}
