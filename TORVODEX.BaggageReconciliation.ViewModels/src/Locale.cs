/*
 * Describes a selectable locale by culture, country and language, with image bytes.
 */
namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class Locale
    {
        public string Culture { get; set; }
        public string Country { get; set; }
        public string Language { get; set; }
        public byte[] Image { get; set; }
    }
}
