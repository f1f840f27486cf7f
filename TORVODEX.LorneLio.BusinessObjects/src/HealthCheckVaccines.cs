/*
 * Typed list of HealthCheckVaccine objects with nothing beyond BaseObjectList.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class HealthCheckVaccines : BaseObjectList<HealthCheckVaccine>
    {
        public HealthCheckVaccines() { }
    }
}
