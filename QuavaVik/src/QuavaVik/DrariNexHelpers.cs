/*
 * Serves a live-stats uploader from one borderless form that holds the loaded event, configures a
 * scoring program's per-sport INI files, watches them, and exchanges small XML requests with a web
 * service. ImportSettings reads a configuration document into the settings object and the event
 * fields. In legacy mode it then maps the sport code to an INI path with GetIniPath and calls
 * ReadStatCrewLegacy, which builds the output XML path through UpdateLegacyFile and arms a
 * FileSystemWatcher on that INI. The settings object `set` is shared by nearly every method, which
 * call Load before reading it and Save after changing it. Each web call posts a BCSResponse root
 * with a Method child to set.webServiceAddress and expects a BCSResponse or BCSError root back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Security.Principal;
using System.Net;
using System.Net.Sockets;


namespace QuavaVik {
    /// <summary>
    /// A fixed-size form with three labels on a background panel. Most of its members are helpers
    /// that other code calls on an instance; the labels take no part in that work.
    /// </summary>
    public class DrariNexHelpers: Form{
        /// <summary>
        /// These three delegates take no arguments and return nothing. The Imported, Read and
        /// InterruptTransmission events are declared with them, so listeners get no data and must
        /// read the instance's fields or settings themselves.
        /// </summary>
        public delegate void ImportEventHandler();
        public delegate void StatCrewReadEventHandler();
        public delegate void InterruptEventHandler();

        /// <summary>
        /// Public and static, so every instance shares one value. It starts at 40 and is
        /// overwritten by ImportSettings when the configuration has a non-empty "Chance" element.
        /// Passed to Chance, 40 gives a true result for 40 of the 100 possible draws.
        /// </summary>
        public static int SIDEARM_CHANCE=40;

        /// <summary>
        /// One fixed INI path per sport. GetIniPath is the only mapping from sport codes to these
        /// paths, and ConfigureStatCrew, CheckLegacySettings and ReadStatCrewLegacy open whichever
        /// path it returns.
        /// </summary>
        public const string BBGAME_INI_PATH = @"C:\STATCREW\BBALL.INI";
        public const string FBGAME_INI_PATH = @"C:\TASFB\TASFB.INI";
        public const string BSGAME_INI_PATH = @"C:\TASBS\TASBS.INI";
        public const string VBGAME_INI_PATH = @"C:\TASVB\TASVB.INI";
        public const string SOGAME_INI_PATH = @"C:\TASSO\TASSO.INI";
        public const string HKGAME_INI_PATH = @"C:\TASHK\TASHK.INI";
        public const string LCGAME_INI_PATH = @"C:\TASLC\TASLC.INI";

        /// <summary>
        /// Shown by NoStatCrewMessage. A Yes answer switches the stored statcrewType to 1, the
        /// manual mode that later makes ImportSettings prompt for a file instead of reading an INI.
        /// </summary>
        public const string NOSTATCREW_MSG="Your install of StatCrew Legacy for this sport could not be found on this computer.\n\nWould you like to switch to manual mode? (Yes if you are using VM)";

        /// <summary>
        /// Filled by GetEventXmlID from the first venue element and the first two team elements of
        /// a live XML file. The visitor comes from the first team and home from the second, so the
        /// order of teams in the file decides which is which.
        /// </summary>
        public class XmlInfo {
            public string visitor;
            public string home;
            public string gameid;
            public string gamedate;
        }

        /// <summary>
        /// Holds one Destination element of an imported configuration. It lives only inside
        /// ImportSettings, which copies each entry into the numbered settings slots. Missing flags
        /// read as false, except passive, which reads as true.
        /// </summary>
        private struct Destinations {
            public bool active;
            public string title;
            public string host;
            public string user;
            public string pass;
            public string folder;
            public string filename;
            public bool passive;
            public bool zzz;
        }
    


        /// <summary>
        /// Shared by almost every method here. The usual pattern is Load, change fields, Save, so a
        /// method picks up values another method has already saved. Changes made between a Load and
        /// the next Save are lost if another Load runs first.
        /// </summary>
        public DrariNexSettings set = new DrariNexSettings();

        // Branding and service of the full edition; ReadConfigXML replaces them for the limited
        // and licensed editions.
        public const string CONFIG_XML = "BroadcastrConfig.xml";
        /// <summary>
        /// appName and companyName appear in the messages of CheckSoftwareType and CheckLicense,
        /// and appId is sent by CheckLicense. ftpDestinations starts at 7 and can be replaced from
        /// the edition configuration.
        /// </summary>
        public string companyName = "DrariNex";
        public string appName = "DrariNex Broadcastr";
        public string appId = "broadcastr";
        public string userGuide = "http://www.portal.example/broadcastr/userguide.pdf";
        public string ApiAddress = "http://api.scorefeed.example/ws/";
        public string ApiFallback = "http://backup.scorefeed.example/ws/";
        public string graphicFile = "";
        public int ftpDestinations = 7;

        /// <summary>
        /// Receives the process-wide Debug output once the constructor has added it to
        /// Debug.Listeners. The file it writes is at epath, which PostLogFile reads back into the
        /// ErrorLog node.
        /// </summary>
        private System.Diagnostics.TextWriterTraceListener errorListener;
        private System.ComponentModel.IContainer components;
        private Label lblTxt1;
        private Label lblTxt3;
        private Panel mainPanel;
        private Label lblTxt2;
        /// <summary>
        /// Set to true after ReadStatCrewLegacy arms the watcher and again whenever the change
        /// handler re-enables it.
        /// </summary>
        public bool scwatcherSet=false;
        
        /// <summary>
        /// Watches the sport's INI file, not the XML output. A change to the INI can mean the
        /// output folder or file name has moved, which StatCrewLegacyINIChanged checks.
        /// </summary>
        public FileSystemWatcher scwatcher = new FileSystemWatcher();
        /// <summary>
        /// Static, so each new instance's constructor overwrites it for all instances. GetTempPath
        /// falls back to it when no temporary folder is configured.
        /// </summary>
        private static string temppath;
        /// <summary>
        /// Null when building the path failed; otherwise it holds a path whose file may not exist
        /// if creating the file failed. PostLogFile checks both cases before reading it.
        /// </summary>
        private string epath;



        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblTxt1 = new System.Windows.Forms.Label();
            this.lblTxt3 = new System.Windows.Forms.Label();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.lblTxt2 = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTxt1
            // 
            this.lblTxt1.Font = new System.Drawing.Font("Arial", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTxt1.ForeColor = System.Drawing.Color.White;
            this.lblTxt1.Location = new System.Drawing.Point(11, 9);
            this.lblTxt1.Name = "lblTxt1";
            this.lblTxt1.Size = new System.Drawing.Size(251, 36);
            this.lblTxt1.TabIndex = 0;
            this.lblTxt1.Text = "text1";
            this.lblTxt1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTxt3
            // 
            this.lblTxt3.Font = new System.Drawing.Font("Arial", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTxt3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lblTxt3.Location = new System.Drawing.Point(11, 89);
            this.lblTxt3.Name = "lblTxt3";
            this.lblTxt3.Size = new System.Drawing.Size(251, 38);
            this.lblTxt3.TabIndex = 1;
            this.lblTxt3.Text = "text3";
            this.lblTxt3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainPanel.BackgroundImage = global::QuavaVik.Properties.Resources.subbg;
            this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mainPanel.Controls.Add(this.lblTxt2);
            this.mainPanel.Controls.Add(this.lblTxt3);
            this.mainPanel.Controls.Add(this.lblTxt1);
            this.mainPanel.Location = new System.Drawing.Point(-1, -2);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(280, 180);
            this.mainPanel.TabIndex = 11;
            // 
            // lblTxt2
            // 
            this.lblTxt2.Font = new System.Drawing.Font("Arial", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTxt2.ForeColor = System.Drawing.Color.White;
            this.lblTxt2.Location = new System.Drawing.Point(11, 56);
            this.lblTxt2.Name = "lblTxt2";
            this.lblTxt2.Size = new System.Drawing.Size(251, 33);
            this.lblTxt2.TabIndex = 2;
            this.lblTxt2.Text = "text2";
            this.lblTxt2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DrariNexHelpers
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(275, 175);
            this.ControlBox = false;
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DrariNexHelpers";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    
        #region Properties
        /// <summary>
        /// The properties below are plain get/set wrappers over the backing fields further down. In
        /// legacy mode EventFile holds the sport's INI path, not the XML file being sent.
        /// </summary>
        public String EventId
        {
            get { return this.eventId; }
            set { this.eventId = value; }
        }

        public String EventTitle
        {
            get { return this.eventTitle; }
            set { this.eventTitle = value; }
        }
        
        public String EventDate
        {
            get { return this.eventDate; }
            set { this.eventDate = value; }
        }

        public String EventUser
        {
            get { return this.eventUser; }
            set { this.eventUser = value; }
        }

        public String EventPass
        {
            get { return this.eventPass; }
            set { this.eventPass = value; }
        }

        public String EventHomeCode
        {
            get { return this.eventHomecode; }
            set { this.eventHomecode = value; }
        }

        public String EventVisCode
        {
            get { return this.eventViscode; }
            set { this.eventViscode = value; }
        }

        public bool EventCompleted
        {
            get { return this.eventCompleted; }
            set { this.eventCompleted = value; }
        }

        public bool EventArchived
        {
            get { return this.eventArchived; }
            set { this.eventArchived = value; }
        }

        public bool EventReadOnly
        {
            get { return this.eventReadonly; }
            set { this.eventReadonly = value; }
        }

        public bool EventNCAASubmitted
        {
            get { return this.eventNcaasubmitted; }
            set { this.eventNcaasubmitted = value; }
        }

        public String EventType
        {
            get { return this.eventType; }
            set { this.eventType = value; }
        }

        public String EventFile
        {
            get { return this.eventFile; }
            set { this.eventFile = value;
                
            }
        }

        public String EventGTID
        {
            get { return this.eventGtId; }
            set { this.eventGtId = value; }
        }

        public bool BadFormat
        {
            get { return this.badFormat; }
            set { this.badFormat = value; }
        }
        #endregion

        
        /// <summary>
        /// CheckLegacySettings, UpdateLegacyFile, StatCrewLegacyINIChanged and AddGametrackerToXml
        /// read eventType and eventFile directly. They see the same values the properties expose.
        /// </summary>
        private String eventId;
        private String eventTitle;
        private String eventDate;
        private String eventUser;
        private String eventPass;
        private bool eventCompleted;
        private bool eventArchived;
        private bool eventReadonly;
        private String eventType;
        private String eventFile;
        private String eventHomecode;
        private String eventViscode;
        private bool eventNcaasubmitted;
        private String eventGtId;
        private bool badFormat;


        /// <summary>
        /// Treats a missing element and an element with empty inner text the same, so optional
        /// configuration values fall back to their defaults. Whitespace-only text counts as
        /// present. ImportSettings and ConfigValue rely on this for every optional element.
        /// </summary>
        public static bool IsElementEmptyOrNull(XmlElement x) {
            if (x == null) {
                return true;
            } else {
                return (String.IsNullOrEmpty(x.InnerText) ? true : false);
            }
        }

        /// <summary>
        /// Tests connectivity in two stages. A TCP connection to a well-known public host on port
        /// 80 shows there is a network route. The ping download must then return exactly "ping"
        /// from the service's own host. Any exception, such as a DNS failure, a refused connection
        /// or an HTTP error, returns false with no message. Only a reachable service with a
        /// different body shows the message.
        /// </summary>
        public static bool checkConnection() {
            try {
                TcpClient tcpClient = new TcpClient("www.google.com", 80);
                tcpClient.Close();
                var client = new WebClient();
                string httpContent = client.DownloadString("http://api.scorefeed.example/ping");

                // The comparison is exact and case-sensitive. A login page that a captive network
                // returns in place of the real reply is any other text, so it lands here.
                if(httpContent!="ping") {
                    MessageBox.Show("You appear to have an internet connection, but it is being blocked from reaching the DrariNex servers. If you are using a university connection, you may need to open a web browser and log in first.");
                    return false;
                }
                
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Uses a default prompt that explains why the file picker is opening.
        /// </summary>
        public string GetUploadFile(string initialfile) {
            return GetUploadFile(initialfile, "Your live XML file could not be automatically located. You will now be prompted to browse and select the XML file on your hard drive.");
        }

        /// <summary>
        /// An empty message skips the prompt box. A null or empty starting folder becomes C:\. The
        /// result is the chosen full path after OK, or an empty string when the dialog is
        /// cancelled. Callers such as locateXmlFile store that empty string as the file path.
        /// </summary>
        public string GetUploadFile(string intialfile, string message) {
            if (message != "") MessageBox.Show(message);
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Title = "Open StatCrew XML File";
            openFile.Multiselect = false;
            openFile.Filter = "Live Stats Files |*.xml;*.htm;*.html;*.gam;*.json;*.xtg";
            openFile.AddExtension = true;
            openFile.CheckFileExists = true;
            if (String.IsNullOrEmpty(intialfile)) intialfile = "c:\\";
            openFile.InitialDirectory = intialfile;
            // ShowDialog blocks until the user closes the picker.
            DialogResult result = openFile.ShowDialog();
            if (result == DialogResult.OK) {
                return openFile.FileName;
            }
            return "";
        }

        //events
        public event StatCrewReadEventHandler Read;

        /// <summary>
        /// The order matters. The error log is set up first so later Debug output reaches it, then
        /// the temporary folder is probed, then the controls are built. Last, the no-op EventCall
        /// is attached to all three events so raising them later never meets an empty handler list.
        /// </summary>
        public DrariNexHelpers() {
            //set temporary directory for transfer
            try {
                // The UTC tick prefix gives each instance its own error file in the roaming
                // application data folder.
                epath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + DateTime.UtcNow.Ticks + "ErrorOutput.txt";

                // Adding the listener to Debug.Listeners sends every Debug write in the process to
                // this file. If anything here fails the exception is swallowed and the program
                // runs without an error file.
                errorListener = new System.Diagnostics.TextWriterTraceListener(System.IO.File.CreateText(epath));
                System.Diagnostics.Debug.Listeners.Add(errorListener);
            } catch (System.Exception) {
                //squelch
            }


            // Tries the system temp folder first. An unwritable folder throws on purpose to reach
            // the catch, which tries application data and then C:\. The C:\ fallback is taken
            // without being tested.
            try {
                temppath = System.IO.Path.GetTempPath();
                var name = DateTime.UtcNow.Ticks + ".tmp";
                // The probe name is a tick count plus ".tmp", so it is unlikely to match an
                // existing file.
                if(!PathIsWriteable(temppath, name)) {
                    throw new System.Exception();
                }

            } catch (System.Exception) {
                temppath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                if (!PathIsWriteable(temppath,DateTime.UtcNow.Ticks+".tmp")) {
                    temppath = "C:\\";
                }
            }

            InitializeComponent();
            Imported += EventCall;
            Read += EventCall;
            InterruptTransmission += EventCall;
        }

        public void EventCall() { }

        /// <summary>
        /// GetProcessesByName counts every process with this program's name, including this one, so
        /// a count above one means another copy is running. Answering No calls Application.Exit,
        /// and this method still returns to its caller.
        /// </summary>
        public void DetectOtherInstances() {
            int processnum = System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length;


            if (processnum > 1) {
                System.Media.SystemSounds.Hand.Play();
                DialogResult result = MessageBox.Show("We have detected that you have launched multiple copies of DrariNex Broadcastr simultaneously on this computer. If you have not done this intentionally, this may cause issues with overwrting another event's stats. Do you wish to continue with opening a new window?", "Multiple copies running", MessageBoxButtons.YesNo);
                if (result == DialogResult.No) {
                    Application.Exit();
                }
            }
            

        }

        /// <summary>
        /// A null argument keeps the current EventType. GetIniPath throws NotSupportedException for
        /// an unknown code, and this method does not catch it. When the INI exists, the method
        /// makes sure C:\xml exists, falls back to "c:" if creating it fails, and writes the
        /// LiveHtml keys that make the scoring program copy its XML there. A missing INI goes to
        /// NoStatCrewMessage instead.
        /// </summary>
        public void ConfigureStatCrew(String t) {
            set.Load();
            if (t != null) EventType = t;
            String pth = GetIniPath(EventType);


            if (System.IO.File.Exists(pth)) {
                Ini.IniFile myIni = new Ini.IniFile(pth);
                // The copy folder is always set to C:\xml here, whatever CopyDir the INI held
                // before.
                string copyDir = "c:\\xml";
                if (!Directory.Exists(copyDir)) {
                    //manually create C:\xml
                    try {

                        System.IO.Directory.CreateDirectory(copyDir);
                        System.Windows.Forms.MessageBox.Show("Your new output folder has been created. Before transmitting, you will need to make sure StatCrew generates an XML file.\r\nIn Game Reports, from the 'Live Setup' menu, select 'Send Stats Files.'");

                    } catch (Exception) {
                        copyDir = "c:";
                    }
                }



                // These are the values CheckLegacySettings later checks: AutoCopy Y, AutoCopyHtml
                // N, AutoCopyXml Y, a non-empty CopyDir, XmlFormat Y, and a non-empty XmlId.
                // ShowScreen and PollRate are written but not checked there.
                myIni.IniWriteValue("LiveHtml", "ShowScreen", "Y");
                myIni.IniWriteValue("LiveHtml", "PollRate", "2");
                myIni.IniWriteValue("LiveHtml", "AutoCopy", "Y");
                myIni.IniWriteValue("LiveHtml", "AutoCopyHtml", "N");
                myIni.IniWriteValue("LiveHtml", "AutoCopyXml", "Y");
                myIni.IniWriteValue("LiveHtml", "CopyDir", copyDir);
                myIni.IniWriteValue("LiveHtml", "XmlFormat", "Y");

                // The id is reset to "event" when it is empty, longer than eight characters, or on
                // the first run. For example, an id of "gamefile123" has 11 characters and is
                // replaced. Clearing firstrun lets later runs keep an id the user set.
                if ((String.IsNullOrEmpty(myIni.IniReadValue("LiveHtml", "XmlId"))) || myIni.IniReadValue("LiveHtml", "XmlID").Length > 8 || set.firstrun) {
                    myIni.IniWriteValue("LiveHtml", "XmlId", "event");
                    set.firstrun = false;
                }

                // Saving here persists the cleared firstrun flag. The message only tells the user
                // what to do inside the scoring program.
                set.Save();
                MessageBox.Show("StatCrew has now been configured to work with Broadcastr.\n\nPlease open TAS Game Reports, select your game and check 'Activate' on the Live Settings Menu.\n\nThen select 'Send Stats Files' from the 'Live' menu to generate a pregame XML file.");

            } else {
                NoStatCrewMessage();
            }
        }


        /// <summary>
        /// Yes stores statcrewType 1 and saves. No leaves the setting unchanged. Either way the
        /// method returns nothing, so callers decide what happens next.
        /// </summary>
        public void NoStatCrewMessage() {
            //No StatCrew!
            DialogResult result = MessageBox.Show(DrariNexHelpers.NOSTATCREW_MSG, "StatCrew not found", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
            if (result == DialogResult.Yes) {
                set.Load();
                set.statcrewType = 1; //manual
                set.Save();
            }
        }

        /// <summary>
        /// When the INI at EventFile exists, UpdateLegacyFile works out the XML path, the watcher
        /// is armed on the INI, Read is raised, and the XML path is returned. That path can be an
        /// empty string if the user declined a fix. When the INI is missing, the file picker's
        /// result is returned, which is a path or an empty string.
        /// </summary>
        public String ReadStatCrewLegacy() {

            if (System.IO.File.Exists(EventFile)) {

                String returnFile = UpdateLegacyFile();

                string path1, file1;
                // The path is split at its last backslash. "C:\TASFB\TASFB.INI" gives the folder
                // "C:\TASFB\" and the filter "TASFB.INI", so the watcher reacts only to that one
                // file.
                path1 = EventFile.Remove(EventFile.LastIndexOf("\\") + 1);
                scwatcher.Path = path1;
                file1 = EventFile.Remove(0, EventFile.LastIndexOf("\\") + 1);
                scwatcher.Filter = file1;
                scwatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.LastAccess | NotifyFilters.CreationTime;
                // Removing the handler before adding it keeps exactly one subscription when this
                // method runs more than once on the same watcher.
                scwatcher.Changed -= new FileSystemEventHandler(StatCrewLegacyINIChanged);
                scwatcher.Changed += new FileSystemEventHandler(StatCrewLegacyINIChanged);
                scwatcher.EnableRaisingEvents = true;
                scwatcherSet = true;
                // Read is raised synchronously, so its listeners run before the XML path is
                // returned.
                Read();
                return returnFile;
            } else {
                String fileName = GetUploadFile(null, "StatCrew settings for the specified sport could not be found.\n You will now be prompted to select the live stats XML file on your computer.");
                if (fileName != null) {
                    return fileName;
                }
                return null;
            }
        }
        /// <summary>
        /// Checks only apply in legacy mode (statcrewType 0) and for the listed sport codes. Any
        /// other mode or code returns true. A return of true means transmitting may go ahead,
        /// including after a null eventFile when the user confirms. A return of false means the
        /// user must act first.
        /// </summary>
        public bool CheckLegacySettings() {

            set.Load();

            if (set.statcrewType == 0) {
            
            /* Verify Legacy Copy to File Settings */
            if (
                eventType == "fbgame" ||
                eventType == "bbgame" ||
                eventType == "bsgame" ||
                eventType == "vbgame" ||
                eventType == "sogame" ||
                eventType == "hkgame" ||
                eventType == "lcgame" ||
                eventType == "fhgame"

                    ) {
                // A null eventFile means no event has been imported yet. The user's Yes or No
                // becomes the result.
                if (eventFile == null) {
                    DialogResult dr = MessageBox.Show("No event has been loaded. Begin transmitting to previously loaded or manually configured event?", "No event loaded", MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                    if (dr == System.Windows.Forms.DialogResult.Yes) return true;
                    return false;
                }


                // eventFile is the INI path here, and the checks below read its LiveHtml section.
                if (System.IO.File.Exists(eventFile)) {
                    //verify that StatCrew Legacy settings are correct


                    Ini.IniFile myIni = new Ini.IniFile(eventFile);
                    String license = myIni.IniReadValue("LiveHtml", "License");

                    // An empty License value is treated as an expired license. Even when the user
                    // accepts the offer to reconfigure, the method returns false, so the caller
                    // stops.
                    if (license == string.Empty) {
                        System.Media.SystemSounds.Exclamation.Play();
                        MessageBox.Show("We have detected that your StatCrew license may have expired. Please purchase and install the latest version of StatCrew to use this computer for live stats. If you are still receiving this message, try 'Configure StatCrew' and make sure Activate is checked in Live Setup, or set your StatCrew preference to 'Other' in Advanced Settings.", "StatCrew License Expired", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        DialogResult quit = MessageBox.Show("Would you like to try configuring StatCrew Live settings to resolve the license problem?", "Adjust StatCrew Live Setup?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (quit == System.Windows.Forms.DialogResult.Yes) ConfigureStatCrew(eventType);
                        return false;
                    }

                    bool settingsOkay = true;

                    // Each key that differs from what ConfigureStatCrew writes clears
                    // settingsOkay. All six keys are checked before the user is asked anything.
                    if (myIni.IniReadValue("LiveHtml", "AutoCopy") != "Y") settingsOkay = false;
                    if (myIni.IniReadValue("LiveHtml", "AutoCopyHtml") != "N") settingsOkay = false;
                    if (myIni.IniReadValue("LiveHtml", "AutoCopyXml") != "Y") settingsOkay = false;
                    if (myIni.IniReadValue("LiveHtml", "CopyDir") == string.Empty) settingsOkay = false;
                    if (myIni.IniReadValue("LiveHtml", "XmlFormat") != "Y") settingsOkay = false;
                    if (myIni.IniReadValue("LiveHtml", "XmlId") == string.Empty) settingsOkay = false;


                    System.Media.SystemSounds.Question.Play();
                    if (!settingsOkay) {
                        DialogResult result = MessageBox.Show("It appears that your StatCrew Live Setup settings are not configured correctly. Would you like me to do that for you now?", "Adjust StatCrew Live Setup?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        // After reconfiguring, the method returns true but tells the user to start
                        // transmitting again. Declining returns the false computed above.
                        if (result == System.Windows.Forms.DialogResult.Yes) {
                            ConfigureStatCrew(eventType);
                            System.Windows.Forms.MessageBox.Show("You'll need to start transmitting again now to continue. Make sure to click Activate in Game Reports.");
                            return true;
                        }
                    }
                    return settingsOkay;
                }
                // Reached when the INI file is missing. The result is false whatever the user
                // answers in the dialog.
                NoStatCrewMessage();
                return false;
            }
            }
            return true;
        }

        /// <summary>
        /// Builds CopyDir + "\" + XmlId + ".xml" from the INI; CopyDir "C:\xml" and XmlId "event"
        /// give "C:\xml\event.xml". A blank value can be replaced with a default, and refusing
        /// returns an empty string. A missing folder can be created, but the path is returned even
        /// if the user declines or creation fails. A missing INI returns an empty string.
        /// </summary>
        private String UpdateLegacyFile() {
            if (System.IO.File.Exists(eventFile)) {
                Ini.IniFile myIni = new Ini.IniFile(eventFile);
                String copyDir = myIni.IniReadValue("LiveHtml","CopyDir");
                String xmlId = myIni.IniReadValue("LiveHtml", "XmlId");
                String xmlFile = copyDir+"\\"+xmlId+".xml";
                if (copyDir == "") {
                    System.Media.SystemSounds.Hand.Play();
                    DialogResult result =MessageBox.Show("The Copy File target directory has been left blank in StatCrew Game Reports Live Setup. Would you like me to fill in a suggested folder for you? If you select no, you will need to manually enter a folder before you can begin transmitting live stats.", "Missing Setting in StatCrew", MessageBoxButtons.YesNo);
                    if (result == System.Windows.Forms.DialogResult.No) return "";
                    myIni.IniWriteValue("LiveHtml", "CopyDir", "C:\\xml");
                    // The value is read back from the file after writing it, so the path matches
                    // what the INI now holds.
                    copyDir = myIni.IniReadValue("LiveHtml", "CopyDir");
                    xmlFile = copyDir + "\\" + xmlId + ".xml";
                }

                if (xmlId == "") {
                    System.Media.SystemSounds.Hand.Play();
                    DialogResult result = MessageBox.Show("The XML Filename has been left blank in StatCrew Game Reports Live Setup. Would you like me to fill in a suggested filename for you? If you select no, you will need to manually enter a filename before you can begin transmitting live stats.", "Missing Setting in StatCrew", MessageBoxButtons.YesNo);
                    if (result == System.Windows.Forms.DialogResult.No) return "";
                    myIni.IniWriteValue("LiveHtml", "XmlId", "event");
                    xmlId = myIni.IniReadValue("LiveHtml", "XmlId");
                    xmlFile = copyDir + "\\" + xmlId + ".xml";
                }

                // This check comes after both defaults are filled in, so a folder that was just
                // filled in is checked as well.
                if (!Directory.Exists(copyDir)) {
                    System.Media.SystemSounds.Hand.Play();
                    DialogResult result=MessageBox.Show("The StatCrew XML output folder you set in Live Settings, " + copyDir + ", does not exist. Create it?","StatCrew Live Settings",MessageBoxButtons.YesNo);
                    if (result == System.Windows.Forms.DialogResult.Yes) {
                        //create the directory
                        try {
                            System.IO.Directory.CreateDirectory(copyDir);
                            System.Windows.Forms.MessageBox.Show("Your new output folder has been created. Before transmitting, you will need to make sure StatCrew generates an XML file.\r\nIn Game Reports, from the 'Live Setup' menu, select 'Send Stats Files.'");
                        } catch (Exception) {
                            System.Windows.Forms.MessageBox.Show("Error creating folder. You may not have sufficient permissions.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }

                return xmlFile;
            }
            NoStatCrewMessage();
            return "";
        }


        //events
        public event InterruptEventHandler InterruptTransmission;

        /// <summary>
        /// FileSystemWatcher raises this on a pool thread, often several times for one save.
        /// Turning events off stops the repeats, and the 750 ms pause lets the writer finish before
        /// the INI is read. The path is rebuilt from the INI and compared with the saved file path.
        /// Events are turned back on at the end.
        /// </summary>
        private void StatCrewLegacyINIChanged(object sender, FileSystemEventArgs e) {
            scwatcher.EnableRaisingEvents = false;
            System.Threading.Thread.Sleep(750);
            

            Ini.IniFile myIni = new Ini.IniFile(eventFile);
            string copyDir = myIni.IniReadValue("LiveHtml", "CopyDir");
            string xmlId = myIni.IniReadValue("LiveHtml", "XmlId");
            string xmlFile = copyDir + "\\" + xmlId + ".xml";
            // The comparison is an exact string match. If CopyDir changes from C:\xml to D:\xml,
            // the rebuilt "D:\xml\event.xml" differs from the saved path and the branch runs. A
            // save that changes neither key skips it.
            if (xmlFile != set.filePath) {
                
                String fullpath = UpdateLegacyFile();
                if (!String.IsNullOrEmpty(fullpath)) {
                    set.filePath = fullpath;
                    set.Save();
                }
                // InterruptTransmission is raised even when UpdateLegacyFile returned an empty
                // string and the saved path was not updated. Listeners learn that the output
                // location changed either way.
                InterruptTransmission();
            }

            scwatcher.EnableRaisingEvents = true;
            scwatcherSet = true;
        }

        /// <summary>
        /// Accepts either the short sport code or the display name, so "vbgame" and "volleyball"
        /// both give the volleyball path. Any other string, including null, reaches the default
        /// branch and throws NotSupportedException. ImportSettings catches that exception and falls
        /// back to the file picker.
        /// </summary>
        public static String GetIniPath(String t) {
            switch (t) {
                case "fbgame":
                case "football":
                    return FBGAME_INI_PATH;
                case "bbgame":
                case "basketball":
                    return BBGAME_INI_PATH;
                case "bsgame":
                case "baseball/softball":
                    return BSGAME_INI_PATH;
                case "vbgame":
                case "volleyball":
                    return VBGAME_INI_PATH;
                case "sogame":
                case "soccer/field hockey":
                    return SOGAME_INI_PATH;
                case "hkgame":
                case "ice hockey":
                    return HKGAME_INI_PATH;
                case "lcgame":
                case "lacrosse":
                    return LCGAME_INI_PATH;
                default:
                    throw new NotSupportedException("Configuration file is malformed. Please contact support.");
            }
            
        }

        /// <summary>
        /// Only runs when an event id is loaded; otherwise it returns false without contacting the
        /// service. Every failure, including no connection, an unreadable reply or a BCSError, is
        /// turned into an exception and shown in one error dialog before returning false. The event
        /// flags change only after a BCSResponse reply.
        /// </summary>
        public bool CompleteEvent(bool complete, bool archived, bool distribute, String listid, bool ncaa, String homeid, String awayid, String reporter, String ncaapassword) {
            set.Load();
            /* start wrap event check */
            if (!String.IsNullOrEmpty(EventId)) {
                try {

                    if (!checkConnection()) {
                        throw new Exception("Not connected to internet");
                    }
    
                XmlDocument xDoc = new XmlDocument();

                XmlElement responseNode = xDoc.CreateElement("BCSResponse");

                XmlElement methodNode = xDoc.CreateElement("Method");
                methodNode.InnerText = "setEventComplete";

                XmlElement userNode = xDoc.CreateElement("User");
                userNode.InnerText = EventUser;

                XmlElement passwordNode = xDoc.CreateElement("Password");
                passwordNode.InnerText = EventPass;

                XmlElement eventNode = xDoc.CreateElement("EventID");
                eventNode.InnerText = EventId;

                XmlElement completeNode = xDoc.CreateElement("Complete");
                // Convert.ToInt64 turns a bool into 1 or 0, so the flags are sent as "1" or "0".
                completeNode.InnerText = Convert.ToInt64(complete).ToString();

                XmlElement archiveNode = xDoc.CreateElement("Archive");
                archiveNode.InnerText = Convert.ToInt64(archived).ToString();

                XmlElement distributeNode = xDoc.CreateElement("Distribute");
                distributeNode.InnerText = Convert.ToInt64(distribute).ToString();
                
                responseNode.AppendChild(methodNode);
                responseNode.AppendChild(userNode);
                responseNode.AppendChild(passwordNode);
                responseNode.AppendChild(eventNode);
                responseNode.AppendChild(completeNode);
                responseNode.AppendChild(archiveNode);
                responseNode.AppendChild(distributeNode);

                // The optional node carries both team ids and a password as attributes, and is
                // only sent when the flag is set.
                if (ncaa) {
                    XmlElement ncaaNode = xDoc.CreateElement("NCAA");

                    ncaaNode.SetAttribute("home", homeid);
                    ncaaNode.SetAttribute("visitor", awayid);
                    // "H" makes the home id the reporter. Any other value, including null, makes
                    // it the away id.
                    if (reporter == "H") {
                        ncaaNode.SetAttribute("reporter", homeid);
                    } else {
                        ncaaNode.SetAttribute("reporter", awayid);
                    }
                    ncaaNode.SetAttribute("password", ncaapassword);
                    responseNode.AppendChild(ncaaNode);
                }

                // ListId is only sent when distributing and a list id was given; an empty string
                // still counts as given.
                if (distribute && listid!=null) {
                    XmlElement listNode = xDoc.CreateElement("ListId");
                    listNode.InnerText = listid;
                    responseNode.AppendChild(listNode);
                }

                xDoc.AppendChild(responseNode);

                HttpPost httpPost = new HttpPost(set.webServiceAddress, xDoc.OuterXml);

                httpPost.Post();


                if (httpPost.PostSuccessful == HttpPost.SuccessfulPost.Success) {
                    XmlDocument recDoc = new XmlDocument();
                    try {
                        // A reply that is not XML is re-thrown with the raw text, so the dialog
                        // shows what the server returned.
                        recDoc.LoadXml(httpPost.PostResponse);
                    }
                    catch (System.Xml.XmlException) {
                        throw new Exception("Server Response: " + httpPost.PostResponse);
                    }
                    if (recDoc.DocumentElement.Name == "BCSResponse") {
                        String winrec = recDoc.GetElementsByTagName("BCSResponse").Item(0).InnerText;
                        // The dialog shows all the inner text of the reply's root element.
                        DialogForm dialogForm = new DialogForm(winrec,"Wrap Event Results");
                        dialogForm.ShowDialog();
                        
                        EventCompleted = complete;
                        EventArchived = archived;
                        
                        return true;
                    } else if (recDoc.DocumentElement.Name == "BCSError") {
                        // error
                        throw new Exception(recDoc.GetElementsByTagName("BCSError").Item(0).InnerText);
                    } else {
                        // unexpected response
                        throw new Exception("Bad response received");
                    }

                } else {
                    // unable to communicate with web service
                    throw new Exception("Error communicating with web service");
                }
            } catch (Exception p) {
                System.Media.SystemSounds.Hand.Play();
                DialogForm dialogForm = new DialogForm("No changes were made.\r\n Error Message received: \r\n"+p.Message,"Error Encountered Wrapping Event");
                dialogForm.ShowDialog();
                return false;
            }
            }
            /* end wrap event check */
            return false;
        }

        //events
        
        public event ImportEventHandler Imported;

        /// <summary>
        /// 0 means legacy, 1 means manual, and -1 makes ImportSettings skip the file prompt. This
        /// method writes without loading first, so any changes to `set` that have not been saved
        /// are saved along with it.
        /// </summary>
        public void setStatCrewType(int i) {
            set.statcrewType = i;
            set.Save();
        }

        /// <summary>
        /// The root element must be BCSConfiguration; any other root changes nothing, yet Imported
        /// is still raised and true returned. GetElementById only finds elements whose attribute is
        /// declared as ID in the document's DTD. Without that declaration every lookup returns null
        /// and every value keeps its current value or default. A parse error shows "Import failed"
        /// and returns false. A WarningException shows a warning and counts as success.
        /// </summary>
        public bool ImportSettings(XmlDocument doc, bool setupFiles) {
            try {
                set.Load();
                if (doc.DocumentElement.Name == "BCSConfiguration") {

                    // read existing configuration items

                    XmlElement serverNode = doc.GetElementById("StatFile");
                    XmlElement ftpNode = doc.GetElementById("FtpServer");
                    XmlElement folderNode = doc.GetElementById("FtpPath");
                    XmlElement filenameNode = doc.GetElementById("FtpName");
                    XmlElement usernameNode = doc.GetElementById("FtpUser");
                    XmlElement passwordNode = doc.GetElementById("FtpPassword");
                    XmlElement keepNode = doc.GetElementById("KeepAlive");
                    XmlElement tempNode = doc.GetElementById("TemporaryFolder");
                    XmlElement eventTypeNode = doc.GetElementById("EventType");
                    XmlElement eventNameNode = doc.GetElementById("EventName");
                    XmlElement eventDateNode = doc.GetElementById("EventDate");
                    XmlElement gametrackerNode = doc.GetElementById("GametrackerID");
                    XmlElement netcopyNode = doc.GetElementById("NetCopyPath");
                    XmlElement filecopyNode = doc.GetElementById("NetCopyFilename");
                    XmlElement completedNode = doc.GetElementById("Completed");
                    XmlElement archivedNode = doc.GetElementById("Archived");
                    XmlElement readonlyNode = doc.GetElementById("ReadOnly");
                    XmlElement ncaaNode = doc.GetElementById("NCAASubmit");
                    XmlElement homeNode = doc.GetElementById("HomeCode");
                    XmlElement visNode = doc.GetElementById("VisCode");


                    XmlElement chanceNode = doc.GetElementById("Chance");

                    // Settings slot 0 and the file and folder fields are only overwritten by
                    // values that are present. The event fields further down are reset to a
                    // default when absent, for example "Unknown event loaded" for a missing
                    // EventName.
                    set.filePath = !IsElementEmptyOrNull(serverNode) ? serverNode.InnerText : set.filePath;
                    set.ftpAddress[0] = !IsElementEmptyOrNull(ftpNode) ? ftpNode.InnerText : set.ftpAddress[0];
                    set.ftpPath[0] = !IsElementEmptyOrNull(folderNode) ? folderNode.InnerText : set.ftpPath[0];
                    set.ftpFile[0] = !IsElementEmptyOrNull(filenameNode) ? filenameNode.InnerText : set.ftpFile[0];
                    set.username[0] = !IsElementEmptyOrNull(usernameNode) ? usernameNode.InnerText : set.username[0];
                    set.password[0] = !IsElementEmptyOrNull(passwordNode) ? passwordNode.InnerText : set.password[0];
                    set.temporaryFolderLocation = !IsElementEmptyOrNull(tempNode) ? tempNode.InnerText : set.temporaryFolderLocation;
                    set.netcopyFilename = !IsElementEmptyOrNull(filecopyNode) ? filecopyNode.InnerText : set.netcopyFilename;
                    set.netcopyPath = !IsElementEmptyOrNull(netcopyNode) ? netcopyNode.InnerText : set.netcopyPath;
                    EventTitle = !IsElementEmptyOrNull(eventNameNode) ? eventNameNode.InnerText : "Unknown event loaded";
                    EventDate = !IsElementEmptyOrNull(eventDateNode) ? eventDateNode.InnerText : "";
                    // Int32.Parse throws on non-numeric text, which lands in the general catch.
                    // The fields already assigned stay changed in memory, but nothing is saved.
                    SIDEARM_CHANCE = !IsElementEmptyOrNull(chanceNode) ? Int32.Parse(chanceNode.InnerText):SIDEARM_CHANCE;

                    // "1" gives true, any other integer gives false, a missing element gives
                    // false, and non-numeric text aborts the import.
                    EventCompleted = !IsElementEmptyOrNull(completedNode) ? (Int32.Parse(completedNode.InnerText) == 1 ? true : false) : false; ;
                    EventArchived = !IsElementEmptyOrNull(archivedNode) ? (Int32.Parse(archivedNode.InnerText) == 1 ? true : false) : false; ;
                    EventReadOnly = !IsElementEmptyOrNull(readonlyNode) ? (Int32.Parse(readonlyNode.InnerText) == 1 ? true : false) : false; ;
                    EventNCAASubmitted = !IsElementEmptyOrNull(ncaaNode) ? (Int32.Parse(ncaaNode.InnerText) == 1 ? true : false) : false; ;

                    EventHomeCode = !IsElementEmptyOrNull(homeNode) ? homeNode.InnerText : "";
                    EventVisCode = !IsElementEmptyOrNull(visNode) ? visNode.InnerText : "";


                    EventGTID = !IsElementEmptyOrNull(gametrackerNode) ? gametrackerNode.InnerText : null;

                    // Check Destination Configurations
                    XmlNodeList destinations = doc.GetElementsByTagName("Destination");

                    if (destinations.Count > 0) {
                        List<Destinations> destList = new List<Destinations>();

                        for (int i = 0; i < destinations.Count; i++) {
                            XmlNode destination = destinations[i];
                            Destinations d;
                            // destination["Active"] is the first child element with that name, so
                            // only direct children of each Destination are read.
                            d.active = !IsElementEmptyOrNull(destination["Active"])?((Int32.Parse(destination["Active"].InnerText) == 1) ? true : false) : false;
                            d.title = !IsElementEmptyOrNull(destination["Title"])?destination["Title"].InnerText : "";
                            d.host = !IsElementEmptyOrNull(destination["Host"]) ? destination["Host"].InnerText : "";
                            d.folder = !IsElementEmptyOrNull(destination["Folder"]) ? destination["Folder"].InnerText : "";
                            d.user = !IsElementEmptyOrNull(destination["User"]) ? destination["User"].InnerText : "";
                            d.pass = !IsElementEmptyOrNull(destination["Pass"]) ? destination["Pass"].InnerText : "";
                            d.filename = !IsElementEmptyOrNull(destination["Filename"]) ? destination["Filename"].InnerText : "";
                            d.zzz = !IsElementEmptyOrNull(destination["Zzz"]) ? ((Int32.Parse(destination["Zzz"].InnerText) == 1) ? true : false) : false;
                            // Passive mode defaults to true when the element is missing, unlike
                            // the other flags.
                            d.passive = (!IsElementEmptyOrNull(destination["Passive"]) ? ((Int32.Parse(destination["Passive"].InnerText) == 1) ? true : false) : true); 
                            destList.Add(d);
                        }

                        // Entry i goes to slot i + 1; three Destination elements fill slots 1, 2
                        // and 3, and slot 0 keeps the top-level FtpServer values. An empty title
                        // keeps the slot's old title, and a folder of "/" is stored as an empty
                        // string.
                        for (int i = 0; i < destList.Count; i++) {
                            int j = i + 1;
                            set.setActive(j, destList[i].active);
                            set.setZzz(j, destList[i].zzz);
                            set.setFtpPassive(j, destList[i].passive);
                            set.ftpTitle[j] = destList[i].title != "" ? destList[i].title : set.ftpTitle[j];
                            set.ftpAddress[j] = destList[i].host;
                            set.ftpPath[j] = destList[i].folder == "/" ? "" : destList[i].folder;
                            set.username[j] = destList[i].user;
                            set.password[j] = destList[i].pass;
                            set.ftpFile[j] = destList[i].filename;
                        }
                    }

                    // Saving here means the destination settings persist even if the file setup
                    // below throws.
                    set.Save();
                    /* Import configuration settings for active destinations */
                    if (setupFiles) {
                        if (!IsElementEmptyOrNull(eventTypeNode)) {
                            EventType = eventTypeNode.InnerText;

                            if (set.statcrewType == 0) {
                                // for Legacy copy-to-file output
                               try {
                                    // An unsupported type throws NotSupportedException here,
                                    // before EventFile is changed, and the catch below falls back
                                    // to the file picker.
                                    DrariNexHelpers.GetIniPath(EventType);
                                    EventFile = DrariNexHelpers.GetIniPath(EventType);

                                    String returnPath = ReadStatCrewLegacy();
                                    if (!String.IsNullOrEmpty(returnPath)) {
                                        // The settings were saved above, so reloading loses
                                        // nothing and picks up anything NoStatCrewMessage saved
                                        // while ReadStatCrewLegacy ran.
                                        set.Load();
                                        set.filePath = returnPath;
                                        set.Save();
                                    }
                                } catch (NotSupportedException) {
                                    set.filePath = GetUploadFile(null, "Please locate the XML,HTML or XTG file on your computer that you would like to send and monitor for updates.");
                                    set.Save();
                                }
                            } else {
                                    /* skip verification on manual or standalone */
                                    
                                    if (set.statcrewType != -1) {
                                        // Any mode other than legacy (0) and -1, such as manual
                                        // (1), prompts for the file. Cancelling stores an empty
                                        // path.
                                        set.filePath = GetUploadFile(null, "Please locate the XML,HTML or XTG file on your computer that you would like to send and monitor for updates.");
                                        set.Save();
                                    }
                                   

                            }

                        } else {
                            throw new Exception("Configuration file is malformed. Please contact support.");
                        }
                        
                    }
                }
            } catch (System.ComponentModel.WarningException p) {

                MessageBox.Show("Warning: " + p.Message);
                 
            } catch (Exception e) {
                MessageBox.Show("Error: Import failed! " + e.Message);
                return false;
            }
            // Reached only after success or a warning, so listeners are not told about a failed
            // import.
            Imported();
            return true;
        }

        /// <summary>
        /// A null message uses a default prompt. Cancelling the picker stores an empty string as
        /// the file path.
        /// </summary>
        public void locateXmlFile(String m) {
            if (m == null) m = "Please locate the XML,HTML or XTG file on your computer that you would like to send and monitor for updates.";
            // Browse for XML file.
            set.Load();
            set.filePath = GetUploadFile(null,m);
            set.Save();
        }

        /// <summary>
        /// Next(0, 100) returns 0 to 99. With pct 40, draws 0 to 39 return true, which is 40 of 100
        /// values. A pct of 0 or less returns false every time, and 100 or more returns true every
        /// time.
        /// </summary>
        public static bool Chance(int pct) {
            Random r = new Random();
            if(r.Next(0, 100) < pct) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tries candidates in order: the configured temporary folder, or temppath when none is
        /// configured; then a "temp" folder next to the executable; then C:\. Each candidate is
        /// tested by creating and deleting a randomly named file. If all fail, the method shows a
        /// message and returns an empty string.
        /// </summary>
        public String GetTempPath() {
            var p = set.temporaryFolderLocation;
            var writePath = temppath;
         
            if(String.IsNullOrEmpty(p)) {
                p = temppath;
            }

            writePath = p;

            if (Directory.Exists(writePath) && DrariNexHelpers.PathIsWriteable(writePath, Path.GetRandomFileName())) {
                return writePath;
            }
            
            //not writeable - try local
            string writePath2 = Path.GetDirectoryName(Application.ExecutablePath) + "//temp";
            // CreateDirectory does nothing when the folder already exists, so it runs on every
            // call that gets this far.
            System.IO.Directory.CreateDirectory(writePath2);
            
            if (Directory.Exists(writePath2) && DrariNexHelpers.PathIsWriteable(writePath2, Path.GetRandomFileName())) {
                  return writePath2;
            }

            if (PathIsWriteable("C:\\", "test.test")) {
                return "C:\\";
            }

            MessageBox.Show("DrariNexr cannot write to your local hard drive. You may not have sufficient privileges on your computer to run this app.");
            return "";


        }
    

        /// <summary>
        /// Sends the logs without any text from a transmission window.
        /// </summary>
        public void PostLogFile() {
             PostLogFile(null);
        }

        /// <summary>
        /// Sends a sendFTPlog request whose MailMessage holds a subject, an HTML header with the
        /// user, event and time, a Log node, and, when the error file exists, an ErrorLog node.
        /// Both files are opened with FileShare.ReadWrite so they can be read while their writers
        /// still hold them open. Any failure ends in one communications dialog.
        /// </summary>
        public void PostLogFile(String txt) {
            try {

                bool pathbroke = false;
                bool nolog = false;


                XmlDocument xDoc = new XmlDocument();

                XmlElement responseNode = xDoc.CreateElement("BCSResponse");
                XmlElement methodNode = xDoc.CreateElement("Method");
                methodNode.InnerText = "sendFTPlog";

                XmlElement mailNode = xDoc.CreateElement("MailMessage");
                XmlElement mailsubjNode = xDoc.CreateElement("Subject");
                mailsubjNode.InnerText = "DRARINEXR SUPPORT - FTP Log Submission";
                XmlElement mailmsgNode = xDoc.CreateElement("Message");
                mailmsgNode.InnerText = "<b>DrariNexr FTP Log File submission</b><br/>Date: " + DateTime.Now.ToShortTimeString() + "<br/>Username: " + set.bcsuser + "<br/>Event Name: " + EventTitle + "<br/>Event Date: " + EventDate + "<br/>--------------------------------------<br/>";
                           
                mailNode.AppendChild(mailsubjNode);
                mailNode.AppendChild(mailmsgNode);


                /* Append log */
                XmlElement logNode = xDoc.CreateElement("Log");
                
                // The window text gets its own heading and comes before the log file's contents.
                String txt2="";
                if (txt != null) {
                    txt2 = "Transmission Log Window<br/>---------------------------------------<br/>"+txt;
                }

                if (System.IO.File.Exists(set.logfile)) {

                    txt2 += "<br/>Log File Contents<br/>---------------------------------<br/>";

                    FileStream logFile = File.Open(set.logfile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    using(StreamReader reader = new StreamReader(logFile)) {
                        while(!reader.EndOfStream) {
                            txt2 += reader.ReadToEnd();
                        }
                        reader.Close();
                    }
                    logFile.Close();
                } else {
                    nolog = true;
                }

                // CDATA keeps the HTML tags and log text as written instead of having them escaped
                // as XML.
                XmlNode logCDataSection = xDoc.CreateCDataSection(txt2);
                logNode.AppendChild(logCDataSection);

                mailNode.AppendChild(logNode);
                /* end append log */
                
                /* Append error log */
                try {
                    // Problems reading the error file are swallowed, and the request is still sent
                    // without that section.
                    if (!String.IsNullOrEmpty(epath)) {
                        if (System.IO.File.Exists(epath)) {
                            XmlElement errNode = xDoc.CreateElement("ErrorLog");
                            String err = "";

                            FileStream errFile = File.Open(epath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            using (StreamReader reader = new StreamReader(errFile)) {
                                while (!reader.EndOfStream) {
                                    err = reader.ReadToEnd();
                                }
                                reader.Close();
                            }
                            errFile.Close();

                            XmlNode errCDataSection = xDoc.CreateCDataSection(err);
                            errNode.AppendChild(errCDataSection);
                            mailNode.AppendChild(errNode);

                        } else {
                            pathbroke = true;
                        }
                    }
                }
                catch (Exception) {
                    //squelch                    
                }
                /*end append error log */

                responseNode.AppendChild(methodNode);
                responseNode.AppendChild(mailNode);

                xDoc.AppendChild(responseNode);

                // The message appears only when both logs are missing. pathbroke is only set when
                // epath holds a path whose file is missing, so with a null epath and no log file
                // the request is still posted.
                if (pathbroke && nolog != false) {
                    MessageBox.Show("Broadcastr could not find any log files to send. Try enabling logging.");
                } else {

                    HttpPost httpPost = new HttpPost(set.webServiceAddress, xDoc.OuterXml);
                    httpPost.Post();

                    if (httpPost.PostSuccessful == HttpPost.SuccessfulPost.Success) {
                        XmlDocument recDoc = new XmlDocument();
                        recDoc.LoadXml(httpPost.PostResponse);
                        if (recDoc.DocumentElement.Name == "BCSResponse") {
                            MessageBox.Show("Log file was successfully submitted!", "Success");
                        }
                        // A BCSError reply shows the text of its first "error" element.
                        if (recDoc.DocumentElement.Name == "BCSError") {
                            // error
                            MessageBox.Show(recDoc.GetElementsByTagName("error").Item(0).InnerText, "Error");
                        }
                    } else {
                        // unable to communicate with web service
                        MessageBox.Show("Unable to contact the DrariNex server. Please verify internet connection, try again, or contact support. Error Code" + httpPost.PostError, "Communications Error");
                        // The throw goes to the outer catch, so a communication failure shows a
                        // second dialog with the error text.
                        throw new Exception("Error: " + httpPost.PostError);
                    }
                }
                
            } catch (Exception e) {
                MessageBox.Show("Unable to contact the DrariNex server. Please verify internet connection, try again, or contact support. Error Code: " + e.Message, "Communications Error");
            }
        
        }

        /// <summary>
        /// Asks the service for a notice for the given app name, and only after checkConnection
        /// succeeds. A reply whose root text is exactly "0" means there is nothing to show. Any
        /// other BCSResponse text is shown. Every failure is silent.
        /// </summary>
        public void CheckAnnouncement(String appName) {

            if (checkConnection()) {

                try {
                    XmlDocument xDoc = new XmlDocument();

                    XmlElement responseNode = xDoc.CreateElement("BCSResponse");

                    XmlElement methodNode = xDoc.CreateElement("Method");
                    methodNode.InnerText = "getAnnouncement";

                    responseNode.AppendChild(methodNode);

                    XmlElement appNameNode = xDoc.CreateElement("AppName");
                    appNameNode.InnerText = appName;

                    responseNode.AppendChild(appNameNode);

                    xDoc.AppendChild(responseNode);

                    HttpPost httpPost = new HttpPost(set.webServiceAddress, xDoc.OuterXml);

                    httpPost.Post();

                    if (httpPost.PostSuccessful == HttpPost.SuccessfulPost.Success) {
                        XmlDocument recDoc = new XmlDocument();
                        recDoc.LoadXml(httpPost.PostResponse);
                       
                        if (recDoc.DocumentElement.Name == "BCSResponse" && recDoc.DocumentElement.InnerText != "0") {
                            String announcement = recDoc.DocumentElement.InnerText;
                            System.Media.SystemSounds.Hand.Play();

                            DialogForm dialogForm = new DialogForm(announcement, "Announcement from DrariNex");
                            dialogForm.ShowDialog();
                        }
                    }
                } catch (Exception) {
                    // silently handle no update check / no announcement.
                }
            }
        }

        /// <summary>
        /// Returns the outer XML of the first Settings element in the reply. It returns null when
        /// there is no connection, when the request fails or throws, or when the reply has no
        /// Settings element.
        /// </summary>
        public String UpdateSettings() {

            if (checkConnection()) {

                try {
                XmlDocument xDoc = new XmlDocument();

                XmlElement responseNode = xDoc.CreateElement("BCSResponse");

                XmlElement methodNode = xDoc.CreateElement("Method");
                methodNode.InnerText = "updateSettings";

                responseNode.AppendChild(methodNode);

                xDoc.AppendChild(responseNode);

                HttpPost httpPost = new HttpPost(set.webServiceAddress, xDoc.OuterXml);

                httpPost.Post();

                if (httpPost.PostSuccessful == HttpPost.SuccessfulPost.Success) {
                    XmlDocument recDoc = new XmlDocument();
                    recDoc.LoadXml(httpPost.PostResponse);
                    if (recDoc.DocumentElement.Name == "BCSResponse" && recDoc.GetElementsByTagName("Settings").Count > 0) {
                        return recDoc.GetElementsByTagName("Settings").Item(0).OuterXml;
                    }
                }
            } catch (Exception) {
                return null;
            }
            }
            return null;
        }

        /// <summary>
        /// appMethod becomes the request's Method, so the caller picks which service call is made.
        /// The AppName node, when given, is appended before Method and AppVersion. A reply of "0"
        /// means no update and returns false. Any exception, including a reply without version or
        /// url elements, also returns false.
        /// </summary>
        public bool CheckUpdates(String appMethod, String version, String fileName, String appName) {
                        
            if (checkConnection()) {

                try {
                    XmlDocument xDoc = new XmlDocument();
                    XmlElement responseNode = xDoc.CreateElement("BCSResponse");
                    XmlElement methodNode = xDoc.CreateElement("Method");
                    methodNode.InnerText = appMethod;


                    XmlElement versionNode = xDoc.CreateElement("AppVersion");
                    versionNode.InnerText = version;

                    if (!String.IsNullOrEmpty(appName)) {
                        XmlElement appNameNode = xDoc.CreateElement("AppName");
                        appNameNode.InnerText = appName;
                        responseNode.AppendChild(appNameNode);
                    }
                      

                    responseNode.AppendChild(methodNode);
                    responseNode.AppendChild(versionNode);

                    xDoc.AppendChild(responseNode);

                    HttpPost httpPost = new HttpPost(set.webServiceAddress, xDoc.OuterXml);

                    httpPost.Post();

                    if (httpPost.PostSuccessful == HttpPost.SuccessfulPost.Success) {
                        XmlDocument recDoc = new XmlDocument();
                        recDoc.LoadXml(httpPost.PostResponse);
                        if (recDoc.DocumentElement.Name == "BCSResponse") {
                            if (recDoc.DocumentElement.InnerText != "0") {

                                string force = null;

                                //update found
                                var newversion = recDoc.GetElementsByTagName("version").Item(0).InnerText;
                                var updateurl = recDoc.GetElementsByTagName("url").Item(0).InnerText;

                                // The force element is optional. Only the exact text "1" makes the
                                // update required.
                                if (recDoc.GetElementsByTagName("force").Item(0) != null){
                                    force = recDoc.GetElementsByTagName("force").Item(0).InnerText;
                                }
                                

                                if (appName == null) appName = "DrariNex Broadcastr";

                                DialogResult dlg;
                                // With no force, or force other than "1", the user chooses. A
                                // required update skips the question and behaves as if the user
                                // answered Yes.
                                if(force==null || force!="1") {
                                    dlg = MessageBox.Show("An update to " + appName + " is available: Version " + newversion + ". Would you like to download and run the update now?", "Update found", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                } else {
                                    MessageBox.Show("An update to " + appName + " is required: Version " + newversion + ". This app will now download the update and close. Please run the update installation to continue using this app.");
                                    dlg = System.Windows.Forms.DialogResult.Yes;
                                }


                                // The installer is saved to the system temp folder under the given
                                // file name and started. The app then asks to exit and returns
                                // true. Declining falls through to the final false.
                                if (dlg == System.Windows.Forms.DialogResult.Yes) {
                                    WebClient client = new WebClient();
                                    client.DownloadFile(updateurl, Path.GetTempPath() + fileName);

                                    System.Diagnostics.Process.Start(System.IO.Path.GetTempPath() + fileName);
                                    Application.Exit();
                                    return true;

                                }

                            } else {
                                // no update, update and/or announcement result
                                return false;
                            }

                        } else {
                            // unexpected response
                            throw new Exception("Error response received");

                        }
                    } else {
                        // unable to communicate with web service
                        throw new Exception("Error communicating with web service");
                    }

                } catch (Exception) {
                    // silently handle no update check / no announcement.
                    return false;
                }
            }
            return false;
        }



        /// <summary>
        /// Returns false at once when the folder is missing. Otherwise it returns true only if
        /// TestAccess can open or create the file, because TestAccess turns every failure into
        /// IOException. Callers pass random or tick-based names so the probe file is unlikely to
        /// clash.
        /// </summary>
        public static bool PathIsWriteable(String path, String filename) {
            if (!System.IO.Directory.Exists(path)) return false;
            try {
                var fp = path + "\\" + filename;
                TestAccess(fp);
            }
            catch (IOException) { //file access failed because of rights problems
                return false;          
            }
            return true;
        }

        /// <summary>
        /// Every error from opening the file becomes a plain IOException, so PathIsWriteable needs
        /// only one catch. A failed delete is ignored, since the file was already opened
        /// successfully.
        /// </summary>
        public static void TestAccess(string zFile) {
            try {
                FileStream fs = new FileStream(zFile, FileMode.OpenOrCreate,FileAccess.ReadWrite, FileShare.ReadWrite);
                fs.Close();
                try {
                    File.Delete(zFile); // clean up if we created the file
                } catch { }
            }
            catch {
                throw new IOException();
            }
        }

        /// <summary>
        /// Builds a two-button dialog. Yes stores 0 (legacy). Any other result, including closing
        /// the dialog, stores 1. The choice is saved and returned.
        /// </summary>
        public int GetStatCrewVersion() {
            set.Load();
            DialogResult result;
            Button yesButton = new Button();
            yesButton.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            yesButton.Name = "LegacyButton";
            yesButton.Size = new Size(90, 32);
            yesButton.Text = "Yes";
            yesButton.DialogResult = DialogResult.Yes;

            Button noButton = new Button();
            noButton.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            noButton.Name = "LegacyButton";
            noButton.Size = new Size(120, 32);
            noButton.Text = "No";
            noButton.DialogResult = DialogResult.No;

            Button[] buttons = { yesButton, noButton };

            DialogForm df = new DialogForm("Are you using StatCrew Legacy (DOS) and scoring on this computer? \n\r If you are using XP Virtual Machine in a separate desktop, select no. Also select no for StatCrew Sync and NextGen, DakStats, Varsity Systems, and others.\n\r If you are using NCAA LiveStats (Genius), please install and use the DrariNex GCaster app.", "StatCrew version", buttons);
            result = df.ShowDialog();

            if (result == DialogResult.Yes) {
                set.statcrewType = 0;
            } else {
                set.statcrewType = 1;
            }
            set.Save();
            return set.statcrewType;

        }

        /// <summary>
        /// Posts postScore with the event credentials only when an event id is loaded. The reply is
        /// not read, so a failure goes unreported.
        /// </summary>
        public void PostScore() {
            if (EventId != null) {
                XmlDocument xDoc = new XmlDocument();
                XmlElement responseNode = xDoc.CreateElement("BCSResponse");

                XmlElement userNode = xDoc.CreateElement("User");
                userNode.InnerText = EventUser;

                XmlElement passwordNode = xDoc.CreateElement("Password");
                passwordNode.InnerText = EventPass;

                XmlElement methodNode = xDoc.CreateElement("Method");
                methodNode.InnerText = "postScore";

                XmlElement eventNode = xDoc.CreateElement("EventID");
                eventNode.InnerText = EventId;

                responseNode.AppendChild(methodNode);
                responseNode.AppendChild(userNode);
                responseNode.AppendChild(passwordNode);
                responseNode.AppendChild(eventNode);

                xDoc.AppendChild(responseNode);

                HttpPost httpPost = new HttpPost(set.webServiceAddress, xDoc.OuterXml);

                httpPost.Post();
            }
        }

        /// <summary>
        /// Adds the ids without the prompt flag.
        /// </summary>
        public String AddGametrackerToXml(String file) {
            return AddGametrackerToXml(file, false);
        }

        /// <summary>
        /// Maps root element names to labels. Any unknown name gives "Other", which
        /// CheckSoftwareType treats as unsupported.
        /// </summary>
        public String GetStatsTypeText(string text) {
            switch (text) {
                case "fbgame": return "Football";
                case "bbgame": return "Basketball";
                case "bsgame": return "Baseball/Softball";
                case "vbgame": return "Volleyball";
                case "hkgame": return "Hockey";
                case "lcgame": return "Lacrosse";
                case "sogame": return "Soccer";
                case "tngame": return "Tennis";
                case "gmgame": return "Gymnastics";
                default: return "Other";
            }
        }

        /// <summary>
        /// Only checks when an event is loaded and its type is one of the seven listed codes; every
        /// other case returns true. It compares the XML root element's name with EventType. An
        /// unreadable file lets the user carry on, and in that case BadFormat is set, which makes
        /// AddGametrackerToXml skip the file later.
        /// </summary>
        public bool CheckStatsType(String file) {
            bool isSupportedMedia = false;
            switch (EventType) {
                case "fbgame":
                case "bbgame":
                case "bsgame":
                case "vbgame":
                case "hkgame":
                case "lcgame":
                case "sogame":
                    isSupportedMedia = true;
                    break;
            }



            if ((EventId != null)) {
                if (isSupportedMedia) {
                   

                    try {
                        // Validate correct type
                        XmlDocument xDoc = new XmlDocument();
                        xDoc.Load(file);
                        XmlElement root = xDoc.DocumentElement;
                        // For example, EventType "bbgame" with a root of "fbgame" tells the user
                        // the file is Football while the event is Basketball. OK continues and
                        // Cancel stops.
                        if (root.Name != EventType) {
                            String s = "The XML file you are transmitting is for the sport of '" + GetStatsTypeText(root.Name) + "' and the currently loaded event is for the sport of '" + GetStatsTypeText(EventType) + "'." + Environment.NewLine + Environment.NewLine +
                                "This usually indicates that StatCrew has not been setup correctly for the current sport or an XML file has not been created by StatCrew during pregame. " + Environment.NewLine +
                                "Please try the following: " + Environment.NewLine + Environment.NewLine +
                                "1. Stop the current transmission and press the 'Configure StatCrew' button in this app. " + Environment.NewLine + Environment.NewLine +
                                "2. In Game Reports, from the Live Menu, select 'Send Stats Files' to generate a new XML. " + Environment.NewLine + Environment.NewLine +
                                "3. Verify that your version of StatCrew for this sport is the most current year's version and not expired. " + Environment.NewLine + Environment.NewLine +

                                Environment.NewLine + "Live stats for this event may not function if you continue. Please press verify that you are sending the correct XML file; press 'Cancel' to stop transmitting now or OK to continue.";


                            DialogResult result = MessageBox.Show(s, "Live Stats and Loaded Event sports do not match", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                            if (result == System.Windows.Forms.DialogResult.OK) {
                                return true;
                            } else {
                                return false;
                            }


                        }
                    } catch (Exception e) {
                        // The parse error goes to the console only; the user sees the generic
                        // formatting question.
                        Console.Write(e.Message);
                        DialogResult result = MessageBox.Show("The XML file you have chosen contains formatting problems. If you continue, live stats may not function properly. Continue with this file?", "XML File Error", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);


                        if (result == System.Windows.Forms.DialogResult.Yes) {
                            BadFormat = true;
                            return true;
                        } else return false;

                    }
                    return true;
                }
              
            }
         return true;
        }


        /// <summary>
        /// Accepts any file whose root element name maps to a known label, which covers nine codes
        /// including tennis and gymnastics. A file that fails to load or has an unknown root shows
        /// the message and returns false.
        /// </summary>
        public bool CheckSoftwareType(String file) {
            try {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(file);
                if (GetStatsTypeText(xDoc.DocumentElement.Name) != "Other") {
                    return true;
                }
            } catch (Exception) {
                // not XML, so not a stats file either
            }
            System.Media.SystemSounds.Hand.Play();
            MessageBox.Show("The file you are transmitting is not a live stats file of a sport that " + appName + " supports. Please select the XML file that your stats software writes.", "Unsupported stats file", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        /// <summary>
        /// Reads the branding of the limited or licensed edition from the XML file beside the
        /// program. A missing or unreadable file leaves the defaults.
        /// </summary>
        public void ReadConfigXML(int limited, int licensed) {
            try {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(Path.Combine(Application.StartupPath, CONFIG_XML));
                // licensed == 1 selects the licensed edition; any other value selects the limited
                // one. If no Edition node matches, the first ConfigValue call throws on the null
                // node and every field keeps its default.
                XmlNode edition = xDoc.SelectSingleNode("//Edition[@type='" + (licensed == 1 ? "licensed" : "limited") + "']");
                companyName = ConfigValue(edition, "companyName", companyName);
                appName = ConfigValue(edition, "appName", appName);
                appId = ConfigValue(edition, "appId", appId);
                // The file name is joined to the startup folder. With no graphicFile element and
                // an empty default, Path.Combine gives the startup folder itself.
                graphicFile = Path.Combine(Application.StartupPath, ConfigValue(edition, "graphicFile", graphicFile));
                // A non-numeric count throws here. The four fields above stay changed, and the
                // fields below keep their defaults.
                ftpDestinations = Int32.Parse(ConfigValue(edition, "ftpDestinations", ftpDestinations.ToString()));
                ApiAddress = ConfigValue(edition, "ApiAddress", ApiAddress);
                ApiFallback = ConfigValue(edition, "ApiFallback", ApiFallback);
                userGuide = ConfigValue(edition, "userGuide", userGuide);
                set.confuser = ConfigValue(edition, "confuser", set.confuser);
                set.confpass = ConfigValue(edition, "confpass", set.confpass);
            } catch (Exception) {
                // keep the defaults
            }
        }

        /// <summary>
        /// Reads the edition's direct child with that name. A missing or empty child keeps the
        /// current value.
        /// </summary>
        private static String ConfigValue(XmlNode edition, String name, String current) {
            return !IsElementEmptyOrNull(edition[name]) ? edition[name].InnerText : current;
        }

        /// <summary>
        /// Asks the web service whether this installation is licensed. Anything but a yes ends
        /// the program.
        /// </summary>
        public void CheckLicense() {
            String message = "Unable to verify the license of " + appName + ". Please verify your internet connection or contact " + companyName + " support.";
            try {
                XmlDocument xDoc = new XmlDocument();
                XmlElement responseNode = xDoc.CreateElement("BCSResponse");
                XmlElement methodNode = xDoc.CreateElement("Method");
                methodNode.InnerText = "checkLicense";
                XmlElement appIdNode = xDoc.CreateElement("AppId");
                appIdNode.InnerText = appId;
                responseNode.AppendChild(methodNode);
                responseNode.AppendChild(appIdNode);
                xDoc.AppendChild(responseNode);

                HttpPost httpPost = new HttpPost(set.webServiceAddress, xDoc.OuterXml);
                httpPost.Post();

                if (httpPost.PostSuccessful == HttpPost.SuccessfulPost.Success) {
                    XmlDocument recDoc = new XmlDocument();
                    recDoc.LoadXml(httpPost.PostResponse);
                    if (recDoc.DocumentElement.Name == "BCSResponse" && recDoc.DocumentElement.InnerText == "1") {
                        return;
                    }
                    if (recDoc.DocumentElement.Name == "BCSError") {
                        message = recDoc.GetElementsByTagName("error").Item(0).InnerText;
                    }
                }
            } catch (Exception) {
                // not licensed
            }
            System.Media.SystemSounds.Hand.Play();
            MessageBox.Show(message, "License check failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            Environment.Exit(1);
        }

        /// <summary>
        /// Takes gameid and date from the first venue element, the visitor from the first team and
        /// home from the second. Any missing element or attribute throws and returns null, not a
        /// partly filled object.
        /// </summary>
        public DrariNexHelpers.XmlInfo GetEventXmlID(String xmlpath) {
            DrariNexHelpers.XmlInfo xmlInfo = new DrariNexHelpers.XmlInfo();
            XmlDocument xDoc = new XmlDocument();
            try {
                xDoc.Load(xmlpath);

                XmlNodeList venueNode = xDoc.GetElementsByTagName("venue");
                xmlInfo.gameid = venueNode.Item(0).Attributes["gameid"].Value;
                xmlInfo.gamedate = venueNode.Item(0).Attributes["date"].Value;

                XmlNodeList teamNode = xDoc.GetElementsByTagName("team");
                xmlInfo.visitor = teamNode.Item(0).Attributes["name"].Value;
                xmlInfo.home = teamNode.Item(1).Attributes["name"].Value;
            } catch {
                return null;
            }
            return xmlInfo;
        }

        /// <summary>
        /// Reads the saved file path's team elements. A vh of "V" sets the visitor code and "H"
        /// sets the home code, and later teams replace earlier ones. A load failure, or a team
        /// without vh or code, returns false and leaves the references as already set. Codes still
        /// empty afterwards fall back to the event's stored codes, and the method returns true.
        /// </summary>
        public bool GetTeamCodes(ref String home, ref String visitor) {
            if (set.filePath != String.Empty && set.filePath!=null) {
                try {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.Load(set.filePath);
                    XmlNodeList teamNode = xDoc.GetElementsByTagName("team");
                    foreach (XmlNode node in teamNode) {
                        if (node.Attributes["vh"].Value == "V") {
                            visitor = node.Attributes["code"].Value;
                        }
                        if (node.Attributes["vh"].Value == "H") {
                            home = node.Attributes["code"].Value;
                        }
                    }

                } catch { return false; }
            }

            if (home == String.Empty || home==null) home = EventHomeCode;
            if (visitor == String.Empty || visitor == null) visitor = EventVisCode;

            return true;
        }


        /// <summary>
        /// Skipped when the file was marked as badly formatted. Adds an sbid attribute holding the
        /// event id to the first venue element and saves. With an alternate id set, it writes that
        /// id into an existing gametracker element or prepends a new one. Returns an empty string
        /// on success, or a message when it could not add the id.
        /// </summary>
        public String AddGametrackerToXml(String file, bool prompt) {

            if (BadFormat) return "Alternate ID skipped, file format issues.";

            try {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(file);
                XmlNode node = xDoc.SelectSingleNode("//venue");

                if (EventId != null && !String.IsNullOrEmpty(EventId.Trim())) {
                    XmlAttribute a = xDoc.CreateAttribute("sbid");
                    a.Value = EventId;
                    node.Attributes.Append(a);
                }
                xDoc.Save(file);

                if (EventGTID != null && !String.IsNullOrEmpty(EventGTID.Trim())) {
                    // SecurityElement.Escape replaces XML special characters, turning "A&B" into
                    // "A&amp;B".
                    string gtid = System.Security.SecurityElement.Escape(EventGTID.Trim());
                    // When the element already exists, the id is also written as an altid
                    // attribute on venue. The file is saved again only when the stored gameid
                    // differs.
                    if (xDoc.GetElementsByTagName("gametracker").Count > 0) {
                        
                        XmlAttribute id;
                        id = xDoc.CreateAttribute("altid");
                        id.Value = gtid;
                        node.Attributes.Append(id);

                        /* no need for lacrosse compatibility because TAS uses venue code */
                        string currentId = xDoc.SelectSingleNode("//gametracker").Attributes["gameid"].InnerText;
                        if (currentId == EventGTID.Trim()) {
                            return "";
                        } else {
                            xDoc.SelectSingleNode("//gametracker").Attributes["gameid"].InnerText = gtid;
                            xDoc.Save(file);
                        }

                        return "";
                    } 


                    XmlElement newNode = xDoc.CreateElement("gametracker", null);
                    newNode.SetAttribute("gameid", gtid);

                    // The XPath looks for an element named after the sport code anywhere in the
                    // file, usually the root; "bbgame" selects "//bbgame". No such element means
                    // the XML's sport differs from the event's.
                    if (xDoc.SelectSingleNode("//" + eventType) != null) {
                        xDoc.SelectSingleNode("//" + eventType).PrependChild(newNode);
                        xDoc.Save(file);
                    } else {
                        return "Alternate ID not added to file. XML sport may not match sport of loaded event.";
                    }
                }
            } catch (Exception) {
                // Unable to add alternate ID to this file
                return "Error adding Alternate ID to XML.";
            }
            return "";
        }
        /// <summary>
        /// Checks whether the current Windows identity is in the Administrator role. Under User
        /// Account Control a process that is not elevated reports false. It only warns and never
        /// stops the program.
        /// </summary>
        public static void DetectAdmin() {
            
            bool isAdmin;
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent()) {
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
            }

            if(!isAdmin) {
                MessageBox.Show("Broadcastr has detected that you may not have Administrator privileges on this computer, which may interfere with Broadcastr and StatCrew. If you encounter problems with Broadcastr, close the application and run it with full privileges (right-click on the icon and choose 'Run as Administrator').", "Admin access may be needed");
            }
        }

        


        /// <summary>
        /// Reads the folder's access rules, including inherited ones, as SIDs. It returns true when
        /// an Allow rule names a group in the current user's token and grants every requested
        /// right. Asking for Read|Write against a rule granting FullControl passes, because the
        /// masked rights equal the request. An empty path or any error returns false.
        /// </summary>
        public static bool DirectoryHasPermission(string DirectoryPath, System.Security.AccessControl.FileSystemRights AccessRight) {
            
            if (string.IsNullOrEmpty(DirectoryPath)) return false;

            try {
                var dir = Directory.GetAccessControl(DirectoryPath);
                var rules = dir.GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));
                var wi = System.Security.Principal.WindowsIdentity.GetCurrent();

                foreach (System.Security.AccessControl.FileSystemAccessRule rule in rules) {
                    if (wi.Groups.Contains(rule.IdentityReference) && (AccessRight & rule.FileSystemRights) == AccessRight && rule.AccessControlType == System.Security.AccessControl.AccessControlType.Allow)
                        return true;
                }

                
            } catch {
                // ignore
            }

            return false;
        }
    }

}
