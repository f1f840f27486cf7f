/*
 * Bag count and bag weight, each held as a 32-bit integer.
 */
namespace TORVODEX.LorneLio.DTOs.BRS
{
    public class BagLoad
    {
        public int BagsCount { get; set; }
        public int BagsWeight { get; set; }
    }
}
