using System;
using System.IO;
using System.Xml;
using System.ComponentModel;
using QuavaVik;
using System.Windows.Forms;

namespace SolviLix
{
    /// <summary>
    /// Class handling Post, FTP and events for the Transmitter
    /// </summary>
    public class PostTransmitter
    {
        public string PostAddress { get; set; }
        public string UserId { get; set; }
        public string UserPass { get; set; }
        public int EventId { get; set; }
        public string XmlContent { get; set; }
        public string XmlFile { get; set; }
        public string PostResponse { get; set; }
        public bool ResponseReceived { get; set; }
        public XmlDocument PostContent { get; set; }
        public HttpPost poster { get; set; } //The HttppPost object for our post
        public XmlElement ActiveFtps { get; set; }

        public PostTransmitter(string pAddress, string userid, string userpass, string eid)
        {
            UserId = userid;
            UserPass = userpass;
            PostAddress = pAddress;
            // Int32.Parse throws on a null or non-numeric event id, so no transmitter is built
            // from a bad event number.
            EventId = Int32.Parse(eid);
            ResponseReceived = false;
        }

        public PostTransmitter(string pAddress, string userid, string userpass, string eid, XmlElement items)
        {
            UserId = userid;
            UserPass = userpass;
            PostAddress = pAddress;
            EventId = Int32.Parse(eid);
            ResponseReceived = false;
            // ActiveFtps is optional; when it is null, BuildPost leaves the upload targets out of
            // the request.
            ActiveFtps = items;   
        }

        #region The Transmitter event releated items

        //delegates for firing events from our transmitter
        //two possilbe events:  Message events will upddate the status bar and log, stop events will halt the transmission
        public event TransmitterEventDelegate TransmitterMessageEvent;
        protected virtual void OnTransmitterMessage(TransmitterEventArgs e)
        {
            // The handler may be null when nobody has subscribed, so each raise checks first.
            if (TransmitterMessageEvent != null)
                TransmitterMessageEvent(e);
        }
        public event TransmitterEventDelegate TransmitterStopEvent;
        protected virtual void OnTransmitterStop(TransmitterEventArgs e)
        {
            if (TransmitterStopEvent != null)
                TransmitterStopEvent(e);
        }

        public event TransmitterEventDelegate TransmitterLightEvent;
        protected virtual void OnTransmitterLight(TransmitterEventArgs e)
        {
            if (TransmitterLightEvent != null)
                TransmitterLightEvent(e);
        }

        //controls the monitoring of the file stream and watches the stopped member
        //which will abort monitoring if it is TRUE.
        public bool Stopped
        {
            get { return stopped; }
            set { stopped = value; }
        }

        bool stopped;

        //starts the transmitter monitoring a file name using the specified connection
        public void Start(string xf)
        {
            // TransmitFile only starts the work. This catch sees errors raised while starting,
            // such as the busy exception; failures during the post are reported by transmitFile
            // itself.
            XmlFile = xf;
            try
            {
                Stopped = false;
                OnTransmitterMessage(new TransmitterEventArgs("Sending intial upload of file to SolviLix."));
                TransmitFile(XmlFile);
            }
            catch
            {
                OnTransmitterStop(new TransmitterEventArgs("Unable to connect to Cloud", true));
                OnTransmitterLight(new TransmitterEventArgs(0, TransmitterEventArgs.Light.red));

            }
        }

        // Counts errors
        public int errorNum;
        #endregion


        #region Async methods

        // This delegate enables asynchronous calls
        public delegate void TransmitFileDelegate();

        bool _isTransmitting; //our internal state on transmission

        /// <summary>
        /// Returns whether or not we are busy transmitting a file
        /// </summary>
        public bool IsTransmitting
        {
            get { return _isTransmitting; }
        }

        // Control event delegate
        public event AsyncCompletedEventHandler TransmitComplete;

