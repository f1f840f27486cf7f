/*
 * Typed list of HealthCheckVaccinationExemption objects that adds nothing to BaseObjectList.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class HealthCheckVaccinationExemptions : BaseObjectList<HealthCheckVaccinationExemption>
    {
        public HealthCheckVaccinationExemptions() { }
    }
}
