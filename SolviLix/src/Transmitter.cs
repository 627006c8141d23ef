/*
 * Uploads one local file to an FTP server for a named connection and reports progress through
 * message, start-error, stop and light events tagged with the connection's index and name. One
 * EnterpriseDT FTPConnection is reused for the object's lifetime. Start connects, checks the
 * remote folder and sends an initial upload. TransmitFile, StartTransmission and StopTransmission
 * run transmitFile, Start and Stop on pool threads through delegate BeginInvoke, then post
 * completion back through an AsyncOperation. Before uploading, transmitFile probes internet
 * reachability and the FTP session and reconnects when needed; failures become red light events
 * counted in errorNum, while a nonzero-size upload resets the count and lights green.
 */
using System;
using System.Net.Sockets;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using EnterpriseDT.Net.Ftp;
using EnterpriseDT.Util.Debug;
using QuavaVik;

namespace SolviLix
{
    /// <summary>
    /// Every event in this class uses this signature, carrying only the event arguments and no
    /// sender.
    /// </summary>
    public delegate void TransmitterEventDelegate(TransmitterEventArgs e);

    public class Transmitter
    {
        /// <summary>
        /// Writes happen only through the Logger helpers, which check set.logging first.
        /// </summary>
        private EnterpriseDT.Util.Debug.Logger log = EnterpriseDT.Util.Debug.Logger.GetLogger("Transmitter");
        public const int ERROR_RETRY_TIME = 2500;
        public const int ERROR_RETRIES = 3;
        public const int MAX_ERRORS = 9;
        /// <summary>
        /// Private backing delegates for the four public events, whose add and remove accessors are
        /// synchronized.
        /// </summary>
        private event SolviLix.TransmitterEventDelegate transmitterMessage;
        private event SolviLix.TransmitterEventDelegate transmitterStartError;
        private event SolviLix.TransmitterEventDelegate transmitterStop;
        private event SolviLix.TransmitterEventDelegate transmitterLight;
        /// <summary>
        /// Supplies connectionname and connectionindex for every event and message, plus the
        /// logging flag and log file path.
        /// </summary>
        public TransmitterSettings set;
        /// <summary>
        /// Holds the server address, credentials, passive flag, local file path, remote folder and
        /// remote target name used by connect and upload.
        /// </summary>
        private FTPInfo ftpInfo;
        /// <summary>
        /// Latch read by OnTransmitterStop so the stop event fires at most once until Start clears
        /// it again.
        /// </summary>
        private bool stopped;
        private System.IO.FileSystemWatcher watcher = new FileSystemWatcher();
        private System.Timers.Timer checkTimer = new System.Timers.Timer();
        /// <summary>
        /// One connection object is reused: connectToFtp closes and reconfigures it on each
        /// reconnect instead of creating a new one.
        /// </summary>
        private EnterpriseDT.Net.Ftp.FTPConnection ftpConn = new FTPConnection();
        /// <summary>
        /// Guards the _isStarting, _isTransmitting and _isStopping busy flags set and cleared by
        /// the async wrappers.
        /// </summary>
        private readonly object _sync = new object();
        /// <summary>
        /// Rises by one for each transmitFile run that ends in a catch block and is reset to zero
        /// by uploadSuccessful, so it counts consecutive failed uploads.
        /// </summary>
        public int errorNum;
        /// <summary>
        /// Cleared at the start of each upload; while true, uploadSuccessful withholds the green
        /// light.
        /// </summary>
        private bool yellow;
        /// <summary>
        /// Backs Error; set on any connect or upload failure and cleared only by Start.
        /// </summary>
        private bool error;