        /// <summary>
        /// Raises the TransmitComplete aysnhchronous method
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnTransmitComplete(AsyncCompletedEventArgs e)
        {
            if (TransmitComplete != null)
            {
                TransmitComplete(this, e);
            }
        }

        // Object for securing other threads while busy set
        private readonly object _sync = new object();

        // Transmit file member
        bool _transmitSuccessful;
        bool _transmitFailed;

        /// <summary>
        /// Transmits a file to it's destination asynchronously
        /// </summary>
        /// <param name="xmlfile">The name and path of the XML values file to transmit</param>
        public void TransmitFile(string xmlfile)
        {
            XmlFile = xmlfile;
            TransmitFileDelegate d = new TransmitFileDelegate(transmitFile);
            AsyncCallback cb = new AsyncCallback(CompletedTransmit);

            // The busy check and the busy flag share one lock, so two callers cannot both start a
            // transmission.
            lock (_sync)
            {
                // Check for busy state, throw exception if busy
                if (_isTransmitting == true)
                {
                    throw new InvalidOperationException("The control is currently busy.");
                }

                //Set up the AsyncOperation for the non UI thread
                AsyncOperation asyncOp = AsyncOperationManager.CreateOperation(null);

                //Set our busy state and begin the asynchronous transmission
                d.BeginInvoke(cb, asyncOp);
                // The flag is set after BeginInvoke, inside the lock, so CompletedTransmit cannot
                // clear it before it is set: that code waits for the same lock.
                _isTransmitting = true;
            }
        }
    
