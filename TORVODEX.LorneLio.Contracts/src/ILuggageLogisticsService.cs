/*
 * Declares a WCF contract for checking passenger documents on a flight, finding a passenger and
 * updating document screening status. Every call carries a username and password as plain
 * parameters and names the flight by number, date string and origin IATA code.
 */
using TORVODEX.LorneLio.DTOs;
using System.ServiceModel;

namespace TORVODEX.LorneLio.Contracts
{
    [ServiceContract(Name = "ILuggageLogisticsService")]
    public interface ILuggageLogisticsService
    {
        [OperationContract(Name = "VerifyPaxDocsForFlight")]
        LuggageLogisticsServiceReply VerifyPaxDocsForFlight(string username, string password, string flightNo, string flightDate, string originIATA);

        [OperationContract(Name = "CheckPaxExists")]
        LuggageLogisticsServiceReply CheckPaxExists(string username, string password, string flightNo, string flightDate, string originIATA, int securityNo, string lastName);

        /// <summary>
        /// Both securityNo and screeningStatus are plain ints.
        /// </summary>
        [OperationContract(Name = "UpdatePaxDocVerification")]
        LuggageLogisticsServiceReply UpdatePaxDocVerification(string username, string password, string flightNo, string flightDate, string originIATA, string destinationIATA, int securityNo, int screeningStatus);
    }
}
