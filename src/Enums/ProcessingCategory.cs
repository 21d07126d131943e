/*
 * Mail processing categories from cards and letters through parcel kinds; Cards is the zero value.
 */
namespace ManifestBuilder.Enums
{
    public enum ProcessingCategory
    {
        Cards,

        Letters,

        Flats,

        MachinableParcel,

        IrregularParcel,

        NonMachinableParcel,

        Catalogs,

        OpenAndDistribute,

        Returns,
    }
}
