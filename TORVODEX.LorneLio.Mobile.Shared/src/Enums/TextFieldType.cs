/*
 * Kinds of input field, from countries and dates to health attestation, with Countries as default.
 */
using System;

namespace TORVODEX.LorneLio.Mobile.Shared.Enums
{
    public enum TextFieldType
    {
        Countries,
        Date,
        Gender,
        Month,
        String,
        TravelDocTypes,
        Year,
        HealthStatus,
        HealthCheckAttestation,
    }
}
