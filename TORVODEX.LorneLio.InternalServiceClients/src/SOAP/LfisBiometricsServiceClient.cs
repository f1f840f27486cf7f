/*
 * Sends passenger face photos to the LFIS biometrics service through a proxy created for the
 * environment alone, with no credentials. SetBiometricEnrollmentTemplates converts business-object
 * passengers into PassengerBiometric records before sending them. The other methods forward
 * directly to the proxy.
 */
using System;
using System.Collections.Generic;

using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Factories;

namespace TORVODEX.LorneLio.InternalServiceClients.SOAP
{
    #region - Public Classes -

    public class LfisBiometricsServiceClient
    {
        #region - Instance Variables -

        /// <summary>
        /// Held per instance and set by the constructor.
        /// </summary>
        private ILfisService _serviceProxy = null;

        #endregion

        #region - Public Constructors -

        public LfisBiometricsServiceClient(DeploymentEnvironment environment)
            : base()
        {
            _serviceProxy = LfisServiceFactory.Instance.CreateServiceProxy(environment);
        }

        #endregion

        #region - Public Methods -

        public bool IsServiceAvailable()
        {
            return _serviceProxy.IsServiceAvailable();
        }
        public void SetFacePhoto(Byte[] facePhoto)
        {
            _serviceProxy.SetFacePhoto(facePhoto);
        }
        /// <summary>
        /// Passengers without a FacePhoto are left out, but the list is still sent even if that
        /// leaves it empty. Example: three passengers, one with a null photo, give a list of two
        /// entries. A null or empty collection sends nothing at all.
        /// </summary>
        public void SetBiometricEnrollmentTemplates(BusinessObjects.Passengers passengers)
        {
            List<PassengerBiometric> biometricData = null;
            PassengerBiometric biometricInfo = null;

            if (passengers != null && passengers.Count > 0)
            {
                biometricData = new List<PassengerBiometric>();

                foreach (BusinessObjects.Passenger passenger in passengers)
                {
                    if (passenger.FacePhoto != null)
                    {
                        // A new object per passenger keeps each list entry separate, even though
                        // the variable is reused across iterations.
                        biometricInfo = new PassengerBiometric();

                        biometricInfo.LastName = passenger.LastName;
                        biometricInfo.FirstName = passenger.FirstName;
                        biometricInfo.SeatNo = passenger.Seat;
                        biometricInfo.FacePhoto = passenger.FacePhoto;

                        biometricData.Add(biometricInfo);
                    }
                }

                _serviceProxy.SetBiometricEnrollmentTemplates(biometricData);
            }
        }

        #endregion
    }

    #endregion
}
