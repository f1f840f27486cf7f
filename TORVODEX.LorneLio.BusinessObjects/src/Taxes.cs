/*
 * Serializable list type for Tax objects with only the base list behaviour.
 */
using System;
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class Taxes : BaseObjectList<Tax>
    {
        public Taxes() : base() { }
    }
}
