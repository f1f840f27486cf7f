/*
 * Plain data holder with auto-properties for a file's path, name, country and type, plus Check and
 * IsImported flags; strings start null and the flags start false.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    public class WatchlistFileImport
    {
        public string Filepath { get; set; }
        public bool Check { get; set; }
        public string Country { get; set; }
        public string Type { get; set; }
        public string Filename { get; set; }
        public bool IsImported { get; set; }

        public WatchlistFileImport()
        {
        }
    }
}
