/*
 * Service levels; UspsGroundAdvantage is the zero value, and the last two split Bpm into presorted
 * and non-presorted.
 */
namespace ManifestBuilder.Enums
{
    public enum ServiceType
    {
        UspsGroundAdvantage,

        UspsPriority,

        UspsParcelSelect,

        UspsPriorityExpress,

        UspsPmod,

        UspsPSLW,

        PreSortBpm,

        NonPreSortBpm
    }
}
