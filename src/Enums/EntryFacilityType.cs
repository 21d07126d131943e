namespace ManifestBuilder.Enums
{
    /// <summary>
    /// See https://postalpro.usps.com/Entry
    /// </summary>
    public enum EntryFacilityType
    {
        /// <summary>
        /// Area distribution center
        /// </summary>
        ADC,

        /// <summary>
        /// Network distribution center
        /// </summary>
        NDC,

        /// <summary>
        /// Sectional center facility
        /// </summary>
        SCF,

        /// <summary>
        /// Destination delivery unit
        /// </summary>
        DDU,
        /// <summary>
        /// Auxiliary service facility
        /// </summary>
        ASF,
        /// <summary>
        /// International service center
        /// </summary>
        ISC
    }
}
