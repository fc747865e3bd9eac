/*
 * Sends HTTP requests and returns the response body to the caller as a StreamReader. Both methods
 * first normalise the address, then build an HttpWebRequest, send it and wrap the response stream.
 * POSTData writes a form body. GETData appends a query string, can use a proxy taken from
 * application settings, and decompresses the body as GZip. No state is kept between calls.
 */
using System;
using System.IO;
using System.Net;
using Microsoft.Win32;

namespace WindowsApplication4
{
    public class CHttpEngine
    {

        public CHttpEngine()
        {
        }

        /// <summary>
        /// Sends sData as a POST body and returns a reader over the response; the caller owns the
        /// reader and should dispose it to release the connection.
        /// </summary>
        public StreamReader POSTData(
            string sURL,
            string sData)
        {

            if (!sURL.StartsWith("http://"))
            {
                sURL = "http://" + sURL.Trim();
            }
            else
            {
                sURL = sURL.Trim();
            }

            HttpWebResponse objWebResponse = null;
            HttpWebRequest objWebRequest = null;

            // Build a HttpWebRequest

            objWebRequest = (HttpWebRequest)WebRequest.Create(sURL);

            // Setup HttpWebRequest header

            objWebRequest.Method = "POST";
            // sData is written exactly as given, so the caller must pass it already form-encoded
            // as name=value pairs.
            objWebRequest.ContentType =
                "application/X-www-form-urlencoded";
            objWebRequest.ContentLength =
                sData.Length;

            // Write HttpWebRequest data

            StreamWriter objWebStream =
                new StreamWriter(objWebRequest.GetRequestStream());

            objWebStream.Write(sData);
            // Closing the writer flushes the body and closes the request stream, which has to
            // happen before GetResponse is called.
            objWebStream.Close();

            // Retrieve a HttpWebResponse

            try
            {
                // GetResponse throws WebException for failed connections and error status codes,
                // and that exception goes on to the caller.
                objWebResponse = (HttpWebResponse)objWebRequest.GetResponse();
            }
            catch (WebException e)
            {
                throw e;
            }

            // Read a HttpWebResponse data

            StreamReader objSReader = null;

            if (objWebResponse != null)
            {
                objSReader = new StreamReader(objWebResponse.GetResponseStream());
            }

            return objSReader;
        }

        public StreamReader GETData(
            string sURL,
            string sURLData)
        {
            if (!sURL.StartsWith("http://"))
            {
                sURL = "http://" + sURL.Trim();
            }
            else
            {
                sURL = sURL.Trim();
            }

            HttpWebResponse objWebResponse = null;
            HttpWebRequest objWebRequest = null;
            

            // Build a HttpWebRequest

            if ((sURLData != null) && (sURLData != ""))
            {
                sURL = sURL + "?" + sURLData;
            }
            try
            {
                objWebRequest = (HttpWebRequest)WebRequest.Create(sURL);
                // HttpWebRequest.Timeout is in milliseconds, so this allows about 16 minutes 40
                // seconds.
                objWebRequest.Timeout = 1000000;
                // The proxy address comes from settings and is sent the current Windows user's
                // credentials.
                if (Properties.Settings.Default.useProxy)
                {
                    WebProxy proxy = new WebProxy();
                    proxy.Address = new Uri(Properties.Settings.Default.proxyAddress);
                    proxy.UseDefaultCredentials = true;
                    objWebRequest.Proxy = proxy;
                }
                objWebResponse = (HttpWebResponse)objWebRequest.GetResponse();
            }
            catch (Exception e)
            {
                throw e;
            }

            // Read a HttpWebResponse data

            StreamReader objSReader = null;

            if (objWebResponse != null)
            {

                // The body always goes through GZip decompression, whatever the response headers
                // say, so reading a body that is not gzip data makes the reader throw.
                System.IO.Compression.GZipStream gZipStream = new System.IO.Compression.GZipStream(objWebResponse.GetResponseStream(), System.IO.Compression.CompressionMode.Decompress);
                objSReader = new StreamReader(gZipStream);
            }

            return (objSReader);
        }
    }
}
