/*
 * Property-only attribute that carries one name string. The constructor sets the string and it is
 * then read-only. Null or empty names are stored as given, without checks.
 */
using System;

namespace TORVODEX.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class AffiliatePropertyAttribute : Attribute
    {
        private string affiliatePropertyName;

        public string AffiliatePropertyName
        {
            get
            {
                return this.affiliatePropertyName;
            }
        }
     

        public AffiliatePropertyAttribute(string affiliatePropertyName)
        {
            this.affiliatePropertyName = affiliatePropertyName;
        }
    }
}
