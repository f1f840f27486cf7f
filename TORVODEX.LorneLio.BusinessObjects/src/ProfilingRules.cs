/*
 * A plain typed list of ProfilingRule objects with no added members.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects;

[Serializable()]
public class ProfilingRules : BaseObjectList<ProfilingRule>
{
    public ProfilingRules()
    {
    }
}
