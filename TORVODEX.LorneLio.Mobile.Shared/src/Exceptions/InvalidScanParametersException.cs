/*
 * Exception subclass named for invalid scan parameters, adding no state of its own and offering
 * the default, message, inner-exception and serialization constructors.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Mobile.Shared.Exceptions
{
    [Serializable]
    public class InvalidScanParametersException : Exception
    {
        public InvalidScanParametersException()
        {
        }

        public InvalidScanParametersException(string message) : base(message)
        {
        }

        public InvalidScanParametersException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected InvalidScanParametersException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
