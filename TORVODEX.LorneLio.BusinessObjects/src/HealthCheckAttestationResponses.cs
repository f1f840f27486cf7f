/*
 * Collection type for HealthCheckAttestationResponse items, adding nothing to its base list.
 */
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class HealthCheckAttestationResponses : TORVODEX.Shared.BOs.BaseObjectList<HealthCheckAttestationResponse>
    {
        public HealthCheckAttestationResponses() { }
    }
}
