/*
 * Sends HTTP requests through WebRequest and returns response bodies as strings or byte arrays,
 * writing failure text into one static errorMessage that GetErrors reads back. The JsonRequest,
 * HttpRequest and pobierzDaneHttp overloads all funnel into DoRequest. GetFromURL and
 * GetBinaryFile issue GETs on their own. The TaltanorApi* methods go through TaltanorApiDoRequest,
 * which adds key and method query parameters and checks for redirects. Timeouts are given in
 * seconds and multiplied by 1000 for WebRequest.Timeout. The generic helpers report failure with
 * an empty string or null, while the TaltanorApi* methods return text starting with "ERROR: ".
 */
using System;
using System.Text;
using System.Net;
using System.IO;

namespace Taltanor.Http
{
    /// <summary>
    /// All state here is static and shared by every caller in the process, so concurrent callers
    /// can overwrite each other's errorMessage before GetErrors reads it.
    /// </summary>
    public static class FWebRequest
    {
        /// <summary>
        /// Codes compared by value in DoRequest and the TaltanorApiDoRequest variants; DoRequest
        /// sends POST whatever the code, and the API methods only treat RequestTypePOST differently
        /// from GET.
        /// </summary>
        public static readonly int RequestTypeGET = 0;
        public static readonly int RequestTypePOST = 1;
        public static readonly int RequestTypePUT = 2;
        public static readonly int RequestTypeJSONRPC = 3;

        /// <summary>
        /// Default timeout in seconds, used by the overloads without a timeout argument and by
        /// GetFromURL; 180 becomes 180000 ms on the request.
        /// </summary>
        static private int ConnectionTimeout = 180;
        /// <summary>
        /// Holds the last failure text. Most public entry points and TaltanorApiDoRequest reset it
        /// to empty.
        /// </summary>
        static private string errorMessage = "";
        /// <summary>
        /// TaltanorApiDoRequest copies both header values onto each request and falls back to the
        /// same literal text if either is empty.
        /// </summary>
        static private string HttRequestHeaderUserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;) like Gecko";
        static private string HttRequestHeaderAccept = "text/html,application/xhtml+xml,application/xml,text/plain;q=0.9,*/*;q=0.8";

        private enum MySecurityProtocolType : int
        {
            Ssl3 = 48,
            Tls = 192,
            Tls11 = 768,
            Tls12 = 3072,
        }

        /// <summary>
        /// Changes the default for all later calls that pass no timeout of their own; Configure(60)
        /// gives a 60000 ms timeout on the next such request.
        /// </summary>
        public static void Configure(int timeout)
        {
            ConnectionTimeout = timeout;
        }

        /// <summary>
        /// Returns whatever the last failing call wrote; a successful GetFromURL or GetBinaryFile
        /// doesn't reset it, so an older message can still be returned.
        /// </summary>
        public static string GetErrors()
        {
            return (errorMessage);
        }

        /// <summary>
        /// Posts danePost as application/json with the default timeout; returns the body, or an
        /// empty string on failure.
        /// </summary>
        public static string JsonRequest(string adres, string danePost)
        {
            errorMessage = "";
            return (DoRequest(adres, danePost, ConnectionTimeout, RequestTypeJSONRPC));
        }

        public static string JsonRequest(string adres, string danePost, int timeout)
        {
            errorMessage = "";
            return (DoRequest(adres, danePost, timeout, RequestTypeJSONRPC));
        }

        
        /// <summary>
        /// Form-encoded POST with a timeout in seconds for this call only.
        /// </summary>
        public static string HttpRequest(string adres, string danePost, int timeout)
        {
            errorMessage = "";
            return (DoRequest(adres, danePost, timeout, RequestTypePOST));
        }

        public static string HttpRequest(string adres, string danePost)
        {
            errorMessage = "";
            return (DoRequest(adres, danePost, ConnectionTimeout, RequestTypePOST));
        }
        
        /// <summary>
        /// Does exactly what the matching HttpRequest overload does: a form POST through DoRequest.
        /// </summary>
        public static string pobierzDaneHttp(string adres, string danePost, int timeout)
        {
            errorMessage = "";
            return (DoRequest(adres, danePost, timeout, RequestTypePOST));
        }

        public static string pobierzDaneHttp(string adres, string danePost)
        {
            errorMessage = "";
            return (DoRequest(adres, danePost, ConnectionTimeout, RequestTypePOST));
        }

