/*
 * A stateless Exception subclass named for Grabba processing, caught by its type alone, with
 * message, inner-exception and serialization constructors matching the other exception types here.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Mobile.Shared.Exceptions
{
    [Serializable]
    public class GrabbaProcessingException : Exception
    {
        public GrabbaProcessingException()
        {
        }

        public GrabbaProcessingException(string message) : base(message)
        {
        }

        public GrabbaProcessingException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected GrabbaProcessingException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