        /// <summary>
        /// Called when an asynchronous transmission has completed.  Raises the TransmitComplete event
        /// </summary>
        /// <param name="ar">The IAsyncResult object indicating the state of the async transmission</param>
        private void CompletedTransmit(IAsyncResult ar)
        {
            // Runs on a worker thread. Any exception, including one rethrown by EndInvoke, is
            // dropped here, and then TransmitComplete is not raised and IsTransmitting stays true.
            try
            {
                // Retrieve the original delegate 
                TransmitFileDelegate d =
                    (TransmitFileDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;

                // Retrieve the AsyncOperation object
                AsyncOperation asyncOp = (AsyncOperation)ar.AsyncState;

                // Finish the asynchronous transmission
                d.EndInvoke(ar);

                // Control access to setting busy state
                lock (_sync) { _isTransmitting = false; }

                // The completion args always report no error and no cancel; success or failure is
                // known only from TransmitSuccessful and the light events.
                AsyncCompletedEventArgs completedArgs = new AsyncCompletedEventArgs(null, false, null);

                // End the task on the main thread
                asyncOp.PostOperationCompleted(delegate(object e) { OnTransmitComplete((AsyncCompletedEventArgs)e); }, completedArgs);
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Returns the successful property of the transmitter
        /// </summary>
        public bool TransmitSuccessful{ get{ return _transmitSuccessful; } }

        
        /// <summary>
        /// Returns the failed state property of the transmitter
        /// </summary>
        public bool TransmitFailed{ get{ return _transmitFailed;} }

        #endregion Async methods

        #region Transmit Methods

        /// <summary>
        /// Transmits a file via Post and reports success or failure through events
        /// </summary>
        public void transmitFile()
        {
            try
            {
                // Both flags are cleared at the start; a success sets TransmitSuccessful and a
                // failure TransmitFailed.
                _transmitSuccessful = _transmitFailed = false; //clear states

                //clear out old post data
                ResponseReceived = false;

                //read the xml file
                if(!ReadXmlFile(XmlFile))
                    throw (new Exception("XML File could not be read."));

                //build the post
                BuildPost();

                //make the post using the HTTPPOST interface
                poster = new HttpPost(PostAddress, PostContent.OuterXml);
                poster.Post();

                if (poster.PostSuccessful == HttpPost.SuccessfulPost.Success)
                {
                    PostResponse = poster.PostResponse;
                    CheckResponse();
                } else //or blurt error
                {
                    throw (new Exception("Unable to contact Cloud."));
                }
            }
            catch (Exception e)
            {
                // errorNum counts failures in a row; uploadSuccessful resets it to 0.
                errorNum++;
                _transmitFailed = true;
                OnTransmitterLight(new TransmitterEventArgs(0, TransmitterEventArgs.Light.red, "Error - " + e.Message));
            }
        }
        
        
        /// <summary>
        /// Sets member success bits and raises events indicating upload has succeeded
        /// </summary>
        private void uploadSuccessful()
        {
            OnTransmitterMessage(new TransmitterEventArgs("Upload successful!"));
            errorNum = 0;
            OnTransmitterLight(new TransmitterEventArgs(0, TransmitterEventArgs.Light.green));
            _transmitSuccessful = true;
        }
        #region methods used by transmitFile()
        private bool ReadXmlFile(string XmlFile)
        {
            //read the xml file into the XmlContent property
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external entities and DTDs named by the file are not fetched
                // while loading.
                doc.XmlResolver = null;
                // Whitespace is kept so the event XML keeps its layout when it is wrapped into the
                // post.
                doc.PreserveWhitespace = true;
                doc.Load(XmlFile);

                //remove our file open xml declaration.  Post will return an error if we leave it in
                //a post within xml can only have one xml declaration
                if (doc.FirstChild.NodeType == XmlNodeType.XmlDeclaration)
                    doc.RemoveChild(doc.FirstChild);

                //read it into a string
                StringWriter sw = new StringWriter();
                XmlTextWriter wr = new XmlTextWriter(sw);
                doc.WriteTo(wr);
                XmlContent = sw.ToString();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Assembles the entire xml post content
        /// </summary>
        private void BuildPost()
        {
            XmlDocument postdoc = new XmlDocument();

            //xml root node
            XmlElement postroot = postdoc.CreateElement("BCSResponse");

            //xml BCSResponse nodes
            XmlElement user = postdoc.CreateElement("User");
            user.InnerText = UserId;
            XmlElement password = postdoc.CreateElement("Password");
            password.InnerText = UserPass;
            XmlElement meetid = postdoc.CreateElement("EventID");
            meetid.InnerText = EventId.ToString();
            XmlElement method = postdoc.CreateElement("Method"); //this sets up the method submitted to the post blocks on the server
            method.InnerText = "sendEventXml";
            XmlElement xmlContent = postdoc.CreateElement("EventXML");
            // InnerXml parses the file's markup into real elements rather than escaping it as
            // text.
            xmlContent.InnerXml = XmlContent;

            postroot.AppendChild(method);
            postroot.AppendChild(user);
            postroot.AppendChild(password);
            postroot.AppendChild(meetid);

            //this adds the FTP information if there are any
            if (ActiveFtps != null)
                postroot.AppendChild(postroot.OwnerDocument.ImportNode(ActiveFtps, true));

            postroot.AppendChild(xmlContent);
            postdoc.AppendChild(postroot);

            PostContent = postdoc;
        }

        /// <summary>
        /// Decodes the response returned by the server
        /// </summary>
        private void CheckResponse()
        {
            //read the response into an xmldoc
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(poster.PostResponse);
            }
            catch(XmlException)
            {
                // transmitFile turns the red light on with the server's text and counts the error.
                throw new Exception("Server Response: " + poster.PostResponse);
            }

            //check the response for an ok status
            if (doc.DocumentElement.Name == "BCSResponse")
            {
                uploadSuccessful();
            }

            //check the response for an error status
          if (doc.DocumentElement.Name == "BCSError")
          {
              _transmitFailed = true;
              OnTransmitterLight(new TransmitterEventArgs(0, TransmitterEventArgs.Light.red, "Error - " +
                                                          doc.GetElementsByTagName("BCSError").Item(0).InnerText));
          }
        }
        #endregion
        #endregion

    }

}
