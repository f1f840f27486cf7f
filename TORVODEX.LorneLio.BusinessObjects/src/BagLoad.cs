/*
 * Holds a count of bags with their actual and average weights, plus an optional bag collection,
 * and gives a string summary of the three numbers.
 */
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
	public class BagLoad
	{
		#region Private Fields

        public int _bagsCount;
        public int _bagsActualWeight;
        public int _bagsAverageWeight;
        public Bags _bags;

		#endregion

		#region Constructors

		/// <summary>
		/// All numbers start at zero and the collection at null, so HasBags stays false until a
		/// non-empty collection is assigned.
		/// </summary>
		public BagLoad()
		{
            _bagsCount = 0;
            _bagsActualWeight = 0;
            _bagsAverageWeight = 0;
            _bags = null;
		}

        /// <summary>
        /// Only the count is required; omitted weights default to zero and bags to null. The
        /// chained parameterless constructor runs first, and its values are then overwritten.
        /// </summary>
        public BagLoad(int bagsCount,  int bagsActualWeight = 0, int bagsAverageWeight = 0, Bags bags = null) : this()
        {
            _bagsCount = bagsCount;
            _bagsActualWeight = bagsActualWeight;
            _bagsAverageWeight = bagsAverageWeight;
            _bags = bags;
        }

        #endregion

        #region Public Properties
        
        public int BagsCount
        {
            get { return _bagsCount; }
            set { _bagsCount = value; }
        }
        
        public int BagsActualWeight
        {
            get { return _bagsActualWeight; }
            set { _bagsActualWeight = value; }
        }
        
        public int BagsAverageWeight
        {
            get { return _bagsAverageWeight; }
            set { _bagsAverageWeight = value; }
        }
        
        public Bags Bags
        {
            get { return _bags; }
            set { _bags = value; }
        }

        public bool HasBags
        {
            // False both when no collection is set and when one is set but empty, so callers can
            // test this before iterating Bags.
            get
            {
                return (_bags != null &&_bags.Count > 0);
            }
        }
        
        #endregion

        #region Public Override Methods
        
		public override string ToString()
		{
            return string.Format("Bags Count: {0}, Bags Actual Weight: {1}, Bags Average Weight: {2}", _bagsCount, _bagsActualWeight, _bagsAverageWeight);
		}

		#endregion

	}
}
