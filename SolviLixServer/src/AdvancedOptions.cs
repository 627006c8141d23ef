/*
 * Edits the program's advanced settings. It loads a DrariNexSettings object into the controls,
 * lets the user change the stat file, temporary and log folders, network copy folders, the cloud
 * FTP server and further FTP destinations in a grid, and writes them back on Save. The constructor
 * links the form to the main form through SendMain before RefreshSettings runs, because the grid
 * size comes from main.ftpDestinations. Settings index 0 is the cloud server, shown in single text
 * boxes, and grid row i holds index i + 1. Save, Cancel and the close box all end in
 * AdvancedOptions_Closing, which hides this form, re-enables the main form and has it reload its
 * settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using QuavaVik;


namespace SolviLixServer
{
    public partial class AdvancedOptions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies companyName for the captions, the event's EventGTID, the stat file picker and
        /// log posting. It is shared with readStatCrew, which is built with the same helper.
        /// </summary>
        public DrariNexHelpers helper;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FolderBrowserDialog myBrowser;
        private System.Windows.Forms.FolderBrowserDialog logBrowser;
        private System.Windows.Forms.FolderBrowserDialog copyBrowser;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button saveBtn;
        /// <summary>
        /// Loaded by RefreshSettings and written back by saveBtn_Click. Its indexed lists (ftpFile,
        /// ftpAddress, ftpPath, username, password, ftpTitle) use index 0 for the cloud server and
        /// 1 and up for the grid rows.
        /// </summary>
        DrariNexSettings set = new DrariNexSettings();

        /// <summary>
        /// Set by SendMain. RefreshSettings, saveBtn_Click, btnSendLog_Click and
        /// AdvancedOptions_Closing all read it, so it must be set before any of them runs.
        /// </summary>
        private mainForm main;
        /// <summary>
        /// Only its limited value is read here, to decide whether the network copy tab and the
        /// remember-login box are offered.
        /// </summary>
        Properties.Settings windowSettings = new Properties.Settings();
        private ToolTip ttFileTxt;
        private ToolTip ttTempFolderTxt;
        private ToolTip ttImportBtn;
        private ToolTip ttFtpLog;
        private ToolTip ttFtp1;
        private ToolTip ttFtp2;
        private ToolTip ttFtp3;
        private ToolTip ttFtp4;
        private ToolTip ttCopy;

        public AdvancedOptions(DrariNexHelpers h, mainForm m)
        {
            helper = h;
            // SendMain runs before InitializeComponent and before RefreshSettings, which needs
            // main.ftpDestinations to size the grid.
            SendMain(m);
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // These captions are rebuilt at run time from helper.companyName, replacing the
            // designer text. They must come after InitializeComponent, because the controls are
            // created there.
            label99.Text = "Folder on the " + helper.companyName + " server:";
            tabPage8.Text = helper.companyName;
            textBox77.Text = "These settings are set by default and should only be changed if you are instructed to by " + helper.companyName + " support.\r\n";
            label9.Text = helper.companyName + " FTP Cloud Settings";
            label6.Text = helper.companyName + " FTP server:";
            sbTab.Text = helper.companyName + " Cloud Settings";
            textBox73.Text = "If you have been instructed by " + helper.companyName + " or your conference, you may add an ID number here if you have one.";
            textBox79.Text = "These settings should only be changed if you are encountering problems and have been instructed to by " + helper.companyName + " support.";
            lblPanelLoad.Text = "Loading data from " + helper.companyName;
            label43.Text = "Folder on the " + helper.companyName + " server:";
            tabPage2.Text = helper.companyName;
            label93.Text = "Settings for " + helper.companyName + " Cloud";
            label94.Text = helper.companyName + " FTP server:";
            label98.Text = "Name for the file on the " + helper.companyName + " server:";

            tabPage2.Text = helper.companyName;
            label93.Text = "Settings for " + helper.companyName + " Cloud";
            label94.Text = helper.companyName + " FTP server:";
            label98.Text = "Name for the file on the " + helper.companyName + " server:";
            //
            // Folderbrowser dialog
            //
            this.myBrowser.Description = "Select a temporary folder to use";
            this.myBrowser.ShowNewFolderButton = true;

            this.logBrowser.Description = "Select a folder to store ftplog.txt";
            this.logBrowser.ShowNewFolderButton = true;

            this.copyBrowser.Description = "Select a folder to copy stats to";
            this.copyBrowser.ShowNewFolderButton = true;

            // In limited mode the netTab page is removed from copyTab by its Name and the
            // remember-login box is hidden. SetVisibleTab then cannot select "netTab".
            if (windowSettings.limited == 1)
            {
                copyTab.Controls.RemoveByKey("netTab");
                chkRemember.Visible = false;
            }

            // The old pages are removed before the settings are loaded. The last three calls fill
            // the controls, set the temporary-folder controls to match the check box, and hook
            // activation.
            HideTabs();
            RefreshSettings();
            toggleCopy();
            this.Activated += new EventHandler(AdvancedOptions_Activated);
        }

        void AdvancedOptions_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The temporary folder box and its browse button can be used only while the copy check box
        /// is ticked.
        /// </summary>
        void toggleCopy()
        {
            tempFolderTxt.Enabled = tempChk.Checked;
            folderBrowser.Enabled = tempChk.Checked;
        }

        /// <summary>
        /// Static, so one readStatCrew window is reused by every AdvancedOptions instance until it
        /// is disposed. btnStatRead_Click creates it on first use.
        /// </summary>
        static readStatCrew readstatcrew;


        /// <summary>
        /// Reloads the stored settings and copies them into every control, so any unsaved edits on
        /// the form are lost. It is called from the constructor and is public, so the form can be
        /// refreshed before it is shown again.
        /// </summary>
        public void RefreshSettings()
        {
            set.Load();
            tempFolderTxt.Text = set.temporaryFolderLocation;
            tempChk.Checked = set.copyFile;
            folderBrowser.Enabled = set.copyFile;
            logChk.Checked = set.logging;
            logBrowserBtn.Enabled = set.logging;
            logFolderTxt.Text = set.logfile;
            fileTxt.Text = set.filePath;
            settingsFileTxt.Text = set.settingsPath;
            ftpNameTxt.Text = set.ftpFile[0];
            ftpServerTxt.Text = set.ftpAddress[0];
            ftpPathTxt.Text = set.ftpPath[0];
            usernameTxt.Text = set.username[0];
            passwordTxt.Text = set.password[0];
            copyPathTxt.Text = set.netcopyPath;
            copyNameTxt.Text = set.netcopyFilename;
            chkUpdate.Checked = set.checkUpdates;
            chkHttpMode.Checked = set.httpmode;
            chkAutoRefresh.Checked = set.autoRefresh;
            chkRemember.Checked = set.rememberLogin;
            txtUrl.Text = set.webServiceAddress;

            // The stored folder, not copyFile, decides the check box. Any non-empty value ticks it
            // and shows the folder, which overrides the tick set from copyFile above. This matches
            // saveBtn_Click, which stores "" whenever the box is unticked.
            if (set.temporaryFolderLocation != string.Empty)
            {
                tempChk.Checked = true;
                tempFolderTxt.Text = set.temporaryFolderLocation;
            }
            else
            {
                tempChk.Checked = false;
                tempFolderTxt.Text = "";
            }
            // main.ftpDestinations counts the cloud server at index 0, so the grid gets one row
            // fewer. For example, ftpDestinations = 4 adds 3 rows, and rows 0, 1 and 2 show
            // settings indexes 1, 2 and 3. With 1 or fewer destinations the grid stays empty.
            dataGrid.Rows.Clear();
            if (this.main.ftpDestinations > 1)
            {
                dataGrid.Rows.Add(this.main.ftpDestinations - 1);
                for (int i = 0; i < this.main.ftpDestinations - 1; i++)
                {
                    int index = i + 1;
                    DataGridViewRow row = dataGrid.Rows[i];
                    // The cell order here (title, address, path, file, user, password, passive,
                    // Zzz) must match saveBtn_Click and dataGrid_CellContentClick.
                    row.Cells[0].Value = set.ftpTitle[index];
                    row.Cells[1].Value = set.ftpAddress[index];
                    row.Cells[2].Value = set.ftpPath[index];
                    row.Cells[3].Value = set.ftpFile[index];
                    row.Cells[4].Value = set.username[index];
                    row.Cells[5].Value = set.password[index];
                    row.Cells[6].Value = set.getFtpPassive(index);
                    row.Cells[7].Value = set.getZzz(index);

                }
            }

            // With no EventGTID the text box is not touched, so it keeps whatever text it already
            // had.
            if (helper.EventGTID != null)
            {
                this.gametrackerTxt.Text = this.helper.EventGTID;
            }

            // A statcrewType of -1, or any value other than 0 or 1, leaves the combo's selection
            // unchanged.
            if (set.statcrewType != -1)
            {
                if (set.statcrewType == 0)
                {
                    comboVersion.SelectedIndex = 0;
                }
                else if (set.statcrewType == 1)
                {
                    comboVersion.SelectedIndex = 1;
                }

            }

            // The read button and the XML text box are shown only for type 0. A type of -1 or 1
            // hides them.
            if (set.statcrewType != 0)
            {
                btnStatRead.Visible = false;
                textStatCrewXML.Visible = false;
            }
            else
            {
                btnStatRead.Visible = true;
                textStatCrewXML.Visible = true;
            }
        }

        /// <summary>
        /// The old pages tabPage1 to tabPage15 are no longer shown. Most of them are never
        /// created, so null entries are skipped.
        /// </summary>
        public void HideTabs()
        {
            TabPage[] oldTabs = new TabPage[]
            {
                tabPage1, tabPage2, tabPage3, tabPage4, tabPage5, tabPage6, tabPage7, tabPage8,
                tabPage9, tabPage10, tabPage11, tabPage12, tabPage13, tabPage14, tabPage15
            };
            foreach (TabPage page in oldTabs)
            {
                if (page != null && copyTab.TabPages.Contains(page))
                {
                    copyTab.TabPages.Remove(page);
                }
            }
        }

        /// <summary>
        /// Selects the page whose Name is name, e.g. "transTab". An unknown name, or a page
        /// removed by HideTabs or limited mode, leaves the selection as it is.
        /// </summary>
        public void SetVisibleTab(string name)
        {
            foreach (TabPage page in copyTab.TabPages)
            {
                if (page.Name == name)
                {
                    copyTab.SelectedTab = page;
                    return;
                }
            }
        }

        /// <summary>
        /// Copies every control back into the settings, stores them with set.Save and then hides
        /// the form. The main form reloads through AdvancedOptions_Closing.
        /// </summary>
        private void saveBtn_Click(object sender, EventArgs e)
        {
            // A grid cell still being edited is committed first, so its value is saved too.
            dataGrid.EndEdit();

            set.filePath = fileTxt.Text;
            set.copyFile = tempChk.Checked;
            // An unticked box stores an empty folder, which is what RefreshSettings checks to
            // untick it again on the next load.
            if (tempChk.Checked)
            {
                set.temporaryFolderLocation = tempFolderTxt.Text;
            }
            else
            {
                set.temporaryFolderLocation = "";
            }
            set.logging = logChk.Checked;
            set.logfile = logFolderTxt.Text;

            // Index 0 is the cloud server in the single fields; grid row i holds index i + 1.
            set.ftpFile[0] = ftpNameTxt.Text;
            set.ftpAddress[0] = ftpServerTxt.Text;
            set.ftpPath[0] = ftpPathTxt.Text;
            set.username[0] = usernameTxt.Text;
            set.password[0] = passwordTxt.Text;
            // Both bounds are needed: the count of destinations and the count of grid rows. For
            // example, ftpDestinations = 4 with 3 rows writes indexes 1 to 3 from rows 0 to 2. If
            // the grid had only 2 rows, index 3 would be left as stored.
            for (int i = 1; i < this.main.ftpDestinations && i - 1 < dataGrid.Rows.Count; i++)
            {
                DataGridViewRow row = dataGrid.Rows[i - 1];
                // Convert.ToString gives "" for an empty cell, and Convert.ToBoolean gives false.
                set.ftpTitle[i] = Convert.ToString(row.Cells[0].Value);
                set.ftpAddress[i] = Convert.ToString(row.Cells[1].Value);
                set.ftpPath[i] = Convert.ToString(row.Cells[2].Value);
                set.ftpFile[i] = Convert.ToString(row.Cells[3].Value);
                set.username[i] = Convert.ToString(row.Cells[4].Value);
                set.password[i] = Convert.ToString(row.Cells[5].Value);
                // The passive and Zzz flags go through setter methods, while the other fields are
                // stored straight into their lists.
                set.setFtpPassive(i, Convert.ToBoolean(row.Cells[6].Value));
                set.setZzz(i, Convert.ToBoolean(row.Cells[7].Value));
            }

            set.netcopyPath = copyPathTxt.Text;
            set.netcopyFilename = copyNameTxt.Text;
            set.checkUpdates = chkUpdate.Checked;
            set.httpmode = chkHttpMode.Checked;
            set.autoRefresh = chkAutoRefresh.Checked;
            set.rememberLogin = chkRemember.Checked;
            set.webServiceAddress = txtUrl.Text;

            // With nothing selected the stored type, possibly -1 (not detected yet), is kept.
            if (comboVersion.SelectedIndex == 0)
            {
                set.statcrewType = 0;
            }
            else if (comboVersion.SelectedIndex == 1)
            {
                set.statcrewType = 1;
            }

            // Only surrounding whitespace is removed. An ID that is blank or only spaces becomes
            // null, so RefreshSettings will not copy it back into the text box.
            if (gametrackerTxt.Text.Trim() == "")
            {
                // EventGTID is kept on helper, not on set.
                helper.EventGTID = null;
            }
            else
            {
                helper.EventGTID = gametrackerTxt.Text.Trim();
            }

            // The order matters. The settings are saved before the closing call, so
            // main.RefreshSettings inside it sees the new values.
            set.Save();
            AdvancedOptions_Closing();
        }

        /// <summary>
        /// Nothing is saved. The controls keep their edited text until RefreshSettings reloads them
        /// from the stored settings.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            AdvancedOptions_Closing();
        }

        /// <summary>
        /// The window's close box acts like Cancel: the form is only hidden, as the other close
        /// paths expect. Closing for any other reason, such as the application exiting, goes on.
        /// </summary>
        private void AdvancedOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                AdvancedOptions_Closing();
            }
        }

        /// <summary>
        /// The picker starts from the current path. An empty or null result keeps the path already
        /// in the box.
        /// </summary>
        private void btnStatBrowse_Click(object sender, EventArgs e)
        {
            string file = helper.GetUploadFile(fileTxt.Text, "");
            if (!string.IsNullOrEmpty(file))
            {
                fileTxt.Text = file;
            }
        }

        /// <summary>
        /// The readStatCrew form re-enables this form when it hides itself. The file it found is
        /// picked up in readstatcrew_VisibleChanged.
        /// </summary>
        private void btnStatRead_Click(object sender, EventArgs e)
        {
            // A disposed window cannot be shown again, so a new one is built in that case.
            // Otherwise the existing window is reused and pointed at this form through SendForm.
            if (readstatcrew == null || readstatcrew.IsDisposed)
            {
                readstatcrew = new readStatCrew(helper);
            }
            readstatcrew.SendForm(this);
            // readstatcrew is static and may have been opened by an earlier AdvancedOptions, so
            // the handler is attached per opening and detached again once it has run.
            readstatcrew.VisibleChanged -= readstatcrew_VisibleChanged;
            readstatcrew.VisibleChanged += readstatcrew_VisibleChanged;
            readstatcrew.Show();
            // This form stays disabled while readStatCrew is open. Only readStatCrew re-enables
            // it.
            this.Enabled = false;
        }

        /// <summary>
        /// VisibleChanged also fires when the window is shown. The early return skips that case, so
        /// the file is read only once it hides.
        /// </summary>
        private void readstatcrew_VisibleChanged(object sender, EventArgs e)
        {
            if (readstatcrew.Visible)
            {
                return;
            }
            readstatcrew.VisibleChanged -= readstatcrew_VisibleChanged;
            // The file stays null until a read succeeds, and then keeps the last file read.
            string file = readstatcrew.GetStatCrewFile();
            if (file != null)
            {
                fileTxt.Text = file;
            }
        }

        /// <summary>
        /// Only an OK result changes the folder. Cancelling the dialog keeps the current text.
        /// </summary>
        private void folderBrowser_Click(object sender, EventArgs e)
        {
            if (myBrowser.ShowDialog() == DialogResult.OK)
            {
                tempFolderTxt.Text = myBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// The fixed file name is appended to the chosen folder. For example, "C:\Logs" becomes
        /// "C:\Logs/ftplog.txt".
        /// </summary>
        private void logBrowserBtn_Click(object sender, EventArgs e)
        {
            if (logBrowser.ShowDialog() == DialogResult.OK)
            {
                logFolderTxt.Text = logBrowser.SelectedPath + "/ftplog.txt";
            }
        }

        /// <summary>
        /// Adds the chosen folder to the ";"-separated list, e.g. "C:\a" becomes "C:\a;D:\b".
        /// </summary>
        private void copybrowseBtn_Click(object sender, EventArgs e)
        {
            if (copyBrowser.ShowDialog() == DialogResult.OK)
            {
                // A blank or whitespace-only list is replaced outright. A list already ending in
                // ";" gets no second separator, so "C:\a;" plus "D:\b" gives "C:\a;D:\b".
                if (copyPathTxt.Text.Trim() == "")
                {
                    copyPathTxt.Text = copyBrowser.SelectedPath;
                }
                else if (copyPathTxt.Text.EndsWith(";"))
                {
                    copyPathTxt.Text = copyPathTxt.Text + copyBrowser.SelectedPath;
                }
                else
                {
                    copyPathTxt.Text = copyPathTxt.Text + ";" + copyBrowser.SelectedPath;
                }
            }
        }

        private void tempChk_CheckedChanged(object sender, EventArgs e)
        {
            toggleCopy();
        }

        /// <summary>
        /// Both the browse button and the path box follow the check box. RefreshSettings sets only
        /// the button directly.
        /// </summary>
        private void logChk_CheckedChanged(object sender, EventArgs e)
        {
            logBrowserBtn.Enabled = logChk.Checked;
            logFolderTxt.Enabled = logChk.Checked;
        }

        /// <summary>
        /// The Clear button empties its row; the destination is removed from the settings on Save.
        /// </summary>
        private void dataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (RowIndex -1) and clicks in any column other than the Clear button
            // column are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex != Clear.Index)
            {
                return;
            }
            DataGridViewRow row = dataGrid.Rows[e.RowIndex];
            // Cells 0 to 5 are the text columns, from title to password, and are blanked. Cells 6
            // and 7 are the passive and Zzz check boxes, which are unticked.
            for (int c = 0; c < 6; c++)
            {
                row.Cells[c].Value = "";
            }
            row.Cells[6].Value = false;
            row.Cells[7].Value = false;
        }

        /// <summary>
        /// Only the text box is reset to the default address. It is stored only if Save is pressed.
        /// </summary>
        private void resetLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            txtUrl.Text = set.getDefaultUrl();
        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            try
            {
                // This uses the path as typed in the box, not the saved one, and writes an empty
                // file there, so an existing log is truncated. An invalid or empty path, or a
                // missing folder, throws an exception, which is reported in the error box below.
                System.IO.File.WriteAllText(logFolderTxt.Text, "");
                MessageBox.Show("The log file has been cleared.", "Clear Log");
            }
            catch (Exception ex)
            {
                MessageBox.Show("The log file could not be cleared: " + ex.Message, "Clear Log", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the main form's log text through the helper. The file named in logFolderTxt is not
        /// read here.
        /// </summary>
        private void btnSendLog_Click(object sender, EventArgs e)
        {
            helper.PostLogFile(main.getLogText());
        }

        private Label label19;
        private Label label18;
        private DataGridView dataGrid;
        private TabPage netTab;
        private Label label22;
        private Label label21;
        private Label label20;
        private TextBox textBox71;
        private TextBox copyNameTxt;
        private TextBox copyPathTxt;
        private Label label33;
        private Label label32;
        private Button copybrowseBtn;
        private Label label31;
        private TabPage sbTab;
        private Label label9;
        private Label label6;
        private Label label4;
        private TextBox usernameTxt;
        private TextBox passwordTxt;
        private TextBox ftpNameTxt;
        private TextBox ftpServerTxt;
        private TextBox ftpPathTxt;
        private Label label5;
        private Label label3;
        private Label label7;
        private TabPage transTab;
        private Panel panelHttp;
        private TextBox textBox74;
        private Panel panelAltid;
        private Label label17;
        private TextBox textBox73;
        private TextBox gametrackerTxt;
        private Panel panel1;
        private Label label1;
        private Button btnStatBrowse;
        private Button btnStatRead;
        private TextBox textBox72;
        private TextBox fileTxt;
        private CheckBox chkHttpMode;
        private Label label2;
        private TabControl copyTab;
        private TextBox textBox77;
        private Panel panelLoad;
        private Label label34;
        private Label lblPanelLoad;
        private DataGridViewTextBoxColumn ftpTitle;
        private DataGridViewTextBoxColumn ftpServer;
        private DataGridViewTextBoxColumn ftpFolder;
        private DataGridViewTextBoxColumn ftpFilename;
        private DataGridViewTextBoxColumn ftpUser;
        private DataGridViewTextBoxColumn ftpPass;
        private DataGridViewCheckBoxColumn ftpPassive;
        private DataGridViewCheckBoxColumn ftpZZZ;
        private DataGridViewButtonColumn Clear;
        private TextBox textBox75;
        private ComboBox comboVersion;
        private Label label75;
        private Panel panel14;
        private TextBox textBox76;
        private TextBox textStatCrewXML;
        private Label label8;
        private TextBox txtUrl;
        private Button btnClearLog;
        private CheckBox tempChk;
        private Button btnSendLog;
        private TextBox tempFolderTxt;
        private Button logBrowserBtn;
        private TextBox logFolderTxt;
        private CheckBox logChk;
        /// <summary>
        /// tabPage1 to tabPage15 and the controls declared with them are the pages HideTabs removes
        /// from copyTab whenever they exist.
        /// </summary>
        private TabPage tabPage1;
        private CheckBox checkBox1;
        private ComboBox comboBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private Panel panel4;
        private Button button1;
        private CheckBox checkBox4;
        private Button button2;
        private TextBox textBox1;
        private Button button3;
        private PictureBox pictureBox1;
        private Panel panel5;
        private Label label35;
        private Button button4;
        private Button button5;
        private TextBox textBox2;
        private PictureBox pictureBox2;
        private Panel panel6;
        private CheckBox checkBox5;
        private TextBox textBox3;
        private Button button6;
        private PictureBox pictureBox3;
        private Label label36;
        private TabPage tabPage2;
        private PictureBox pictureBox4;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private TextBox textBox4;
        private Label label41;
        private TextBox textBox5;
        private Label label42;
        private TextBox textBox6;
        private TextBox textBox7;
        private Label label43;
        private TextBox textBox8;
        private TabPage tabPage3;
        private CheckBox checkBox6;
        private PictureBox pictureBox5;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label label47;
        private TextBox textBox9;
        private Label label48;
        private TextBox textBox10;
        private Label label49;
        private TextBox textBox11;
        private TextBox textBox12;
        private Label label50;
        private TextBox textBox13;
        private TabPage tabPage4;
        private CheckBox checkBox7;
        private PictureBox pictureBox6;
        private Label label51;
        private Label label52;
        private Label label53;
        private Label label54;
        private TextBox textBox14;
        private Label label55;
        private TextBox textBox15;
        private Label label56;
        private TextBox textBox16;
        private TextBox textBox17;
        private Label label57;
        private TextBox textBox18;
        private TabPage tabPage5;
        private CheckBox checkBox8;
        private PictureBox pictureBox7;
        private Label label58;
        private Label label59;
        private Label label60;
        private Label label61;
        private TextBox textBox19;
        private Label label62;
        private TextBox textBox20;
        private Label label63;
        private TextBox textBox21;
        private TextBox textBox22;
        private Label label64;
        private TextBox textBox23;
        private TabPage tabPage6;
        private Label label65;
        private TextBox textBox24;
        private Label label66;
        private Button button7;
        private TextBox textBox25;
        private PictureBox pictureBox8;
        private Label label67;
        private TabPage tabPage7;
        private Label label90;
        private CheckBox checkBox9;
        private ComboBox comboBox2;
        private CheckBox checkBox10;
        private Panel panel7;
        private Button button8;
        private CheckBox checkBox11;
        private Button button9;
        private TextBox textBox26;
        private Button button10;
        private PictureBox pictureBox9;
        private Panel panel8;
        private Label label91;
        private Button button11;
        private Button button12;
        private TextBox textBox27;
        private PictureBox pictureBox10;
        private Panel panel9;
        private CheckBox checkBox12;
        private TextBox textBox28;
        private Button button13;
        private PictureBox pictureBox11;
        private Label label92;
        private TabPage tabPage8;
        private PictureBox pictureBox12;
        private Label label93;
        private Label label94;
        private Label label95;
        private Label label96;
        private TextBox textBox29;
        private Label label97;
        private TextBox textBox30;
        private Label label98;
        private TextBox textBox31;
        private TextBox textBox32;
        private Label label99;
        private TextBox textBox33;
        private TabPage tabPage9;
        private CheckBox checkBox13;
        private PictureBox pictureBox13;
        private Label label100;
        private Label label101;
        private Label label102;
        private Label label103;
        private TextBox textBox34;
        private Label label104;
        private TextBox textBox35;
        private Label label105;
        private TextBox textBox36;
        private TextBox textBox37;
        private Label label106;
        private TextBox textBox38;
        private TabPage tabPage10;
        private CheckBox checkBox14;
        private TextBox textBox39;
        private CheckBox checkBox15;
        private PictureBox pictureBox14;
        private Label label107;
        private Label label108;
        private Label label109;
        private Label label110;
        private TextBox textBox40;
        private Label label111;
        private TextBox textBox41;
        private Label label112;
        private TextBox textBox42;
        private TextBox textBox43;
        private Label label113;
        private TextBox textBox44;
        private TabPage tabPage11;
        private CheckBox checkBox16;
        private TextBox textBox45;
        private CheckBox checkBox17;
        private Label label114;
        private Label label115;
        private Label label116;
        private Label label117;
        private TextBox textBox46;
        private Label label118;
        private TextBox textBox47;
        private Label label119;
        private TextBox textBox48;
        private TextBox textBox49;
        private Label label120;
        private TextBox textBox50;
        private TabPage tabPage12;
        private CheckBox checkBox18;
        private TextBox textBox51;
        private CheckBox checkBox19;
        private Label label121;
        private Label label122;
        private Label label123;
        private Label label124;
        private TextBox textBox52;
        private Label label125;
        private TextBox textBox53;
        private Label label126;
        private TextBox textBox54;
        private TextBox textBox55;
        private Label label127;
        private TextBox textBox56;
        private TabPage tabPage13;
        private CheckBox checkBox20;
        private TextBox textBox57;
        private CheckBox checkBox21;
        private Label label128;
        private Label label129;
        private Label label130;
        private Label label131;
        private TextBox textBox58;
        private Label label132;
        private TextBox textBox59;
        private Label label133;
        private TextBox textBox60;
        private TextBox textBox61;
        private Label label134;
        private TextBox textBox62;
        private TabPage tabPage14;
        private CheckBox checkBox22;
        private TextBox textBox63;
        private CheckBox checkBox23;
        private Label label135;
        private Label label136;
        private Label label137;
        private Label label138;
        private TextBox textBox64;
        private Label label139;
        private TextBox textBox65;
        private Label label140;
        private TextBox textBox66;
        private TextBox textBox67;
        private Label label141;
        private TextBox textBox68;
        private TabPage tabPage15;
        private Label label142;
        private TextBox textBox69;
        private Label label143;
        private Button button14;
        private TextBox textBox70;
        private PictureBox pictureBox15;
        private Label label144;
        private CheckBox chkRemember;
        private Button folderBrowser;
        private CheckBox chkUpdate;
        private TabPage expertTab;
        private TextBox textBox79;
        private Label label10;
        private Panel panel2;
        private TextBox settingsFileTxt;
        private Label label11;
        private CheckBox chkAutoRefresh;
        private LinkLabel resetLink;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from the
            // finalizer path. The base Form always runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Stores the main form and places this window 20 pixels right of and below it. For
        /// example, a main form at (100, 50) puts this one at (120, 70).
        /// </summary>
        public void SendMain(mainForm mymain)
        {
                main = mymain;
                this.Location = new Point(main.Location.X + 20, main.Location.Y + 20);
        }

 /// <summary>
 /// The form is hidden, not closed, so the instance and its settings object can be shown again. The
 /// main form is re-enabled, brought to the front and told to reload its settings, after Save and
 /// after Cancel alike.
 /// </summary>
 private void AdvancedOptions_Closing()
{
    this.Visible = false;
    main.Enabled = true;
    main.Activate();
    main.RefreshSettings();
}

    private System.Windows.Forms.TabPage ftpTab;
    }
}