        /// <summary>
        /// Stores the connection data. When logging is on, it sets the FTP library's LogLevel and
        /// LogFile, which are assigned through the type name and so apply to every FTPConnection in
        /// the process.
        /// </summary>
        public Transmitter(FTPInfo ftp, TransmitterSettings s)
        {
            ftpInfo = ftp;
            set = s;
            if (s.logging)
            {
                try
                {
                    EnterpriseDT.Net.Ftp.FTPConnection.LogLevel = EnterpriseDT.Util.Debug.LogLevel.Fatal;
                    EnterpriseDT.Net.Ftp.FTPConnection.LogFile = s.logfile;
                    log.IsEnabledFor(EnterpriseDT.Util.Debug.Level.ERROR);
                }
                catch (System.Exception)
                {
                    this.OnTransmitterMessage(new TransmitterEventArgs(
                        "Unable to write to FTP log file. Please check file is writeable. Continuing anyway..."));
                }
            }
        }
        //Events and event handlers
        public event TransmitterEventDelegate TransmitterMessageEvent
        {
            // Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
            // calls cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.transmitterMessage += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.transmitterMessage -= value;
            }
        }
        /// <summary>
        /// Raising with no subscribers does nothing; handlers run on whatever thread raised the
        /// event, often a pool thread.
        /// </summary>
        protected virtual void OnTransmitterMessage(TransmitterEventArgs e)
        {
            if (this.transmitterMessage != null)
            {
                this.transmitterMessage(e);
            }
        }
        public event TransmitterEventDelegate TransmitterStartErrorEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.transmitterStartError += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.transmitterStartError -= value;
            }
        }
        protected virtual void OnTransmitterStartError(TransmitterEventArgs e)
        {
            if (this.transmitterStartError != null)
            {
                this.transmitterStartError(e);
            }
        }
        public event TransmitterEventDelegate TransmitterStopEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.transmitterStop += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.transmitterStop -= value;
            }
        }
        /// <summary>
        /// Stopped is set before handlers run, so a Stop call made from inside a handler, or a
        /// second Stop, raises nothing. With no subscriber attached, Stopped is left unchanged.
        /// </summary>
        protected virtual void OnTransmitterStop(TransmitterEventArgs e)
        {
            if (this.transmitterStop != null && !this.Stopped)
            {
                this.Stopped = true;
                this.transmitterStop(e);
            }
        }
        public event TransmitterEventDelegate TransmitterLightEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.transmitterLight += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.transmitterLight -= value;
            }
        }
        protected virtual void OnTransmitterLight(TransmitterEventArgs e)
        {
            if (this.transmitterLight != null)
            {
                this.transmitterLight(e);
            }
        }

        //Properties
        public bool Stopped
        {
            get 
            {
                return stopped;
            }
            set
            {
                stopped = value;
            }
        }

        public bool Error
        {
            get
            {
                return error;
            }
            set
            {
                error = value;
            }
        }

        /// <summary>
        /// A nonempty FtpRemotePath is verified by changing into it. A false result or an exception
        /// both reach the catch block. From there the folder is either created, when FtpIsSB is
        /// set, or reported in a dialog and thrown. On success the working directory is reset to
        /// root, so later uploads build their path from root.
        /// </summary>
        private void CheckFTPDirectory()
        {
            if (!String.IsNullOrEmpty(ftpInfo.FtpRemotePath))
            {
                try
                {
                    if (!ftpConn.ChangeWorkingDirectory(ftpInfo.FtpRemotePath))
                    {
                        // An empty exception lets a false result share the same handling as an
                        // exception from the call.
                        throw new System.Exception();
                    }
                }
                catch (System.Exception)
                {
                    if (ftpInfo.FtpIsSB)
                    {
                        this.OnTransmitterMessage(new TransmitterEventArgs(set.connectionname + " - The folder specified on the FTP server does not exist. Attempting to create...."));
                        ftpConn.CreateDirectory(ftpInfo.FtpRemotePath);
                        try
                        {
                            // Creation is confirmed only by changing into the new folder. If that
                            // fails, the library error is replaced by a readable message, which
                            // Start's catch reports as a start error.
                            ftpConn.ChangeWorkingDirectory(ftpInfo.FtpRemotePath);
                            ftpConn.ChangeWorkingDirectory("/");
                        }
                        catch
                        {
                            throw new System.Exception(set.connectionname + " - Could not create a new folder on the DrariNex server. Please contact support to have them create one....");
                        }
                    }
                    else
                    {
                        string message = set.connectionname + " - The folder specified does not exist on the FTP Server. Check that you have indicated the proper folder or contact " + set.connectionname + " support. You may continue transmitting by unchecking the box next to this connection until the problem has been resolved.";
                        MessageBox.Show(message);
                        // The dialog blocks the calling thread until dismissed; the thrown message
                        // then reaches Start's catch, which raises a start error and a red light.
                        throw new System.Exception(message);
                    }
                }
                // Reached only when the first change of directory succeeded.
                ftpConn.ChangeWorkingDirectory("/");
            }
        }
        /// <summary>
        /// Clears Error and Stopped, then either connects, checks the folder and uploads once, or
        /// explains the connect failure. Exceptions from CheckFTPDirectory, including its message
        /// exceptions, end in the catch, which reports them as start errors.
        /// </summary>
        public void Start()
        {
            try
            {
                this.Error = false;
                Stopped = false;

                if (connectToFtp())
                {
                    CheckFTPDirectory();
                    this.OnTransmitterMessage(new TransmitterEventArgs(set.connectionname + " - Sending intial upload of file to SolviLix."));
                    transmitFile();
                }
                else
                {
                    string mesg = "";
                    if (ftpConn.LastValidReply != null)
                    {
                        // FTP reply 530 means not logged in, and 331 means the user name was
                        // accepted but a password is still needed; both show that login did not
                        // complete. Example: a wrong password draws 530, so the message blames the
                        // username or password.
                        if (ftpConn.LastValidReply.ReplyCode == "530" || ftpConn.LastValidReply.ReplyCode == "331")
                        {
                            mesg = "Unable to connect to " + set.connectionname + " server. The username/password you have supplied is incorrect.";
                        }
                        else if (ftpConn.LastValidReply != null)
                        {
                            mesg = "Unable to connect to " + set.connectionname + " server. An FTP error was returned by the host: " + ftpConn.LastValidReply.ReplyText + ".";
                        }
                    }
                    else
                    {
                        // A null LastValidReply means no FTP reply was ever received on this
                        // connection, so the failure is reported as the host being unreachable.
                        mesg = "Unable to reach server " + set.connectionname + ". Please check that the FTP Host Address is correct, that your computer is connected to the internet and that your network is not blocking/firewalling FTP access.";
                    }
                    this.Error = true;
                    mesg += "\r\n To continue transmitting to other destinations, uncheck this destination until the problem has been resolved.";
                    // The true flag marks this as an error. The red light targets this
                    // connection's index, and the dialog below blocks the running thread until
                    // dismissed.
                    this.OnTransmitterStartError(new TransmitterEventArgs(mesg, true));
                    this.OnTransmitterLight(new TransmitterEventArgs(set.connectionindex, TransmitterEventArgs.Light.red));
                    Logger(mesg);
                    MessageBox.Show(mesg);
                }
            }
            catch (System.Exception ex)
            {
                this.Logger(ex.Message);
                this.Error = true;
                this.OnTransmitterStartError(new TransmitterEventArgs(ex.Message, true));
                this.OnTransmitterLight(new TransmitterEventArgs(set.connectionindex, TransmitterEventArgs.Light.red));
            }
        }

        #region Async Start Code
        public delegate void StartTransmissionDelegate();
        private bool _isTransmitting;
        public bool IsTransmitting
        {
            get
            {
                return this._isTransmitting;
            }
        }
        public event AsyncCompletedEventHandler TransmitComplete;
        protected virtual void OnTransmitComplete(AsyncCompletedEventArgs e)
        {
            if (TransmitComplete != null)
            {
                TransmitComplete(this, e);
            }
        }
        private bool _isStarting;
        public bool IsStarting
        {
            get
            {
                return this._isStarting;
            }
        }
        public event AsyncCompletedEventHandler StartComplete;
        protected virtual void OnStartComplete(AsyncCompletedEventArgs e)
        {
            if (StartComplete != null)
            {
                StartComplete(this, e);
            }
        }
        /// <summary>
        /// Runs Start on a pool thread. The AsyncOperation captures the caller's
        /// SynchronizationContext, so StartComplete is raised on the caller's thread, such as the
        /// UI thread. A second call before CompletedStart clears _isStarting throws
        /// InvalidOperationException.
        /// </summary>
        public void StartTransmission()
        {
            StartTransmissionDelegate work = new StartTransmissionDelegate(Start);
            AsyncCallback completedCallback = new AsyncCallback(this.CompletedStart);
            lock (this._sync)
            {
                if (this._isStarting)
                {
                    throw new InvalidOperationException("The control is currently busy.");
                }
                AsyncOperation async = AsyncOperationManager.CreateOperation(null);
                // The busy flag is set after BeginInvoke but inside the same lock, and
                // CompletedStart clears it under that lock, so the two updates cannot interleave.
                work.BeginInvoke(completedCallback, async);
                this._isStarting = true;
            }
        }

        /// <summary>
        /// Runs on the pool thread when Start returns. EndInvoke completes the BeginInvoke pair and
        /// rethrows anything Start let escape, which the catch only logs.
        /// </summary>
        private void CompletedStart(IAsyncResult ar)
        {
            try
            {
                // The remoting AsyncResult is the only route back to the delegate that was
                // invoked.
                StartTransmissionDelegate d = (StartTransmissionDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                AsyncOperation async = (AsyncOperation)ar.AsyncState;
                d.EndInvoke(ar);
                lock (this._sync)
                {
                    this._isStarting = false;
                }
                AsyncCompletedEventArgs completedArgs = new AsyncCompletedEventArgs(null, false, null);
                // PostOperationCompleted marshals the callback to the captured context and ends
                // the operation, so the AsyncOperation cannot be posted to again.
                async.PostOperationCompleted(delegate(object e)
                {
                    OnStartComplete((AsyncCompletedEventArgs)e);
                }, completedArgs);
            }
            catch (System.Exception ex)
            {
                Logger(ex);
            }
        }
        #endregion

        #region Async Transmit Code
        public delegate void TransmitFileDelegate();
        /// <summary>
        /// Same pattern as StartTransmission, for transmitFile, with _isTransmitting as its busy
        /// flag and TransmitComplete as its completion event.
        /// </summary>
        public void TransmitFile()
        {
            TransmitFileDelegate work = new TransmitFileDelegate(transmitFile);
            AsyncCallback completedCallback = new AsyncCallback(CompletedTransmit);
            lock (this._sync)
            {
                if (this._isTransmitting)
                {
                    throw new InvalidOperationException("The control is currently busy.");
                }
                AsyncOperation async = AsyncOperationManager.CreateOperation(null);
                work.BeginInvoke(completedCallback, async);
                this._isTransmitting = true;
            }
        }
        /// <summary>
        /// Clears _isTransmitting once transmitFile returns, so TransmitFile can be called again;
        /// the completion event then runs on the captured context.
        /// </summary>
        private void CompletedTransmit(IAsyncResult ar)
        {
            try
            {
                TransmitFileDelegate d = (TransmitFileDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                AsyncOperation async = (AsyncOperation)ar.AsyncState;
                d.EndInvoke(ar);
                lock (this._sync)
                {
                    this._isTransmitting = false;
                }
                AsyncCompletedEventArgs completedArgs = new AsyncCompletedEventArgs(null, false, null);
                async.PostOperationCompleted(delegate(object e)
                {
                    OnTransmitComplete((AsyncCompletedEventArgs)e);
                }, completedArgs);
            }
            catch (Exception ex)
            {
                Logger(ex);
            }
        }

        /// <summary>
        /// Both are reset when an upload begins. Success is set in uploadSuccessful; failure is set
        /// only when reconnecting fails, so other errors leave both false.
        /// </summary>
        private bool _transmitSuccessful;
        private bool _transmitFailed;
        public bool TransmitSuccessful
        {
            get
            {
                return this._transmitSuccessful;
            }
        }
        public bool TransmitFailed
        {
            get
            {
                return this._transmitFailed;
            }
        }
        #endregion

        /// <summary>
        /// Performs one upload and can be called directly, as Start does, or through TransmitFile.
        /// Every exception is caught, so callers learn of failure only through events, Error,
        /// errorNum and the result flags.
        /// </summary>
        public void transmitFile()
        {
            #region sideaarm UGH EXPLOSIONS

            // For addresses containing the literal sidearm, a false result from the helper's
            // Chance check skips the upload entirely. It still reports green and returns before
            // the result flags are reset, so they keep their previous values.
            if (ftpInfo.FtpAddress.Contains("sidearm") && !DrariNexHelpers.Chance(DrariNexHelpers.SIDEARM_CHANCE))
            {
                OnTransmitterLight(new TransmitterEventArgs(set.connectionindex, TransmitterEventArgs.Light.green));
                return;
            }
            #endregion
            
            try
            {
                this._transmitSuccessful = this._transmitFailed = false;
                yellow = false;

                // FTPConnected throws IOException when the internet probe fails, which lands in
                // the IOException catch below; a false result only means the session is gone, so a
                // reconnect is tried.
                if (FTPConnected() == false)
                {
                    this.OnTransmitterMessage(new TransmitterEventArgs(set.connectionname + " - Reconnecting to server..."));
                    if (connectToFtp() == false)
                    {
                        this._transmitFailed = true;
                        this.Error = true;
                        throw new System.Exception("No internet connection");
                    }
                }

                // The connection is shared, so an unfinished transfer is cancelled before a new
                // one starts on it.
                if (ftpConn.IsTransferring)
                {
                    ftpConn.CancelTransfer();
                }

                // Example: remote folder in and target data.csv give in/data.csv; an empty remote
                // folder gives /data.csv at the server root.
                ftpConn.UploadFile(ftpInfo.FtpFullFilePath, ftpInfo.FtpRemotePath + "/" + ftpInfo.FtpTargetName);

                // Reply 226 means the data connection closed after a complete transfer; any other
                // reply is treated as a failed upload.
                if (ftpConn.LastValidReply.ReplyCode == "226")
                {
                    uploadSuccessful();
                }
                else
                {
                    this.Error = true;
                    this.Logger("Error Uploading - Message Received: " + ftpConn.LastValidReply.ReplyText);
                    this.OnTransmitterLight(new TransmitterEventArgs(set.connectionindex, TransmitterEventArgs.Light.red, set.connectionname + " - Error Uploading - Message Received: " + ftpConn.LastValidReply.ReplyText));
                    // Goes to the general catch, which counts the error; the detailed red light
                    // has already been raised here.
                    throw new Exception();
                }
               
            }
            catch (IOException ex)
            {
                // Covers a failed internet probe, the zero-size check in uploadSuccessful and I/O
                // failures inside the library, all reported with the same connectivity advice.
                errorNum++;
                this.Error = true;
                this.Logger(ex);
                this.OnTransmitterLight(new TransmitterEventArgs(set.connectionindex, TransmitterEventArgs.Light.red, set.connectionname + " - Error: Either your internet connection was lost or your network/device is blocking FTP transmission. Try enabling 'HTTP mode' in Advanced settings if the problem persists."));
            }
            catch (System.Exception ex)
            {
                errorNum++;
                this.Error = true;
                this.OnTransmitterLight(new TransmitterEventArgs(set.connectionindex, TransmitterEventArgs.Light.red, set.connectionname + " - Error Received: " + ex.Message));
                this.Logger(ex);
            }
        }

        private string createZZZFile()
        {
            string tgtFile = ftpInfo.FtpFullFilePath + System.IO.Path.GetRandomFileName() + ".zzz";
            string dateString = DateTime.Now.ToString("MMM") + " " + DateTime.Now.Day + ", " + DateTime.Now.Year + " " + DateTime.Now.ToString("t");
            try
            {
                System.IO.File.WriteAllText(tgtFile, dateString);
            }
            catch (System.Security.SecurityException ex)
            {
                Logger(ex);
                OnTransmitterMessage(new TransmitterEventArgs(set.connectionname + " - ZZZ file could not be create. You do not have write permissions on your computer."));
                return null;
            }
            catch (System.Exception ex)
            {
                Logger(ex);
                return null;
            }

            if (File.Exists(tgtFile))
            {
                return tgtFile;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Has three outcomes: it throws IOException when the internet probe fails, returns false
        /// when the session is closed or NOOP fails, and returns true otherwise. Each call costs a
        /// TCP connect to an outside host plus one FTP round trip.
        /// </summary>
        private bool FTPConnected()
        {
            if (checkConnection() == false)
            {
                this.Error = true;
                throw new System.IO.IOException("No internet connection");
            }

            if (ftpConn.IsConnected == false)
            {
                return false;
            }

            try
            {
                // NOOP is a cheap round trip; only whether the command throws matters.
                ftpConn.InvokeFTPCommand("NOOP", "200");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The remote size is read back to confirm the upload. A zero size becomes an IOException
        /// that transmitFile catches and counts. Any other failure of the size query is ignored, so
        /// the upload still counts as successful.
        /// </summary>
        private void uploadSuccessful()
        {
            //Check for mystery bug, 0 byte file uploads
            try
            {
                if(ftpConn.GetSize(ftpInfo.FtpRemotePath+"/"+ftpInfo.FtpTargetName) == 0)
                {
                    throw new System.IO.IOException();
                }
            }
            catch(System.IO.IOException ex)
            {
                throw ex;
            }
            catch (System.Exception)
            {
            }
            
            this.OnTransmitterMessage(new TransmitterEventArgs(set.connectionname + " - Upload successful!"));
            // Any success clears the consecutive failure count.
            errorNum = 0;
            if (yellow == false)
            {
                this.OnTransmitterLight(new TransmitterEventArgs(set.connectionindex, TransmitterEventArgs.Light.green));
            }
            _transmitSuccessful = true;

        }

        /// <summary>
        /// Stops folder watching, then closes the session if it still answers. Any exception,
        /// including the IOException from a failed internet probe, disposes the connection and
        /// reports red and aborted instead.
        /// </summary>
        public void Stop()
        {
            watcher.EnableRaisingEvents = false;
            try
            {
                if (FTPConnected())
                {
                    ftpConn.Close();
                }
                this.OnTransmitterStop(new TransmitterEventArgs(set.connectionname + " - Transmission stopped.", false));
            }
            catch (System.Exception ex)
            {
                Logger(ex);
                ftpConn.Dispose();
                this.OnTransmitterLight(new TransmitterEventArgs(set.connectionindex, TransmitterEventArgs.Light.red));
                this.OnTransmitterStop(new TransmitterEventArgs(set.connectionname + " - Transmission aborted!.", false));
            }
        }

        #region Async Stop Code
        public delegate void StopTransmissionDelegate();
        private bool _isStopping;
        public bool IsStopping
        {
            get
            {
                return this._isStopping;
            }
        }
        public event AsyncCompletedEventHandler StopComplete;
        protected virtual void OnStopComplete(AsyncCompletedEventArgs e)
        {
            if (StopComplete != null )
            {
                if (Stopped == true)
                {
                    return;
                }
                Stopped = true;
                this.OnTransmitterStop(new TransmitterEventArgs(set.connectionname + " - Transmission stopped.", false));
            }
        }
        /// <summary>
        /// Same pattern as StartTransmission, running Stop with _isStopping as its busy flag.
        /// </summary>
        public void StopTransmission()
        {
            StopTransmissionDelegate work = new StopTransmissionDelegate(Stop);
            AsyncCallback completedCallback = new AsyncCallback(this.CompletedStop);
            lock (this._sync)
            {
                if (this._isStopping)
                {
                    throw new InvalidOperationException("The control is currently busy.");
                }
                AsyncOperation async = AsyncOperationManager.CreateOperation(null);
                work.BeginInvoke(completedCallback, async);
                this._isStopping = true;
            }
        }
        /// <summary>
        /// Clears _isStopping after Stop returns and posts the completion to the context captured
        /// by StopTransmission.
        /// </summary>
        private void CompletedStop(IAsyncResult ar)
        {
            try
            {
                StopTransmissionDelegate d = (StopTransmissionDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                AsyncOperation async = (AsyncOperation)ar.AsyncState;
                d.EndInvoke(ar);
                lock (this._sync)
                {
                    this._isStopping = false;
                }
                AsyncCompletedEventArgs completedArgs = new AsyncCompletedEventArgs(null, false, null);
                async.PostOperationCompleted(delegate(object e)
                {
                    OnStopComplete((AsyncCompletedEventArgs)e);
                }, completedArgs); 
            }

            catch (System.Exception ex)
            {
                Logger(ex);
            }
        }
        #endregion
       
        //Private Methods

        //Checks the internet connection
        public static bool checkConnection()
        {
            // Reachability is judged by opening a TCP connection to a public web host on port 80
            // and closing it at once. Any failure, whether name lookup, refusal or timeout, yields
            // false.
            try
            {
                var tcpClient = new TcpClient("www.google.com", 80);
                tcpClient.Close();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
            
        }

        /// <summary>
        /// Returns true only for a 200 response whose length is known. ContentLength is -1 when the
        /// header is absent, so a 200 response without Content-Length gives false. GetResponse
        /// throws on error statuses, which the catch also turns into false.
        /// </summary>
        public static bool checkService(string w)
        {

            try
            {
    
                WebRequest wr = WebRequest.Create(w);
                using (HttpWebResponse response = (HttpWebResponse)wr.GetResponse())
                {
                    if (response != null && response.StatusCode == HttpStatusCode.OK)
                    {
                        if (response.ContentLength < 0)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                
                return false;
             
            
            }
            catch (System.Exception)
            {
              
                return false;
            
            }
        }

        /// <summary>
        /// Closes any old session, applies address and credentials, and returns false without
        /// dialling when the internet probe fails. It then connects and logs in as two steps
        /// because AutoLogin is off, applies transfer settings and confirms the session with NOOP.
        /// Exceptions set Error, raise a message and return false.
        /// </summary>
        private bool connectToFtp()
        {
            try
            {
                // Any open session, logged in or not, is closed before reconnecting so settings
                // apply to a fresh login. A session whose login failed answers no NOOP, so
                // FTPConnected alone misses it. Failures here are only logged.
                if (FTPConnected() || ftpConn.IsConnected)
                {
                    ftpConn.Close(true);
                }
            }
            catch (System.Exception e)
            {
                Logger(e.Message);
            }

            try
            {
                ftpConn.ServerAddress = ftpInfo.FtpAddress;
                ftpConn.UserName = ftpInfo.FtpUser;
                ftpConn.Password = ftpInfo.FtpPassword;
                ftpConn.AutoLogin = false;
                // Connect to the FTP server

                if (checkConnection() == false)
                {
                    return false;
                }

                ftpConn.Connect();
                ftpConn.Login();
                ftpConn.CloseStreamsAfterTransfer = true;
                ftpConn.ConnectMode = FTPConnectMode.PASV;
                // Passive mode is the default; only a false FtpPassive switches to active mode.
                if (!ftpInfo.FtpPassive)
                {
                    ftpConn.ConnectMode = FTPConnectMode.ACTIVE;
                }
                // 25000 milliseconds, that is 25 seconds; binary transfer sends the file bytes
                // without line-ending conversion.
                ftpConn.Timeout = 25000;
                ftpConn.TransferType = FTPTransferType.BINARY;
                if (FTPConnected())
                {
                    this.OnTransmitterMessage(new TransmitterEventArgs(set.connectionname + " - Connected to server!"));
                    if (ftpInfo.FtpPassive)
                    {
                        // Sends PASV explicitly and expects reply 227 to confirm it; a different
                        // reply throws into the catch below.
                        ftpConn.InvokeFTPCommand("PASV", "227");
                    }
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                this.Error = true;
                Logger(ex);
                this.OnTransmitterMessage(new TransmitterEventArgs(set.connectionname + " - Error - Remote FTP Server sent error message: " + ex.Message));
                return false;
            }
            // Reached when login finished but the session did not answer NOOP.
            return false;
        }
        #region Logging
        /// <summary>
        /// When logging is on, each entry is preceded by an info line naming the user, server and
        /// local file, so errors from several connections can be told apart; the exception overload
        /// below works the same way.
        /// </summary>
        private void Logger(string s)
        {
            if (set.logging)
            {
                this.log.Info("Message Received: " + ftpInfo.FtpUser + "@" + ftpInfo.FtpAddress + "/" + ftpInfo.FtpFullFilePath);
                this.log.Error(s);
            }
        }
        private void Logger(System.Exception e)
        {
            if (set.logging)
            {
                this.log.Info("Message Received: " + ftpInfo.FtpUser + "@" + ftpInfo.FtpAddress + "/" + ftpInfo.FtpFullFilePath);
                this.log.Error(e);
            }
        }
        #endregion
    }
}
