/*
 * Holds store service settings; AlStoreClient requires a non-empty Url.
 */
namespace RALNOZA.Store.Client
{
    public class AlStoreServiceSettings
    {
        public string Url { get; set; }
        public string ServiceKey { get; set; }

    }
}