        /// <summary>
        /// The method is POST for every request type; only RequestTypeJSONRPC switches the content
        /// type to application/json, so GET or PUT codes still post form data. An empty string
        /// comes back both on failure and for an empty body, so callers tell them apart through
        /// GetErrors.
        /// </summary>
        private static string DoRequest(string adres, string danePost, int timeout, int requestType)
        {
            string stringMethodType = "POST";
            string stringRequestContentType = "application/x-www-form-urlencoded";

            if (requestType == RequestTypeJSONRPC) 
            {
                stringMethodType = "POST";
                stringRequestContentType = "application/json";
            }

            try
            {

                WebRequest request = WebRequest.Create(adres);
                request.Timeout = timeout * 1000;
                request.Method = stringMethodType;
                // ContentLength comes from the UTF-8 byte count, not the character count: "ą" is
                // one character but two bytes. A null danePost makes GetBytes throw, which ends in
                // the catch below.
                byte[] byteArray = Encoding.UTF8.GetBytes(danePost);
                request.ContentType = stringRequestContentType;
                request.ContentLength = byteArray.Length;
                Stream dataStream = request.GetRequestStream();
                dataStream.Write(byteArray, 0, byteArray.Length);
                // Closing the request stream finishes the body before GetResponse is called.
                dataStream.Close();

                // For HTTP, GetResponse throws a WebException on error status codes, so such
                // replies end in the catch and yield an empty string.
                WebResponse response = request.GetResponse();
                dataStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(dataStream);
                string responseFromServer = reader.ReadToEnd();
                response.Close();
                return (responseFromServer);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message + "\r\n" + ex.Data.ToString();
            }

            return ("");
        }

        /// <summary>
        /// Plain GET using the shared ConnectionTimeout; it does not clear errorMessage first.
        /// </summary>
        public static string GetFromURL(string adres)
        {
            string stringMethodType = "GET";

            try
            {
                WebRequest request = WebRequest.Create(adres);
                request.Timeout = ConnectionTimeout * 1000;
                request.Method = stringMethodType;

                WebResponse response = request.GetResponse();
                Stream dataStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(dataStream);
                string responseFromServer = reader.ReadToEnd();
                response.Close();
                return (responseFromServer);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message + "\r\n" + ex.Data.ToString();
            }

            return ("");
        }
        
        /// <summary>
        /// Timeout defaults to 30 seconds rather than ConnectionTimeout. On failure it returns
        /// null, because buffer is only assigned after the whole body has been read.
        /// </summary>
        public static byte[] GetBinaryFile(string adres, int timeout = 30)
        {
            byte[] buffer = null;
            try
            {

                // A non-HTTP address such as a file: URI creates a request that isn't an
                // HttpWebRequest, so the cast throws and the catch records it.
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(adres);
                req.Timeout = timeout * 1000;

                using (Stream stream = ((HttpWebResponse)req.GetResponse()).GetResponseStream())
                {
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        byte[] data = new byte[1024];
                        int sizeRead = 0;
                        
                        // Read may return fewer bytes than asked, so only sizeRead bytes are
                        // copied each pass; a 2500-byte body could arrive as 1024, 1024 and 452
                        // bytes before the 0 that ends the loop.
                        while ((sizeRead = stream.Read(data, 0, data.Length)) > 0)
                            memStream.Write(data, 0, sizeRead);
                        buffer = memStream.ToArray();
                        memStream.Close();
                        memStream.Flush();
                    }

                    stream.Close();
                    stream.Flush();
                }

                return (buffer);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message + "\r\n" + ex.Data.ToString();
            }

