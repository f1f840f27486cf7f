/*
 * Serializable typed list of SsrCategory items; everything beyond the constructor comes from
 * BaseObjectList.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class SsrCategories : BaseObjectList<SsrCategory>
    {
        public SsrCategories() : base() { }
    }
}
