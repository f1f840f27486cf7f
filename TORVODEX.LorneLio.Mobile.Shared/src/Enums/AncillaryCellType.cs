/*
 * Names four cell kinds: open and closed headers, line items, bottom line.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Enums
{
    public enum AncillaryCellType
    {
        OpenHeader,
        ClosedHeader,
        LineItem,
        BottomLineItem
    }
}
