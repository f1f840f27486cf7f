using System;

namespace TORVODEX.Shared.Attributes
{
    /// <summary>
    /// Lacks AttributeUsage, so it may be applied to any target; CustomText stays null unless set.
    /// </summary>
    public class AuditTrailAttribute : Attribute
    {
        private string _customText;// if the audit trail for this column possess special cases
        
        public AuditTrailAttribute()
        {

        }

        public virtual string CustomText
        {
            get { return _customText; }
            set { _customText = value; }
        }
    }
}
