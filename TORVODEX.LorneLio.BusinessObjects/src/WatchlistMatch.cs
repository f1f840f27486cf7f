/*
 * Pairs a country entity with a VetResult status. A new instance has an empty country and NotSet,
 * and the setters store values without checks.
 */
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class WatchlistMatch
    {
        private string _countryEntity;
        private VetResult _vettingStatus;

        public WatchlistMatch()
        {
            _countryEntity = string.Empty;
            _vettingStatus = VetResult.NotSet;
        }

        public string CountryEntity
        {
            get { return _countryEntity; }
            set { _countryEntity = value; }
        }

        public VetResult VettingStatus
        {
            get { return _vettingStatus; }
            set { _vettingStatus = value; }
        }
    }
}
