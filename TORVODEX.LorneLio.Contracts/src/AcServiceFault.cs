using System.Runtime.Serialization;
using System.ServiceModel;

namespace TORVODEX.LorneLio.Contracts
{
    [DataContract]
    public abstract class AcServiceFault
    {
        /// <summary>
        /// The reason is held here rather than passed up, so a subclass can carry it into
        /// FaultException without sending it as a data member.
        /// </summary>
        private FaultReason _reason;

        public AcServiceFault(string reasonText)
        {
            _reason = new FaultReason(new FaultReasonText(reasonText));
        }

        /// <summary>
        /// Override of the ToString method to provide information from the fault.
        /// </summary>
        /// <returns>The string representation of the Fault</returns>
        public override string ToString()
        {
            if (Reason != null)
            {
                return Reason.ToString();
            }
            else return string.Empty;
        }

        /// <summary>
        /// A helper method to throw the fault exception containing the fault provided.
        /// </summary>
        /// <typeparam name="TFault">The type of fault being thrown</typeparam>
        /// <param name="fault">The fault containing the information</param>
        public static void Throw<TFault>(TFault fault) where TFault : AcServiceFault
        {
            // The fault code is left to the default and the action is an empty string; clients can
            // tell faults apart only by the detail type TFault and the reason text.
            throw new FaultException<TFault>(fault, fault.Reason, null, string.Empty);
        }

        public FaultReason Reason
        {
            get { return _reason; }
            // A settable reason lets a handler replace the text after construction; ToString then
            // returns an empty string if it is set to null.
            set { _reason = value; }
        }
    }
}
