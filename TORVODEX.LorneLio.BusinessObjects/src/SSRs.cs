/*
 * Serializable list of SSR entries, adding nothing to BaseObjectList.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class SSRs : BaseObjectList<SSR>
    {
        public SSRs() : base() { }
    }
}
