/*
 * Sends a GET request to the URL and reports the outcome through a bool and two out strings
 * instead of throwing: true with the body in responsedata, or false with a message in
 * errorMessage.
 */
using System;
using System.Net;

namespace GalvaRa.Helpers
{
    public class HttpHelper
    {

        public static bool httpRequest(string url, out string responsedata, out string errorMessage)
        {
            errorMessage = "";
            responsedata = "";

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.UserAgent = "Ozeki/C#-http-client";

                // GetResponse throws WebException for error statuses such as 404, so those reach
                // the catch; the else branch only sees other non-200 codes.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        System.IO.StreamReader myReader = new System.IO.StreamReader(response.GetResponseStream());
                        responsedata = myReader.ReadToEnd();
                        myReader.Close();

                        return true;
                    }
                    else
                    {
                        errorMessage = "HTTP response status was not 200 OK.";
                        return false;
                    }
                }
            }
            catch(Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
        }


    }
}
