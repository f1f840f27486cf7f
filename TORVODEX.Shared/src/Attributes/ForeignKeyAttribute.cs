/*
 * Property-only attribute that carries one property name, set by the constructor. The private
 * setter keeps that name fixed afterwards.
 */
using System;

namespace TORVODEX.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ForeignKeyAttribute : Attribute
    {
        public string ForeignKeyPropertyName { get; private set; }

        public ForeignKeyAttribute(string foreignKeyPropertyName)
        {
            ForeignKeyPropertyName = foreignKeyPropertyName;
        }
    }
}
