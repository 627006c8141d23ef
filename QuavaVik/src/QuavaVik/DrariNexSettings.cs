/*
 * Keeps the program's settings in an XML file and in memory, using the application's
 * Properties.Settings store as the fallback and as the source of defaults. The constructor picks a
 * writable location for the file and then calls Load. Load reads each element into string fields
 * and decrypts the passwords. CheckDefaults then fills anything the file lacked from
 * Properties.Settings. Typed properties and the get/set methods convert those strings to bools and
 * ints. Save writes every field back as XML, or copies them into Properties.Settings when no file
 * path is known or a file error has already been shown.
 */
using System;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace QuavaVik
{
    /// <summary>
    /// Provides the ability to set and update DrariNex settings
    /// </summary>
    public class DrariNexSettings
    {
        /// <summary>
        /// The shared default Properties.Settings instance. It holds the chosen settingsPath that
        /// Load, Save and ImportSettings read, and it supplies every value that RestoreDefaults and
        /// CheckDefaults fall back to. Calling set.Save() persists this store separately from the
        /// XML file.
        /// </summary>
        private QuavaVik.Properties.Settings set = QuavaVik.Properties.Settings.Default;

        // The path where we should check for the settings file
        private string _settingsPath;

        // Seven destinations are supported with the new Broadcastr, but
        // we will continue to support the old six-record visibility
        private int _ftpDestinations = 7;
        
        // Strings with values for each destination
        public string[] ftpAddress = new string[7];
        public string[] ftpFile = new string[7];
        public string[] ftpPath = new string[7];
        public string[] ftpTitle = new string[7];
        /// <summary>
        /// Passwords are kept as plain text in memory. Save passes each one through Protect before
        /// writing, and Load passes each value it reads through Unprotect.
        /// </summary>
        public string[] username = new string[7];
        public string[] password = new string[7];
        
        // String arrays for checkbox proxy values
        private String[] _ftpPassive = new String[7];
        /// <summary>
        /// Each slot in these flag arrays holds "True"/"False" text, an empty string or null. The
        /// get methods turn an empty string into "False", Convert.ToBoolean reads a null as false,
        /// and CheckDefaults refills nulls from Properties.Settings. ClearActives walks the whole
        /// length of this array.
        /// </summary>
        private String[] _active = new String[8];
        private String[] _zzz = new String[7];

        // Indicates whether error is shown
        private bool errorShown;

        /// <summary>
        /// Initialization function
        /// </summary>
        public DrariNexSettings()
        {
            // Situations where we will get a new settings path:
            // 1) The local settings variable is an empty string (possible from pre-6.x versions)
            if (set.settingsPath == "")
            {
                // An empty stored path makes GetSettingsPath search for a writable location. The
                // result is saved at once so the next start reuses it, and that result may itself
                // be empty when every location fails.
                set.settingsPath = GetSettingsPath();
                set.Save();
            }
            // 2) We are unable to find the file in the specified location
            else if (!TestFile(set.settingsPath))
            {
                // TestFile creates the file when it is missing, so reaching this branch means the
                // stored path could not be created or opened for reading and writing. Example: a
                // path on a drive that is no longer present fails, and the search runs again.
                set.settingsPath = GetSettingsPath();
                set.Save();
            }

            // Load runs only after the path is settled, because it reads set.settingsPath.
            // Example: TestFile may have left a new, empty file. XmlDocument.Load then throws, and
            // Load's general catch restores defaults and saves a full file at that path.
            Load();
        }
        
        /// <summary>
        /// Get or set the settings path
        /// Note: The settings path will change once all settings
        /// are removed from the Properties.Settings object
        /// </summary>
        public string settingsPath
        {
            get
            {
                // Changing this property affects only the in-memory field. Load, Save and
                // ImportSettings keep using set.settingsPath.
                return _settingsPath;
            }
            set
            {
                _settingsPath = value;
            }
        }

        /// <summary>
        /// Get or set the number of destinations
        /// </summary>
        public int ftpDestinations
        {
            // Load and Save loop from 0 up to this count over arrays of seven slots, so a value
            // above 7 indexes past their ends. A smaller value leaves the higher destinations
            // unread and unwritten.
            get
            {
                return _ftpDestinations;
            }
            set
            {
                _ftpDestinations = value;
            }
        }

        public bool checkUpdates
        {
            get
            {
                // Convert.ToBoolean accepts "True" or "False" in any letter case and returns false
                // for null; any other text, including an empty string, throws FormatException. The
                // setter stores bool.ToString(), so a value set here round-trips as "True" or
                // "False".
                return Convert.ToBoolean(_checkUpdates);
            }
            set
            {
                _checkUpdates = value.ToString();
            }
        }

        public bool autoRefresh
        {
            get
            {
                return Convert.ToBoolean(_autoRefresh);
            }
            set
            {
                _autoRefresh = value.ToString();
            }
        }

        public bool copyFile
        {
            get
            {
                return Convert.ToBoolean(_copyFile);
            }
            set
            {
                _copyFile = value.ToString();
            }
        }

        public bool firstrun
        {
            get
            {
                return Convert.ToBoolean(_firstrun);
            }
            set
            {
                _firstrun = value.ToString();
            }
        }

        public bool httpmode
        {
            get
            {
                return Convert.ToBoolean(_httpmode);
            }
            set
            {
                _httpmode = value.ToString();
            }
        }

        public bool logging
        {
            get
            {
                return Convert.ToBoolean(_logging);
            }
            set
            {
                _logging = value.ToString();
            }
        }

        public bool monitor
        {
            get
            {
                return Convert.ToBoolean(_monitor);
            }
            set
            {
                _monitor = value.ToString();
            }
        }

        public bool rememberLogin
        {
            get
            {
                return Convert.ToBoolean(_rememberLogin);
            }
            set
            {
                _rememberLogin = value.ToString();
            }
        }

        public bool saveSettings
        {
            get
            {
                return Convert.ToBoolean(_saveSettings);
            }
            set
            {
                _saveSettings = value.ToString();
            }
        }

        public int statcrewType
        {
            get
            {
                // Convert.ToInt32 returns 0 for a null string and throws FormatException for text
                // that is not a whole number. Example: "2" gives 2.
                return Convert.ToInt32(_statcrewType);
            }
            set
            {
                _statcrewType = value.ToString();
            }
        }

        // String proxies for the values above
        private string _checkUpdates { get; set; }
        private string _autoRefresh { get; set; }
        private string _copyFile { get; set; }
        private string _firstrun { get; set; }
        private string _httpmode { get; set; }
        private string _logging { get; set; }
        private string _monitor { get; set; }
        private string _rememberLogin { get; set; }
        private string _saveSettings { get; set; }
        private string _tray { get; set; }
        private string _statcrewType { get; set; }
        /// <summary>
        /// Backs netcopyActive below. Like the other proxies, it holds the raw element text from
        /// the file until the getter converts it.
        /// </summary>
        private string _netcopyActive { get; set; }

        /// <summary>
        /// Plain string settings, each read and written under an element of the same name. A null
        /// here after Load means the element was missing, and CheckDefaults then takes the value
        /// from Properties.Settings.
        /// </summary>
        public string filePath { get; set; }
        public string logfile { get; set; }
        public string netcopyFilename { get; set; }
        public string netcopyPath { get; set; }

        public bool netcopyActive
        {
            get
            {
                return Convert.ToBoolean(_netcopyActive);
            }
            set
            {
                _netcopyActive = value.ToString();
            }
        }

        public string temporaryFolderLocation { get; set; }
        public string webserverfallbackAddress { get; set; }
        public string webserverPrimaryAddress { get; set; }
        public string webServiceAddress { get; set; }
        public string bcsuser { get; set; }
        /// <summary>
        /// Held decrypted. Save encrypts it with Protect, and Load decrypts it with Unprotect.
        /// </summary>
        public string bcspass { get; set; }
        public string confuser { get; set; }
        public string confpass { get; set; }

        /// <summary>
        /// Load a setting
        /// </summary>
        /// <param name="key">The key for the setting to load</param>
        /// <param name="x">The settings XML object</param>
        /// <returns></returns>
        private string LoadSetting(string key, XmlDocument x)
        {
            try
            {
                // GetElementsByTagName searches the whole document. Item(0) returns null when no
                // element has this name, so reading InnerText throws and the catch turns a missing
                // element into null. An element that is present but empty returns "" instead, and
                // CheckDefaults keeps that value.
                return x.GetElementsByTagName(key).Item(0).InnerText;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Load settings
        /// </summary>
        /// <returns></returns>
        public bool Load()
        {
            // Every failure, including the ones thrown on purpose below, ends in one of the two
            // catch blocks. The method returns true whatever happens.
            try
            {
                string path = set.settingsPath;
                // An empty path means GetSettingsPath found no usable location. Values then come
                // only from Properties.Settings through CheckDefaults, and a later Save goes to
                // SaveLocal.
                if (path == "")
                {
                    // Here, we'll assume the program is running for the first time
                    CheckDefaults();
                    return true;
                }

                // This thrown exception lands in the general catch. That catch restores defaults
                // and calls Save, so a file is written at the path whenever Save can reach it.
                if (!File.Exists(path))
                {
                    throw new System.Exception();
                }

                // Opening for writing serves only as a permission probe. OpenWrite throws
                // UnauthorizedAccessException when access is denied, and the first catch handles
                // that without saving. The stream is closed before XmlDocument.Load opens the file
                // for reading.
                FileStream fileStream = File.OpenWrite(path);
                if (!fileStream.CanWrite)
                {
                    throw new System.UnauthorizedAccessException();
                }
                fileStream.Close();

                XmlDocument x = new XmlDocument();
                // Malformed or empty XML throws XmlException here and takes the general catch
                // path.
                x.Load(path);
              
                // If there is no element named "Settings," we'll fall into the
                // catch block, refresh the settings, and try over again
                if (x.GetElementsByTagName("Settings").Count < 1)
                {
                    throw new System.Exception();
                }

                // LoadSetting returns null for any missing element, so those fields stay null
                // until CheckDefaults below fills them.
                filePath = LoadSetting("filePath", x);
                logfile = LoadSetting("logfile", x);
                netcopyFilename = LoadSetting("netcopyFilename", x);
                netcopyPath = LoadSetting("netcopyPath", x);
                _netcopyActive = LoadSetting("netcopyActive", x);
                temporaryFolderLocation = LoadSetting("temporaryFolderLocation", x);
                webserverfallbackAddress = LoadSetting("webserverfallbackAddress", x);
                webserverPrimaryAddress = LoadSetting("webserverPrimaryAddress", x);
                webServiceAddress = LoadSetting("webServiceAddress", x);
                bcsuser = LoadSetting("bcsuser", x);
                // Unprotect returns the text unchanged when it is not Base64 or cannot be
                // decrypted by the current Windows user. For a missing element it returns null.
                bcspass = Unprotect(LoadSetting("bcspass", x));
                _tray = LoadSetting("tray", x);
            
                // The booleans and statcrewType are kept as raw text, and the typed properties
                // convert them only when they are read.
                _checkUpdates = LoadSetting("checkUpdates", x);
                _autoRefresh = LoadSetting("autoRefresh", x);
                _copyFile = LoadSetting("copyFile", x);
                _rememberLogin = LoadSetting("rememberLogin", x);
                _saveSettings = LoadSetting("saveSettings", x);
                _statcrewType = LoadSetting("statcrewType", x);
                _logging = LoadSetting("logging", x);
                _monitor = LoadSetting("monitor", x);
                _firstrun = LoadSetting("firstrun", x);
                _httpmode = LoadSetting("httpmode", x);

                // Element names are numbered from 1. Index 0 reads "active1", "ftpTitle1" and so
                // on, up to index 6, which reads the names ending in 7.
                int dest = ftpDestinations;
                for (int ctr = 0; ctr < dest; ctr++)
                {
                    _active[ctr] = LoadSetting("active" + (ctr+1), x);
                    _ftpPassive[ctr] = LoadSetting("ftpPassive" + (ctr+1), x);
                    _zzz[ctr] = LoadSetting("zzz" + (ctr+1), x);
                    ftpTitle[ctr] = LoadSetting("ftpTitle" + (ctr+1), x);
                    ftpAddress[ctr] = LoadSetting("ftpAddress" + (ctr+1), x);
                    ftpFile[ctr] = LoadSetting("ftpFile" + (ctr+1), x);
                    ftpPath[ctr] = LoadSetting("ftpPath" + (ctr+1), x);
                    username[ctr] = LoadSetting("username" + (ctr+1), x);
                    password[ctr] = Unprotect(LoadSetting("password" + (ctr+1), x));
                }

                // Runs after all the reads, so only elements absent from the file (left null) are
                // taken from Properties.Settings. Values present in the file win, even empty ones.
                CheckDefaults();
            }
            catch (UnauthorizedAccessException)
            {
                // errorShown limits the warning to one showing per instance. It also makes every
                // later Save skip the XML file and use SaveLocal instead.
                if (!errorShown)
                {
                    MessageBox.Show("Broadcastr is unable to access the settings file in it's application directory. Make sure that it has authorization to make changes to its program files; check with your IT Administrator for more info.", "File Access Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    errorShown = true;
                }
                // Defaults are loaded from Properties.Settings, but nothing is saved here because
                // the file is not writable.
                RestoreDefaults();
            }
            catch (Exception)
            {
                // Since we're likely in XML Land, our File.Exists call might not work.
                RestoreDefaults();
                // Save rewrites the file from the restored values, which replaces a missing, empty
                // or unreadable file with a complete Settings document.
                Save();
            }
            
            return true;
        }

        /// <summary>
        /// Get the default DrariNex webservice address
        /// </summary>
        /// <returns></returns>
        public string getDefaultUrl()
        {
            // Reads Properties.Settings directly, so it returns the stored default address even
            // after Load has put a different value in webServiceAddress. The @ prefix is C#
            // identifier syntax and does not change the name.
            return @set.webServiceAddress;
        }

        /// <summary>
        /// Determine whether or not a given destination is Active
        /// </summary>
        /// <param name="i">The index for the destination</param>
        /// <returns></returns>
        public Boolean getActive(int i)
        {
            // An empty slot, which is how Save writes a null flag, is stored back as "False"
            // because Convert.ToBoolean("") would throw. A null slot is not rewritten, and
            // Convert.ToBoolean returns false for it. Example: "" becomes "False" and the method
            // returns false.
            if (_active[i] == "")
            {
                _active[i] = "False";
            }
            return Convert.ToBoolean(_active[i]);
        }

        /// <summary>
        /// Determine whether a given destination has Zzz (Post-Game Sweep) activated
        /// </summary>
        /// <param name="i">The index for the destination</param>
        /// <returns></returns>
        public Boolean getZzz(int i)
        {
            // Follows the same empty-to-"False" rule as getActive. i must be between 0 and 6, or
            // the array access throws.
            if (_zzz[i] == "")
            {
                _zzz[i] = "False";
            }
            return Convert.ToBoolean(_zzz[i]);
        }

        /// <summary>
        /// Determine whether a given destination will use FTP Passive
        /// </summary>
        /// <param name="i">The index for the destination</param>
        /// <returns></returns>
        public Boolean getFtpPassive(int i)
        {
            // A destination with an empty stored value reports false. Index 0 is the exception:
            // CheckDefaults and RestoreDefaults give it "true" when it is unset.
            if (_ftpPassive[i] == "")
            {
                _ftpPassive[i] = "False";
            }
            return Convert.ToBoolean(_ftpPassive[i]);
        }

        /// <summary>
        /// Used to set Ftp Passive
        /// </summary>
        /// <param name="i">The destination index</param>
        /// <param name="b">Whether to turn Ftp Passive "on" (true) or "off" (false)</param>
        public void setFtpPassive(int i, Boolean b)
        {
            // Stores "True" or "False". The value reaches storage only when Save or SaveLocal
            // runs.
            _ftpPassive[i] = b.ToString();
        }

        /// <summary>
        /// Used to set Active
        /// </summary>
        /// <param name="i">The destination index</param>
        /// <param name="b">Whether to turn Active "on" (true) or "off" (false)</param>
        public void setActive(int i, Boolean b)
        {
            // The new value replaces whatever Load, CheckDefaults or ClearActives left in the
            // slot.
            _active[i] = b.ToString();
        }

        /// <summary>
        /// Used to set Zzz
        /// </summary>
        /// <param name="i">The destination index</param>
        /// <param name="b">Whether to turn Zzz "on" (true) or "off" (false)</param>
        public void setZzz(int i, Boolean b)
        {
            _zzz[i] = b.ToString();
        }

        /// <summary>
        /// Test a folder or file at startup for modify access
        /// </summary>
        private Boolean TestPath(string path, string file, ref Boolean created)
        {
            // Both rights are checked through the helper before any file work. If either one is
            // missing, this location fails without touching the disk.
            if (!DrariNexHelpers.DirectoryHasPermission(path, FileSystemRights.WriteData))
            {
                return false;
            }

            if (!DrariNexHelpers.DirectoryHasPermission(path, FileSystemRights.Write))
            {
                return false;
            }

            try
            {
                // created is set only when the file did not exist, which tells the caller the new
                // file is empty and needs default values. It is passed by ref and is never reset
                // to false here.
                if (!File.Exists(path + "\\" + file))
                {
                    File.Create(path + "\\" + file).Close();
                    created = true;
                }

                // Opening with ReadWrite is the real test. A denied or locked file throws, and the
                // catch returns false.
                using (FileStream fs = new FileStream(path + "\\" + file, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    if (fs.CanWrite)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                System.Console.Write(e.Message);
                return false;
            }

            // Reached only when the stream opened without write access.
            return false;
        }

        /// <summary>
        /// Test a single file for modify access, creating it if it is missing.
        /// </summary>
        /// <returns></returns>
        private Boolean TestFile(string file)
        {
            // Unlike TestPath, this checks no directory rights and does not report a creation. A
            // file it creates is left empty for Load to replace.
            try
            {
                if (!File.Exists(file))
                {
                    File.Create(file).Close();
                }

                using (FileStream fs = new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    if (fs.CanWrite)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                System.Console.Write(e.Message);
                return false;
            }

            return false;
        }

        /// <summary>
        /// Find out where we can save a settings file
        /// </summary>
        /// <returns></returns>
        private string GetSettingsPath()
        {
            // Locations are tried in order and the first writable one wins: the startup folder,
            // then a Broadcastr folder under local application data, then one on the Desktop, then
            // a folder the user picks. An empty result means none of them worked.
            string path = "";
            string localAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string defaultDocsPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string appPath = Application.StartupPath;
            string file = "DrariNexSettings.xml";
            Boolean created = false;

            // When created is true the file was just made and is empty, so RestoreDefaults fills
            // the in-memory fields from Properties.Settings. The constructor's later Load repeats
            // that step and then writes the file.
            if (appPath != null && TestPath(appPath, file, ref created))
            {
                path = appPath + "\\" + file;
                if (created)
                {
                    RestoreDefaults();
                }

                return path;
            }

            if (localAppDataPath != null)
            {
                try
                {
                    // Creating the folder can throw when the profile location is not writable. The
                    // catch then calls the helper DetectAdmin, and the search moves on to the
                    // Desktop.
                    if (!Directory.Exists(localAppDataPath + "\\Broadcastr"))
                    {
                        Directory.CreateDirectory(localAppDataPath + "\\Broadcastr");
                    }

                    if (TestPath(localAppDataPath + "\\Broadcastr\\", file, ref created))
                    {
                        path = localAppDataPath + "\\Broadcastr\\" + file;
                        if (created)
                        {
                            RestoreDefaults();
                        }

                        return path;
                    }
                }
                catch
                {
                    DrariNexHelpers.DetectAdmin();
                }
            }

            if (defaultDocsPath != null)
            {
                try
                {
                    if (!Directory.Exists(defaultDocsPath + "\\Broadcastr"))
                    {
                        Directory.CreateDirectory(defaultDocsPath + "\\Broadcastr");
                    }
                    // Same test as the local application data attempt, run against a Broadcastr
                    // folder on the Desktop.
                    if (TestPath(defaultDocsPath + "\\Broadcastr\\", file, ref created))
                    {
                        path = defaultDocsPath + "\\Broadcastr\\" + file;
                        if (created)
                        {
                            RestoreDefaults();
                        }

                        return path;
                    }
                }
                catch
                {
                    // If all else fails in a desktop application, try prompting the user for a path
                    // The prompt runs only when the desktop attempt throws, not when TestPath
                    // simply returns false. The settings file goes into the folder it returns.
                    string promptDialog = promptForPath();
                    // String.Empty means the dialog was cancelled, and the method then falls
                    // through to returning an empty path.
                    if (String.Empty != promptDialog)
                    {
                        return promptDialog + "\\" + file;
                    }
                }
            }
            
            // At this point we're forced to use local settings, so plan ahead
            return "";
        }

        /// <summary>
        /// Offer user a chance to store settings in a user defined location
        /// </summary>
        /// <returns></returns>
        private string promptForPath()
        {
            // Shows the message first and then a folder browser. Any result other than OK returns
            // an empty string, which GetSettingsPath reads as a cancellation.
            MessageBox.Show("We're having trouble writing to a settings file on the computer. Please select a folder with write permissions (such as the Desktop)");
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                return dialog.SelectedPath;
            }

            return "";
        }

        /// <summary>
        /// Clear Actives in case of cancellation
        /// </summary>
        public void ClearActives()
        {
            // Sets every slot to null rather than "False". Save then writes empty elements for
            // them, and a later CheckDefaults would refill them from Properties.Settings.
            for (int i = 0; i < _active.Length; i++)
            {
                _active[i] = null;
            }
        }

        /// <summary>
        /// Save settings
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // The XML file is written only while no file error has been shown and a path is known;
            // otherwise every value goes to Properties.Settings through SaveLocal. Example: once
            // Load has shown the access warning, errorShown is true, and each later Save calls
            // SaveLocal.
            if (errorShown == false && set.settingsPath != "")
            {
                // A fresh document is built from the in-memory fields each time, so the file is
                // replaced completely. Elements in the old file that this method does not write,
                // such as ones appended by ImportSettings, are not kept.
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement xEl = xmlDoc.CreateElement("Settings");

                XmlElement checkUpdates = xmlDoc.CreateElement("checkUpdates");
                // The proxies must hold text here. Load fills them through CheckDefaults or
                // RestoreDefaults, both of which take non-null text from Properties.Settings.
                checkUpdates.InnerText = _checkUpdates.ToString();
                xEl.AppendChild(checkUpdates);

                XmlElement autoRefresh = xmlDoc.CreateElement("autoRefresh");
                autoRefresh.InnerText = _autoRefresh.ToString();
                xEl.AppendChild(autoRefresh);

                XmlElement copyFile = xmlDoc.CreateElement("copyFile");
                copyFile.InnerText = _copyFile.ToString();
                xEl.AppendChild(copyFile);

                XmlElement firstrun = xmlDoc.CreateElement("firstrun");
                firstrun.InnerText = _firstrun.ToString();
                xEl.AppendChild(firstrun);

                XmlElement saveSettings = xmlDoc.CreateElement("saveSettings");
                saveSettings.InnerText = _saveSettings.ToString();
                xEl.AppendChild(saveSettings);

                XmlElement logging = xmlDoc.CreateElement("logging");
                logging.InnerText = _logging.ToString();
                xEl.AppendChild(logging);

                XmlElement httpmode = xmlDoc.CreateElement("httpmode");
                httpmode.InnerText = _httpmode.ToString();
                xEl.AppendChild(httpmode);

                XmlElement rememberLogin = xmlDoc.CreateElement("rememberLogin");
                rememberLogin.InnerText = _rememberLogin.ToString();
                xEl.AppendChild(rememberLogin);

                XmlElement monitor = xmlDoc.CreateElement("monitor");
                monitor.InnerText = _monitor.ToString();
                xEl.AppendChild(monitor);

                XmlElement statcrewType = xmlDoc.CreateElement("statcrewType");
                statcrewType.InnerText = _statcrewType.ToString();
                xEl.AppendChild(statcrewType);

                XmlElement filePath = xmlDoc.CreateElement("filePath");
                filePath.InnerText = this.filePath;
                xEl.AppendChild(filePath);

                XmlElement temporaryFolderLocation = xmlDoc.CreateElement("temporaryFolderLocation");
                temporaryFolderLocation.InnerText = this.temporaryFolderLocation;
                xEl.AppendChild(temporaryFolderLocation);

                XmlElement bcsuser = xmlDoc.CreateElement("bcsuser");
                bcsuser.InnerText = this.bcsuser;
                xEl.AppendChild(bcsuser);

                XmlElement bcspass = xmlDoc.CreateElement("bcspass");
                // Protect turns the password into Base64 text of encrypted bytes bound to the
                // current Windows user. An empty or null password is passed through unchanged.
                bcspass.InnerText = Protect(this.bcspass);
                xEl.AppendChild(bcspass);

                XmlElement logfile = xmlDoc.CreateElement("logfile");
                logfile.InnerText = this.logfile;
                xEl.AppendChild(logfile);

                XmlElement netcopyFilename = xmlDoc.CreateElement("netcopyFilename");
                netcopyFilename.InnerText = this.netcopyFilename;
                xEl.AppendChild(netcopyFilename);

                XmlElement netcopyPath = xmlDoc.CreateElement("netcopyPath");
                netcopyPath.InnerText = this.netcopyPath;
                xEl.AppendChild(netcopyPath);

                XmlElement netcopyActive = xmlDoc.CreateElement("netcopyActive");
                netcopyActive.InnerText = this._netcopyActive;
                xEl.AppendChild(netcopyActive);

                XmlElement webserverfallbackAddress = xmlDoc.CreateElement("webserverfallbackAddress");
                webserverfallbackAddress.InnerText = this.webserverfallbackAddress;
                xEl.AppendChild(webserverfallbackAddress);

                XmlElement webserverPrimaryAddress = xmlDoc.CreateElement("webserverPrimaryAddress");
                webserverPrimaryAddress.InnerText = this.webserverPrimaryAddress;
                xEl.AppendChild(webserverPrimaryAddress);

                XmlElement webServiceAddress = xmlDoc.CreateElement("webServiceAddress");
                webServiceAddress.InnerText = this.webServiceAddress;
                xEl.AppendChild(webServiceAddress);

                // Local arrays sized for the seven destinations. Only the first ftpDestinations
                // entries are created.
                XmlElement[] active = new XmlElement[7];
                XmlElement[] ftpTitle = new XmlElement[7];
                XmlElement[] ftpAddress = new XmlElement[7];
                XmlElement[] ftpFile = new XmlElement[7];
                XmlElement[] ftpPassive = new XmlElement[7];
                XmlElement[] ftpPath = new XmlElement[7];
                XmlElement[] ftpUsername = new XmlElement[7];
                XmlElement[] ftpPassword = new XmlElement[7];
                XmlElement[] zzz = new XmlElement[7];

                for (int i = 0; i < ftpDestinations; i++)
                {
                    // Element names carry the 1-based number that Load's loop expects. Example: i
                    // = 2 writes "active3", "ftpTitle3" and so on.
                    int destinationDescriptor = i + 1;

                    active[i] = xmlDoc.CreateElement("active" + destinationDescriptor);
                    // A null flag, as left by ClearActives, is written as an empty element, and
                    // getActive later reads that as false.
                    active[i].InnerText = _active[i] != null ? _active[i] : "";
                    xEl.AppendChild(active[i]);

                    ftpTitle[i] = xmlDoc.CreateElement("ftpTitle" + destinationDescriptor);
                    // The per-destination strings are written through ToString, so each slot below
                    // ftpDestinations must be non-null before Save runs. CheckDefaults and
                    // RestoreDefaults fill those slots from Properties.Settings.
                    ftpTitle[i].InnerText = this.ftpTitle[i].ToString();
                    xEl.AppendChild(ftpTitle[i]);

                    ftpAddress[i] = xmlDoc.CreateElement("ftpAddress" + destinationDescriptor);
                    ftpAddress[i].InnerText = this.ftpAddress[i].ToString();
                    xEl.AppendChild(ftpAddress[i]);

                    ftpFile[i] = xmlDoc.CreateElement("ftpFile" + destinationDescriptor);
                    ftpFile[i].InnerText = this.ftpFile[i].ToString();
                    xEl.AppendChild(ftpFile[i]);

                    ftpPath[i] = xmlDoc.CreateElement("ftpPath" + destinationDescriptor);
                    ftpPath[i].InnerText = this.ftpPath[i].ToString();
                    xEl.AppendChild(ftpPath[i]);

                    ftpUsername[i] = xmlDoc.CreateElement("username" + destinationDescriptor);
                    ftpUsername[i].InnerText = this.username[i].ToString();
                    xEl.AppendChild(ftpUsername[i]);

                    ftpPassword[i] = xmlDoc.CreateElement("password" + destinationDescriptor);
                    // Each destination password is encrypted the same way as bcspass before it is
                    // stored.
                    ftpPassword[i].InnerText = Protect(this.password[i].ToString());
                    xEl.AppendChild(ftpPassword[i]);

                    ftpPassive[i] = xmlDoc.CreateElement("ftpPassive" + destinationDescriptor);
                    ftpPassive[i].InnerText = _ftpPassive[i] != null ? _ftpPassive[i] : "";
                    xEl.AppendChild(ftpPassive[i]);

                    zzz[i] = xmlDoc.CreateElement("zzz" + destinationDescriptor);
                    zzz[i].InnerText = _zzz[i] != null ? _zzz[i] : "";
                    xEl.AppendChild(zzz[i]);
                }

                // The Settings element becomes the document root, and Load and ImportSettings look
                // it up by that tag.
                xmlDoc.AppendChild(xEl);

                try
                {
                    // XmlDocument.Save replaces the whole file at set.settingsPath.
                    xmlDoc.Save(set.settingsPath);
                }
                catch (System.Exception)
                {
                    // A write failure is reported only once. errorShown then sends later saves to
                    // SaveLocal, and this method still returns true.
                    if (!errorShown)
                    {
                        MessageBox.Show("Broadcastr is unable to write to the settings file in it's application directory. Make sure that it has authorization to make changes to its program files or try running this program as an Administrator; check with your IT Administrator for more info on write privileges on your computer.", "File Access Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        errorShown = true;
                    }
                }
            }
            else
            {
                SaveLocal();
            }

            return true;
        }

        /// <summary>
        /// Encrypts a password for the settings file with the current Windows user's key.
        /// </summary>
        private static string Protect(string value)
        {
            // Null and empty values pass straight through, so an unset password stays empty in the
            // file.
            if (String.IsNullOrEmpty(value))
            {
                return value;
            }
            // The UTF-8 bytes are encrypted with no extra entropy under the CurrentUser scope, so
            // only the same Windows user account can decrypt them. The encrypted bytes are then
            // stored as Base64 text for the XML.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// Decrypts a password read from the settings file. A value that was stored before
        /// passwords were encrypted is returned as it is.
        /// </summary>
        private static string Unprotect(string value)
        {
            try
            {
                // Reverses Protect step by step. Any failure, such as text that is not Base64,
                // text that was never encrypted, or data encrypted for another user, returns the
                // input. A null input fails in FromBase64String and comes back as null.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                return value;
            }
        }

        /// <summary>
        /// Save locally to Properties.Settings. This is a stopgap measure until P.S. has
        /// been completely replaced.
        /// </summary>
        private void SaveLocal()
        {
            // Mirrors every field into Properties.Settings. Typed values go through the bool and
            // int conversions, and each destination array maps index 0 to the unnumbered setting
            // and indexes 1 to 6 to the names ending in 2 to 7.
            set.checkUpdates = checkUpdates;
            set.autoRefresh = autoRefresh;
            set.copyFile = Convert.ToBoolean(_copyFile);
            set.firstrun = Convert.ToBoolean(_firstrun);
            set.saveSettings = Convert.ToBoolean(_saveSettings);
            set.logging = logging;
            set.httpmode = httpmode;
            set.rememberLogin = Convert.ToBoolean(_rememberLogin);
            set.monitor = Convert.ToBoolean(_monitor);
            // int.Parse needs _statcrewType to hold whole-number text. RestoreDefaults and
            // CheckDefaults produce that text from set.statcrewType.
            set.statcrewType = int.Parse(_statcrewType);
            set.filePath = filePath;
            set.temporaryFolderLocation = temporaryFolderLocation;
            set.bcsuser = bcsuser;
            // bcspass and the destination passwords are copied as they are held in memory, without
            // Protect, and RestoreDefaults reads them back the same way.
            set.bcspass = bcspass;
            set.logfile = logfile;
            set.netcopyFilename = netcopyFilename;
            set.netcopyPath = netcopyPath;
            set.netcopyActive = Convert.ToBoolean(_netcopyActive);
            set.webserverfallbackAddress = webserverfallbackAddress;
            set.webserverPrimaryAddress = webserverPrimaryAddress;
            set.webServiceAddress = webServiceAddress;
            // The first destination's title and passive mode are fixed (RestoreDefaults), so
            // only its other values are copied.
            set.ftpAddress = ftpAddress[0];
            set.ftpAddress2 = ftpAddress[1];
            set.ftpAddress3 = ftpAddress[2];
            set.ftpAddress4 = ftpAddress[3];
            set.ftpAddress5 = ftpAddress[4];
            set.ftpAddress6 = ftpAddress[5];
            set.ftpAddress7 = ftpAddress[6];
            // The getters read the empty text that ClearActives leaves as false.
            set.active1 = getActive(0);
            set.active2 = getActive(1);
            set.active3 = getActive(2);
            set.active4 = getActive(3);
            set.active5 = getActive(4);
            set.active6 = getActive(5);
            set.active7 = getActive(6);
            set.ftpTitle2 = ftpTitle[1];
            set.ftpTitle3 = ftpTitle[2];
            set.ftpTitle4 = ftpTitle[3];
            set.ftpTitle5 = ftpTitle[4];
            set.ftpTitle6 = ftpTitle[5];
            set.ftpTitle7 = ftpTitle[6];
            set.ftpFile = ftpFile[0];
            set.ftpFile2 = ftpFile[1];
            set.ftpFile3 = ftpFile[2];
            set.ftpFile4 = ftpFile[3];
            set.ftpFile5 = ftpFile[4];
            set.ftpFile6 = ftpFile[5];
            set.ftpFile7 = ftpFile[6];
            set.ftpPath = ftpPath[0];
            set.ftpPath2 = ftpPath[1];
            set.ftpPath3 = ftpPath[2];
            set.ftpPath4 = ftpPath[3];
            set.ftpPath5 = ftpPath[4];
            set.ftpPath6 = ftpPath[5];
            set.ftpPath7 = ftpPath[6];
            set.username = username[0];
            set.username2 = username[1];
            set.username3 = username[2];
            set.username4 = username[3];
            set.username5 = username[4];
            set.username6 = username[5];
            set.username7 = username[6];
            set.password = password[0];
            set.password2 = password[1];
            set.password3 = password[2];
            set.password4 = password[3];
            set.password5 = password[4];
            set.password6 = password[5];
            set.password7 = password[6];
            // getZzz and getFtpPassive follow the same empty-to-false rule as getActive.
            set.zzz = getZzz(0);
            set.zzz2 = getZzz(1);
            set.zzz3 = getZzz(2);
            set.zzz4 = getZzz(3);
            set.zzz5 = getZzz(4);
            set.zzz6 = getZzz(5);
            set.zzz7 = getZzz(6);
            set.ftpPassive2 = getFtpPassive(1);
            set.ftpPassive3 = getFtpPassive(2);
            set.ftpPassive4 = getFtpPassive(3);
            set.ftpPassive5 = getFtpPassive(4);
            set.ftpPassive6 = getFtpPassive(5);
            set.ftpPassive7 = getFtpPassive(6);
            // Persists the Properties.Settings store. The XML file is not touched on this path.
            set.Save();
        }

        /// <summary>
        /// Restore settings from Properties.Settings 
        /// </summary>
        private void RestoreDefaults()
        {
            // Overwrites every field unconditionally, unlike CheckDefaults, which fills only the
            // null ones. Runs when the file cannot be read or was just created.
            settingsPath = @set.settingsPath;

            /* Defaults: */
            _checkUpdates = @set.checkUpdates.ToString();
            // Booleans and the int become text through ToString, giving "True"/"False" that the
            // typed getters convert back.
            _autoRefresh = @set.autoRefresh.ToString();
            _copyFile = @set.copyFile.ToString();
            filePath = @set.filePath;
            _firstrun = @set.firstrun.ToString();
            _httpmode = @set.httpmode.ToString();
            logfile = @set.logfile;
            _logging = @set.logging.ToString();
            _monitor = @set.monitor.ToString();
            netcopyFilename = @set.netcopyFilename;
            netcopyPath = @set.netcopyPath;
            _netcopyActive = @set.netcopyActive.ToString();
            _rememberLogin = @set.rememberLogin.ToString();
            _saveSettings = @set.saveSettings.ToString();
            _statcrewType = @set.statcrewType.ToString();
            temporaryFolderLocation = @set.temporaryFolderLocation;
            webserverfallbackAddress = @set.webserverfallbackAddress;
            webserverPrimaryAddress = @set.webserverPrimaryAddress;
            webServiceAddress = @set.webServiceAddress;
            bcsuser = @set.bcsuser;
            bcspass = @set.bcspass;

            _active[0] = @set.active1.ToString();
            // Destination 1 always gets this fixed title and has passive mode on, whatever
            // Properties.Settings holds.
            ftpTitle[0] = "DrariNex Cloud";
            ftpAddress[0] = @set.ftpAddress;
            ftpFile[0] = @set.ftpFile;
            // Convert.ToBoolean accepts the lower-case "true" just as it accepts "True".
            _ftpPassive[0] = "true";
            ftpPath[0] = @set.ftpPath;
            username[0] = @set.username;
            password[0] = @set.password;
            _zzz[0] = @set.zzz.ToString();

            // Destinations 2 to 7 follow the same pattern using the numbered Properties.Settings
            // names.
            _active[1] = @set.active2.ToString();
            ftpTitle[1] = @set.ftpTitle2;
            ftpAddress[1] = @set.ftpAddress2;
            ftpFile[1] = @set.ftpFile2;
            _ftpPassive[1] = @set.ftpPassive2.ToString();
            ftpPath[1] = @set.ftpPath2;
            username[1] = @set.username2;
            password[1] = @set.password2;
            _zzz[1] = @set.zzz2.ToString();

            _active[2] = @set.active3.ToString();
            ftpTitle[2] = @set.ftpTitle3;
            ftpAddress[2] = @set.ftpAddress3;
            ftpFile[2] = @set.ftpFile3;
            _ftpPassive[2] = @set.ftpPassive3.ToString();
            ftpPath[2] = @set.ftpPath3;
            username[2] = @set.username3;
            password[2] = @set.password3;
            _zzz[2] = @set.zzz3.ToString();

            _active[3] = @set.active4.ToString();
            ftpTitle[3] = @set.ftpTitle4;
            ftpAddress[3] = @set.ftpAddress4;
            ftpFile[3] = @set.ftpFile4;
            _ftpPassive[3] = @set.ftpPassive4.ToString();
            ftpPath[3] = @set.ftpPath4;
            username[3] = @set.username4;
            password[3] = @set.password4;
            _zzz[3] = @set.zzz4.ToString();

            _active[4] = @set.active5.ToString();
            ftpTitle[4] = @set.ftpTitle5;
            ftpAddress[4] = @set.ftpAddress5;
            ftpFile[4] = @set.ftpFile5;
            _ftpPassive[4] = @set.ftpPassive5.ToString();
            ftpPath[4] = @set.ftpPath5;
            username[4] = @set.username5;
            password[4] = @set.password5;
            _zzz[4] = @set.zzz5.ToString();

            _active[5] = @set.active6.ToString();
            ftpTitle[5] = @set.ftpTitle6;
            ftpAddress[5] = @set.ftpAddress6;
            ftpFile[5] = @set.ftpFile6;
            _ftpPassive[5] = @set.ftpPassive6.ToString();
            ftpPath[5] = @set.ftpPath6;
            username[5] = @set.username6;
            password[5] = @set.password6;
            _zzz[5] = @set.zzz6.ToString();

            _active[6] = @set.active7.ToString();
            ftpTitle[6] = @set.ftpTitle7;
            ftpAddress[6] = @set.ftpAddress7;
            ftpFile[6] = @set.ftpFile7;
            _ftpPassive[6] = @set.ftpPassive7.ToString();
            ftpPath[6] = @set.ftpPath7;
            username[6] = @set.username7;
            password[6] = @set.password7;
            _zzz[6] = @set.zzz7.ToString();
        }

        /// <summary>
        /// Check to see if defaults exist; use them if they don't
        /// </summary>
        private void CheckDefaults()
        {
            // Each value is replaced only when it is null, which after Load means its element was
            // missing from the file. Example: a file with an empty netcopyPath element keeps "",
            // while a file without that element takes set.netcopyPath.
            settingsPath = settingsPath == null ? set.settingsPath : settingsPath;
            // Calling ToString on a string returns the same text, so values that are present pass
            // through unchanged.
            _checkUpdates = _checkUpdates == null ? set.checkUpdates.ToString() : _checkUpdates.ToString();
            _autoRefresh = _autoRefresh == null ? set.autoRefresh.ToString() : _autoRefresh.ToString();
            _copyFile = _copyFile == null ? set.copyFile.ToString() : _copyFile.ToString();
            filePath = filePath == null ? set.filePath : filePath;
            _firstrun = _firstrun == null ? set.firstrun.ToString() : _firstrun.ToString();
            _httpmode = _httpmode == null ? set.httpmode.ToString() : _httpmode.ToString();
            logfile = logfile == null ? set.logfile : logfile;
            _logging = _logging == null ? set.logging.ToString() : _logging.ToString();
            _monitor = _monitor == null ? set.monitor.ToString() : _monitor.ToString();
            netcopyFilename = netcopyFilename == null ? set.netcopyFilename : netcopyFilename;
            netcopyPath = netcopyPath == null ? set.netcopyPath : netcopyPath;
            _netcopyActive = _netcopyActive == null ? set.netcopyActive.ToString() : _netcopyActive.ToString();
            _rememberLogin = _rememberLogin == null ? set.rememberLogin.ToString() : _rememberLogin.ToString();
            _saveSettings = _saveSettings == null ? set.saveSettings.ToString() : _saveSettings.ToString();
            _statcrewType = _statcrewType == null ? set.statcrewType.ToString() : _statcrewType;
            temporaryFolderLocation = temporaryFolderLocation == null ? set.temporaryFolderLocation : temporaryFolderLocation;
            webserverfallbackAddress = webserverfallbackAddress == null ? set.webserverfallbackAddress : webserverfallbackAddress;
            webserverPrimaryAddress = webserverPrimaryAddress == null ? set.webserverPrimaryAddress : webserverPrimaryAddress;
            webServiceAddress = webServiceAddress == null ? set.webServiceAddress : webServiceAddress;
            bcsuser = bcsuser == null ? set.bcsuser : bcsuser;
            bcspass = bcspass == null ? set.bcspass : bcspass;

            _active[0] = _active[0] == null ? set.active1.ToString() : _active[0];
            // The first destination's title is always reset to the fixed name, even when the file
            // held a different one.
            ftpTitle[0] = "DrariNex Cloud";
            ftpAddress[0] = ftpAddress[0] == null ? set.ftpAddress : ftpAddress[0];
            ftpFile[0] = ftpFile[0] == null ? set.ftpFile : ftpFile[0];
            // Its passive flag defaults to "true" rather than to a Properties.Settings value; the
            // other destinations use ftpPassive2 to ftpPassive7.
            _ftpPassive[0] = _ftpPassive[0] == null ? "true" : _ftpPassive[0];
            ftpPath[0] = ftpPath[0] == null ? set.ftpPath : ftpPath[0];
            username[0] = username[0] == null ? set.username : username[0];
            password[0] = password[0] == null ? set.password : password[0];
            _zzz[0] = _zzz[0] == null ? set.zzz.ToString() : _zzz[0];

            // Destinations 2 to 7 fall back to their numbered Properties.Settings entries, for
            // titles as well.
            _active[1] = _active[1] == null ? set.active2.ToString() : _active[1];
            ftpTitle[1] = ftpTitle[1] == null ? set.ftpTitle2 : ftpTitle[1];
            ftpAddress[1] = ftpAddress[1] == null ? set.ftpAddress2 : ftpAddress[1];
            ftpFile[1] = ftpFile[1] == null ? set.ftpFile2 : ftpFile[1];
            _ftpPassive[1] = _ftpPassive[1] == null ? set.ftpPassive2.ToString() : _ftpPassive[1];
            ftpPath[1] = ftpPath[1] == null ? set.ftpPath2 : ftpPath[1];
            username[1] = username[1] == null ? set.username2 : username[1];
            password[1] = password[1] == null ? set.password2 : password[1];
            _zzz[1] = _zzz[1] == null ? set.zzz2.ToString() : _zzz[1];

            _active[2] = _active[2] == null ? set.active3.ToString() : _active[2];
            ftpTitle[2] = ftpTitle[2] == null ? set.ftpTitle3 : ftpTitle[2];
            ftpAddress[2] = ftpAddress[2] == null ? set.ftpAddress3 : ftpAddress[2];
            ftpFile[2] = ftpFile[2] == null ? set.ftpFile3 : ftpFile[2];
            _ftpPassive[2] = _ftpPassive[2] == null ? set.ftpPassive3.ToString() : _ftpPassive[2];
            ftpPath[2] = ftpPath[2] == null ? set.ftpPath3 : ftpPath[2];
            username[2] = username[2] == null ? set.username3 : username[2];
            password[2] = password[2] == null ? set.password3 : password[2];
            _zzz[2] = _zzz[2] == null ? set.zzz3.ToString() : _zzz[2];

            _active[3] = _active[3] == null ? set.active4.ToString() : _active[3];
            ftpTitle[3] = ftpTitle[3] == null ? set.ftpTitle4 : ftpTitle[3];
            ftpAddress[3] = ftpAddress[3] == null ? set.ftpAddress4 : ftpAddress[3];
            ftpFile[3] = ftpFile[3] == null ? set.ftpFile4 : ftpFile[3];
            _ftpPassive[3] = _ftpPassive[3] == null ? set.ftpPassive4.ToString() : _ftpPassive[3];
            ftpPath[3] = ftpPath[3] == null ? set.ftpPath4 : ftpPath[3];
            username[3] = username[3] == null ? set.username4 : username[3];
            password[3] = password[3] == null ? set.password4 : password[3];
            _zzz[3] = _zzz[3] == null ? set.zzz4.ToString() : _zzz[3];

            _active[4] = _active[4] == null ? set.active5.ToString() : _active[4];
            ftpTitle[4] = ftpTitle[4] == null ? set.ftpTitle5 : ftpTitle[4];
            ftpAddress[4] = ftpAddress[4] == null ? set.ftpAddress5 : ftpAddress[4];
            ftpFile[4] = ftpFile[4] == null ? set.ftpFile5 : ftpFile[4];
            _ftpPassive[4] = _ftpPassive[4] == null ? set.ftpPassive5.ToString() : _ftpPassive[4];
            ftpPath[4] = ftpPath[4] == null ? set.ftpPath5 : ftpPath[4];
            username[4] = username[4] == null ? set.username5 : username[4];
            password[4] = password[4] == null ? set.password5 : password[4];
            _zzz[4] = _zzz[4] == null ? set.zzz5.ToString() : _zzz[4];

            _active[5] = _active[5] == null ? set.active6.ToString() : _active[5];
            ftpTitle[5] = ftpTitle[5] == null ? set.ftpTitle6 : ftpTitle[5];
            ftpAddress[5] = ftpAddress[5] == null ? set.ftpAddress6 : ftpAddress[5];
            ftpFile[5] = ftpFile[5] == null ? set.ftpFile6 : ftpFile[5];
            _ftpPassive[5] = _ftpPassive[5] == null ? set.ftpPassive6.ToString() : _ftpPassive[5];
            ftpPath[5] = ftpPath[5] == null ? set.ftpPath6 : ftpPath[5];
            username[5] = username[5] == null ? set.username6 : username[5];
            password[5] = password[5] == null ? set.password6 : password[5];
            _zzz[5] = _zzz[5] == null ? set.zzz6.ToString() : _zzz[5];

            _active[6] = _active[6] == null ? set.active7.ToString() : _active[6];
            ftpTitle[6] = ftpTitle[6] == null ? set.ftpTitle7 : ftpTitle[6];
            ftpAddress[6] = ftpAddress[6] == null ? set.ftpAddress7 : ftpAddress[6];
            ftpFile[6] = ftpFile[6] == null ? set.ftpFile7 : ftpFile[6];
            _ftpPassive[6] = _ftpPassive[6] == null ? set.ftpPassive7.ToString() : _ftpPassive[6];
            ftpPath[6] = ftpPath[6] == null ? set.ftpPath7 : ftpPath[6];
            username[6] = username[6] == null ? set.username7 : username[6];
            password[6] = password[6] == null ? set.password7 : password[6];
            _zzz[6] = _zzz[6] == null ? set.zzz7.ToString() : _zzz[6];
        }


        /// <summary>
        /// Accept a list of XML nodes, and either updat their values
        /// or create them if they don't exist.
        /// </summary>
        /// <param name="settings"></param>
        public void ImportSettings(string settings)
        {
            // Null or empty input is ignored. Any failure below, such as bad XML, no Settings
            // element, or a settings file that cannot be read or written, is swallowed by the
            // empty catch, and nothing is reported to the caller.
            if (!String.IsNullOrEmpty(settings))
            {
                try
                {
                    XmlDocument importedSettings = new XmlDocument();
                    // A null XmlResolver stops the parser from fetching external resources, such
                    // as external entities or DTDs, while it loads the string.
                    importedSettings.XmlResolver = null;
                    importedSettings.LoadXml(settings);

                    // GetElementsByTagName also matches nested elements, so the first Settings
                    // element anywhere in the input is used, and only its direct children are
                    // applied.
                    XmlNodeList documentNodes = importedSettings.GetElementsByTagName("Settings");

                    if (documentNodes.Count < 1)
                    {
                        throw new System.Exception();
                    }

                    XmlNodeList settingsObject = documentNodes.Item(0).ChildNodes;

                    XmlDocument applySettings = new XmlDocument();
                    // Changes go into the file on disk, not into this object's fields, so call
                    // Load afterwards to see them. A Save before that rebuilds the file from the
                    // in-memory values and drops the imported ones.
                    applySettings.Load(set.settingsPath);

                    XmlElement currentSettingsNodes = applySettings.DocumentElement;

                    for (int i = 0; i < settingsObject.Count; i++)
                    {
                        XmlNode currentSettingsNode = settingsObject[i];
                        // Text, comment and whitespace nodes between the elements are skipped.
                        if (currentSettingsNode.NodeType != XmlNodeType.Element)
                        {
                            continue;
                        }
                        // Matches by tag name anywhere under the root, and the first match gets
                        // the new text. Example: an imported ftpTitle3 element with the text
                        // "Away" replaces the text of the existing ftpTitle3, while an element
                        // with an unknown name is appended as a new child of the root.
                        XmlNodeList currentSettingElement = currentSettingsNodes.GetElementsByTagName(currentSettingsNode.Name);

                        if (currentSettingElement.Count > 0)
                        {
                            // Only the text is copied. InnerText flattens the imported node to its
                            // text, so its attributes and child elements are not carried over.
                            currentSettingElement.Item(0).InnerText = currentSettingsNode.InnerText;
                        }
                        else
                        {
                            XmlElement newSetting = applySettings.CreateElement(currentSettingsNode.Name);
                            newSetting.InnerText = currentSettingsNode.InnerText;
                            currentSettingsNodes.AppendChild(newSetting);
                        }
                    }

                    // The result is written back to the same path it was read from. Passwords
                    // imported as plain text are stored as given, and Unprotect later returns them
                    // unchanged.
                    applySettings.Save(set.settingsPath);
                }
                catch (Exception)
                {
                    // Eat it.
                }
            }
        }
    }
}