            return (buffer);
        }


        private static string TaltanorApiDoRequest(string adres, string apiKey, string method, string paramsString = "", int timeout = 30, int requestType = 0, string postData = "")
        {
            errorMessage = "";
            // ServicePointManager settings are process-wide and stay in force for every later
            // request, not only this one; with Expect100Continue off, a POST sends its body
            // without waiting for a 100 Continue reply.
            System.Net.ServicePointManager.Expect100Continue = false;
            // A null adres throws here, before the try, so the exception reaches the caller. The
            // prefix test is case-sensitive, and the TLS 1.0–1.2 setting stays in place for later
            // requests.
            if (adres.StartsWith("https:")) {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            }
            string stringMethodType = "GET";
            string stringRequestContentType = "text/plain";

            if (requestType == RequestTypePOST)
            {
                stringMethodType = "POST";
                stringRequestContentType = "application/x-www-form-urlencoded";
            }

            try
            {
                // adres must come without its own query string, since "?key=" is always appended.
                adres += "?key=" + apiKey + "&method=" + method;

                if (!paramsString.Equals("")) {
                    adres += "&" + paramsString;
                }

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(adres);
                request.Timeout = timeout * 1000;
                request.Method = stringMethodType;
                if (!HttRequestHeaderUserAgent.Equals("")) {
                    request.UserAgent = HttRequestHeaderUserAgent;
                }
                else {
                    request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;) like Gecko";
                }
                if (!HttRequestHeaderAccept.Equals("")) {
                    request.Accept = HttRequestHeaderAccept;
                }
                else {
                    request.Accept = "text/html,application/xhtml+xml,application/xml,text/plain;q=0.9,*/*;q=0.8";
                }

                Stream dataStream;
                WebResponse response;
                string requestedAdres, responseAdres;
                
                if (requestType == RequestTypePOST)
                {
                    // postData should be ASCII only, for example already form-encoded, because
                    // Encoding.ASCII turns other characters into '?'.
                    byte[] byteArray = Encoding.ASCII.GetBytes(postData);
                    request.ContentType = stringRequestContentType;
                    request.ContentLength = byteArray.Length;
                    dataStream = request.GetRequestStream();
                    dataStream.Write(byteArray, 0, byteArray.Length);
                    dataStream.Close();
                }

                response = request.GetResponse();
                dataStream = response.GetResponseStream();
                // Compares everything before the first '?' in the sent address and in ResponseUri;
                // if they differ, the server redirected, and the caller gets an "ERROR: " text
                // naming both addresses instead of the body. When ResponseUri has no '?', IndexOf
                // gives -1, Substring throws, and the general catch returns an "ERROR: " result.
                requestedAdres = adres.Substring(0, adres.IndexOf("?"));
                responseAdres = response.ResponseUri.AbsoluteUri.Substring(0, response.ResponseUri.AbsoluteUri.IndexOf("?"));
                if (!requestedAdres.Equals(responseAdres))
                {
                    // The response is closed on this early return too, for the same connection
                    // reason given below.
                    response.Close();
                    return (
                        "ERROR: następuje przekierowanie z ustawionego adresu API " +
                        requestedAdres + " na " + responseAdres +
                        "\r\nUstaw właściwy adres API."
                    );
                }

                StreamReader streamReader = new StreamReader(dataStream);
                string responseFromServer = streamReader.ReadToEnd();
                // An unclosed response keeps its connection; after two of them every later request
                // waits until it times out.
                response.Close();
                return (responseFromServer);
            }
            catch (WebException we)
            {
                // Response is null when no reply arrived, for example on a timeout or a name
                // lookup failure, so only the exception message is recorded then.
                if (we.Response != null)
                {
                    using (Stream responseErr = we.Response.GetResponseStream())
                    using (StreamReader errorReader = new StreamReader(responseErr))
                    {
                        // The server's error body comes in front of the exception message.
                        errorMessage += errorReader.ReadToEnd();
                    }
                }
                errorMessage += we.Message;
                // API failures return text starting with "ERROR: " rather than an empty string, so
                // callers of the TaltanorApi* methods must check the prefix, not emptiness.
                return ("ERROR: " + errorMessage);
            }
            catch (Exception ex)
            {
                // Catches non-network failures, such as a null paramsString failing at Equals or a
                // malformed address failing in WebRequest.Create.
                errorMessage = ex.Message + "\r\n" + ex.Data.ToString();
                return ("ERROR: " + errorMessage);
            }
        }


        
        /// <summary>
        /// Builds the same address and makes the same redirect check as TaltanorApiDoRequest.
        /// Unlike it, it does not reset errorMessage or set SecurityProtocol, it sets a content
        /// type on GETs too, and it sends the agent text in a header named "UserAgent". On a
        /// WebException it records only the message and not the server's body.
        /// </summary>
        private static string TaltanorApiDoRequest3(string adres, string apiKey, string method, string paramsString = "", int timeout = 30, int requestType = 0, string postData = "")
        {
            System.Net.ServicePointManager.Expect100Continue = false;
            string stringMethodType = "GET";
            string stringRequestContentType = "text/plain";

            if (requestType == RequestTypePOST)
            {
                stringMethodType = "POST";
                stringRequestContentType = "application/x-www-form-urlencoded";
            }

            try
            {
                adres += "?key=" + apiKey + "&method=" + method;

                if (!paramsString.Equals(""))
                {
                    adres += "&" + paramsString;
                }

                WebRequest request = System.Net.WebRequest.Create(adres);
                request.Timeout = timeout * 1000;
                request.Method = stringMethodType;

                Stream dataStream;
                WebResponse response;
                string requestedAdres, responseAdres;

                if (requestType == RequestTypePOST)
                {
                    byte[] byteArray = Encoding.ASCII.GetBytes(postData);
                    request.ContentType = stringRequestContentType;
                    request.ContentLength = byteArray.Length;
                    dataStream = request.GetRequestStream();
                    dataStream.Write(byteArray, 0, byteArray.Length);
                    dataStream.Close();
                }
                else
                {
                    request.ContentType = stringRequestContentType;
                }

                request.Headers["UserAgent"] = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                response = request.GetResponse();
                dataStream = response.GetResponseStream();
                requestedAdres = adres.Substring(0, adres.IndexOf("?"));
                responseAdres = response.ResponseUri.AbsoluteUri.Substring(0, response.ResponseUri.AbsoluteUri.IndexOf("?"));
                if (!requestedAdres.Equals(responseAdres))
                {
                    return (
                        "ERROR: następuje przekierowanie z ustawionego adresu API " +
                        requestedAdres + " na " + responseAdres +
                        "\r\nUstaw właściwy adres API."
                    );
                }

                StreamReader streamReader = new StreamReader(dataStream);
                string responseFromServer = streamReader.ReadToEnd();
                return (responseFromServer);
            }
            catch (WebException we)
            {
                errorMessage = we.Message + "\r\n" + we.Data.ToString();
                return ("ERROR: " + errorMessage);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message + "\r\n" + ex.Data.ToString();
                return ("ERROR: " + errorMessage);
            }
        }


        /// <summary>
        /// Appends "&amp;" + paramsString even when paramsString is empty, leaving a trailing
        /// '&amp;'. It encodes the POST body as UTF-8, makes no redirect check, and like DoRequest
        /// returns an empty string on failure instead of an "ERROR: " text.
        /// </summary>
        private static string TaltanorApiDoRequest2(string adres, string apiKey, string method, string paramsString = "", int timeout = 30, int requestType = 0, string postData = "")
        {
            string stringMethodType = "GET";
            string stringRequestContentType = "text/plain";

            if (requestType == RequestTypePOST)
            {
                stringMethodType = "POST";
                stringRequestContentType = "application/x-www-form-urlencoded";
            }

            try
            {

                adres += "?key=" + apiKey + "&method=" + method + "&" + paramsString;
                WebRequest request = WebRequest.Create(adres);

                request.Timeout = timeout * 1000;
                request.Method = stringMethodType;
                
                if (requestType == RequestTypePOST) 
                {
                    byte[] byteArray = Encoding.UTF8.GetBytes(postData);
                    request.ContentType = stringRequestContentType;
                    request.ContentLength = byteArray.Length;
                    Stream dataStream = request.GetRequestStream();
                    dataStream.Write(byteArray, 0, byteArray.Length);
                    dataStream.Close();
                }
                else 
                {
                    request.ContentType = stringRequestContentType;
                }

                WebResponse response = request.GetResponse();
                Stream dataStreamResponse = response.GetResponseStream();
                StreamReader reader = new StreamReader(dataStreamResponse);
                string responseFromServer = reader.ReadToEnd();
                return (responseFromServer);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message + "\r\n" + ex.Data.ToString();
            }

            return ("");
        }
        
        /// <summary>
        /// Sends a GET with no post data and the shared ConnectionTimeout.
        /// </summary>
        public static string TaltanorApiRequest(string adres, string apiKey, string method, string paramsString)
        {
            return (TaltanorApiDoRequest(adres, apiKey, method, paramsString, ConnectionTimeout, RequestTypeGET, ""));
        }

        /// <summary>
        /// The timeout in seconds applies to this call only and leaves ConnectionTimeout unchanged.
        /// </summary>
        public static string TaltanorApiRequest(string adres, string apiKey, string method, string paramsString, int timeout)
        {
            return (TaltanorApiDoRequest(adres, apiKey, method, paramsString, timeout, RequestTypeGET, ""));
        }

        /// <summary>
        /// paramsString is optional here; the empty default skips the extra '&amp;' segment in
        /// TaltanorApiDoRequest.
        /// </summary>
        public static string TaltanorApiGetRequest(string adres, string apiKey, string method, string paramsString = "") 
        {
            return (TaltanorApiDoRequest(adres, apiKey, method, paramsString, ConnectionTimeout, RequestTypeGET, ""));
        }

        /// <summary>
        /// paramsString still goes into the query string, while postData becomes the ASCII-encoded
        /// form body.
        /// </summary>
        public static string TaltanorApiPostRequest(string adres, string apiKey, string method, string paramsString, string postData)
        {
            return (TaltanorApiDoRequest(adres, apiKey, method, paramsString, ConnectionTimeout, RequestTypePOST, postData));
        }
    }
}
