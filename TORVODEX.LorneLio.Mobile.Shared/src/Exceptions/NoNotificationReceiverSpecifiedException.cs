/*
 * Exception subclass named for a missing notification receiver; it adds nothing beyond the base
 * class and provides the standard four constructors, including the protected one used when
 * deserializing.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Mobile.Shared.Exceptions
{
    [Serializable]
    public class NoNotificationReceiverSpecifiedException : Exception
    {
        public NoNotificationReceiverSpecifiedException()
        {
        }

        public NoNotificationReceiverSpecifiedException(string message) : base(message)
        {
        }

        public NoNotificationReceiverSpecifiedException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected NoNotificationReceiverSpecifiedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
