/*
 * Holds the server, login, local file and remote target details for one FTP upload, as a mutable
 * set of properties. The constructors assign through the properties, so passing the full local
 * path also fills in the file name and directory. The shorter constructors default passive mode to
 * true and the SB flag to false.
 */
using System;
using System.Collections.Generic;

namespace SolviLix
{
    /// <summary>
    /// Class that contains all the FTP information necessary for uploading
    /// </summary>
    public class FTPInfo
    {
        /// <summary>
        /// ftpFileName and ftpFilePath are derived from ftpFullFilePath by its setter; setting
        /// either one directly does not change the full path.
        /// </summary>
        private string ftpFileName;
        private string ftpFilePath;
        private string ftpAddress;
        private string ftpUser;
        private string ftpPassword;
        private string ftpFullFilePath;
        private string ftpRemotePath;
        private string ftpTargetName;
        private bool ftpPassive;
        private bool ftpIsSB;

        /// <summary>
        /// Leaves every string null and both flags false, so passive mode is off here, unlike in
        /// the other constructors.
        /// </summary>
        public FTPInfo() { }

        //simple
        public FTPInfo(string addr, string user, string pass, string fullpath, string remotepath, string target)
        {
            // Assigns through the properties rather than the fields, so that the FtpFullFilePath
            // setter also splits out the name and directory.
            FtpAddress = addr;
            FtpUser = user;
            FtpPassword = pass;
            FtpFullFilePath = fullpath;
            FtpRemotePath = remotepath;
            FtpTargetName = target;
            // Passive mode is on unless the caller passes psv.
            FtpPassive = true;
            FtpIsSB = false;
        }

        //using psv
        public FTPInfo(string addr, string user, string pass, string fullpath, string remotepath, string target, bool psv)
        {
            FtpAddress = addr;
            FtpUser = user;
            FtpPassword = pass;
            FtpFullFilePath = fullpath;
            FtpRemotePath = remotepath;
            FtpTargetName = target;
            FtpPassive = psv;
            FtpIsSB = false;
        }

        //using psv and isSB
        public FTPInfo(string addr, string user, string pass, string fullpath, string remotepath, string target, bool psv, bool sb)
        {
            FtpAddress = addr;
            FtpUser = user;
            FtpPassword = pass;
            FtpFullFilePath = fullpath;
            FtpRemotePath = remotepath;
            FtpTargetName = target;
            FtpPassive = psv;
            FtpIsSB = sb;
        }
        public bool FtpIsSB
        {
            get { return ftpIsSB; }
            set { ftpIsSB = value; }
        }
        public string FtpFileName
        {
            get{ return ftpFileName; }
            set { ftpFileName = value; }
        }
        public string FtpRemotePath
        {
            get { return ftpRemotePath; }
            set{ ftpRemotePath = value; }
        }
        public string FtpFilePath
        {
            get{ return ftpFilePath; }
            set { ftpFilePath = value; }
        }
        public string FtpFullFilePath
        {
            get{ return ftpFullFilePath; }
            set 
            {           
                ftpFullFilePath = value;
                // Takes everything after the last backslash. "C:\data\meet.xml" gives "meet.xml";
                // with no backslash, LastIndexOf returns -1 and the whole string becomes the name.
                // A null value throws NullReferenceException here.
                ftpFileName = ftpFullFilePath.Substring(ftpFullFilePath.LastIndexOf("\\") + 1);
                // Keeps everything up to and including the last backslash, so "C:\data\meet.xml"
                // gives "C:\data\"; with no backslash, Remove(0) leaves an empty path.
                ftpFilePath = ftpFullFilePath.Remove(ftpFullFilePath.LastIndexOf("\\") + 1);
            }
        }
        public string FtpTargetName
        {
            get { return ftpTargetName; }
            set { ftpTargetName = value; }
        }
        public string FtpPassword
        {
            get{ return ftpPassword; }
            set{ ftpPassword = value; }
        }
        public string FtpUser
        {
            get{ return ftpUser; }
            set{ ftpUser = value; }
        }
        public string FtpAddress
        {
            get{ return ftpAddress; }
            set{ ftpAddress = value; }
        }    
        public bool FtpPassive
        {
            get { return ftpPassive; }
            set { ftpPassive = value; }
        }
    }
}
