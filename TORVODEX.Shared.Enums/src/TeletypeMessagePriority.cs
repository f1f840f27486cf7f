namespace TORVODEX.Shared.Enums
{
    /// <summary>
    /// Descriptions are two-letter priority codes, not the member names.
    /// </summary>
    public enum TeletypeMessagePriority
    {
        /// <summary>
        /// Low
        /// </summary>
        [EnumDescription("QD")]
        Low = 0,
        /// <summary>
        /// Normal
        /// </summary>
        [EnumDescription("QK")]
        Normal = 1,
        /// <summary>
        /// Standard
        /// </summary>
        [EnumDescription("QP")]
        Standard = 2,
        /// <summary>
        /// High
        /// </summary>
        [EnumDescription("QU")]
        High = 3
    }
}
