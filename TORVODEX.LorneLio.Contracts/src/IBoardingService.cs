using System;
using System.ServiceModel;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.Contracts
{
    [ServiceContract(
        Namespace = "http://api.travelops.example",
        Name = "IBoardingService"
    )]
    [XmlSerializerFormat]
    public interface IBoardingService
    {
        /// <summary>
        /// Boards a passenger with the specified ID as if they are at the gate...using the current time always
        /// </summary>
        /// <param name="passengerID">The PassengerID of the passenger to board</param>
        [OperationContract(Name = "BoardPassenger")]
        void BoardPassenger(Guid passengerID);
    }
}
