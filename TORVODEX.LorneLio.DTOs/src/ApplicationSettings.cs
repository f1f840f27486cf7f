/*
 * Application-wide flags, stored in the context through ContextHelper.ApplicationSettings.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ApplicationSettings
    {
        public bool IsAutoWatchlistVetEnvironment { get; set; }
    }
}
