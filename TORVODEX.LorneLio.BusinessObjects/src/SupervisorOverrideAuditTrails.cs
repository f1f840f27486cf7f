/*
 * Serializable list type for SupervisorOverrideAuditTrail entries that adds nothing to the base
 * BaseObjectList behaviour.
 */
using System;
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class SupervisorOverrideAuditTrails : BaseObjectList<SupervisorOverrideAuditTrail>
    {
        public SupervisorOverrideAuditTrails() : base() { }

    }
}
