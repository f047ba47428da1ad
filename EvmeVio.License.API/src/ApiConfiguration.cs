/*
 * Holds the process-wide base URL that every WebRequest joins with its endpoint path.
 */
namespace EvmeVio.License.API
{
    public class ApiConfiguration
    {

        public static string BaseUrl 
        {
            get
            {
                return _baseUrl;
            }
            set
            {
                _baseUrl = value;
            }
        }

        #region Helpers

        internal static string BuildUrl(string path)
        {
            // The path is appended after one added slash, and neither side is trimmed.
            return string.Format("{0}/{1}", BaseUrl, path);
        }

        #endregion

        #region Private Fields

        private static string _baseUrl = "https://license-server.example/";

        #endregion
    }
}
