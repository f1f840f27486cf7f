/*
 * Pairs one BagLoad with the breakdown category it is counted under.
 */
namespace TORVODEX.LorneLio.DTOs.BRS
{
    public class BagLoadBreakdownItem
    {
        public BagLoadBreakdownCategory BagLoadCategory { get; set; }
        public BagLoad BagLoad { get; set; }
    }
}
