/*
 * Runs the main window of a live stats sender: it copies a stats XML file produced by an external
 * program to a temp file and pushes that copy to the checked destinations whenever the original
 * changes. The constructor loads settings, maps the eight status pictures and labels into arrays,
 * and sizes the destination list. startXmit validates the setup and copies the file. In FTP mode
 * it creates one Transmitter per checked row; in HTTP mode it creates a single PostTransmitter,
 * and an optional local or network copy can run in either mode. A FileSystemWatcher then drives
 * DoTransmission, and TransmitComplete either re-arms the watcher or sends again if the file
 * changed mid-send. Stopping is asynchronous in FTP mode: teardown runs once the last transmitter
 * reports back, and a one-shot TransmitterStopped subscription can restart the run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.AccessControl;
using System.Media;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using SolviLix;
using QuavaVik;
using QuavaVik.Properties;

namespace SolviLixServer
{
    public partial class mainForm : Form
    {
        #region properties //**************************************************
        /// <summary>
        /// Milliseconds that retryTrans sleeps before resending to a transmitter that reported
        /// errors.
        /// </summary>
        public const int ERROR_RETRY_TIME = 2500;
        public const int ERROR_RETRIES = 3;
        public const int MAX_ERRORS = 9;
        /// <summary>
        /// Milliseconds that TransmitComplete waits before comparing the stats file's last-write
        /// time with the time recorded at the last copy.
        /// </summary>
        public const int DELAY_TIME = 1500;
        /// <summary>
        /// Seconds, not milliseconds: DoTransmission multiplies this by 1000 before sleeping after
        /// a zero-length or missing stats file.
        /// </summary>
        public const int CONNECTIONLOST_TIME = 10;
        /// <summary>
        /// The timer built from this interval is one-shot, and EventConfigTimerElapsed starts it
        /// again after each check.
        /// </summary>
        public const int EVENT_REFRESH_TIME = 240000; // recheck event settings every 4 minutes

        /// <summary>
        /// The same helper instance is handed to every child window opened from here (event
        /// chooser, wrap-up, advanced options, stats-program reader), so event data loaded by one
        /// is visible to the others.
        /// </summary>
        public DrariNexHelpers helper = new DrariNexHelpers();
        /// <summary>
        /// Exists only in HTTP mode: startXmit creates it, and DoTransmission reuses it for every
        /// later update in the same run.
        /// </summary>
        private PostTransmitter poster;
        /// <summary>
        /// Stays null until setEventConfigTimer first runs, so the stop and start helpers check for
        /// null before touching it.
        /// </summary>
        private System.Timers.Timer EventConfigTimer;
        /// <summary>
        /// The instance created here is replaced by helper.set in the constructor, before anything
        /// reads it.
        /// </summary>
        private DrariNexSettings set = new DrariNexSettings();

        /// <summary>
        /// Holds one transmitter per checked FTP row, each tagged with its row index. It is cleared
        /// at every start and stays empty in HTTP mode, so IsStopped and AllStop both return true
        /// there.
        /// </summary>
        private List<Transmitter> trans = new List<Transmitter>();
        private string message;
        /// <summary>
        /// Set to true once startXmit passes its checks and back to false on teardown;
        /// startStop_Click reads it to decide whether the shared button starts or stops.
        /// TransmitComplete declares a local with the same name and does not touch this field.
        /// </summary>
        private bool isTransmitting = false;
        /// <summary>
        /// Snapshot of the checked rows taken at an HTTP-mode start; t_TransmitterAllLightsEvent
        /// recolors every index in it, because the single poster reports one status for all
        /// destinations.
        /// </summary>
        private List<int> listIndices = new List<int>();
        /// <summary>
        /// A single watcher is reused across runs: fileWatcher adds the Changed handler at each
        /// start and teardown removes it, which keeps one subscription per run.
        /// </summary>
        private FileSystemWatcher watcher = new FileSystemWatcher();
        /// <summary>
        /// Number of rows, starting with the cloud at row 0, that hold FTP-style destinations; the
        /// network copy row sits at this index. When network copy is enabled, this value also
        /// indexes lblLight, so it must stay below the eight array slots.
        /// </summary>
        public int ftpDestinations = 7; // this should be a max of 8. 

        /// <summary>
        /// Last-write time of the stats file captured right after each successful copy;
        /// TransmitComplete compares it with the current value to tell whether the file was
        /// rewritten during a send.
        /// </summary>
        private DateTime lastwrite = DateTime.Now;

        /// <summary>
        /// Slot i shows the status of list row i and of the transmitter whose connectionindex is i;
        /// the constructor fills all eight slots from the designer controls.
        /// </summary>
        public PictureBox[] picLight = new PictureBox[8];
        public Label[] lblLight = new Label[8];

        /// <summary>
        /// Declared here rather than beside the other designer fields; InitializeComponent still
        /// creates it and places it in the status panel.
        /// </summary>
        private Label label2;
        /// <summary>
        /// Path of the working copy, given a new random name at each start. Transmitters, the
        /// poster and the network copy all send this copy rather than the original, and teardown
        /// deletes it.
        /// </summary>
        private string tempfile;
        /// <summary>
        /// Set by ImportCallback; ToggleButtonsOn re-enables reload and wrap-up only once this is
        /// true.
        /// </summary>
        private bool eventLoaded = false;
        private string titleBar;
        private AdvancedOptions advancedOptions;
        private readStatCrew readstatcrew;
        /// <summary>
        /// Game identity read from the copy at start; DoTransmission compares each new copy against
        /// it to detect a different game being written to the same file.
        /// </summary>
        private DrariNexHelpers.XmlInfo xmlinfo;
        /// <summary>
        /// Set by stopXmit and cleared by startXmit, so a start error raised after the user asked
        /// to stop does not trigger a second stop.
        /// </summary>
        private bool stopPressed;
        /// <summary>
        /// True from an FTP-mode stop request until teardown in t_TransmitterStopEvent. It blocks
        /// repeat stop requests and tells TransmitComplete to finish the teardown.
        /// </summary>
        private bool isStopping;
        /// <summary>
        /// Set just before Application.Exit so the FormClosing that call raises returns at once.
        /// </summary>
        private bool exiting;
        /// <summary>
        /// Incremented on every transmitter stop event and reset to zero on teardown.
        /// </summary>
        private int stopCount;

        public string Message
        {
            get { return message; }
            set { message = value; }
        }
        #endregion properties

        // Settings for main Broadcastr window
        private SolviLixServer.Properties.Settings windowSettings = new SolviLixServer.Properties.Settings();
        private QuavaVik.Properties.Settings appSettings = new QuavaVik.Properties.Settings();

        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread; Application.Run
        /// pumps messages until Application.Exit is called or this form closes.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.Run(new mainForm());
        }

        public mainForm()
        {
            // Adopts the helper's settings object, so later Load and Save calls in this form act
            // on helper.set.
            set = helper.set;
            // Must run before the array fill below, because the picture and label controls only
            // exist once InitializeComponent has created them.
            InitializeComponent();

            // poulate legacy ftp light array
            picLight[0] = piclight1;
            picLight[1] = piclight2;
            picLight[2] = piclight3;
            picLight[3] = piclight4;
            picLight[4] = piclight5;
            picLight[5] = piclight6;
            picLight[6] = piclight7;
            picLight[7] = piclight8;

            lblLight[0] = lblLight1;
            lblLight[1] = lblLight2;
            lblLight[2] = lblLight3;
            lblLight[3] = lblLight4;
            lblLight[4] = lblLight5;
            lblLight[5] = lblLight6;
            lblLight[6] = lblLight7;
            lblLight[7] = lblLight8;

            // Starting tray icon; every light method swaps it again, so the tray shows the colour
            // of the most recent light change on any destination.
            notifyIcon1.Icon = QuavaVik.Properties.Resources.bcs;
            titleBar = helper.companyName + " Broadcastr -  V";
            // Hooked here in code, not in the designer; the exit menu item also calls the handler
            // directly with null arguments.
            this.FormClosing += new FormClosingEventHandler(mainForm_FormClosing);
            this.notifyIcon1.DoubleClick += new EventHandler(this.notifyIcon1_DoubleClick);
            // Row 0, the cloud destination, starts checked; startBtn_Click and refreshSettings
            // both force it checked again.
            listXmit.SetItemChecked(0, true);
            stopTransmitToolStripMenuItem.Enabled = false;
            reloadCurrentEventToolStripMenuItem.Enabled = false;

            ttStatus.SetToolTip(helpStatus, "The Network Status icons let you know visually whether your file was sent \nsuccessfully to the network you've selected. The Transmission log view gives you a text \nreadout of the status of each transmission and its last update.");
            ttSend.SetToolTip(helpSend, "The checkboxes below determine which networks/servers your live stats will be sent to.\nCheck\\uncheck to toggle each connection. Settings for each can be configured in the Advanced Settings window.");
            // Title is the prefix plus the display version, for example the prefix followed by the
            // version text; finishXMLConfig may replace it below for limited or licensed builds.
            this.Text = titleBar + windowSettings.displayVersion;
            txtVersion.Text = windowSettings.displayVersion;

            //read properties from our settings file
            set.Load();
            // With no log path saved, the log defaults to a file in the helper's temp folder.
            if (string.IsNullOrEmpty(set.logfile))
            {
                set.logfile = helper.GetTempPath() + "statblog.txt";
            }
            
            // Limited and licensed builds read their configuration XML first. finishXMLConfig then
            // applies what the helper now holds, such as API addresses, logo file, app name and
            // destination count, which can change ftpDestinations before the rows below are built.
            if (windowSettings.limited == 1 || windowSettings.licensed == 1)
            {
                helper.ReadConfigXML(windowSettings.limited, windowSettings.licensed);
                finishXMLConfig();
                checkLicense();
            }
            else
            {
                // Other builds persist the default destination count so the settings object agrees
                // with the rows built below.
                set.ftpDestinations = ftpDestinations;
                set.Save();
            }
            // do this after the config/title load so we know what we're calling the default
            listXmit.Items[0] = helper.companyName + " Cloud";
            lblLight1.Text = helper.companyName;
            goToStatToolStripMenuItem.Text = "Go to " + helper.companyName + " Admin Site";
            transmitErrorLogToSupportToolStripMenuItem.Text = "Transmit Log to " + helper.companyName;
            lblPanelLoad.Text = "Loading data from " + helper.companyName;

            // All eight lights are hidden first, then rows 0 to ftpDestinations-1 are shown. With
            // the default of 7, lights 0 to 6 appear and the list grows from 1 item to 7.
            foreach (PictureBox pb in picLight)
            {
                pb.Visible = false;
            }
            foreach (Label l in lblLight)
            {
                l.Visible = false;
            }
            picLight[0].Visible = true;
            lblLight[0].Visible = true;
            for (int i = 1; i < ftpDestinations; i++)
            {
                picLight[i].Visible = true;
                lblLight[i].Visible = true;
                // The designer creates only the cloud row, so each extra row gets a placeholder
                // object; refreshSettings replaces it with the saved destination title.
                listXmit.Items.Add(new Object());
            }

            // enable local network file copy option    
            if (windowSettings.limited == 0)
            {
                // The network copy row is appended at index ftpDestinations. With the default of 7
                // that is index 7, the row NetworkCopy and CheckRequiredFields read, and piclight8
                // and lblLight8 are shown for it directly.
                listXmit.Items.Add(new object());
                listXmit.Items[this.ftpDestinations] = lblLight[this.ftpDestinations].Text = "Local or Network copy (Scoreboard)";
                this.piclight8.Visible = true;
                this.lblLight8.Visible = true;
            }

            btnConfigCrew.Visible = true;
            // Fills titles and check states from settings before the helper events are hooked, so
            // the first refresh runs on the UI thread during construction.
            RefreshSettings();
            // Imported fires after an event is loaded, Read after the stats program's settings are
            // read, and InterruptTransmission when the stats file setting changes; each handler
            // marshals to the UI thread itself where needed.
            helper.Imported += new DrariNexHelpers.ImportEventHandler(this.ImportCallback);
            helper.Read += new DrariNexHelpers.StatCrewReadEventHandler(this.RefreshSettings);
            helper.InterruptTransmission += new DrariNexHelpers.InterruptEventHandler(this.helper_InterruptTransmission);
        }

        private void checkLicense()
        {
            if (windowSettings.licensed == 1)
            {
                helper.CheckLicense();
            }
        }

        /// <summary>
        /// Licensed builds hide the wrap-up controls and the destination list, move the status and
        /// log panels into the freed space, and point the web service addresses at the helper's API
        /// address and fallback before saving.
        /// </summary>
        private void finishXMLConfig()
        {
            if (windowSettings.licensed == 1)
            {
                btnFinish.Visible = false;
                wrapUpEventToolStripMenuItem.Visible = false;
                panelDestinations.Visible = false;
                panelStatus.Location = new System.Drawing.Point(155, 300);
                panelStatus.Size = new System.Drawing.Size(255, 100);
                panelLog.Location = new System.Drawing.Point(6, 400);
                set.webServiceAddress = set.webserverPrimaryAddress = helper.ApiAddress;
                set.webserverfallbackAddress = helper.ApiFallback;
                set.Save();

            }
            //graphic
            try
            {
                // Loads the branding logo from the helper's file; if the file is missing or
                // unreadable the exception is swallowed and the default logo stays visible.
                confLogo.Image = Image.FromFile(helper.graphicFile);
                confLogo.Visible = true;
                picBLogo.Visible = true;
                broadcastrLogo.Visible = false;
            }
            catch (Exception)
            {
            }

            // Overwrites the title the constructor set, using the helper's app name and the app
            // version.
            this.Text = helper.appName + " (2020-2021) V" + this.windowSettings.appVersion;
            // The destination count comes from the helper's configuration; licensed builds then
            // force it to 1, which leaves only the cloud row.
            ftpDestinations = helper.ftpDestinations;

            if (this.windowSettings.licensed == 1)
            {
                // Licensed builds always use HTTP mode: the toggle is hidden, settings are
                // reloaded, flagged and saved, so the mode survives a restart.
                this.ftpDestinations = 1;
                this.httpModeMenuItem.Visible = false;
                set.Load();
                set.httpmode = true;
                set.Save();
            }


        }

        #region eventhandlers //************************************************
        /// <summary>
        /// Also wired to the tray menu's restore item. Turning TopMost on and then off raises the
        /// window above others without leaving it permanently on top.
        /// </summary>
        void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.TopMost = true;
            this.Focus();
            this.BroadcastrToFront();
            this.TopMost = false;
        }

        /// <summary>
        /// True when every transmitter reports Stopped, and also when the list is empty (HTTP mode
        /// or no run yet). Unlike AllStop, it ignores IsTransmitting.
        /// </summary>
        bool IsStopped()
        {
            bool isStopped = true;

            foreach (Transmitter t in this.trans)
            {
                if (!t.Stopped)
                {
                    isStopped = false;
                }
            }
            return isStopped;
        }

        /// <summary>
        /// Only asks each running transmitter to stop; each one reports completion later through
        /// t_TransmitterStopEvent.
        /// </summary>
        void StopAllTrans()
        {
            foreach (Transmitter t in this.trans)
            {
                if (!t.Stopped)
                {
                    t.StopTransmission();
                }
            }
        }

        void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit below raises FormClosing again, which has nothing more to do.
            if (this.exiting)
            {
                return;
            }

            // When any FTP transmitter is still running, the user must confirm. Yes asks them to
            // stop without waiting for their stop events and continues to exit; No cancels the
            // close.
            if (this.trans != null && IsStopped() == false)
            {
                SystemSounds.Hand.Play();
                if (DialogResult.Yes == MessageBox.Show("Exiting this program will stop transmitting stats. Are you sure you want to do this?", "Warning: This will stop stats", MessageBoxButtons.YesNo))
                {
                    this.StopAllTrans();
                }
                else
                {
                    // A null e means the exit menu item called this directly; there is no close to
                    // cancel, so declining simply leaves the app running.
                    if (e == null)
                    {
                        return;
                    }
                    e.Cancel = true;
                    return;
                }
            }
            // Check states are saved before exiting, and exiting is set before Application.Exit so
            // the FormClosing it raises falls through at the top.
            this.SaveSettings();
            this.exiting = true;
            Application.Exit();
        }

        public void monitorMsg(string msg)
        {
            // Transmitters call this from their own threads; Invoke blocks the caller until the UI
            // thread has added the line.
            if (this.monitorTxt.InvokeRequired)
            {
                SetMonitorMsg d = new SetMonitorMsg(monitorMsg);
                this.Invoke(d, new object[] { msg });
            }
            else
            {
                // Newest line goes first, each prefixed with the local long time, for example
                // "10:15:02 AM  -  Starting transmission..." above the older text.
                this.monitorTxt.Text = DateTime.Now.ToLongTimeString() + "  -  " + msg + "\r\n" + this.monitorTxt.Text;
                // Repaints at once instead of waiting for the next paint message.
                this.Refresh();
            }
        }

        public void BroadcastrToFront()
        {
            // Marshals to the UI thread because DoTransmission can call this from the watcher's
            // thread.
            if(this.InvokeRequired)
            {
                ToFront f = new ToFront(this.BroadcastrToFront);
                this.Invoke(f);                
            }
            else
            {
                this.BringToFront();
            }
        }

        // methods to change the lights by transmitter index
        public void GoGreenLight(int i)
        {
            // The index is the list row and transmitter index (0 to 7). The image and tray icon
            // are assigned on whatever thread calls this; only the Refresh is limited to the UI
            // thread.
            this.picLight[i].Image = QuavaVik.Properties.Resources.light_green;
            notifyIcon1.Icon = QuavaVik.Properties.Resources.bcsgreen;
            if (!this.InvokeRequired)
            {
                this.Refresh();
            }
        }

        public void GoRedLight(int i)
        {
            // Red is also set directly on index 0 by startXmit and DoTransmission failures,
            // whichever destination caused them.
            this.picLight[i].Image = QuavaVik.Properties.Resources.light_red;
            notifyIcon1.Icon = QuavaVik.Properties.Resources.bcsred;
            if (!this.InvokeRequired)
            {
                this.Refresh();
            }
        }

        public void GoYellowLight(int i)
        {
            this.picLight[i].Image = QuavaVik.Properties.Resources.light_yellow;
            notifyIcon1.Icon = QuavaVik.Properties.Resources.bcsyellow;
            if (!this.InvokeRequired)
            {
                this.Refresh();
            }
        }

        public void GoNoLight(int i)
        {
            // Resets both the light and the tray icon; ClearLights uses this only for transmitters
            // that stopped without an error.
            this.picLight[i].Image = QuavaVik.Properties.Resources.light_off;
            notifyIcon1.Icon = QuavaVik.Properties.Resources.bcs;
            if (!this.InvokeRequired)
            {
                this.Refresh();
            }

        }

        public void GoSendLight(int i)
        {
            this.picLight[i].Image = QuavaVik.Properties.Resources.light_sending;
            notifyIcon1.Icon = QuavaVik.Properties.Resources.bcs;
            if (!this.InvokeRequired)
            {
                this.Refresh();
            }
        }

        public void GoConnectLight(int i)
        {
            this.picLight[i].Image = QuavaVik.Properties.Resources.light_connect;
            notifyIcon1.Icon = QuavaVik.Properties.Resources.bcs;
            if (!this.InvokeRequired)
            {
                this.Refresh();
            }
        }

        #region stat transmission calls //***********************************
        private void startXmit()
        {

            // Read-only events and a missing stats path are rejected before any state changes, so
            // the UI stays in its start state.
            if (helper.EventReadOnly)
            {
                SystemSounds.Hand.Play();
                MessageBox.Show("This event has been marked as 'Read only' by " + helper.companyName + " and no new data can be sent. Please contact support if you believe this is in error.", "Read Only Event", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (set.filePath == string.Empty)
            {
                SystemSounds.Hand.Play();
                MessageBox.Show("No stats file has been selected to send. Either load a new event or select a file in Advanced Settings. ", "Read Only Event", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Aborts if a transmitter from the previous run is still busy. Otherwise it
                // detaches that transmitter's handlers before the list is cleared, so late events
                // from old transmitters cannot change lights or trigger teardown in the new run.
                foreach (Transmitter t in this.trans)
                {
                    if (t.IsTransmitting || !t.Stopped)
                    {
                        MessageBox.Show("Broadcastr is waiting for FTPs to respond. Please wait and try again in a moment.", "Please wait", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    t.TransmitterMessageEvent -= t_TransmitterMessageEvent;
                    t.TransmitterStopEvent -= t_TransmitterStopEvent;
                    t.TransmitterStartErrorEvent -= t_TransmitterStartErrorEvent;
                    t.TransmitterLightEvent -= t_TransmitterLightEvent;
                    t.TransmitComplete -= TransmitComplete;
                }

                // Run state and UI switch to "transmitting" before any file work; every failure
                // path below goes through cancelStart to switch them back.
                this.isTransmitting = true;
                this.stopPressed = false;
                this.ToStopButton();
                this.ToggleButtonsOff();
                monitorMsg("Starting transmission...");
                trans.Clear();
                // Each start gets a fresh random file name in the helper's temp folder; an
                // existing file of that name is deleted, and a failed delete is only written to
                // the console.
                tempfile = helper.GetTempPath() + Path.GetRandomFileName();
                try
                {
                    if (File.Exists(tempfile))
                    {
                        File.Delete(tempfile);
                    }
                }
                catch (Exception ex) {
                    Console.Write("Could not delete temp file: " + ex.Message);
                }

                // Keeps the folder part up to and including the last backslash:
                // "C:\Stats\game.xml" gives "C:\Stats\". A path with no backslash gives an empty
                // string.
                string filepath = set.filePath.Remove(set.filePath.LastIndexOf("\\") + 1);

                // Only for statcrewType 0: warns when the target folder is missing or not
                // writable, but the start continues.
                if (set.statcrewType == 0)
                {
                    if (!Directory.Exists(filepath) ||
                       !DrariNexHelpers.PathIsWriteable(filepath, Path.GetRandomFileName()) ||
                        !DrariNexHelpers.DirectoryHasPermission(filepath, FileSystemRights.Write))
                    {
                        MessageBox.Show("Please be advised that you may not have sufficient access to write to the location you have asked StatCrew to write XML to: " + Environment.NewLine + filepath + Environment.NewLine + "( This is set in 'Game Reports -> Live Setup -> Copy XML -> Target Directory) " + Environment.NewLine + "If you experience issues transmitting live stats, please change this location", "StatCrew Target may not be writeable", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                if (set.ftpPath[0] == string.Empty)
                {
                    DrariNexHelpers.DetectAdmin();
                }

                // Throws FileNotFoundException or IOException for an empty, missing or locked
                // file; FileNotFoundException derives from IOException, so both reach the
                // IOException catch at the end.
                createStatsCopy();

                // Both checks read the temp copy; a rejected file ends the start through
                // cancelStart, which tears down fully because no transmitter exists yet.
                if (!helper.CheckStatsType(tempfile))
                {
                    cancelStart();
                    return;
                }

                if (this.windowSettings.licensed == 1 
                    && !helper.CheckSoftwareType(tempfile))
                {
                    cancelStart();
                    return;
                }

                // Records the game identity as the baseline DoTransmission compares against, then
                // lets the helper modify the temp copy and report a game status line, which is
                // logged only when it is not empty.
                xmlinfo = helper.GetEventXmlID(tempfile);
                string gamestatus = helper.AddGametrackerToXml(tempfile, true);
                if (gamestatus != "")
                {
                    monitorMsg(gamestatus);
                }

                // In FTP mode the network copy runs first, then one transmitter is built per
                // checked row. The cloud at row 0 uses its own fixed flags, and other rows use
                // their saved passive and zzz settings.
                if (!set.httpmode)
                {
                    NetworkCopy();

                    // cloud
                    if (listXmit.GetItemChecked(0))
                    {
                        // since we have to start with a live transmission to the cloud, 
                        // here's where we do that
                        FTPInfo ftpCloud = new FTPInfo(set.ftpAddress[0], set.username[0], set.password[0], tempfile, set.ftpPath[0], set.ftpFile[0], true, true);
                        TransmitterSettings cloudSettings = new TransmitterSettings(listXmit.GetItemText(listXmit.Items[0]), 0, set.logging, set.logfile, false);
                        trans.Add(new Transmitter(ftpCloud, cloudSettings));
                        this.GoConnectLight(0);
                    }

                    // Each transmitter keeps its row as connectionindex, so rows 0, 2 and 5
                    // checked give three transmitters whose events drive lights 0, 2 and 5.
                    for (int i = 1; i < ftpDestinations; i++)
                    {
                        if (listXmit.GetItemChecked(i))
                        {
                            FTPInfo ftp = new FTPInfo(set.ftpAddress[i], set.username[i], set.password[i], tempfile, set.ftpPath[i], set.ftpFile[i], set.getFtpPassive(i));
                            TransmitterSettings ftpSettings = new TransmitterSettings(listXmit.GetItemText(listXmit.Items[i]), i, set.logging, set.logfile, set.getZzz(i));
                            trans.Add(new Transmitter(ftp, ftpSettings));
                            this.GoConnectLight(i);
                        }
                    }

                    // Handlers are attached before StartTransmission, so no early event from a
                    // transmitter is missed.
                    foreach (Transmitter t in trans)
                    {
                        t.TransmitterMessageEvent += new TransmitterEventDelegate(t_TransmitterMessageEvent);
                        t.TransmitterStopEvent += new TransmitterEventDelegate(t_TransmitterStopEvent);
                        t.TransmitterStartErrorEvent += new TransmitterEventDelegate(t_TransmitterStartErrorEvent);
                        t.TransmitterLightEvent += new TransmitterEventDelegate(t_TransmitterLightEvent);
                        t.TransmitComplete += new System.ComponentModel.AsyncCompletedEventHandler(this.TransmitComplete);
                        t.StartTransmission();
                    }
                    helper.PostScore();
                }
                else
                {
                    // In HTTP mode the checked rows, including the network copy row when checked,
                    // are snapshotted for t_TransmitterAllLightsEvent.
                    listIndices.Clear();
                    foreach (int i in listXmit.CheckedIndices)
                    {
                        listIndices.Add(i);
                    }

                    XmlDocument doc = new XmlDocument();
                    XmlElement ftpsElem = doc.CreateElement("ActiveFTPs");

                    // Builds an ActiveFTPs element with one FTP child per checked row. Booleans
                    // are written as "1" or "0", for example index "2" with passive "1". The
                    // element is handed to the poster and never attached to doc.
                    for (int i = 0; i < ftpDestinations; i++)
                    {
                        
                        if (listXmit.GetItemChecked(i))
                        {
                            ftpsElem.AppendChild(createFtpElement(doc, i + "", set.ftpAddress[i], set.username[i], set.password[i], set.getFtpPassive(i) ? "1" : "0", set.ftpPath[i], set.ftpFile[i], set.getZzz(i) ? "1" : "0"));
                        }
                    }


                    // A single poster sends the file with the loaded event's credentials; its
                    // light events recolor every snapshotted row, and its completion shares
                    // TransmitComplete with FTP mode.
                    poster = new PostTransmitter(set.webServiceAddress, helper.EventUser, helper.EventPass, helper.EventId, ftpsElem);
                    poster.TransmitterMessageEvent += new TransmitterEventDelegate(t_TransmitterMessageEvent);
                    poster.TransmitterLightEvent += new TransmitterEventDelegate(t_TransmitterAllLightsEvent);
                    poster.TransmitComplete += new System.ComponentModel.AsyncCompletedEventHandler(this.TransmitComplete);
                    poster.Start(tempfile);
                    NetworkCopy();
                }

                // The watcher is armed only after the first send has started, so later file writes
                // lead to DoTransmission.
                this.fileWatcher();

                // Also re-enables the helper's own watcher when it has one set up.
                if (helper.scwatcherSet)
                {
                    helper.scwatcher.EnableRaisingEvents = true;
                }
            }
            catch (IOException)
            {
                // The cloud light goes red, any started transmitters are told to stop and the UI
                // goes back to its start state.
                MessageBox.Show("I'm having trouble accessing your StatCrew XML file. This might be caused by TASFTP running at the same time. Try again and if the problem persists, please contact " + helper.companyName + " Support");
                GoRedLight(0);
                StopAllTrans();
                cancelStart();
                return;
            }
        }

        /// <summary>
        /// Every value is stored as an attribute string, so callers convert booleans and the index
        /// to text first.
        /// </summary>
        private XmlElement createFtpElement(XmlDocument doc, string index, string host, string user, string pass, string passive, string path, string file, string zzz)
        {
            XmlElement Res = doc.CreateElement("FTP");
            Res.SetAttribute("index", index);
            Res.SetAttribute("host", host);
            Res.SetAttribute("user", user);
            Res.SetAttribute("pass", pass);
            Res.SetAttribute("passive", passive);
            Res.SetAttribute("path", path);
            Res.SetAttribute("file", file);
            Res.SetAttribute("zzz", zzz);
            return Res;
        }

        /// <summary>
        /// Raised by the helper when the stats file setting changes. Settings are reloaded to pick
        /// up the new path, and an active run is stopped and started again. The restart waits for
        /// TransmitterStopped, because startXmit returns early while any transmitter still reports
        /// not stopped.
        /// </summary>
        private void helper_InterruptTransmission()
        {
            if (this.InvokeRequired)
            {
                CallInterruptTransmission itr = new CallInterruptTransmission(this.helper_InterruptTransmission);
                this.Invoke(itr, new object[] { });
                return;
            }

            // Settings are reloaded before logging so the message shows the new stats file path.
            set.Load();
            this.monitorMsg("STATCREW XML FILE HAS BEEN UPDATED: " + set.filePath);
            // HTTP mode has no transmitters, so IsStopped is always true there.
            if (this.IsStopped() == false || set.httpmode && this.isTransmitting)
            {
                // Hooked before the stop because the HTTP-mode stop raises TransmitterStopped
                // before stopXmit returns. Since && binds tighter than ||, the test reads: any FTP
                // transmitter running, or HTTP mode with a run active.
                this.TransmitterStopped += RestartTransmitter;
                this.stopXmit(false);
            }
        }

        /// <summary>
        /// Stops without restarting unless the caller hooked RestartTransmitter first, as the event
        /// refresh timer does. DoTransmission calls this when the user rejects a changed game file.
        /// </summary>
        private void helper_StopTransmission()
        {
            if (this.InvokeRequired)
            {
                CallStopTransmission itr = new CallStopTransmission(this.helper_StopTransmission);
                this.Invoke(itr, new object[] { });
                return;
            }

            this.monitorMsg("Transmission has been stopped due to event change in StatCrew.");
            if (this.IsStopped() == false || set.httpmode && this.isTransmitting)
            {
                this.stopXmit(false);
            }
        }

        /// <summary>
        /// Runs on whichever thread raises the event. send shows the sending light; any other
        /// value leaves the light unchanged.
        /// </summary>
        private void t_TransmitterLightEvent(TransmitterEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.message))
            { 
                // monitorMsg marshals to the UI thread itself; the light methods below do not.
                this.monitorMsg(e.message); 
            }

            // e.index is the transmitter's connectionindex, so only that destination's light
            // changes.
            switch (e.light)
            {
                case TransmitterEventArgs.Light.green:
                    this.GoGreenLight(e.index);
                    break;
                case TransmitterEventArgs.Light.yellow:
                    this.GoYellowLight(e.index);
                    break;
                case TransmitterEventArgs.Light.red:
                    this.GoRedLight(e.index);
                    break;
                case TransmitterEventArgs.Light.send:
                    this.GoSendLight(e.index);
                    break;
            }
        }

        private void t_TransmitterAllLightsEvent(TransmitterEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.message))
            {
                this.monitorMsg(e.message);
            }

            // For example, with listIndices {0, 3}, one red event from the poster turns both light
            // 0 and light 3 red.
            foreach (int i in listIndices)
            {
                switch (e.light)
                {
                    case TransmitterEventArgs.Light.green:
                        this.GoGreenLight(i);
                        break;
                    case TransmitterEventArgs.Light.yellow:
                        this.GoYellowLight(i);
                        break;
                    case TransmitterEventArgs.Light.red:
                        this.GoRedLight(i);
                        break;
                    case TransmitterEventArgs.Light.send:
                        this.GoSendLight(i);
                        break;
                }
            }
        }

        private void t_TransmitterStartErrorEvent(TransmitterEventArgs e)
        {
            // Any transmitter failing to start stops the whole run, unless the user has already
            // pressed stop, in which case the stop is already under way.
            if (this.InvokeRequired)
            {
                TransmitterStartError tse = new TransmitterStartError(this.t_TransmitterStartErrorEvent);
                this.Invoke(tse, new object[] { e });
            }
            else
            {
                if(this.stopPressed == false)
                {
                    this.stopXmit(true);
                }
            }
        }

        /// <summary>
        /// Raised after an FTP-mode teardown or straight from an HTTP-mode stop. RestartTransmitter
        /// is the subscriber that uses it, and it removes itself on the first call.
        /// </summary>
        public event TransmitterStoppedHandler TransmitterStopped;

        protected virtual void OnStopped(EventArgs e)
        {
            if (this.TransmitterStopped != null)
            {
                this.TransmitterStopped(this, e);
            }
        }

        private void t_TransmitterStopEvent(TransmitterEventArgs e)  
        {
            if (this.InvokeRequired)
            {
                TransmitterStop tse = new TransmitterStop(this.t_TransmitterStopEvent);
                this.Invoke(tse, new object[] { e });
            }
            else
            {
                // Each transmitter raises this once it stops. TransmitComplete also calls it with
                // a synthetic message when a send finishes during a stop.
                this.monitorMsg(e.message);
                stopCount++;
                // Teardown needs every transmitter stopped and idle, and a requested stop under
                // way. A transmitter that stops on its own, with no stop requested, is only logged
                // and counted.
                if (this.AllStop() && this.isStopping)
                {
                    // Teardown order: lights, watcher handler, temp file (a failed delete is
                    // ignored), buttons and panel, then flags. The flags are reset before
                    // OnStopped, so a restart handler begins from an idle state.
                    this.ClearLights();
                    watcher.Changed -= watcher_FileChanged;
                    isTransmitting = false;
                    try
                    {
                        File.Delete(tempfile);
                    }
                    catch
                    {
                    }

                    this.ToggleButtonsOn();
                    this.hideLoadPanel(false);
                    this.ToStartButton();
                    isStopping = false;
                    stopCount = 0;
                    EnterpriseDT.Util.Debug.Logger.Shutdown();
                    OnStopped(EventArgs.Empty);
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Same teardown as a completed stop, but it runs even without a requested stop and raises
        /// no TransmitterStopped. If a transmitter is still active, only the message is logged.
        /// </summary>
        private void cancelStart()
        {
            this.monitorMsg("Cancelling transmission start");
            if (this.AllStop())
            {
                this.ClearLights();
                watcher.Changed -= watcher_FileChanged;
                isTransmitting = false;
                try
                {
                    File.Delete(tempfile);
                }
                catch
                {
                }

                this.ToggleButtonsOn();
                this.hideLoadPanel(false);
                this.ToStartButton();
                isStopping = false;
                stopCount = 0;
                EnterpriseDT.Util.Debug.Logger.Shutdown();
            }
            this.Refresh();
        }

        private void t_TransmitterMessageEvent(TransmitterEventArgs e)
        {
            this.monitorMsg(e.message);
        }

        /// <summary>
        /// Stricter than IsStopped: a transmitter that reports Stopped but is still sending keeps
        /// this false.
        /// </summary>
        private bool AllStop()
        {
            bool stop = true;
            foreach (Transmitter t in this.trans)
            {
                if (t.Stopped == false || t.IsTransmitting == true)
                {
                    stop = false;
                }
            }
            return stop;
        }

        private void ClearLights()
        {
            foreach (Transmitter t in this.trans)
            {
                // Lights of transmitters that stopped with an error keep their last colour, so
                // failures stay visible after the run ends.
                if (t.Stopped && t.Error == false)
                {
                    this.GoNoLight(t.set.connectionindex);
                }
            }
        }

        private void NetworkCopy()
        {
            // Uses row and light 7 directly, which is the network copy row when ftpDestinations is
            // 7 and the row exists.
            if (listXmit.Items.Count > 7 && listXmit.GetItemChecked(7))
            {
                GoSendLight(7);

                // The setting holds semicolon-separated folders, for example
                // "D:\Board;\\server\share" gives two targets, and each receives the temp copy
                // under netcopyFilename, overwriting any existing file.
                var paths = set.netcopyPath.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var p in paths)
                {
                    monitorMsg("File Copy to " + p + " - Copying file...");
                    try
                    {
                        FileInfo origFileInfo = new FileInfo(tempfile);
                        File.Copy(tempfile, p + "/" + set.netcopyFilename, true);
                        FileInfo newFileInfo = new FileInfo(p + "/" + set.netcopyFilename);

                        // Green only when the copy's size matches the source; a size mismatch
                        // leaves the light on "sending". With several targets, the light shows the
                        // result of the last one.
                        if (origFileInfo.Length == newFileInfo.Length)
                        {
                            GoGreenLight(7);
                            monitorMsg("File Copy to " + p + " - File copied successfully.");
                        }
                    }
                    catch (IOException ioex)
                    {
                        GoRedLight(7);
                        monitorMsg("File Copy to " + p + " - Error copying file. Stats XML file doesn't exist.");
                    }
                    catch (Exception ex)
                    {
                        GoRedLight(7);
                        monitorMsg("File Copy to " + p + " - Error copying file. Err Msg: " + ex.Message);
                    }
                }

            }

        }

        /// <summary>
        /// Watches the whole folder for files with the same extension. For example,
        /// "C:\Stats\game.xml" gives path "C:\Stats" and filter "*.xml". watcher_FileChanged
        /// narrows this to the exact name.
        /// </summary>
        private void fileWatcher()
        {
            // Extension is everything after the last dot; Path, Filter and the handler are all set
            // before EnableRaisingEvents turns the watcher on.
            string ext = set.filePath.Remove(0, set.filePath.LastIndexOf(".") + 1);
            watcher.Filter = "*." + ext;
            watcher.Changed += watcher_FileChanged;
            watcher.Path = Path.GetDirectoryName(set.filePath);
            watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.LastAccess | NotifyFilters.CreationTime;

            watcher.EnableRaisingEvents = true;
        }

        void watcher_FileChanged(object sender, FileSystemEventArgs e)
        {
            // Case-insensitive match on the bare file name. The handler runs on a thread-pool
            // thread because the watcher has no SynchronizingObject, so DoTransmission also runs
            // there.
            if (e.Name.ToUpper() == Path.GetFileName(set.filePath).ToUpper())
            {
                DoTransmission();
            }
        }

        private void DoTransmission()
        {
            // The watcher is switched off first so writes during this send cannot start an
            // overlapping one; TransmitComplete switches it back on, or sends again.
            watcher.EnableRaisingEvents = false;

            if (!set.httpmode)
            { 
                foreach (Transmitter t in this.trans)
                {
                    GoConnectLight(t.set.connectionindex);
                }
            }
            else
            {
                GoConnectLight(0);
            }

            // Waits 750 ms before touching the file that was just reported as changed.
            Thread.Sleep(750);
            monitorMsg("Stats file update detected");

            try
            {
                createStatsCopy();
                string gamestatus = helper.AddGametrackerToXml(tempfile);
                if (gamestatus != "")
                {
                    monitorMsg(gamestatus);
                }

                DrariNexHelpers.XmlInfo curinfo = helper.GetEventXmlID(tempfile);
                // The check is skipped when either identity could not be read. Any difference in
                // game id, date, visitor or home counts as a new game, for example a game id
                // changing from one value to another.
                if (curinfo != null && xmlinfo != null)
                {
                    bool overWriteRequest = false;
                    if (
                        curinfo.gameid != xmlinfo.gameid
                        || curinfo.gamedate != xmlinfo.gamedate
                        || curinfo.visitor != xmlinfo.visitor
                        || curinfo.home != xmlinfo.home
                        )
                    {
                        overWriteRequest = true;
                    }

                    if (overWriteRequest)
                    {
                        BroadcastrToFront();
                        string loadedGame = helper.EventDate + " - " + helper.EventTitle + " (" + helper.EventType + ")";
                        SystemSounds.Hand.Play();
                        DialogResult msgbox = MessageBox.Show(
                            "Broadcastr has detected a change in the XML Game File you are transmitting. " + Environment.NewLine +
                            "Your currently loaded event is: " + loadedGame + Environment.NewLine + Environment.NewLine +
                            "The new XML file contains the following data: " +
                            Environment.NewLine + "StatCrew Game ID: " + curinfo.gameid +
                            Environment.NewLine + "Game Date: " + curinfo.gamedate +
                            Environment.NewLine + "Matchup: " + curinfo.visitor + " at " + curinfo.home +
                            Environment.NewLine + Environment.NewLine + "Please confirm that you would like to overwrite Live Stats with this new file:",
                            "Game XML Has changed!", MessageBoxButtons.YesNo);
                        // Declining stops the run and returns without updating the baseline.
                        // Accepting adopts the new identity, so later writes to the same game do
                        // not prompt again.
                        if (msgbox == DialogResult.No)
                        {
                            helper_StopTransmission();
                            SystemSounds.Hand.Play();
                            MessageBox.Show("Transmission has been stopped. You will need to restart the transmission to continue broadcasting.");
                            this.BroadcastrToFront();
                            return;
                        }
                        xmlinfo = curinfo;
                    }
                }

                // The network copy gets every update before the FTP or HTTP send.
                NetworkCopy();

                if (!set.httpmode)
                {
                    foreach (Transmitter t in this.trans)
                    {
                        // A failed send on one transmitter does not stop the others:
                        // InvalidOperationException is ignored and any other error is logged under
                        // that connection's name.
                        try
                        {
                            t.TransmitFile();
                        }
                        catch (InvalidOperationException ioex)
                        {
                        }
                        catch (Exception ex)
                        {
                            monitorMsg(t.set.connectionname + " - Error: " + ex.Message);
                        }
                    }
                }
                else
                {
                    monitorMsg("Sending stats file update...");
                    poster.TransmitFile(tempfile);
                }
               

            }
            catch (FileNotFoundException e)
            {
                // Thrown by createStatsCopy for a zero-length or missing file: light 0 turns
                // yellow, the thread waits 10 seconds, and the method calls itself to try again.
                monitorMsg(e.Message + " Waiting " + CONNECTIONLOST_TIME + " seconds and trying again...");
                GoYellowLight(0);
                Thread.Sleep(CONNECTIONLOST_TIME * 1000);
                DoTransmission();
            }
            catch (IOException ioex)
            {
                // Any other IO error, such as a locked file or a failed copy, is retried the same
                // way after 750 ms.
                monitorMsg("Stats are currently being written. Please wait..");
                GoYellowLight(0);
                Thread.Sleep(750);
                monitorMsg("Trying to access XML now...");
                DoTransmission();
            }
            catch (InvalidOperationException ioex)
            {
                monitorMsg("You are no longer connected to the internet. Updated stats could not be transmitted.");
                GoRedLight(0);
                // Calling TransmitComplete directly lets the watcher be re-armed, or a pending
                // stop finish, even though no send completed.
                TransmitComplete(this, null);
            }
            catch (Exception ex)
            {
                monitorMsg("Error creating copy of stats file. " + ex.Message);
                GoRedLight(0);
                TransmitComplete(this, null);
            }

        }

        private void TransmitComplete(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // check to see if a transmission is currently in progress
            // if so, then ignore, but check to see if we should stop due to game end
            bool isTransmitting = false;

            // Any transmitter still sending means this completion is not the last one, so nothing
            // happens until the last one finishes. In HTTP mode the list is empty and this always
            // continues.
            foreach (Transmitter t in this.trans)
            {
                if (t.IsTransmitting)
                {
                    isTransmitting = true;
                }
            }

            if (!isTransmitting)
            {
                // A send still running when the last transmitter stopped held back the stop's
                // teardown, which runs now that the send is done.
                if (this.isStopping)
                {
                    this.t_TransmitterStopEvent(new TransmitterEventArgs("Last send finished."));
                    return;
                }
                // Score posting happens once per completed round, after which a short pause gives
                // any new write time to land.
                helper.PostScore();
                Thread.Sleep(DELAY_TIME);
                // Unchanged time means nothing was written during the send, so the watcher
                // resumes. For example, a copy at 10:00:05 and a write at 10:00:06 differ, and the
                // file is sent again at once.
                if (lastwrite == File.GetLastWriteTime(set.filePath))
                {
                    // check if modified 
                    watcher.EnableRaisingEvents = true;
                }
                else
                {
                    DoTransmission();
                }
            }
        }

        private void createStatsCopy()
        {
            // A missing file makes FileInfo.Length throw FileNotFoundException. A zero-length file
            // gets one 500 ms retry, then becomes FileNotFoundException, which DoTransmission
            // answers with a 10-second wait.
            FileInfo origFileInfo = new FileInfo(set.filePath);
            if (origFileInfo.Length == 0)
            {
                Thread.Sleep(500);
                origFileInfo = new FileInfo(set.filePath);

                if (origFileInfo.Length == 0)
                {
                    throw new FileNotFoundException("XML file length is zero -- may be in use by StatCrew");
                }
            }
            try
            {
                // Any copy failure is rethrown as IOException with a fixed message, and the
                // last-write time is recorded only after a successful copy.
                File.Copy(set.filePath, tempfile, true);
                lastwrite = File.GetLastWriteTime(set.filePath);
            }
            catch
            {
                throw new IOException("Error copying stats file -- may be in use or user does not have proper permissions");
            }
            origFileInfo = new FileInfo(tempfile);

            // Guards against a copy taken while the source was being emptied; this empty case is
            // reported as IOException, not FileNotFoundException.
            if (origFileInfo.Length == 0 )
            {
                throw new IOException("empty stats file");
            }

        }


        private void retryTrans()
        {
            // foreach transmitter if it had an error and has stopped, start it again
            foreach (Transmitter t in this.trans)
            {
                // Only transmitters with a positive error count are retried, one after another,
                // sleeping ERROR_RETRY_TIME on the calling thread before each resend.
                if (t.errorNum > 0)
                {
                    try
                    {
                        monitorMsg(t.set.connectionname + " - Trying again... Attempt #2");
                        Thread.Sleep(ERROR_RETRY_TIME);
                        Refresh();
                        t.TransmitFile();
                    }
                    catch (Exception ex)
                    {
                        monitorMsg(t.set.connectionname + " - Error: " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// In FTP mode the stop is asynchronous: this asks every transmitter to stop, and teardown
        /// happens in t_TransmitterStopEvent. stopPressed is set first so a start error raised
        /// meanwhile does not stop again, and isStopping ignores repeat clicks. In HTTP mode the
        /// stop is done at once and TransmitterStopped is raised here.
        /// </summary>
        public void stopXmit(bool e)
        {
            // The boolean argument is not read; both the user stop and the start-error stop take
            // the same path.
            if (!set.httpmode)
            {
                stopPressed = true;
                if (!this.isStopping)
                {
                    isStopping = true;
                    monitorMsg("Stopping all transmissions...");
                    this.ToStoppingButton();
                    this.showLoadPanel("Stopping FTP connections in progress...", false);
                    this.startBtn.Enabled = false;
                    // The watcher is switched off before the stop requests go out, so a file
                    // change cannot start a send on transmitters that are stopping.
                    watcher.EnableRaisingEvents = false;
                    this.StopAllTrans();
                }
            }
            else
            {
                // HTTP mode has no transmitters to wait for, so teardown and the
                // TransmitterStopped event both happen before this returns.
                cancelStart();
                OnStopped(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Restores the idle-state controls. Stats program configuration comes back only for
        /// statcrewType 0, and reload and wrap-up only once an event has been loaded.
        /// </summary>
        public void ToggleButtonsOn()
        {

            startTransmitToolStripMenuItem.Enabled = true;
            menuitemStart.Enabled = true;
            menuitemStop.Enabled = true;

            stopTransmitToolStripMenuItem.Enabled = true;
            listXmit.Enabled = true;
            advancedBtn.Enabled = true;
            btnWeb.Enabled = true;
            settingsToolStripMenuItem.Enabled = true;

            httpModeMenuItem.Enabled = true;

            if(set.statcrewType == 0)
            {
                configureStatCrewToolStripMenuItem.Enabled = true;
                btnConfigCrew.Enabled = true;
            }

            if (eventLoaded)
            {
                btnReload.Enabled = true;
                btnFinish.Enabled = true;
                wrapUpEventToolStripMenuItem.Enabled = true;
            }

        }

        /// <summary>
        /// Called at every start, so settings, destinations and event loading stay locked while a
        /// run is active.
        /// </summary>
        public void ToggleButtonsOff()
        {
            startTransmitToolStripMenuItem.Enabled = false;
            menuitemStart.Enabled = false;
            menuitemStop.Enabled = false;
            stopTransmitToolStripMenuItem.Enabled = false;
            listXmit.Enabled = false;
            advancedBtn.Enabled = false;
            btnWeb.Enabled = false;
            settingsToolStripMenuItem.Enabled = false;
            
            configureStatCrewToolStripMenuItem.Enabled = false;
            btnConfigCrew.Enabled = false;
            
            btnReload.Enabled = false;
            btnFinish.Enabled = false;
            wrapUpEventToolStripMenuItem.Enabled = false;
            httpModeMenuItem.Enabled = false;
        }

        /// <summary>
        /// One button serves for start, stop and stopping; its text and colour reflect the state,
        /// and startStop_Click chooses the action from isTransmitting.
        /// </summary>
        private void ToStartButton()
        {
            startBtn.Text = "Start Transmitting";
            startBtn.BackColor = Color.ForestGreen;
            startBtn.Enabled = true;
        }

        private void ToStopButton()
        {
            startBtn.Text = "Stop Transmitting";
            startBtn.BackColor = Color.Red;
            startBtn.Enabled = true;
        }

        /// <summary>
        /// Disabled so a second stop cannot be requested while transmitters are still reporting
        /// back.
        /// </summary>
        private void ToStoppingButton()
        {
            startBtn.Text = "Stopping...Wait...";
            startBtn.Enabled = false;
            startBtn.BackColor = Color.Goldenrod;
        }
        #endregion stat transmission calls
        #region user interactions  //***************************************
        private void btnMouseLeave(object sender, EventArgs e)
        {
        }

        private void btnMouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Decides the action from isTransmitting, not from the button text.
        /// </summary>
        private void startStop_Click(object sender, EventArgs e)
        {
            if (isTransmitting)
                this.stopBtn_Click(sender, e);
            else
                this.startBtn_Click(sender, e);
        }

        private void startBtn_Click(object sender, EventArgs e)
        {
            // do last minute set up
            listXmit.SetItemChecked(0, true);
            SaveSettings();

            // Each check shows its own message and ends the click when it fails.
            if (!CheckRequiredFields())
            {
                return;
            }

            if (!helper.CheckLegacySettings())
            {
                return;
            }

            DrariNexHelpers.checkConnection();

            // An empty path, an existing file and a missing file are handled separately; only an
            // existing file goes on to startXmit.
            if (set.filePath == "")
            {
                MessageBox.Show("You have not chosen an XML file to transmit. Please reload the event configuration or click on Advanced Settings and select an XML file to transmit.");
            }
            else if (File.Exists(set.filePath))
            {
                startXmit();
            }
            else
            {
                // For statcrewType 1, a missing file gets instructions for producing it. Other
                // types get a prompt to locate the file again, after which the user starts once
                // more.
                if (set.statcrewType == 1)
                {
                    // they're using SC Legacy, we can assume that they should have started their game, but just didn't save the xml file...
                    DialogForm form = new DialogForm("I couldn't find your stats XML file. Your StatCrew configuration appears to be correct, so please try the following to create a pregame XML: " + "\r\n" + " In Game Reports, from the Live menu, choose 'Send Stats Files' " + "\r\n\r\n" + " Once you have completed that, please try starting the transmission again.", "StatCrew XML file not found");
                    form.ShowDialog();
                    return;
                }

                helper.locateXmlFile("The stats XML file you pointed me to could not be found. (If your game hasn't started, it might not have been created yet.) Please try locating it again and then starting your tramission again:");
            }
        }

        private void stopBtn_Click(object sender, EventArgs e)
        {
            stopXmit(false);
        }
        #endregion user interactions
        #endregion eventhandlers
        #region custom events and stat transmission //**********************
        /// <summary>
        /// Delegate types used with Invoke to re-enter these methods on the UI thread.
        /// </summary>
        public delegate void CallInterruptTransmission();
        public delegate void CallStopTransmission();
        public delegate void RefreshSettingsDel();
        public delegate void SetMonitorMsg(string msg);
        public delegate void ToFront();

        public delegate void TransmitterStoppedHandler(object s, EventArgs e);
        public delegate void TransmitterStartError(TransmitterEventArgs e);
        public delegate void TransmitterStop(TransmitterEventArgs e);
        #endregion custom events and stat transmission
        #region stat transmission //****************************************
        #region settings //******************************************
        private void SaveSettings()
        {
            // Row i maps to setActive(i) for the FTP rows; the network copy row, at index
            // ftpDestinations, maps to netcopyActive. With the default count, rows 0 to 6 set
            // flags and row 7 sets netcopyActive.
            set.setActive(0, listXmit.GetItemChecked(0));
            for (int i = 1; i < ftpDestinations; i++)
            {
                set.setActive(i, listXmit.GetItemChecked(i));
            }
            // local network copy
            if(windowSettings.limited == 0)
            {
                set.netcopyActive = listXmit.GetItemChecked(this.ftpDestinations);
            }

            set.Save();
        }
        private bool CheckRequiredFields()
        {
            // Every checked FTP row needs a file name, user, password and address; the first row
            // missing any of them shows a message and fails the check.
            for(int i = 0; i < ftpDestinations; i++)
            {
                if (listXmit.GetItemChecked(i))
                {
                    string name = listXmit.GetItemText(listXmit.Items[i]);
                    string[] settings = new string[] { set.ftpFile[i], set.username[i], set.password[i], set.ftpAddress[i] };
                    if (!RequiredFields(name, settings))
                    {
                        return false;
                    }
                }
            }

            // Each semicolon-separated network copy folder must accept the target file name; the
            // first one that does not fails the check.
            if (listXmit.Items.Count > 7 && listXmit.GetItemChecked(7))
            {
                
                var paths = set.netcopyPath.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var p in paths)
                {
                    if (!DrariNexHelpers.PathIsWriteable(p, set.netcopyFilename))
                    {
                        MessageBox.Show("There is an error with your Local/Network Copy settings. Please make sure you have write access to the folder and filename before starting transmission.", listXmit.GetItemText(listXmit.Items[4]), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            // HTTP mode posts with the loaded event's id, user and password, so all three must be
            // present.
            if (set.httpmode)
            {
                if (string.IsNullOrEmpty(helper.EventId) || string.IsNullOrEmpty(helper.EventPass) || string.IsNullOrEmpty(helper.EventUser))
                {
                    MessageBox.Show("To use HTTP Post mode, you must first log in and load an event.");
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Stops at the first null or empty value, so only one message is shown per failing
        /// destination.
        /// </summary>
        private bool RequiredFields(string name, params string[] settings)
        {
            foreach (string s in settings)
            {
                if (string.IsNullOrEmpty(s))
                {
                    MessageBox.Show("You are missing some settings for connection to " + name + ". Please check the advanced settings and try again.", "Missing Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Re-enables the form and restarts the refresh timer when auto-refresh is on.
        /// </summary>
        public void ActivateMain()
        {
            this.Enabled = true;
            startEventConfigTimer();
        }

        public void RefreshSettings()
        {
            // Marshals to the UI thread, because helper events that call this may be raised
            // elsewhere.
            if (txtCurrentEvent.InvokeRequired)
            {
                RefreshSettingsDel rsd = new RefreshSettingsDel(this.refreshSettings);
                this.Invoke(rsd, new object[] { });
                return;
            }
            refreshSettings();
        }

        private void refreshSettings()
        {
            set.Load();
            // The title is replaced only when it differs from the box text; when a date is known
            // it is added in parentheses on a second line.
            if (!string.IsNullOrEmpty(helper.EventTitle) && helper.EventTitle != txtCurrentEvent.Text)
            {
                txtCurrentEvent.Text = helper.EventTitle;
                if (!string.IsNullOrEmpty(helper.EventDate))
                {
                    txtCurrentEvent.Text += "\r\n(" + helper.EventDate + ")";
                }
            }
            else if (string.IsNullOrEmpty(helper.EventTitle))
            {
                txtCurrentEvent.Text = "No event loaded or custom settings entered";
            }

            // Rows 1 and up and their lights take their saved titles; row 0 keeps the
            // company-based cloud name set in the constructor.
            for (int i = 1; i < ftpDestinations; i++)
            {
                listXmit.Items[i] = lblLight[i].Text = set.ftpTitle[i];
            }

            // Check states are restored from settings, with row 0 always checked and the network
            // copy row restored only in builds that have it.
            listXmit.SetItemChecked(0, true);
            for (int i = 1; i < ftpDestinations; i++)
            {
                listXmit.SetItemChecked(i, set.getActive(i));
            }

            if (windowSettings.limited == 0)
            {
                listXmit.SetItemChecked(ftpDestinations, set.netcopyActive);
            }

            // Setting Checked can raise CheckedChanged, which calls httpModeMenuItem_Click, so a
            // changed value is saved back to settings.
            httpModeMenuItem.Checked = set.httpmode;
            if (set.httpmode)
            {
                httpModeMenuItem.Text = "HTTP Mode (enabled)";
                lblHttpMode.Visible = true;
            }
            else
            {
                httpModeMenuItem.Text = "HTTP Mode (disabled)";
                lblHttpMode.Visible = false;
            }

            // Non-zero statcrewType hides stats program configuration. Type 0 shows it unless the
            // event type is gmgame or tngame, in which case its visibility is left as it was.
            if (set.statcrewType != 0)
            {
                btnConfigCrew.Visible = false;
            }
            else if (helper.EventType != "gmgame" && helper.EventType != "tngame")
            {
                btnConfigCrew.Visible = true;
            }
        }

        /// <summary>
        /// Clears every saved active flag and unchecks rows 1 and up; row 0 stays checked.
        /// </summary>
        private void clearFtpDestinations()
        {
            set.ClearActives();
            for (int i = 1; i < ftpDestinations; i++)
            {
                listXmit.SetItemChecked(i, false);
            }
            set.Save();
        }

        /// <summary>
        /// Runs after the helper imports an event: refreshes the list, unlocks the event-dependent
        /// controls and records eventLoaded for ToggleButtonsOn.
        /// </summary>
        public void ImportCallback()
        {
            RefreshSettings();
            btnFinish.Enabled = true;
            btnReload.Enabled = true;
            reloadCurrentEventToolStripMenuItem.Enabled = true;
            wrapUpEventToolStripMenuItem.Enabled = true;
            showStatsFeedInBrowserToolStripMenuItem.Enabled = true;
            eventLoaded = true;

            // Stats program configuration is offered only for statcrewType 0 and for event types
            // other than tngame and gmgame.
            if (helper.EventType == "tngame" || helper.EventType == "gmgame" || set.statcrewType != 0)
            {
                btnConfigCrew.Visible = false;
            }
            else
            {
                btnConfigCrew.Visible = true;
            }
        }
        #endregion settings
        #region other tab //*****************************************
        private void clearBtn_Click(object sender, EventArgs e)
        {
            this.monitorTxt.Text = "";
        }
        #endregion other tab

        #endregion transmission
        #region form functions  //***********************************
        private void btnWeb_Click(object sender, EventArgs e)
        {
            // Loading a new event starts from cleared FTP destinations, and the refresh timer
            // stays stopped while the chooser is open.
            clearFtpDestinations();
            this.stopEventConfigTimer();
            // Pro and licensed builds open the chooser directly. Others pass the saved conference
            // credentials and a method name, and skip the chooser when no events come back.
            if (windowSettings.limited == 0 || windowSettings.licensed == 1)
            {// do pro or licensed
                webSettings = new webSettings(this, helper);
                this.webSettings.Show();
                // The main form stays disabled until something re-enables it; that raises
                // EnabledChanged and so mainForm_Activated.
                this.Enabled = false;
            }
            else
            { // do lite -- requires us to check for Stat BCS User/Pass
                webSettings = new webSettings(this, helper, set.confuser, set.confpass, "getConferenceEvents");
                if (!webSettings.noEvents)
                {
                    this.webSettings.Show();
                    this.Enabled = false;
                }
                else
                {
                    this.Activate();
                }
            }
        }
        #endregion form functions
        private webSettings webSettings;
        private void menuitemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void listXmit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on any selection change. If the network copy row exists and is checked, each
            // unwritable folder shows its own warning, but the change is still saved.
            var paths = set.netcopyPath.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var p in paths)
            {
                if (windowSettings.limited == 0 && listXmit.Items.Count > this.ftpDestinations && listXmit.GetItemChecked(this.ftpDestinations))
                {
                    if (!DrariNexHelpers.PathIsWriteable(p,set.netcopyFilename))
                    {   
                        MessageBox.Show("There is an error with your Local/Network Copy settings. Please make sure you have write access to the folder and filename before starting transmission.", listXmit.GetItemText(listXmit.Items[4]), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            this.listXmit_Check(null,null);
            SaveSettings();
        }

        /// <summary>
        /// Limited builds cannot uncheck the cloud row; it is rechecked after every change.
        /// </summary>
        private void listXmit_Check(object sender, EventArgs e)
        {
            if (this.windowSettings.limited == 1)
            {
                listXmit.SetItemChecked(0, true);
            }
        }
        private void mainForm_Load(object sender, EventArgs e)
        {
        }

        private void DisableControls(Control con)
        {
            foreach (Control c in con.Controls)
            {
                DisableControls(c);
            }
            con.Enabled = false;
        }

        /// <summary>
        /// Walks from con up through each Parent, enabling every control along the way, and stops
        /// when Parent is null.
        /// </summary>
        private void EnableControls(Control con)
        {
            if (con != null)
            {
                con.Enabled = true;
                EnableControls(con.Parent);
            }
        }

        /// <summary>
        /// The designer leaves this panel hidden at (647, 243), outside the 536-pixel-wide client
        /// area, so it is moved in before being shown.
        /// </summary>
        private void showLoadPanel(string text, bool disable)
        {
            if (disable)
            {
                this.Enabled = false;
                EnableControls(this.panelLoad);
            }
            this.panelLoad.Location = new System.Drawing.Point(140, 200);
            this.panelLoad.Visible = true;
            this.lblPanelLoad.Text = text;
            this.Refresh();
        }

        private void hideLoadPanel(bool enable)
        {
            if (enable)
            {
                this.Enabled = true;                
            }
            this.panelLoad.Visible = false;
            this.Refresh();
        }

        /// <summary>
        /// Hooked to EnabledChanged at the end of mainForm_FirstLoad, not to Activated. It acts
        /// only when the form becomes enabled again, reloading settings and rebuilding the refresh
        /// timer.
        /// </summary>
        private void mainForm_Activated(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                this.set.Load();
                this.setEventConfigTimer();
            }
        }

        /// <summary>
        /// Does nothing when auto-refresh is off or the timer has not been created yet.
        /// </summary>
        public void stopEventConfigTimer() //*********************
        {
            if (this.set.autoRefresh)
            {
                if (this.EventConfigTimer != null)
                {
                    this.EventConfigTimer.Stop();
                }
            }
        }


        public void startEventConfigTimer() //*********************
        {
            if (this.set.autoRefresh)
            {
                if (this.EventConfigTimer != null)
                {
                    this.EventConfigTimer.Start();
                }
            }
        }

        private void setEventConfigTimer() //*********************
        {
            // The timer is built only with auto-refresh on, an event id loaded and an unlicensed
            // build. Any previous timer is stopped and closed first, so one at most is active.
            if ((this.set.autoRefresh == true) && (this.helper.EventId != null) && (this.windowSettings.licensed == 0))
            {
                if (this.EventConfigTimer != null)
                {
                    this.EventConfigTimer.Stop();
                    this.EventConfigTimer.Close();
                }

                this.EventConfigTimer = new System.Timers.Timer();
                this.EventConfigTimer.Interval = EVENT_REFRESH_TIME;
                this.EventConfigTimer.AutoReset = false;
                // System.Timers raises Elapsed on a thread-pool thread, so the handler relies on
                // monitorMsg and helper_StopTransmission to marshal.
                this.EventConfigTimer.Elapsed += EventConfigTimerElapsed;
                this.EventConfigTimer.Enabled = true;
            }
        }

        private void EventConfigTimerElapsed(Object source, System.Timers.ElapsedEventArgs e)
        {
            if (this.set.autoRefresh)
            {
                // A true result from the reload is treated as updated settings; an active run is
                // then stopped and restarted so it uses them.
                if (this.webSettings.ReloadEventInfo(false))
                {
                    this.monitorMsg("Event settings reloaded from server. Settings updated!");
                    // if we're transmission, stop it.
                    if (this.isTransmitting)
                    {
                        // The watcher is turned off first so no update is sent with the old
                        // settings while the stop is under way.
                        this.watcher.EnableRaisingEvents = false;
                        // The restart waits for TransmitterStopped, because the stop completes
                        // only when every transmitter has reported back. It is hooked before the
                        // stop, which in HTTP mode completes at once.
                        this.TransmitterStopped += RestartTransmitter;
                        this.helper_StopTransmission();
                    }
                }

                // Because the timer is one-shot, it is restarted after every check, whether or not
                // anything changed.
                this.EventConfigTimer.Start();
            }
        }

        //bridges you to tansmitter
        private void RestartTransmitter(object s, EventArgs e)
        {
            // Removes itself before starting so that later stops do not restart again.
            this.TransmitterStopped -= RestartTransmitter;
            this.startXmit();
        }

        /// <summary>
        /// Runs once when the window is first shown. The load panel covers the connection checks,
        /// and the current web service address, then the primary, then the fallback are pinged in
        /// turn.
        /// </summary>
        private void mainForm_FirstLoad(object sender, EventArgs e)
        {
            this.helper.DetectOtherInstances();
            showLoadPanel("Establishing connection with "+helper.companyName, true);
            DrariNexHelpers.checkConnection();
            // The first address that answers becomes webServiceAddress. For example, if the
            // current and primary both fail and the fallback answers, the fallback is used; if
            // none answers, a warning is shown and the address stays as it was.
            if (!Transmitter.checkService(set.webServiceAddress + "?command=ping"))
            {
                if (!Transmitter.checkService(set.webserverPrimaryAddress + "?command=ping"))
                {
                    if (Transmitter.checkService(set.webserverfallbackAddress + "?command=ping"))
                    {
                        set.webServiceAddress = set.webserverfallbackAddress;
                    }
                    else
                    {
                        MessageBox.Show("I am unable to contact the primary or secondary servers at " + helper.companyName +".", helper.companyName + " Connection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    set.webServiceAddress = set.webserverPrimaryAddress;
                }
            }

            // Pro builds check announcements, settings and updates under a fixed app name; other
            // builds use the helper's app id and hide the feed and admin site items.
            if (windowSettings.limited == 0)
            {   
                helper.CheckAnnouncement("broadcastr");
                set.ImportSettings(helper.UpdateSettings());
                if (set.checkUpdates)
                {
                    helper.CheckUpdates("checkMyAppVersion", windowSettings.appVersion, "BroadcastrUpdate.exe", "broadcastr");
                }
            }
            else
            {
                helper.CheckAnnouncement(helper.appId);
                set.ImportSettings(helper.appId);
                if (set.checkUpdates)
                {
                    helper.CheckUpdates("checkMyAppVersion", windowSettings.appVersion, "ScoreboardBroadcastrUpdate.exe", helper.appId);
                }
                showStatsFeedInBrowserToolStripMenuItem.Visible = false;
                goToStatToolStripMenuItem.Visible = false;
            }

            hideLoadPanel(true);

            // A statcrewType of -1 is replaced by the helper's detected version and saved; if it
            // is still -1 afterwards, stats program configuration is disabled below.
            if (set.statcrewType == -1)
            {
                set.statcrewType = helper.GetStatCrewVersion();
                set.Save();
            }

            // First run in pro builds shows the upgrade note and clears the flag; otherwise the
            // user is offered the event chooser right away.
            if (set.firstrun && windowSettings.limited == 0)
            {
                DialogForm form = new DialogForm("Thank you for installing a new version of Broadcastr. If your FTP default information is missing, loading an event will retrieve that information.","Upgrade complete");
                form.ShowDialog();
                set.firstrun = false;
                set.Save();
            }
            else
            {
                DialogResult result = MessageBox.Show("Would you like to load a new event?", "Let's Get Started", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    btnWeb_Click(null, null);
                }
            }

            if (set.logging)
            {
                CheckLogFile();
            }

            if (set.statcrewType == -1)
            {
                btnConfigCrew.Enabled = false;
            }

            if (set.statcrewType != 0)
            {
                btnConfigCrew.Visible = false;
            }

            if (set.httpmode)
            {
                lblHttpMode.Visible = true;
            }
            else
            {
                lblHttpMode.Visible = false;
            }

            // Hooked last, so enabling the form during this startup does not trigger the settings
            // reload and timer rebuild.
            this.EnabledChanged += new EventHandler(mainForm_Activated);
        }

        private void CheckLogFile()
        {
            try
            {
                FileInfo info = new FileInfo(set.logfile);
                // A log over 1,000,000 bytes is emptied before the run; for example, a
                // 1,200,000-byte log starts again at zero bytes.
                if (info.Length > 1000000)
                {
                    File.WriteAllText(set.logfile, "");
                }
            }
            catch (FileNotFoundException)
            {
                try
                {
                    File.Create(set.logfile).Close();
                }
                catch (Exception)
                {
                    set.logging = false;
                    set.Save();
                    return;
                }
            }
            catch (Exception e)
            {

            }
        }

        private finishSettings finishsettings;

        private void btnFinish_Click(object sender, EventArgs e)
        {
            // The refresh timer is stopped and the main form disabled while the wrap-up window is
            // open.
            stopEventConfigTimer();
            finishsettings = new finishSettings(this, helper);
            finishsettings.RefreshSettings();
            this.finishsettings.Show();
            this.Enabled = false;
            this.finishsettings.LoadCheck();
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            stopEventConfigTimer();
            // Reloads the event from the server; the refresh timer is rebuilt only when the reload
            // reports success, and otherwise stays stopped.
            if (this.webSettings.ReloadEventInfo(true))
            {
                setEventConfigTimer();
            }
        }

        private void btnConfigCrew_Click(object sender, EventArgs e)
        {
            stopEventConfigTimer();

            // A non-legacy statcrewType must first be switched to 1 by the user, and that change
            // is saved. Declining explains the limitation and restarts the timer before returning.
            if (set.statcrewType != 0)
            {
                DialogResult dialog = MessageBox.Show("Broadcastr is not configured for StatCrew Legacy. Are you using StatCrew Legacy (TAS DOS and Game Reports Window)?", "Switch to StatCrew Legacy?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dialog == DialogResult.Yes)
                {
                    set.statcrewType = 1;
                    set.Save();
                }
                else if (dialog == DialogResult.No)
                {
                    MessageBox.Show("The Configure StatCrew option only works with the original StatCrew Legacy software. If you are using Sync, Next Gen or other, you'll need to configure your settings manually.");
                    this.startEventConfigTimer();
                    return;
                }
            }

            DialogResult result = MessageBox.Show("This will attempt to automatically configure the Live Stats Settings in StatCrew Game Reports for use with Broadcastr.\n\n NOTE: You should only need to do this before your first game, unless you are having trouble sending stats.\n Would you like to continue with StatCrew auto-configuration?", "Auto Configure StatCrew Live Settings", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                // Without a loaded event, a reader window collects the options and the main form
                // is disabled. Otherwise configuration runs straight away, and any exception is
                // shown as a message.
                if (helper.EventType == null || helper.EventId == null)
                {
                    // load the options up
                    readstatcrew = new readStatCrew(helper);
                    this.readstatcrew.Show();
                    this.readstatcrew.SendForm(this, true);
                    this.Enabled = false;
                }
                else
                {
                    try
                    {
                        helper.ConfigureStatCrew(null);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Unable to configure StatCrew, configuration file could not be read/found. You must be using StatCrew Legacy FB/BB/BS/SO/VB to use this functionality and it must be installed to the standard location.");
                    }
                }                
            }

            this.startEventConfigTimer();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the closing logic with null arguments: declining the confirmation leaves the
            // app open, and anything else saves and exits.
            mainForm_FormClosing(null, null);
        }

        private void advancedBtn_Click(object sender, EventArgs e)
        {
            stopEventConfigTimer();
            advancedOptions = new AdvancedOptions(this.helper, this);
            advancedOptions.RefreshSettings();
            advancedOptions.Show();

            string data = "";
            // The Tag chooses the tab to open; the designer sets "transTab" on both the button and
            // the menu item, and any other sender gets an empty string.
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem menui = (ToolStripMenuItem)sender;
                data = menui.Tag.ToString();
            }
            else if (sender is Button)
            {
                Button b = (Button)sender;
                data = b.Tag.ToString();
            }

            advancedOptions.SetVisibleTab(data);
            this.Enabled = false;
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void showStatsFeedInBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the live feed for the loaded event id in the default browser.
            Process.Start("http://feeds.example/e/" + helper.EventId);
        }

        private void goToStatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks the web service for a password hash using an XML request with a BCSResponse
                // root and Method, User and Password children. A reply of "0", a different root, a
                // failed post or missing credentials all throw into the catch, which opens the
                // general admin page instead.
                if (!string.IsNullOrEmpty(set.bcsuser) && !string.IsNullOrEmpty(set.bcspass))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    XmlElement root = xmlDoc.CreateElement("BCSResponse");
                    XmlElement method = xmlDoc.CreateElement("Method");
                    method.InnerText = "getPasswordHash";
                    XmlElement usernameElem = xmlDoc.CreateElement("User");
                    usernameElem.InnerText = set.bcsuser;
                    XmlElement passwordElem = xmlDoc.CreateElement("Password");
                    passwordElem.InnerText = set.bcspass;

                    root.AppendChild(method);
                    root.AppendChild(usernameElem);
                    root.AppendChild(passwordElem);
                    xmlDoc.AppendChild(root);
                    HttpPost post = new HttpPost(set.webServiceAddress, xmlDoc.OuterXml);
                    post.Post();
                    if (post.PostSuccessful == HttpPost.SuccessfulPost.Success)
                    {
                        XmlDocument newdoc = new XmlDocument();

                        try
                        {
                            newdoc.LoadXml(post.PostResponse);
                        }
                        catch (XmlException)
                        {
                            throw new Exception("Server Response: " + post.PostResponse);
                        }

                        if (newdoc.DocumentElement.Name == "BCSResponse")
                        {
                            if (newdoc.DocumentElement.InnerText == "0")
                            {
                                throw new Exception();                                
                            }
                            else
                            {
                                // On success, the admin login is opened with the saved user and
                                // the returned hash as query values.
                                string url = "https://www.portal.example/admin/login.php?txtUserId=" + set.bcsuser + "&txtPassHash=" + newdoc.DocumentElement.InnerText;
                                Process.Start(url);
                            }
                        }
                        else
                        {
                            throw new Exception();
                        }
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                else
                {
                    throw new Exception();
                }
            }
            catch
            {
                Process.Start("http://admin.portal.example");
            }
        }

        private void transmitErrorLogToSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sends the transmission log text as shown, newest line first.
            helper.PostLogFile(getLogText());
        }

        private void broadcastrUserGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(helper.userGuide);
        }

        private void downloadUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A false result from the update check means no newer version was found, and the user
            // is told so.
            bool checkUpdates = helper.CheckUpdates("checkMyAppVersion", windowSettings.appVersion, "BroadcastrUpdate.exe", "broadcastr");
            if (!checkUpdates)
            {
                MessageBox.Show("You are currently running the most current version.", "No update to download");
            }
        }

        /// <summary>
        /// Wired to CheckedChanged with CheckOnClick, so it runs both on user clicks and when
        /// refreshSettings changes Checked. Settings are reloaded before the flag is stored so
        /// other saved values are not lost.
        /// </summary>
        private void httpModeMenuItem_Click(object sender, EventArgs e)
        {
            set.Load();
            set.httpmode = this.httpModeMenuItem.Checked;
            if (httpModeMenuItem.Checked)
            {
                this.httpModeMenuItem.Text = "HTTP Mode (enabled)";
            }
            else
            {
                this.httpModeMenuItem.Text = "HTTP Mode (disabled)";
            }
            set.Save();
        }

        public string getLogText()
        {
            // Returns the log box text as displayed, newest line first, with each line's time
            // prefix.
            return this.monitorTxt.Text;
        }
    }
}
