/*
 * Exception subclass named for an invalid ancillary payment type; it carries only the base message
 * and inner exception, and the protected constructor rebuilds it from SerializationInfo.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Mobile.Shared.Exceptions
{
    [Serializable]
    public class InvalidAncillaryPaymentTypeException : Exception
    {
        public InvalidAncillaryPaymentTypeException()
        {
        }

        public InvalidAncillaryPaymentTypeException(string message) : base(message)
        {
        }

        public InvalidAncillaryPaymentTypeException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected InvalidAncillaryPaymentTypeException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
