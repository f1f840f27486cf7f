/*
 * Declares the XML-serialized WCF contract a kiosk uses to register itself for an airport and
 * carrier, then read its site and kiosk records, report status and send logs. RegisterKiosk
 * returns a KioskConfig, while the other calls take a kiosk or site Guid.
 */
using TORVODEX.LorneLio.DTOs;
using System;
using System.ServiceModel;

namespace TORVODEX.LorneLio.Contracts
{
    [ServiceContract(Namespace = "http://api.travel-services.example", Name = "IKioskCheckInService")]
    [XmlSerializerFormat]
    public interface IKioskCheckInService
    {
        #region KIOSK
        [OperationContract(Name = "RegisterKiosk")]
        KioskConfig RegisterKiosk(string airport, string carrier, string deviceName, string cussVersion);
        #endregion

        #region CARRIER
        [OperationContract(Name = "GetSite")]
        CarrierSite GetSite(Guid siteID);
        #endregion

        #region KIOSK
        [OperationContract(Name = "GetKiosk")]
        Kiosk GetKiosk(Guid kioskID);

        [OperationContract(Name = "UpdateKioskStatus")]
        Kiosk UpdateKioskStatus(Guid kioskID, string statusInfo);

        /// <summary>
        /// IsOneWay means the client does not wait for a reply and gets no fault back if saving the
        /// log fails on the service.
        /// </summary>
        [OperationContract(Name = "SaveKioskLog", IsOneWay = true)]
        void SaveKioskLog(Guid kioskID, string log);
        #endregion
    }
}
