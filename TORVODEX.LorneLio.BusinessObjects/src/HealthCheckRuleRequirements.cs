/*
 * Typed list of HealthCheckRuleRequirement objects with no members beyond those of BaseObjectList.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class HealthCheckRuleRequirements : BaseObjectList<HealthCheckRuleRequirement>
    {
        public HealthCheckRuleRequirements() { }
    }
}
