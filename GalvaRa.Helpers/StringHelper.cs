using System.Web;

namespace GalvaRa.Helpers
{
    /// <summary>
    /// Thin wrapper over System.Web URL encoding.
    /// </summary>
    public class StringHelper
    {

        //
        // Summary:
        //     Encodes a URL string.
        //
        // Parameters:
        //   s:
        //     The text to encode.
        public static string URLEncode(string s)
        {
            // Spaces become "+", not "%20".
            return System.Web.HttpUtility.UrlEncode(s);
        }


    }
}
