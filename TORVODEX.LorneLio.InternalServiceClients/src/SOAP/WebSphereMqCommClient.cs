/*
 * Wraps the WCF MQ comms service behind plain methods that return result objects instead of
 * throwing. Each public method builds or forwards a request, gets a proxy from the factory for
 * production or test, copies the reply into a caller-facing response, and turns exceptions into an
 * error status plus a log entry. The class keeps no fields, so calls share no state.
 * ProcessApisMessage and ProcessPnrMessage blank the caller's EdifactMessage when they finish,
 * whether they succeed or fail, so callers must read that text before calling.
 */
using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Factories;
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.Shared;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.InternalServiceClients.SOAP
{
    /// <summary>
    /// Has no fields and no constructor logic; each method gets its own proxy from the factory, so
    /// one instance can be used for any mix of calls.
    /// </summary>
    public class WebSphereMqCommClient
    {
        #region Private Methods

        /// <summary>
        /// Create an instance of current WebSphereMqComm object.
        /// </summary>
        /// <returns>WebSphereMqComm object</returns>
        private IWebSphereMqCommService CreateMqServiceProxy(bool isProductionEnvironment)
        {
            // true selects DeploymentEnvironment.Production and false selects Test.
            // ProcessMqMessage always passes true, whatever environment the request came from.
            return MqCommServiceFactory.Instance.CreateServiceProxy(isProductionEnvironment ? DeploymentEnvironment.Production : DeploymentEnvironment.Test);
        }

        #endregion

        #region API Methods

        /// <summary>
        /// Process APIS (PAXLST) message for Credential vetting and TRES ports using the MQ comms service.
        /// </summary>
        /// <param name="paxlstRequest">PaxlstRequest object</param>
        /// <param name="mqAuthenticationToken">AuthenticationToken object</param>
        /// <returns>CusresResponse object</returns>
        public CusresResponse ProcessApisMessage(PaxlstRequest paxlstRequest, AuthenticationToken mqAuthenticationToken)
        {
            ApisMessageRequest mqServiceRequest = null;
            ApisMessageReply mqServiceResponse = null;
            CusresInfo cusresInfo = null;
            // Created before the try so every catch block can set Result and Errors on it; it
            // takes CountryEntity from the request, so even a failed call reports its country.
            CusresResponse cusresResponse = new CusresResponse(paxlstRequest.CountryEntity);

            try
            {
                // The service gets a new ApisMessageRequest with the listed fields copied across,
                // not the PaxlstRequest itself.
                mqServiceRequest = new ApisMessageRequest();
                mqServiceRequest.CountryEntity = paxlstRequest.CountryEntity;
                mqServiceRequest.CarrierCode = paxlstRequest.CarrierCode;
                mqServiceRequest.IsPreVet = paxlstRequest.IsPreVet;
                mqServiceRequest.HoursToDeparture = paxlstRequest.HoursToDeparture;
                mqServiceRequest.Message = paxlstRequest.EdifactMessage;
                mqServiceRequest.IsProductionEnvironment = paxlstRequest.IsProductionEnvironment;
                mqServiceRequest.IsExternal = paxlstRequest.IsExternal;

                // Use the proxy to call our wcf MQ services
                mqServiceResponse = CreateMqServiceProxy(paxlstRequest.IsProductionEnvironment).ProcessApisMessage(mqAuthenticationToken, mqServiceRequest);

                // A null reply raises no error: no status is added and Result stays at whatever
                // the CusresResponse constructor gave it, neither OK nor Error from this method.
                if (mqServiceResponse != null)
                {
                    // Adds one CusresInfo per CusresResult, in reply order. If CusresResults were
                    // null, the foreach would throw NullReferenceException, which the general
                    // catch turns into Error with the connect message.
                    foreach (CusresResult result in mqServiceResponse.CusresResults)
                    {
                        cusresInfo = new CusresInfo();
                        cusresInfo.CountryEntity = mqServiceResponse.CountryEntity; // might be affected by PreVetted flag
                        cusresInfo.UID = result.UID;
                        cusresInfo.PNR = result.PNR;
                        cusresInfo.VettingResponseCode = result.VettingResponseCode;
                        cusresInfo.TravelDocResponseCode = result.TravelDocResponseCode;
                        cusresInfo.Instructions = result.Instructions;

                        cusresResponse.CusresStatuses.Add(cusresInfo);
                    }

                    cusresResponse.CusresMessage = mqServiceResponse.Message;
                    // Saves the EDIFACT text on the response before the finally block blanks the
                    // request field. The finally block gives the field a new empty string and does
                    // not change this string, so the saved copy keeps its content. It is set only
                    // on this success path.
                    cusresResponse.PaxlstMessage = paxlstRequest.EdifactMessage;
                    cusresResponse.Result = Shared.Enums.Result.OK;
                }
            }
            catch (TimeoutException ex)
            {
                // A timeout sets Result to Error but leaves Errors unset, unlike the other failure
                // branches.
                cusresResponse.Result = Shared.Enums.Result.Error;

                Logger.Log(LoggerLevel.Error, "Timeout processing iAPI message via MQ comms.", ex);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                cusresResponse.Result = Shared.Enums.Result.Error;

                // This is a case-sensitive substring test on the fault text. Any other fault
                // wording gets the generic connect message.
                if (ex.Message.Contains("unauthorized user"))
                {
                    cusresResponse.Errors = "Unauthorized user for iAPI processing." + Environment.NewLine + "Please contact LorneLio support team.";
                }
                else
                {
                    cusresResponse.Errors = "Failed to connect to iAPI service.";
                }

                Logger.Log(LoggerLevel.Error, "Fault Exception thrown when processing iAPI message.", ex);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // Only communication failures that are not faults get here, because FaultException
                // derives from CommunicationException and is caught first.
                cusresResponse.Result = Shared.Enums.Result.Error;

                cusresResponse.Errors = "Failed to connect to iAPI service.";

                Logger.Log(LoggerLevel.Error, "Communication Exception thrown when processing iAPI message.", ex);
            }
            catch (Exception ex)
            {
                cusresResponse.Result = Shared.Enums.Result.Error;

                cusresResponse.Errors = "Failed to connect to iAPI service.";

                Logger.Log(LoggerLevel.Error, "Failed to process iAPI message via MQ comms.", ex);
            }
            finally
            {
                // Runs after success and after every caught failure, so the caller's request never
                // keeps the message text once this returns.
                paxlstRequest.EdifactMessage = string.Empty;
            }

            return cusresResponse;
        }

        /// <summary>
        /// Process APIS "Flight CUSRES" request for Credential vetting and TRES ports using the MQ comms service.
        /// </summary>
        /// <param name="request">ApisMessageRequest object</param>
        /// <param name="mqAuthenticationToken">AuthenticationToken object</param>
        /// <returns>CusresResponse object</returns>
        public CusresResponse GetFlightCusresResults(ApisMessageRequest request, AuthenticationToken mqAuthenticationToken)
        {
            ApisMessageReply apiMessageResult = null;
            CusresInfo cusaResult = null;
            // The caller's ApisMessageRequest goes to the service unchanged. Only CusresStatuses
            // and Result are filled; CusresMessage and PaxlstMessage are left unset.
            CusresResponse cusresResponse = new CusresResponse(request.CountryEntity);

            // A single general catch covers timeouts, faults and communication failures alike, so
            // every failure gets the same Errors text.
            try
            {
                // Use the proxy to call our wcf MQ services
                apiMessageResult = CreateMqServiceProxy(request.IsProductionEnvironment).GetFlightCusresResults(mqAuthenticationToken, request);

                if (apiMessageResult != null)
                {
                    foreach (CusresResult result in apiMessageResult.CusresResults)
                    {
                        cusaResult = new CusresInfo();
                        cusaResult.CountryEntity = apiMessageResult.CountryEntity;
                        cusaResult.UID = result.UID;
                        cusaResult.PNR = result.PNR;
                        cusaResult.VettingResponseCode = result.VettingResponseCode;
                        cusaResult.TravelDocResponseCode = result.TravelDocResponseCode;
                        cusaResult.Instructions = result.Instructions;

                        cusresResponse.CusresStatuses.Add(cusaResult);
                    }

                    cusresResponse.Result = Shared.Enums.Result.OK;
                }
            }
            catch (Exception ex)
            {
                cusresResponse.Result = Shared.Enums.Result.Error;

                cusresResponse.Errors = "Failed to connect to iAPI service.";

                Logger.Log(LoggerLevel.Error, "Failed to process iAPI message via MQ comms.", ex);
            }

            return cusresResponse;
        }

        /// <summary>
        /// Process Australian Viewer request for Credential vetting and TRES ports using the MQ comms service.
        /// </summary>
        /// <param name="pnr">PNR</param>
        /// <param name="isProductionEnvironment">true = Production; false = Test</param>
        /// <returns>UnsolicitedMessageResult object</returns>
        public UnsolicitedMessageResult GetUnsolicitedMessageByRecordLocator(string pnr, string uid, bool isProductionEnvironment)
        {
            // Returns null both when the call fails and when the service itself returns null; the
            // caller cannot tell these apart except through the log.
            UnsolicitedMessageResult apiServiceResult = null;

            try
            {
                // Use the proxy to call our wcf MQ services
                apiServiceResult = CreateMqServiceProxy(isProductionEnvironment).GetUnsolicitedMessageByRecordLocator(pnr, uid);
            }
            catch (Exception ex)
            {
                // Only logs the error. Nothing is returned to tell the caller what went wrong.
                Logger.Log(LoggerLevel.Error, "Failed to process iAPI message via MQ comms.", ex);
            }

            return apiServiceResult;
        }

        #endregion

        #region PNRGOV Methods

        /// <summary>
        /// Process standard PNRGOV message using the MQ comms service.
        /// </summary>
        /// <param name="pnrGovRequest">PaxlstRequest object</param>
        /// <param name="mqAuthenticationToken">AuthenticationToken object</param>
        /// <returns>CusresResponse object</returns>
        public CusresResponse ProcessPnrMessage(PaxlstRequest pnrGovRequest, AuthenticationToken mqAuthenticationToken)
        {
            PnrMessageRequest mqServiceRequest = null;
            PnrMessageReply mqServiceResponse = null;
            CusresInfo cusresInfo = null;
            // Works like ProcessApisMessage, but it copies fewer fields and expects a single
            // result instead of a list.
            CusresResponse cusresResponse = new CusresResponse(pnrGovRequest.CountryEntity);

            try
            {
                // Only the country, carrier, message and environment are copied; IsPreVet,
                // HoursToDeparture and IsExternal from the PaxlstRequest are not sent.
                mqServiceRequest = new PnrMessageRequest();
                
                mqServiceRequest.CountryEntity = pnrGovRequest.CountryEntity;
                mqServiceRequest.CarrierCode = pnrGovRequest.CarrierCode;
                mqServiceRequest.Message = pnrGovRequest.EdifactMessage;
                mqServiceRequest.IsProductionEnvironment = pnrGovRequest.IsProductionEnvironment;

                // Use the proxy to call our wcf MQ services
                IWebSphereMqCommService webSphereMqComm = CreateMqServiceProxy(pnrGovRequest.IsProductionEnvironment);
                // Logs which environment the proxy was created for, from the same flag passed to
                // CreateMqServiceProxy.
                Logger.Log(LoggerLevel.Debug, string.Format("Processing PNR.GOV message via {0} MQ environment...",(mqServiceRequest.IsProductionEnvironment ? "production" : "test")));
                mqServiceResponse = webSphereMqComm.ProcessPnrMessage(mqAuthenticationToken, mqServiceRequest);

                if (mqServiceResponse != null)
                {
                    // What this logs depends on how the reply type overrides ToString, if it does.
                    Logger.Log(LoggerLevel.Debug, string.Format("Received PNR.GOV message response" + Environment.NewLine +
                        "{0}", mqServiceResponse.ToString()));

                    // Only ONE response for PnrMessage processing
                    cusresInfo = new CusresInfo();
                    // The single status is built from fields on the reply itself, with no UID or
                    // PNR, because the PNR reply carries one verdict instead of per-passenger
                    // results.
                    cusresInfo.CountryEntity = mqServiceResponse.CountryEntity;
                    cusresInfo.VettingResponseCode = mqServiceResponse.VettingResponseCode;
                    cusresInfo.Instructions = mqServiceResponse.Instructions;

                    cusresResponse.CusresStatuses.Add(cusresInfo);

                    cusresResponse.CusresMessage = mqServiceResponse.Message;

                    // PaxlstMessage is not set here, so the blanked request leaves no copy of the
                    // PNR text on the response.
                    cusresResponse.Result = Shared.Enums.Result.OK;
                }
            }
            catch (TimeoutException ex)
            {
                cusresResponse.Result = Shared.Enums.Result.Error;

                Logger.Log(LoggerLevel.Error, "Timeout processing PNR.GOV message via MQ comms.", ex);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                cusresResponse.Result = Shared.Enums.Result.Error;

                if (ex.Message.Contains("unauthorized user"))
                {
                    cusresResponse.Errors = "Unauthorized user for PNR.GOV message processing." + Environment.NewLine + "Please contact LorneLio support team.";
                }
                else
                {
                    cusresResponse.Errors = "Failed to connect to MQ comms service.";
                }

                Logger.Log(LoggerLevel.Error, "Fault Exception thrown when processing PNR.GOV message.", ex);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                cusresResponse.Result = Shared.Enums.Result.Error;

                cusresResponse.Errors = "Failed to connect to MQ comms service.";

                Logger.Log(LoggerLevel.Error, "Communication Exception thrown when processing PNR.GOV message.", ex);
            }
            catch (Exception ex)
            {
                cusresResponse.Result = Shared.Enums.Result.Error;

                cusresResponse.Errors = "Failed to connect to MQ comms service.";

                Logger.Log(LoggerLevel.Error, "Failed to process PNR.GOV message via MQ comms.", ex);
            }
            finally
            {
                // Blanks the caller's message after success or failure, as the APIS method does.
                pnrGovRequest.EdifactMessage = string.Empty;
            }

            return cusresResponse;
        }
        #endregion
        #region MQ Message Processing
        /// <summary>
        /// Process Teletype Message for Movemt, PNL, ADL and HOTAC (forthcoming) messg.
        /// </summary>
        /// <param name="request">MqMessageRequest object.</param>
        /// <returns>MqMessageResponse object.</returns>
        public MqMessageResponse ProcessMqMessage(MqMessageRequest request, AuthenticationToken mqAuthenticationToken)
        {
            MqMessageRequest mqServiceRequest = null;
            // Status stays at the constructor default unless the try completes or a catch sets it
            // to false.
            MqMessageResponse mqResponse = new MqMessageResponse();
            try
            {
                mqServiceRequest = new MqMessageRequest();
                // The database name comes from the ambient context and not from the request, so a
                // caller cannot redirect it.
                mqServiceRequest.DatabaseName = ContextHelper.DatabaseName;
                mqServiceRequest.CarrierCode = request.CarrierCode;
                // A null or empty Sender falls back to the database setting
                // EmailTypeBMessagingSender; a non-empty one is passed as given.
                mqServiceRequest.Sender = string.IsNullOrEmpty(request.Sender) ? ContextHelper.DatabaseSettings.EmailTypeBMessagingSender : request.Sender;
                mqServiceRequest.Recipients = request.Recipients;
                // A null or empty processor name becomes "ARINC"; for example, a request with
                // MqMessageProcessor "" is sent as "ARINC".
                mqServiceRequest.MqMessageProcessor = string.IsNullOrEmpty(request.MqMessageProcessor) ? "ARINC" : request.MqMessageProcessor;
                mqServiceRequest.Message = request.Message;
                mqServiceRequest.Priority = request.Priority;
                mqServiceRequest.IsGovernmentMessage = request.IsGovernmentMessage;

                // Use the proxy to call our wcf MQ services
                CreateMqServiceProxy(true).ProcessTeletypeMessage(mqAuthenticationToken, mqServiceRequest);

                // Means only that the teletype call returned without throwing; the service call
                // returns nothing that is checked here.
                mqResponse.Status = true;
            }
            catch (TimeoutException ex)
            {
                // Only the timeout branch gets its own ErrorMessage. The three catches below share
                // one text, so callers cannot tell those failure kinds apart.
                mqResponse.Status = false;
                mqResponse.ErrorMessage = "Timeout processing message via MQ comms.";

                Logger.Log(LoggerLevel.Error, "Timeout processing MQ Message via MQ comms.", ex);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                // Every fault is reported as a connect failure, with no check for "unauthorized
                // user" as in the APIS and PNR methods.
                mqResponse.Status = false;
                mqResponse.ErrorMessage = "Failed to connect to MQ comms service.";

                Logger.Log(LoggerLevel.Error, "Fault Exception thrown when processing MQ message.", ex);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                mqResponse.Status = false;
                mqResponse.ErrorMessage = "Failed to connect to MQ comms service.";

                Logger.Log(LoggerLevel.Error, "Communication Exception thrown when processing MQ message.", ex);
            }
            catch (Exception ex)
            {
                mqResponse.Status = false;
                mqResponse.ErrorMessage = "Failed to connect to MQ comms service.";

                Logger.Log(LoggerLevel.Error, "Failed to process MQ message via MQ comms.", ex);
            }

            return mqResponse;
        }

        #endregion
    }
}
