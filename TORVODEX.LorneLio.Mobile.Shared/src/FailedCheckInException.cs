/*
 * Exception subclass named for a failed check-in, declared in the root Shared namespace and adding
 * no state beyond the base message and inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Mobile.Shared
{
    [Serializable]
    public class FailedCheckInException : Exception
    {
        public FailedCheckInException()
        {
        }

        public FailedCheckInException(string message) : base(message)
        {
        }

        public FailedCheckInException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected FailedCheckInException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
