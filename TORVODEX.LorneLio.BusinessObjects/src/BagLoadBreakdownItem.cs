/*
 * Pairs a breakdown category with the bag load recorded for it. BagLoadBreakdownList reads the
 * category to find and replace items.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]    
    public class BagLoadBreakdownItem : BaseObject
    {
        #region Private Fields

        private BagLoadBreakdownCategory _bagLoadCategory;
        private BagLoad _bagLoad;

		#endregion

		#region Constructors

		/// <summary>
		/// Both parts start null. An item left this way makes BagLoadBreakdownList's lookups throw
		/// NullReferenceException when they read its category.
		/// </summary>
		public BagLoadBreakdownItem()
		{
            _bagLoadCategory = null;
            _bagLoad = null;
		}

        public BagLoadBreakdownItem(BagLoadBreakdownCategory bagLoadCategory, BagLoad bagLoad)
        {
            _bagLoadCategory = bagLoadCategory;
            _bagLoad = bagLoad;
        }

        #endregion
        
        #region Public Properties
        
        public BagLoadBreakdownCategory BagLoadCategory
        {
            get { return _bagLoadCategory; }
            set { _bagLoadCategory = value; }
        }
        
        public BagLoad BagLoad
        {
            get { return _bagLoad; }
            set { _bagLoad = value; }
        }
        
        #endregion

        #region Public Override Methods
        
		public override string ToString()
		{
		   // Returns an empty string instead of throwing when no category is set.
		   if (_bagLoadCategory != null)
		       return _bagLoadCategory.ToString();
		   else
		       return string.Empty;
		}

		#endregion
    }
}
