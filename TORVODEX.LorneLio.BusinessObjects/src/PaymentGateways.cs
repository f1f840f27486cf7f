/*
 * Collection of PaymentGateway objects whose filters return new PaymentGateways lists of active
 * entries through ToObjectList. GetGatewayByCarrierAndName and GetAutoPresetGateway both start
 * from GetActiveGatewaysByCarrier.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    using Shared.BOs;
    using Shared.Extensions;
    using System;
    using System.Linq;

    [Serializable]
    public class PaymentGateways : BaseObjectList<PaymentGateway>
    {
        public PaymentGateways()
            : base()
        {
        }
        
        /// <summary>
        /// Add to the collection, using the PaymentGateway
        /// </summary>
        public void AddPaymentGateway(PaymentGateway paymentGateway)
        {
            base.Add(paymentGateway);
        }

        public PaymentGateways GetActiveGateways()
        {
            return this.Where(x => x.IsActive == true).ToObjectList<PaymentGateway, PaymentGateways>();
        }

        public PaymentGateways GetActiveGatewaysByCarrier(string carrierCode)
        {
            // Carrier codes compare with string ==, so the match is exact and case-sensitive.
            return this.Where(x => x.CarrierCode == carrierCode && x.IsActive == true).ToObjectList<PaymentGateway, PaymentGateways>();
        }

        public PaymentGateway GetGatewayByCarrierAndName(string carrierCode, string gatewayName)
        {
            // Gateway names compare ignoring case; returns null when no active gateway of that
            // carrier has the name.
            return this.GetActiveGatewaysByCarrier(carrierCode).FirstOrDefault(x => String.Equals(x.GatewayName, gatewayName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Get the auto-preset gateway via carrier code and country
        /// </summary>
        public PaymentGateway GetAutoPresetGateway(string carrierCode, string originCountry)
        {
            PaymentGateways paymentGateways = null;
            PaymentGateway paymentGateway = null;

            //Get all active gateways assigned to the carrier code
            paymentGateways = this.GetActiveGatewaysByCarrier(carrierCode);

            if (paymentGateways != null && paymentGateway == null)
            {
                // Takes the first entry whose preset country equals originCountry or is empty, so
                // list order decides. If a blank-country gateway comes before one preset for "GB",
                // a "GB" lookup returns the blank one. Returns null when nothing matches.
                paymentGateway = paymentGateways.FirstOrDefault(x => x.AutoPresetOriginCountry == originCountry || string.IsNullOrEmpty(x.AutoPresetOriginCountry));
            }

            return paymentGateway;
        }
    }
}
