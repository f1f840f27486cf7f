namespace TORVODEX.Shared.PCM
{
    using TORVODEX.Shared.Enums;

    /// <summary>
    /// Values are explicit and not contiguous, so keep each number when renaming or adding members.
    /// Casting an unlisted number gives an undefined value without any error, so Enum.IsDefined is
    /// needed to tell.
    /// </summary>
    public enum VaccinationCodes
    {
        /// <summary>
        /// Moderna COVID-19 Vaccine
        /// </summary>
        [EnumDescription("Moderna COVID-19 Vaccine")]
        Moderna = 207,

        /// <summary>
        /// Pfizer-BioNTech COVID-19 Vaccine
        /// </summary>
        [EnumDescription("Pfizer-BioNTech COVID-19 Vaccine")]
        Pfizer = 208,

        /// <summary>
        /// AstraZeneca COVID-19 Vaccine
        /// </summary>
        [EnumDescription("AstraZeneca COVID-19 Vaccine")]
        AstraZeneca = 210,

        /// <summary>
        /// Janssen (J&amp;J) COVID-19 Vaccine
        /// </summary>
        [EnumDescription("Janssen (J&J) COVID-19 Vaccine")]
        Janssen = 212,

        /// <summary>
        /// COVAXIN (Bharat) COVID-19 Vaccine
        /// </summary>
        [EnumDescription("COVAXIN (Bharat) COVID-19 Vaccine")]
        BharatBiotec = 502,

        /// <summary>
        /// Sinopharm (BIBP) COVID-19 Vaccine
        /// </summary>
        [EnumDescription("Sinopharm (BIBP) COVID-19 Vaccine")]
        Sinopharm = 510,

        /// <summary>
        /// Coronavac (Sinovac) COVID-19 Vaccine
        /// </summary>
        [EnumDescription("Coronavac (Sinovac) COVID-19 Vaccine")]
        Sinovac = 511,
    }

    /// <summary>
    /// NotSet is 0, the default, and means no error. Later members are numbered by position, so
    /// inserting one shifts every value after it.
    /// </summary>
    public enum SmartHealthCardValidationError
    {
        /// <summary>
        /// No validation errors
        /// </summary>
        [EnumDescription("No validation errors")]
        NotSet,

        /// <summary>
        /// Invalid name
        /// </summary>
        [EnumDescription("Invalid name")]
        InvalidName,

        /// <summary>
        /// Invalid date of birth
        /// </summary>
        [EnumDescription("Invalid date of birth")]
        InvalidDOB,

        /// <summary>
        /// Invalid vaccinations
        /// </summary>
        [EnumDescription("Invalid vaccinations")]
        InvalidVaccinations,

        /// <summary>
        /// Invalid issuer
        /// </summary>
        [EnumDescription("Invalid issuer")]
        InvalidIssuer
    }
}
