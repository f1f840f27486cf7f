/*
 * A plain Exception subclass named for bootstrapping that adds no state, so callers tell it apart
 * only by type; it has the usual four constructors, including the protected serialization one.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Mobile.Shared.Exceptions
{
    [Serializable]
    public class BootstrappingException : Exception
    {
        public BootstrappingException()
        {
        }

        public BootstrappingException(string message) : base(message)
        {
        }

        public BootstrappingException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected BootstrappingException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
