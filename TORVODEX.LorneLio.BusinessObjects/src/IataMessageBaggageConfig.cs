/*
 * Holds the baggage message settings for one airport and carrier: which BSM and BTM messages
 * apply, the interline carriers, and whether bag tags printed at the counter are activated. Most
 * text setters pass the value through FormatString from BaseObject, with a flag and a length
 * limit, before ChangeProperty stores it. SenderCarrierCode and RecipientAddresses are stored
 * unchanged. The carrier and exclusion lists are single strings, and the helper methods test
 * membership with substring searches on them.
 */
using System;
using TORVODEX.Shared.BOs;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class IataMessageBaggageConfig : BaseObject
    {
        #region Construction

        /// <summary>
        /// Instantiates a new instance of the <see cref="IataMessageBaggageConfig">iataMessageBaggageConfig</see> class.
        /// </summary>
        public IataMessageBaggageConfig()
        {
            _id = System.Guid.Empty;
            _airport = string.Empty;
            _carrier = string.Empty;
            _interlineCarriers = string.Empty;
            _hasOriginatingBSM = false;
            _hasTerminatingBSM = false;
            _hasBTM = false;
            _activateBagTagAtCounter = false;
            _counterBagActivationExcludedDestinationCountries = string.Empty;
            _counterBagActivationExcludedDestinationAirports = string.Empty;
            _messageProcessor = string.Empty;
            _senderCarrierCode = string.Empty;
            _recipientAddresses = string.Empty;
        }

        #endregion

        #region Fields

        private System.Guid _id;
        private string _airport;
        private string _carrier;
        private string _interlineCarriers;
        private bool _hasOriginatingBSM;
        private bool _hasTerminatingBSM;
        private bool _hasBTM;
        private bool _activateBagTagAtCounter;
        private string _counterBagActivationExcludedDestinationCountries;
        private string _counterBagActivationExcludedDestinationAirports;
        private string _messageProcessor;
        private string _senderCarrierCode;
        private string _recipientAddresses;

        #endregion

        #region Properties
        public System.Guid ID
        {
            get { return _id; }
            set { ChangeProperty<System.Guid>("ID", ref _id, value); }
        }

        public string Airport
        {
            get { return _airport; }
            // Airport and Carrier pass through FormatString with true and 3.
            // IataMessageBaggageConfigs compares both ignoring case when it looks a config up.
            set { ChangeProperty<string>("Airport", ref _airport, FormatString(value, true, 3)); }
        }

        public string Carrier
        {
            get { return _carrier; }
            set { ChangeProperty<string>("Carrier", ref _carrier, FormatString(value, true, 3)); }
        }

        public string InterlineCarriers
        {
            get { return _interlineCarriers; }
            // InterlineCarriers is one text value limited by the 100 given to FormatString, not a
            // list. HasInterlineCarriers and IsInterlineCarrierConfig read it as a whole.
            set { ChangeProperty<string>("InterlineCarriers", ref _interlineCarriers, FormatString(value, true, 100)); }
        }

        public bool HasInterlineCarriers 
        {
            get { return !String.IsNullOrEmpty(InterlineCarriers); }
        }

        /// <summary>
        /// string.Contains is an ordinal, case-sensitive substring test. With InterlineCarriers
        /// "BA,AA", the carrier "AA" matches and "aa" does not.
        /// </summary>
        public bool IsInterlineCarrierConfig(string carrier)
        {
            return InterlineCarriers.Contains(carrier);
        }

        public bool HasOriginatingBSM
        {
            get { return _hasOriginatingBSM; }
            set { ChangeProperty<bool>("HasOriginatingBSM", ref _hasOriginatingBSM, value); }
        }

        public bool HasTerminatingBSM
        {
            get { return _hasTerminatingBSM; }
            set { ChangeProperty<bool>("HasTerminatingBSM", ref _hasTerminatingBSM, value); }
        }

        public bool HasBTM
        {
            get { return _hasBTM; }
            set { ChangeProperty<bool>("HasBTM", ref _hasBTM, value); }
        }

        public bool ActivateBagTagAtCounter
        {
            get { return _activateBagTagAtCounter; }
            set { ChangeProperty<bool>("ActivateBagTagAtCounter", ref _activateBagTagAtCounter, value); }
        }

        public string CounterBagActivationExcludedDestinationCountries
        {
            get { return _counterBagActivationExcludedDestinationCountries; }
            set { ChangeProperty<string>("CounterBagActivationExcludedDestinationCountries", ref _counterBagActivationExcludedDestinationCountries, FormatString(value, true, 100)); }
        }

        public string CounterBagActivationExcludedDestinationAirports
        {
            get { return _counterBagActivationExcludedDestinationAirports; }
            set { ChangeProperty<string>("CounterBagActivationExcludedDestinationAirports", ref _counterBagActivationExcludedDestinationAirports, FormatString(value, true, 100)); }
        }

        public string MessageProcessor
        {
            get { return _messageProcessor; }
            // MessageProcessor is the only text passed to FormatString with false, and its limit
            // is 30.
            set { ChangeProperty<string>("MessageProcessor", ref _messageProcessor, FormatString(value, false, 30)); }
        }

        public string SenderCarrierCode
        {
            get { return _senderCarrierCode; }
            set { ChangeProperty<string>("SenderCarrierCode", ref _senderCarrierCode, value); }
        }

        public string RecipientAddresses
        {
            get { return _recipientAddresses; }
            set { ChangeProperty<string>("RecipientAddresses", ref _recipientAddresses, value); }
        }
        #endregion

        #region Routines
        /// <summary>
        /// Returns a <see cref="String">string</see> that represents the current <see cref="Object">object</see>.
        /// </summary>
        /// <returns>A <see cref="String">string</see> that represents the current <see cref="Object">object</see>.</returns>
        public override string ToString()
        {
            // Only ID, Airport and Carrier appear in the text form.
            return String.Format("ID: {0}, Airport: {1}, Carrier: {2}", _id, _airport, _carrier);
        }

        /// <summary>
        /// True only when ActivateBagTagAtCounter is on and the destination is excluded neither by
        /// country nor by airport; a destination with no Country skips the country test. With
        /// excluded countries "USA,CAN" and excluded airports "LHR", a destination coded "FRA" with
        /// IATA "CDG" returns true, while one coded "CAN" returns false. Both tests are
        /// case-sensitive substring searches on the stored text.
        /// </summary>
        public bool EnableActivatationOfCounterPrintedBagTagsForDestinationAirport(Airport destinationAirport)
        {
            return (_activateBagTagAtCounter && 
                (((destinationAirport.Country == null) || (!_counterBagActivationExcludedDestinationCountries.Contains(destinationAirport.Country.ThreeLetterCode))) && 
                (!_counterBagActivationExcludedDestinationAirports.Contains(destinationAirport.IATA))));
        }
        #endregion
    }
}
