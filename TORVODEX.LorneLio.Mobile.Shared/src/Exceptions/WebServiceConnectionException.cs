/*
 * A plain Exception subclass named for web service connection problems, carrying just a message
 * and optional inner exception, with a serialization constructor for the runtime.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Mobile.Shared.Exceptions
{
    [Serializable]
    public class WebServiceConnectionException : Exception
    {
        public WebServiceConnectionException()
        {
        }

        public WebServiceConnectionException(string message) : base(message)
        {
        }

        public WebServiceConnectionException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected WebServiceConnectionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
