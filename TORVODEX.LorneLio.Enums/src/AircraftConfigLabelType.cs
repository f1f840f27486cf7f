/*
 * Kind of aircraft configuration entry, Row or Label, with NotSet at 0.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum AircraftConfigLabelType
    {
        NotSet = 0,
        Row = 1,
        Label = 2
    }
}
