// Stand-in for edtFTPnet's FTPConnection, built on FluentFTP.
// Only the members that SolviLix uses are provided.
using System;
using System.Runtime.ExceptionServices;
using FluentFTP;
using FluentFTP.Exceptions;
using EnterpriseDT.Util.Debug;

namespace EnterpriseDT.Net.Ftp
{
    public enum FTPConnectMode
    {
        PASV,
        ACTIVE
    }

    /// <summary>
    /// Only BINARY exists here, and Client() sets binary uploads whatever TransferType holds;
    /// edtFTPnet's FTPTransferType also offers ASCII.
    /// </summary>
    public enum FTPTransferType
    {
        BINARY
    }

    public class FTPReply
    {
        public string ReplyCode { get; internal set; }
        public string ReplyText { get; internal set; }
    }

    public class FTPConnection : IDisposable
    {
        private FtpClient client;

        /// <summary>
        /// The level is only stored here: the stub's Logger never reads it and writes every line
        /// once LogFile is set, whereas edtFTPnet filters its log output by this level.
        /// </summary>
        public static LogLevel LogLevel { get; set; }

        public static string LogFile
        {
            get { return Logger.FilePath; }
            set { Logger.FilePath = value; }
        }

        public string ServerAddress { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool AutoLogin { get; set; } = true;
        public bool CloseStreamsAfterTransfer { get; set; } = true;
        public FTPConnectMode ConnectMode { get; set; } = FTPConnectMode.PASV;
        public FTPTransferType TransferType { get; set; } = FTPTransferType.BINARY;
        public int Timeout { get; set; } = 120000;
        public FTPReply LastValidReply { get; private set; }
        public bool IsTransferring { get; private set; }

        public bool IsConnected
        {
            get { return client != null && client.IsConnected; }
        }

        public void Connect()
        {
            Close(true);
            LastValidReply = null;
            string host = ServerAddress;
            int port = 21;
            int colon = host.LastIndexOf(':');
            if (colon > 0 && colon == host.IndexOf(':'))
            {
                port = int.Parse(host.Substring(colon + 1));
                host = host.Substring(0, colon);
            }
            // FluentFTP cannot open a session without logging in, so Connect also logs in
            // (whatever AutoLogin says) and a refused login is thrown from here.
            client = new FtpClient(host, UserName, Password, port);
            try
            {
                Client().Connect();
            }
            finally
            {
                Track();
            }
        }

        public void Login()
        {
            // The login already happened in Connect; only a dropped session is opened again.
            if (!IsConnected)
            {
                Connect();
            }
        }

        public FTPReply InvokeFTPCommand(string command, string expectedReplyCode)
        {
            FtpReply reply = Client().Execute(command);
            Track();
            if (reply.Code != expectedReplyCode)
            {
                throw new Exception(reply.Code + " " + reply.Message);
            }
            return LastValidReply;
        }

        public void UploadFile(string localPath, string remotePath)
        {
            IsTransferring = true;
            try
            {
                if (Client().UploadFile(localPath, remotePath, FtpRemoteExists.Overwrite) != FtpStatus.Success)
                {
                    throw new Exception("Could not upload " + localPath + " to " + remotePath + ".");
                }
            }
            catch (FtpException ex) when (ex.InnerException != null)
            {
                // Pass on the cause, so that a lost connection stays an IOException and a
                // refused upload carries the server's reply.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
            finally
            {
                IsTransferring = false;
                Track();
            }
        }

        public bool ChangeWorkingDirectory(string dir)
        {
            try
            {
                Client().SetWorkingDirectory(dir);
                return true;
            }
            catch (FtpCommandException)
            {
                return false;
            }
            finally
            {
                Track();
            }
        }

        public void CreateDirectory(string dir)
        {
            Client().CreateDirectory(dir, true);
            Track();
        }

        public long GetSize(string remotePath)
        {
            long size = Client().GetFileSize(remotePath, -1);
            Track();
            if (size < 0)
            {
                throw new Exception("Could not get the size of " + remotePath + ": " + LastValidReply.ReplyText);
            }
            return size;
        }

        public void CancelTransfer()
        {
            // Transfers run synchronously, so there is never one to cancel from here.
        }

        public void Close()
        {
            Close(false);
        }

        public void Close(bool abruptly)
        {
            if (client == null)
            {
                return;
            }
            try
            {
                client.Config.DisconnectWithQuit = !abruptly;
                client.Disconnect();
            }
            catch (Exception)
            {
            }
            client.Dispose();
            client = null;
        }

        public void Dispose()
        {
            Close(true);
        }

        // Returns the FluentFTP client with the current settings applied.
        private FtpClient Client()
        {
            if (client == null)
            {
                throw new InvalidOperationException("Not connected to an FTP server.");
            }
            FtpConfig config = client.Config;
            config.DataConnectionType = ConnectMode == FTPConnectMode.PASV
                ? FtpDataConnectionType.AutoPassive : FtpDataConnectionType.AutoActive;
            config.UploadDataType = FtpDataType.Binary;
            config.ConnectTimeout = Timeout;
            config.ReadTimeout = Timeout;
            config.DataConnectionConnectTimeout = Timeout;
            config.DataConnectionReadTimeout = Timeout;
            return client;
        }

        private void Track()
        {
            if (client != null && !string.IsNullOrEmpty(client.LastReply.Code))
            {
                LastValidReply = new FTPReply { ReplyCode = client.LastReply.Code, ReplyText = client.LastReply.Message };
            }
        }
    }
}
