/*
 * Describes one queue manager setup for PNR traffic: the country entity and carrier code it is
 * tied to, a production flag, the message format, a manual correlation ID flag, the request and
 * response queue names and an active flag. It only holds values, and ToString gives a one-line
 * summary.
 */
using System;
using System.Collections.Generic;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    public class PnrQueueManagerConfig
    {
        #region Private Member Variables

        private string _name = string.Empty;
        private string _countryEntity = string.Empty;
        private string _carrierCode = string.Empty;
        private bool _isProductionEnvironment = false;
        /// <summary>
        /// MessageFormat starts as MqMessageFormat.MqEmpty and IsActive as false, so a config that
        /// is never filled in starts inactive.
        /// </summary>
        private MqMessageFormat _messageFormat = MqMessageFormat.MqEmpty;
        private bool _isManualCorrelationID = false;
        private string _requestQueue = string.Empty;
        private string _responseQueue = string.Empty;
        private bool _isActive = false;

        #endregion Private Member Variables

        #region Public Properties

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string CountryEntity
        {
            get { return _countryEntity; }
            set { _countryEntity = value; }
        }

        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }

        public bool IsProductionEnvironment
        {
            get { return _isProductionEnvironment; }
            set { _isProductionEnvironment = value; }
        }

        public MqMessageFormat MessageFormat
        {
            get { return _messageFormat; }
            set { _messageFormat = value; }
        }

        public bool IsManualCorrelationID
        {
            get { return _isManualCorrelationID; }
            set { _isManualCorrelationID = value; }
        }

        public string RequestQueue
        {
            get { return _requestQueue; }
            set { _requestQueue = value; }
        }

        public string ResponseQueue
        {
            get { return _responseQueue; }
            set { _responseQueue = value; }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        #endregion Public Properties

        #region ToString

        /// <summary>
        /// Shows four fields only, and the flag prints as True or False: Name "QM1", entity "US",
        /// carrier "XY" on production give "Queue Manager: QM1, Country Entity: US, Carrier: XY,
        /// Production Environment: True". The queues, the format and the other flags are left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Queue Manager: {0}, Country Entity: {1}, Carrier: {2}, Production Environment: {3}", this.Name, this.CountryEntity,
                                 this.CarrierCode, this.IsProductionEnvironment.ToString());
        }

        #endregion ToString
    }
}
