/*
 * A plain Exception subclass named for an invalid scan, adding no fields, so its type is the only
 * thing that separates it from other failures.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Mobile.Shared.Exceptions
{
    [Serializable]
    public class InvalidScanException : Exception
    {
        public InvalidScanException()
        {
        }

        public InvalidScanException(string message) : base(message)
        {
        }

        public InvalidScanException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected InvalidScanException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
