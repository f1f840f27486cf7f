/*
 * A plain Exception subclass named for login failures, with no extra fields; callers distinguish
 * it only by type and read details from its message.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Mobile.Shared.Exceptions
{
    [Serializable]
    public class LorneLioLoginException : Exception
    {
        public LorneLioLoginException()
        {
        }

        public LorneLioLoginException(string message) : base(message)
        {
        }

        public LorneLioLoginException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected LorneLioLoginException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
