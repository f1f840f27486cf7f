using System;
using System.Xml.Serialization;
using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Factories;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.PCM;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.InternalServiceClients.SOAP
{
    public class LuggageLogisticsClient
    {
        #region Private Methods

        private ILuggageLogisticsService CreateLuggageLogisticsServiceProxy(bool isProductionEnvironment)
        {
            // Each call builds a new proxy from the factory singleton. All three trigger methods
            // pass true, so these calls always target the production deployment.
            return LuggageLogisticsFactory.Instance.CreateServiceProxy(isProductionEnvironment ? DeploymentEnvironment.Production : DeploymentEnvironment.Test);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Process Micros/LuggageLogistics message trigger client side.
        /// Then send this to the server side for further message translation to LuggageLogistics.
        /// </summary>
        /// <param name="request">ApiInterfaceRequest Object</param>
        public ApiInterfaceResponse OnTrigger(ApiInterfaceRequest request)
        {
            ApiInterfaceResponse response = null;

            // FaultException derives from CommunicationException, so its catch must stay before
            // the CommunicationException catch or it would never be reached. Every failure is
            // swallowed and logged, and the caller gets null.
            try
            {
                // Action types not listed here fall to the default branch, and the method returns
                // null with nothing sent or logged. Callers must handle a null response.
                switch (request.ActionType)
                {
                    case ApiInterfaceActionType.FlightActivated:
                        response = this.OnFlightActivatedTrigger(request);
                        break;

                    case ApiInterfaceActionType.BoardingPassScanned:
                        response = this.OnBoardingPassScannedTrigger(request);
                        break;

                    case ApiInterfaceActionType.ScreenStatusChanged:
                        response = this.OnScreenStatusChangedTrigger(request);
                        break;

                    default:
                        break;
                }
            }
            catch (System.ServiceModel.FaultException ex)
            {
                // Log the error message, but don't rethrow since we want the process flow to continue (i.e. not break the user process)
                Logger.Log(LoggerLevel.Error, string.Format("Fault Exception when processing Luggage Logistics messaging interface web service call for {0} trigger." + Environment.NewLine +
                        "Fault Type: {1}" + Environment.NewLine + "Fault Message: {2}", request.ActionType.ToString(), ex.GetType().ToString(), ex.Message.ToString()), ex);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // Log the error message, but don't rethrow since we want the process flow to continue (i.e. not break the user process)
                Logger.Log(LoggerLevel.Error, string.Format("Communication Exception when processing Luggage Logistics messaging interface web service call for {0} trigger." + Environment.NewLine +
                        "Fault Type: {1}" + Environment.NewLine + "Fault Message: {2}", request.ActionType.ToString(), ex.GetType().ToString(), ex.Message.ToString()), ex);
            }
            catch (Exception ex)
            {
                // Log the error message, but don't rethrow since we want the process flow to continue (i.e. not break the user process)
                Logger.Log(LoggerLevel.Error, "Failed to process a web service call to Luggage Logistics messaging interface.", ex);
            }

            return response;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Process Micros/LuggageLogistics "Flight Activated" trigger client side.
        /// Then send this to the server side for further message translation to LuggageLogistics.
        /// </summary>
        /// <param name="request">ApiInterfaceRequest Object</param>
        private ApiInterfaceResponse OnFlightActivatedTrigger(ApiInterfaceRequest request)
        {
            LuggageLogisticsServiceReply luggageLogisticsResponse = null;

            Logger.Log(LoggerLevel.Debug, string.Format("Processing OnFlightActivatedTrigger of Luggage Logistics messaging interface." + Environment.NewLine +
                "Flight: {0}{1} {2:ddMMM} ({3}-{4})", request.Flight.CarrierCode, request.Flight.FlightNo,
                    request.Flight.ScheduledDepartureTime, request.Flight.OriginIATA, request.Flight.DestinationIATA));

            // The flight is sent as carrier plus number with no separator, and the date as day
            // plus abbreviated month. For example, carrier "AB", number 123 departing on 5 March
            // gives "AB123" and "05Mar". The month name follows the current culture's format
            // rules.
            luggageLogisticsResponse = CreateLuggageLogisticsServiceProxy(true).VerifyPaxDocsForFlight(
                request.ApiInterface.Username, request.ApiInterface.Password, string.Format("{0}{1}", request.Flight.CarrierCode, request.Flight.FlightNo),
                string.Format("{0:ddMMM}", request.Flight.ScheduledDepartureTime), request.Flight.OriginIATA);

            return TranslateLuggageLogisticsResponse(request, luggageLogisticsResponse);
        }

        /// <summary>
        /// Process Micros/LuggageLogistics "Boarding Pass Scanned" trigger client side.
        /// Then send this to the server side for further message translation to LuggageLogistics.
        /// </summary>
        /// <param name="request">ApiInterfaceRequest Object</param>
        private ApiInterfaceResponse OnBoardingPassScannedTrigger(ApiInterfaceRequest request)
        {
            LuggageLogisticsServiceReply luggageLogisticsResponse = null;

            Logger.Log(LoggerLevel.Debug, string.Format("Processing OnBoardingPassScannedTrigger of Luggage Logistics messaging interface." + Environment.NewLine +
                "Flight: {0}{1} {2:ddMMM} ({3}-{4})" + Environment.NewLine +
                "Last Name: {5},  Security No: {6},  Seat No: {7}", request.Flight.CarrierCode, request.Flight.FlightNo,
                    request.Flight.ScheduledDepartureTime, request.Flight.OriginIATA, request.Flight.DestinationIATA,
                        request.Passenger.LastName, request.Passenger.SecurityNo.ToNullSafeInt(), request.Passenger.Seat));

            // The boarding-pass surname is preferred when one is present, because that is the name
            // the scan produced. Otherwise the booking surname is used. A null security number
            // becomes an int through ToNullSafeInt.
            luggageLogisticsResponse = CreateLuggageLogisticsServiceProxy(true).CheckPaxExists(
                request.ApiInterface.Username, request.ApiInterface.Password, string.Format("{0}{1}", request.Flight.CarrierCode, request.Flight.FlightNo),
                string.Format("{0:ddMMM}", request.Flight.ScheduledDepartureTime), request.Flight.OriginIATA, request.Passenger.SecurityNo.ToNullSafeInt(),
                    !string.IsNullOrEmpty(request.Passenger.BpLastName) ? request.Passenger.BpLastName : request.Passenger.LastName);

            return TranslateLuggageLogisticsResponse(request, luggageLogisticsResponse);
        }

        /// <summary>
        /// Process Micros/LuggageLogistics "Screen Status Changed" trigger client side.
        /// Then send this to the server side for further message translation to LuggageLogistics.
        /// </summary>
        /// <param name="request">ApiInterfaceRequest Object</param>
        private ApiInterfaceResponse OnScreenStatusChangedTrigger(ApiInterfaceRequest request)
        {
            LuggageLogisticsServiceReply luggageLogisticsResponse = null;
            int verificationState = 0;

            // Denied and Regular both map to state 1, meaning a verdict has been given.
            // Secondary maps to 2. Any other status is sent as 0 (unknown), not rejected.
            if ((request.Passenger.ScreeningStatus == PassengerScreenStatus.Denied) ||
                (request.Passenger.ScreeningStatus == PassengerScreenStatus.Regular))
            {
                verificationState = 1;
            }
            else if (request.Passenger.ScreeningStatus == PassengerScreenStatus.Secondary)
            {
                verificationState = 2;
            }
            else
            {
                verificationState = 0; // Unknown
            }

            Logger.Log(LoggerLevel.Debug, string.Format("Processing OnScreenStatusChangedTrigger of Luggage Logistics messaging interface." + Environment.NewLine +
                "Flight: {0}{1} {2:ddMMM} ({3}-{4})" + Environment.NewLine +
                "Last Name: {5},  Security No: {6},  Verification State: {7}", request.Flight.CarrierCode, request.Flight.FlightNo,
                    request.Flight.ScheduledDepartureTime, request.Flight.OriginIATA, request.Flight.DestinationIATA,
                        request.Passenger.LastName, request.Passenger.SecurityNo.ToNullSafeInt(), verificationState));

            // Unlike the other two triggers, this call also passes the destination airport. The
            // verificationState computed above is sent as a plain int.
            luggageLogisticsResponse = CreateLuggageLogisticsServiceProxy(true).UpdatePaxDocVerification(
                request.ApiInterface.Username, request.ApiInterface.Password, string.Format("{0}{1}", request.Flight.CarrierCode, request.Flight.FlightNo),
                string.Format("{0:ddMMM}", request.Flight.ScheduledDepartureTime), request.Flight.OriginIATA, request.Flight.DestinationIATA,
                    request.Passenger.SecurityNo.ToNullSafeInt(), verificationState);

            return TranslateLuggageLogisticsResponse(request, luggageLogisticsResponse);
        }

        private ApiInterfaceResponse TranslateLuggageLogisticsResponse(ApiInterfaceRequest request, LuggageLogisticsServiceReply response)
        {
            ApiInterfaceResponse apiInterfaceResponse = new ApiInterfaceResponse(request.ApiInterface, request.ActionType);

            Logger.Log(LoggerLevel.Debug, string.Format("Translating a response (code: {0}) from Luggage Luggage Logistics messaging interface.", response.ResponseCode));

            // A missing or non-numeric code becomes 0 through ToNullSafeInt and so reads as
            // Success. Any other unlisted code falls to the default branch, giving GenericError
            // with no fixed message. Codes 5 and 6 both map to ObjectNotFoundError and differ only
            // in the message text.
            switch (response.ResponseCode.ToNullSafeInt())
            {
                case 0:           // Success
                    apiInterfaceResponse.Status = ApiInterfaceResponseStatus.Success;
                    break;
                case 1:           // Authentication Failure
                    apiInterfaceResponse.Status = ApiInterfaceResponseStatus.UserAuthenticationError;
                    apiInterfaceResponse.Message = "Authentication Failure – Check Username / Password.";
                    break;
                case 2:           // Invalid Parameters
                    apiInterfaceResponse.Status = ApiInterfaceResponseStatus.InvalidArgumentError;
                    apiInterfaceResponse.Message = "Invalid Parameters – One of the provided parameters is invalid, most likely format issue.";
                    break;
                case 3:           // Temporary Error
                    apiInterfaceResponse.Status = ApiInterfaceResponseStatus.TemporaryError;
                    apiInterfaceResponse.Message = "Temporary Error – System is currently unable to access the request, please store the request and resend in a few minutes, ensuring to maintain original ordering.";
                    break;
                case 4:           // Permanent Error
                    apiInterfaceResponse.Status = ApiInterfaceResponseStatus.PermanentError;
                    apiInterfaceResponse.Message = "Permanent Error - An unexpected error has occurred.";
                    break;
                case 5:           // Passenger does not exist
                    apiInterfaceResponse.Status = ApiInterfaceResponseStatus.ObjectNotFoundError;
                    apiInterfaceResponse.Message = "Passenger does not exist.";
                    break;
                case 6:           // Flight does not exist
                    apiInterfaceResponse.Status = ApiInterfaceResponseStatus.ObjectNotFoundError;
                    apiInterfaceResponse.Message = "Flight does not exist.";
                    break;
                default:          // Anything else?
                    apiInterfaceResponse.Status = ApiInterfaceResponseStatus.GenericError;
                    break;
            }

            if (!string.IsNullOrEmpty(response.ResponseMessage))
            {
                // A non-empty message from the service always wins, replacing the fixed text set
                // in the switch above. The fixed text only shows when the reply carries no message
                // of its own.
                apiInterfaceResponse.Message = response.ResponseMessage;
            }

            return apiInterfaceResponse;
        }

        #endregion
    }
}
