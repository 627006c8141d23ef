/*
 * Sends a string as a UTF-8 "text/xml" POST body to a URI and keeps the outcome in properties for
 * the caller to read afterwards. The caller sets Uri and PostParam, directly or through the
 * two-argument constructor, then calls Post and reads PostResponse, PostError and PostSuccessful.
 * Post writes the body in one try block, then reads the whole response text in a second. A
 * WebException in either block sets PostSuccessful to Failed and stores its message after the
 * prefix "HttpPost: Request error: ". Other exception types are not caught here.
 */
using System;
using System.Text;
using System.IO;
using System.Net;

namespace QuavaVik
{
    public class HttpPost
    {
        /// <summary>
        /// Both constructors set NotAttempted, and it stays that way until Post assigns Failed or
        /// Success.
        /// </summary>
        public enum SuccessfulPost 
        {
            Failed, Success, NotAttempted
        };

        private string m_uri;
        private string m_postresponse;
        private string m_postparam;
        private string m_posterror;
        private SuccessfulPost m_succesful;
        public string Uri
        {
            get
            {
                return m_uri;
            }
            set
            {
                m_uri = value;
            }
        }
        public string PostResponse
        {
            get
            {
                return m_postresponse;
            }
            set
            {
                m_postresponse = value;
            }
        }
        public string PostParam
        {
            get
            {
                return m_postparam;
            }
            set
            {
                m_postparam = value;
            }
        }
        public string PostError
        {
            get
            {
                return m_posterror;
            }
            set
            {
                m_posterror = value;
            }
        }
        public SuccessfulPost PostSuccessful
        {
            get
            {
                return m_succesful;
            }
            set
            {
                m_succesful = value;
            }
        }
        public HttpPost()
        {
            m_succesful = SuccessfulPost.NotAttempted;
        }
        public HttpPost(string uri, string par)
        {
            Uri = uri;
            PostParam = par;
            m_succesful = SuccessfulPost.NotAttempted;
        }

        public void Post()
        {
            WebRequest req = WebRequest.Create(Uri);
            req.ContentType = "text/xml";
            // The timeout is in milliseconds, so the request waits up to eight seconds.
            req.Timeout = 8000;
            req.Method = "POST";
            // UTF-8 keeps accented and other non-ASCII characters, so the byte count can exceed
            // the character count.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(PostParam);
            Stream os = null;
            

            try
            {
                // This must be set before GetRequestStream opens the body stream.
                req.ContentLength = bytes.Length;   //Count bytes to send
                os = req.GetRequestStream();
                os.Write(bytes, 0, bytes.Length);  //send stream
            }
            catch (WebException ex)
            {
                PostError = "HttpPost: Request error: " + ex.Message;
                PostSuccessful = SuccessfulPost.Failed;
            }
            finally
            {
                // os is still null if GetRequestStream threw, so only a stream that was opened
                // gets closed.
                if (os != null)
                {
                    os.Close();
                }
            }
          

            try
            {
                // GetResponse throws WebException for HTTP error statuses as well as network
                // failures, and both go to the catch below.
                using (WebResponse resp = req.GetResponse())
                {
                    if (resp == null)
                    {
                        PostResponse = null;
                    }
                    using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                    {
                        PostResponse = sr.ReadToEnd();
                    }
                }
                // Clears any message left by the write step or by an earlier call.
                PostError = null;
                PostSuccessful = SuccessfulPost.Success;

            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    // An error response holds an open connection, so it is closed to release it.
                    ex.Response.Close();
                }
                PostError = "HttpPost: Request error: " + ex.Message;
                PostSuccessful = SuccessfulPost.Failed;
                // This writes the field directly, so text from an earlier successful call does not
                // remain.
                m_postresponse = null;
                PostSuccessful = SuccessfulPost.Failed;
            }
        }
    }
}
