namespace SolviLixServer
{
    partial class AdvancedOptions
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.myBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.logBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.copyBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.ttFileTxt = new System.Windows.Forms.ToolTip(this.components);
            this.ttTempFolderTxt = new System.Windows.Forms.ToolTip(this.components);
            this.ttImportBtn = new System.Windows.Forms.ToolTip(this.components);
            this.ttFtpLog = new System.Windows.Forms.ToolTip(this.components);
            this.ttFtp1 = new System.Windows.Forms.ToolTip(this.components);
            this.ttFtp2 = new System.Windows.Forms.ToolTip(this.components);
            this.ttFtp3 = new System.Windows.Forms.ToolTip(this.components);
            this.ttFtp4 = new System.Windows.Forms.ToolTip(this.components);
            this.ttCopy = new System.Windows.Forms.ToolTip(this.components);
            this.saveBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.copyTab = new System.Windows.Forms.TabControl();
            this.transTab = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.fileTxt = new System.Windows.Forms.TextBox();
            this.btnStatBrowse = new System.Windows.Forms.Button();
            this.btnStatRead = new System.Windows.Forms.Button();
            this.textStatCrewXML = new System.Windows.Forms.TextBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label75 = new System.Windows.Forms.Label();
            this.comboVersion = new System.Windows.Forms.ComboBox();
            this.textBox75 = new System.Windows.Forms.TextBox();
            this.panelHttp = new System.Windows.Forms.Panel();
            this.chkHttpMode = new System.Windows.Forms.CheckBox();
            this.panelAltid = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.gametrackerTxt = new System.Windows.Forms.TextBox();
            this.textBox73 = new System.Windows.Forms.TextBox();
            this.sbTab = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox77 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ftpServerTxt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ftpPathTxt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ftpNameTxt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.usernameTxt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.passwordTxt = new System.Windows.Forms.TextBox();
            this.ftpTab = new System.Windows.Forms.TabPage();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.ftpTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ftpServer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ftpFolder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ftpFilename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ftpUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ftpPass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ftpPassive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ftpZZZ = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Clear = new System.Windows.Forms.DataGridViewButtonColumn();
            this.netTab = new System.Windows.Forms.TabPage();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox71 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.copyPathTxt = new System.Windows.Forms.TextBox();
            this.copybrowseBtn = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.copyNameTxt = new System.Windows.Forms.TextBox();
            this.expertTab = new System.Windows.Forms.TabPage();
            this.textBox79 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.resetLink = new System.Windows.Forms.LinkLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.settingsFileTxt = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tempChk = new System.Windows.Forms.CheckBox();
            this.tempFolderTxt = new System.Windows.Forms.TextBox();
            this.folderBrowser = new System.Windows.Forms.Button();
            this.logChk = new System.Windows.Forms.CheckBox();
            this.logFolderTxt = new System.Windows.Forms.TextBox();
            this.logBrowserBtn = new System.Windows.Forms.Button();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.btnSendLog = new System.Windows.Forms.Button();
            this.chkUpdate = new System.Windows.Forms.CheckBox();
            this.chkAutoRefresh = new System.Windows.Forms.CheckBox();
            this.chkRemember = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label43 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.panelLoad = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.lblPanelLoad = new System.Windows.Forms.Label();
            this.copyTab.SuspendLayout();
            this.transTab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panelHttp.SuspendLayout();
            this.panelAltid.SuspendLayout();
            this.sbTab.SuspendLayout();
            this.ftpTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.netTab.SuspendLayout();
            this.expertTab.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.panelLoad.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveBtn
            // 
            this.saveBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveBtn.Location = new System.Drawing.Point(376, 434);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(84, 28);
            this.saveBtn.TabIndex = 1;
            this.saveBtn.Text = "Save";
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(468, 434);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(84, 28);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // copyTab
            // 
            this.copyTab.Controls.Add(this.transTab);
            this.copyTab.Controls.Add(this.sbTab);
            this.copyTab.Controls.Add(this.ftpTab);
            this.copyTab.Controls.Add(this.netTab);
            this.copyTab.Controls.Add(this.expertTab);
            this.copyTab.Controls.Add(this.tabPage2);
            this.copyTab.Controls.Add(this.tabPage8);
            this.copyTab.Location = new System.Drawing.Point(8, 8);
            this.copyTab.Name = "copyTab";
            this.copyTab.SelectedIndex = 0;
            this.copyTab.Size = new System.Drawing.Size(544, 418);
            this.copyTab.TabIndex = 0;
            // 
            // transTab
            // 
            this.transTab.Controls.Add(this.panel1);
            this.transTab.Controls.Add(this.panel14);
            this.transTab.Controls.Add(this.panelHttp);
            this.transTab.Controls.Add(this.panelAltid);
            this.transTab.Location = new System.Drawing.Point(4, 24);
            this.transTab.Name = "transTab";
            this.transTab.Padding = new System.Windows.Forms.Padding(3);
            this.transTab.Size = new System.Drawing.Size(536, 390);
            this.transTab.TabIndex = 0;
            this.transTab.Text = "Transmission";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.fileTxt);
            this.panel1.Controls.Add(this.btnStatBrowse);
            this.panel1.Controls.Add(this.btnStatRead);
            this.panel1.Controls.Add(this.textStatCrewXML);
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(524, 118);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Live stats file to send:";
            // 
            // fileTxt
            // 
            this.fileTxt.Location = new System.Drawing.Point(6, 28);
            this.fileTxt.Name = "fileTxt";
            this.fileTxt.Size = new System.Drawing.Size(404, 21);
            this.fileTxt.TabIndex = 1;
            this.ttFileTxt.SetToolTip(this.fileTxt, "The live stats file (XML, HTML, XTG...) that your scoring software writes and Broadcastr sends.");
            // 
            // btnStatBrowse
            // 
            this.btnStatBrowse.Location = new System.Drawing.Point(416, 27);
            this.btnStatBrowse.Name = "btnStatBrowse";
            this.btnStatBrowse.Size = new System.Drawing.Size(100, 23);
            this.btnStatBrowse.TabIndex = 2;
            this.btnStatBrowse.Text = "Browse...";
            this.btnStatBrowse.UseVisualStyleBackColor = true;
            this.btnStatBrowse.Click += new System.EventHandler(this.btnStatBrowse_Click);
            // 
            // btnStatRead
            // 
            this.btnStatRead.Location = new System.Drawing.Point(6, 58);
            this.btnStatRead.Name = "btnStatRead";
            this.btnStatRead.Size = new System.Drawing.Size(160, 25);
            this.btnStatRead.TabIndex = 3;
            this.btnStatRead.Text = "Read from StatCrew";
            this.btnStatRead.UseVisualStyleBackColor = true;
            this.btnStatRead.Click += new System.EventHandler(this.btnStatRead_Click);
            this.ttImportBtn.SetToolTip(this.btnStatRead, "Reads the XML file location from the StatCrew Game Reports Live Setup.");
            // 
            // textStatCrewXML
            // 
            this.textStatCrewXML.BackColor = System.Drawing.SystemColors.Control;
            this.textStatCrewXML.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textStatCrewXML.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textStatCrewXML.Location = new System.Drawing.Point(176, 58);
            this.textStatCrewXML.Multiline = true;
            this.textStatCrewXML.Name = "textStatCrewXML";
            this.textStatCrewXML.ReadOnly = true;
            this.textStatCrewXML.Size = new System.Drawing.Size(340, 52);
            this.textStatCrewXML.TabIndex = 4;
            this.textStatCrewXML.TabStop = false;
            this.textStatCrewXML.Text = "StatCrew Legacy users can fill in the file from the StatCrew Live Setup instead of browsing for it. Select the sport and click 'Read settings'.";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.label75);
            this.panel14.Controls.Add(this.comboVersion);
            this.panel14.Controls.Add(this.textBox75);
            this.panel14.Location = new System.Drawing.Point(6, 130);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(524, 82);
            this.panel14.TabIndex = 1;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label75.Location = new System.Drawing.Point(3, 7);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(125, 16);
            this.label75.TabIndex = 0;
            this.label75.Text = "Scoring software:";
            // 
            // comboVersion
            // 
            this.comboVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVersion.FormattingEnabled = true;
            this.comboVersion.Items.AddRange(new object[] {
            "StatCrew Legacy",
            "Other"});
            this.comboVersion.Location = new System.Drawing.Point(150, 4);
            this.comboVersion.Name = "comboVersion";
            this.comboVersion.Size = new System.Drawing.Size(180, 23);
            this.comboVersion.TabIndex = 1;
            // 
            // textBox75
            // 
            this.textBox75.BackColor = System.Drawing.SystemColors.Control;
            this.textBox75.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox75.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox75.Location = new System.Drawing.Point(6, 34);
            this.textBox75.Multiline = true;
            this.textBox75.Name = "textBox75";
            this.textBox75.ReadOnly = true;
            this.textBox75.Size = new System.Drawing.Size(510, 42);
            this.textBox75.TabIndex = 2;
            this.textBox75.TabStop = false;
            this.textBox75.Text = "Choose StatCrew Legacy if you use the original StatCrew Game Reports software. Choose Other for StatCrew Sync, Next Gen or any other scoring program.";
            // 
            // panelHttp
            // 
            this.panelHttp.Controls.Add(this.chkHttpMode);
            this.panelHttp.Location = new System.Drawing.Point(6, 218);
            this.panelHttp.Name = "panelHttp";
            this.panelHttp.Size = new System.Drawing.Size(524, 32);
            this.panelHttp.TabIndex = 2;
            // 
            // chkHttpMode
            // 
            this.chkHttpMode.Location = new System.Drawing.Point(6, 6);
            this.chkHttpMode.Name = "chkHttpMode";
            this.chkHttpMode.Size = new System.Drawing.Size(510, 20);
            this.chkHttpMode.TabIndex = 0;
            this.chkHttpMode.Text = "HTTP Post mode (send stats through the web service instead of FTP)";
            this.chkHttpMode.UseVisualStyleBackColor = true;
            // 
            // panelAltid
            // 
            this.panelAltid.Controls.Add(this.label17);
            this.panelAltid.Controls.Add(this.gametrackerTxt);
            this.panelAltid.Controls.Add(this.textBox73);
            this.panelAltid.Location = new System.Drawing.Point(6, 256);
            this.panelAltid.Name = "panelAltid";
            this.panelAltid.Size = new System.Drawing.Size(524, 82);
            this.panelAltid.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(3, 7);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(137, 16);
            this.label17.TabIndex = 0;
            this.label17.Text = "GameTracker / ID:";
            // 
            // gametrackerTxt
            // 
            this.gametrackerTxt.Location = new System.Drawing.Point(150, 4);
            this.gametrackerTxt.Name = "gametrackerTxt";
            this.gametrackerTxt.Size = new System.Drawing.Size(180, 21);
            this.gametrackerTxt.TabIndex = 1;
            // 
            // textBox73
            // 
            this.textBox73.BackColor = System.Drawing.SystemColors.Control;
            this.textBox73.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox73.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox73.Location = new System.Drawing.Point(6, 34);
            this.textBox73.Multiline = true;
            this.textBox73.Name = "textBox73";
            this.textBox73.ReadOnly = true;
            this.textBox73.Size = new System.Drawing.Size(510, 42);
            this.textBox73.TabIndex = 2;
            this.textBox73.TabStop = false;
            // 
            // sbTab
            // 
            this.sbTab.Controls.Add(this.label9);
            this.sbTab.Controls.Add(this.textBox77);
            this.sbTab.Controls.Add(this.label6);
            this.sbTab.Controls.Add(this.ftpServerTxt);
            this.sbTab.Controls.Add(this.label7);
            this.sbTab.Controls.Add(this.ftpPathTxt);
            this.sbTab.Controls.Add(this.label3);
            this.sbTab.Controls.Add(this.ftpNameTxt);
            this.sbTab.Controls.Add(this.label4);
            this.sbTab.Controls.Add(this.usernameTxt);
            this.sbTab.Controls.Add(this.label5);
            this.sbTab.Controls.Add(this.passwordTxt);
            this.sbTab.Location = new System.Drawing.Point(4, 24);
            this.sbTab.Name = "sbTab";
            this.sbTab.Padding = new System.Windows.Forms.Padding(3);
            this.sbTab.Size = new System.Drawing.Size(536, 390);
            this.sbTab.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(8, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 16);
            this.label9.TabIndex = 0;
            // 
            // textBox77
            // 
            this.textBox77.BackColor = System.Drawing.SystemColors.Control;
            this.textBox77.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox77.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox77.Location = new System.Drawing.Point(11, 34);
            this.textBox77.Multiline = true;
            this.textBox77.Name = "textBox77";
            this.textBox77.ReadOnly = true;
            this.textBox77.Size = new System.Drawing.Size(510, 34);
            this.textBox77.TabIndex = 1;
            this.textBox77.TabStop = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 18);
            this.label6.TabIndex = 2;
            // 
            // ftpServerTxt
            // 
            this.ftpServerTxt.Location = new System.Drawing.Point(215, 77);
            this.ftpServerTxt.Name = "ftpServerTxt";
            this.ftpServerTxt.Size = new System.Drawing.Size(306, 21);
            this.ftpServerTxt.TabIndex = 3;
            this.ttFtp1.SetToolTip(this.ftpServerTxt, "Host name of the cloud FTP server, without ftp://");
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 110);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(200, 18);
            this.label7.TabIndex = 4;
            this.label7.Text = "Folder on the server:";
            // 
            // ftpPathTxt
            // 
            this.ftpPathTxt.Location = new System.Drawing.Point(215, 107);
            this.ftpPathTxt.Name = "ftpPathTxt";
            this.ftpPathTxt.Size = new System.Drawing.Size(306, 21);
            this.ftpPathTxt.TabIndex = 5;
            this.ttFtp2.SetToolTip(this.ftpPathTxt, "Folder the stats file is uploaded to. Leave empty for the login folder.");
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 18);
            this.label3.TabIndex = 6;
            this.label3.Text = "Name for the file on the server:";
            // 
            // ftpNameTxt
            // 
            this.ftpNameTxt.Location = new System.Drawing.Point(215, 137);
            this.ftpNameTxt.Name = "ftpNameTxt";
            this.ftpNameTxt.Size = new System.Drawing.Size(306, 21);
            this.ftpNameTxt.TabIndex = 7;
            this.ttFtp3.SetToolTip(this.ftpNameTxt, "File name the stats file is stored under on the server.");
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 18);
            this.label4.TabIndex = 8;
            this.label4.Text = "Username:";
            // 
            // usernameTxt
            // 
            this.usernameTxt.Location = new System.Drawing.Point(215, 167);
            this.usernameTxt.Name = "usernameTxt";
            this.usernameTxt.Size = new System.Drawing.Size(200, 21);
            this.usernameTxt.TabIndex = 9;
            this.ttFtp4.SetToolTip(this.usernameTxt, "FTP login for the cloud server.");
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 18);
            this.label5.TabIndex = 10;
            this.label5.Text = "Password:";
            // 
            // passwordTxt
            // 
            this.passwordTxt.Location = new System.Drawing.Point(215, 197);
            this.passwordTxt.Name = "passwordTxt";
            this.passwordTxt.PasswordChar = '*';
            this.passwordTxt.Size = new System.Drawing.Size(200, 21);
            this.passwordTxt.TabIndex = 11;
            // 
            // ftpTab
            // 
            this.ftpTab.Controls.Add(this.dataGrid);
            this.ftpTab.Location = new System.Drawing.Point(4, 24);
            this.ftpTab.Name = "ftpTab";
            this.ftpTab.Padding = new System.Windows.Forms.Padding(3);
            this.ftpTab.Size = new System.Drawing.Size(536, 390);
            this.ftpTab.TabIndex = 2;
            this.ftpTab.Text = "FTP Destinations";
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToResizeRows = false;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ftpTitle,
            this.ftpServer,
            this.ftpFolder,
            this.ftpFilename,
            this.ftpUser,
            this.ftpPass,
            this.ftpPassive,
            this.ftpZZZ,
            this.Clear});
            this.dataGrid.Location = new System.Drawing.Point(6, 6);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.Size = new System.Drawing.Size(524, 378);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellContentClick);
            // 
            // ftpTitle
            // 
            this.ftpTitle.HeaderText = "Title";
            this.ftpTitle.Name = "ftpTitle";
            this.ftpTitle.ToolTipText = "Name shown in the main window's destination list";
            this.ftpTitle.Width = 70;
            // 
            // ftpServer
            // 
            this.ftpServer.HeaderText = "Server";
            this.ftpServer.Name = "ftpServer";
            this.ftpServer.Width = 80;
            // 
            // ftpFolder
            // 
            this.ftpFolder.HeaderText = "Folder";
            this.ftpFolder.Name = "ftpFolder";
            this.ftpFolder.Width = 60;
            // 
            // ftpFilename
            // 
            this.ftpFilename.HeaderText = "File name";
            this.ftpFilename.Name = "ftpFilename";
            this.ftpFilename.Width = 60;
            // 
            // ftpUser
            // 
            this.ftpUser.HeaderText = "Username";
            this.ftpUser.Name = "ftpUser";
            this.ftpUser.Width = 60;
            // 
            // ftpPass
            // 
            this.ftpPass.HeaderText = "Password";
            this.ftpPass.Name = "ftpPass";
            this.ftpPass.Width = 55;
            // 
            // ftpPassive
            // 
            this.ftpPassive.HeaderText = "Passive";
            this.ftpPassive.Name = "ftpPassive";
            this.ftpPassive.ToolTipText = "Use passive FTP";
            this.ftpPassive.Width = 50;
            // 
            // ftpZZZ
            // 
            this.ftpZZZ.HeaderText = "ZZZ";
            this.ftpZZZ.Name = "ftpZZZ";
            this.ftpZZZ.ToolTipText = "Post-game sweep";
            this.ftpZZZ.Width = 35;
            // 
            // Clear
            // 
            this.Clear.HeaderText = "";
            this.Clear.Name = "Clear";
            this.Clear.Text = "Clear";
            this.Clear.ToolTipText = "Empty this destination";
            this.Clear.UseColumnTextForButtonValue = true;
            this.Clear.Width = 45;
            // 
            // netTab
            // 
            this.netTab.Controls.Add(this.label31);
            this.netTab.Controls.Add(this.textBox71);
            this.netTab.Controls.Add(this.label32);
            this.netTab.Controls.Add(this.copyPathTxt);
            this.netTab.Controls.Add(this.copybrowseBtn);
            this.netTab.Controls.Add(this.label33);
            this.netTab.Controls.Add(this.copyNameTxt);
            this.netTab.Location = new System.Drawing.Point(4, 24);
            this.netTab.Name = "netTab";
            this.netTab.Padding = new System.Windows.Forms.Padding(3);
            this.netTab.Size = new System.Drawing.Size(536, 390);
            this.netTab.TabIndex = 3;
            this.netTab.Text = "Local/Network Copy";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(8, 10);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(140, 16);
            this.label31.TabIndex = 0;
            this.label31.Text = "Local/Network Copy";
            // 
            // textBox71
            // 
            this.textBox71.BackColor = System.Drawing.SystemColors.Control;
            this.textBox71.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox71.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox71.Location = new System.Drawing.Point(11, 34);
            this.textBox71.Multiline = true;
            this.textBox71.Name = "textBox71";
            this.textBox71.ReadOnly = true;
            this.textBox71.Size = new System.Drawing.Size(510, 48);
            this.textBox71.TabIndex = 1;
            this.textBox71.TabStop = false;
            this.textBox71.Text = "The stats file can also be copied to folders on this computer or the network, for example for a scoreboard. Separate several folders with a semicolon (;). Turn the copy on in the main window's list of destinations.";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 94);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(110, 15);
            this.label32.TabIndex = 2;
            this.label32.Text = "Copy to folder(s):";
            // 
            // copyPathTxt
            // 
            this.copyPathTxt.Location = new System.Drawing.Point(11, 114);
            this.copyPathTxt.Name = "copyPathTxt";
            this.copyPathTxt.Size = new System.Drawing.Size(400, 21);
            this.copyPathTxt.TabIndex = 3;
            this.ttCopy.SetToolTip(this.copyPathTxt, "Folders to copy the stats file to, separated by ;");
            // 
            // copybrowseBtn
            // 
            this.copybrowseBtn.Location = new System.Drawing.Point(417, 113);
            this.copybrowseBtn.Name = "copybrowseBtn";
            this.copybrowseBtn.Size = new System.Drawing.Size(104, 23);
            this.copybrowseBtn.TabIndex = 4;
            this.copybrowseBtn.Text = "Add folder...";
            this.copybrowseBtn.UseVisualStyleBackColor = true;
            this.copybrowseBtn.Click += new System.EventHandler(this.copybrowseBtn_Click);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 148);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(145, 15);
            this.label33.TabIndex = 5;
            this.label33.Text = "File name for the copy:";
            // 
            // copyNameTxt
            // 
            this.copyNameTxt.Location = new System.Drawing.Point(11, 168);
            this.copyNameTxt.Name = "copyNameTxt";
            this.copyNameTxt.Size = new System.Drawing.Size(250, 21);
            this.copyNameTxt.TabIndex = 6;
            // 
            // expertTab
            // 
            this.expertTab.Controls.Add(this.textBox79);
            this.expertTab.Controls.Add(this.label8);
            this.expertTab.Controls.Add(this.txtUrl);
            this.expertTab.Controls.Add(this.resetLink);
            this.expertTab.Controls.Add(this.label11);
            this.expertTab.Controls.Add(this.settingsFileTxt);
            this.expertTab.Controls.Add(this.label10);
            this.expertTab.Controls.Add(this.panel2);
            this.expertTab.Controls.Add(this.chkUpdate);
            this.expertTab.Controls.Add(this.chkAutoRefresh);
            this.expertTab.Controls.Add(this.chkRemember);
            this.expertTab.Location = new System.Drawing.Point(4, 24);
            this.expertTab.Name = "expertTab";
            this.expertTab.Padding = new System.Windows.Forms.Padding(3);
            this.expertTab.Size = new System.Drawing.Size(536, 390);
            this.expertTab.TabIndex = 4;
            this.expertTab.Text = "Expert";
            // 
            // textBox79
            // 
            this.textBox79.BackColor = System.Drawing.SystemColors.Control;
            this.textBox79.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox79.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox79.Location = new System.Drawing.Point(11, 8);
            this.textBox79.Multiline = true;
            this.textBox79.Name = "textBox79";
            this.textBox79.ReadOnly = true;
            this.textBox79.Size = new System.Drawing.Size(510, 32);
            this.textBox79.TabIndex = 0;
            this.textBox79.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(127, 15);
            this.label8.TabIndex = 1;
            this.label8.Text = "Web service address:";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(11, 64);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(390, 21);
            this.txtUrl.TabIndex = 2;
            // 
            // resetLink
            // 
            this.resetLink.AutoSize = true;
            this.resetLink.Location = new System.Drawing.Point(409, 67);
            this.resetLink.Name = "resetLink";
            this.resetLink.Size = new System.Drawing.Size(98, 15);
            this.resetLink.TabIndex = 3;
            this.resetLink.TabStop = true;
            this.resetLink.Text = "Reset to default";
            this.resetLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.resetLink_LinkClicked);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 94);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 15);
            this.label11.TabIndex = 4;
            this.label11.Text = "Settings file:";
            // 
            // settingsFileTxt
            // 
            this.settingsFileTxt.Location = new System.Drawing.Point(11, 112);
            this.settingsFileTxt.Name = "settingsFileTxt";
            this.settingsFileTxt.ReadOnly = true;
            this.settingsFileTxt.Size = new System.Drawing.Size(510, 21);
            this.settingsFileTxt.TabIndex = 5;
            this.settingsFileTxt.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(8, 142);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(170, 16);
            this.label10.TabIndex = 6;
            this.label10.Text = "Temporary folder and log";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tempChk);
            this.panel2.Controls.Add(this.tempFolderTxt);
            this.panel2.Controls.Add(this.folderBrowser);
            this.panel2.Controls.Add(this.logChk);
            this.panel2.Controls.Add(this.logFolderTxt);
            this.panel2.Controls.Add(this.logBrowserBtn);
            this.panel2.Controls.Add(this.btnClearLog);
            this.panel2.Controls.Add(this.btnSendLog);
            this.panel2.Location = new System.Drawing.Point(8, 162);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(518, 146);
            this.panel2.TabIndex = 7;
            // 
            // tempChk
            // 
            this.tempChk.Location = new System.Drawing.Point(6, 5);
            this.tempChk.Name = "tempChk";
            this.tempChk.Size = new System.Drawing.Size(400, 20);
            this.tempChk.TabIndex = 0;
            this.tempChk.Text = "Use my own temporary folder:";
            this.tempChk.UseVisualStyleBackColor = true;
            this.tempChk.CheckedChanged += new System.EventHandler(this.tempChk_CheckedChanged);
            // 
            // tempFolderTxt
            // 
            this.tempFolderTxt.Location = new System.Drawing.Point(24, 28);
            this.tempFolderTxt.Name = "tempFolderTxt";
            this.tempFolderTxt.Size = new System.Drawing.Size(380, 21);
            this.tempFolderTxt.TabIndex = 1;
            this.ttTempFolderTxt.SetToolTip(this.tempFolderTxt, "Working copies of the stats file are written here instead of the default temporary folder.");
            // 
            // folderBrowser
            // 
            this.folderBrowser.Location = new System.Drawing.Point(410, 27);
            this.folderBrowser.Name = "folderBrowser";
            this.folderBrowser.Size = new System.Drawing.Size(100, 23);
            this.folderBrowser.TabIndex = 2;
            this.folderBrowser.Text = "Browse...";
            this.folderBrowser.UseVisualStyleBackColor = true;
            this.folderBrowser.Click += new System.EventHandler(this.folderBrowser_Click);
            // 
            // logChk
            // 
            this.logChk.Location = new System.Drawing.Point(6, 57);
            this.logChk.Name = "logChk";
            this.logChk.Size = new System.Drawing.Size(400, 20);
            this.logChk.TabIndex = 3;
            this.logChk.Text = "Write an FTP log file:";
            this.logChk.UseVisualStyleBackColor = true;
            this.logChk.CheckedChanged += new System.EventHandler(this.logChk_CheckedChanged);
            // 
            // logFolderTxt
            // 
            this.logFolderTxt.Enabled = false;
            this.logFolderTxt.Location = new System.Drawing.Point(24, 80);
            this.logFolderTxt.Name = "logFolderTxt";
            this.logFolderTxt.Size = new System.Drawing.Size(380, 21);
            this.logFolderTxt.TabIndex = 4;
            this.ttFtpLog.SetToolTip(this.logFolderTxt, "Full path of the FTP log file.");
            // 
            // logBrowserBtn
            // 
            this.logBrowserBtn.Enabled = false;
            this.logBrowserBtn.Location = new System.Drawing.Point(410, 79);
            this.logBrowserBtn.Name = "logBrowserBtn";
            this.logBrowserBtn.Size = new System.Drawing.Size(100, 23);
            this.logBrowserBtn.TabIndex = 5;
            this.logBrowserBtn.Text = "Browse...";
            this.logBrowserBtn.UseVisualStyleBackColor = true;
            this.logBrowserBtn.Click += new System.EventHandler(this.logBrowserBtn_Click);
            // 
            // btnClearLog
            // 
            this.btnClearLog.Location = new System.Drawing.Point(24, 110);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(130, 25);
            this.btnClearLog.TabIndex = 6;
            this.btnClearLog.Text = "Clear log file";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // btnSendLog
            // 
            this.btnSendLog.Location = new System.Drawing.Point(160, 110);
            this.btnSendLog.Name = "btnSendLog";
            this.btnSendLog.Size = new System.Drawing.Size(160, 25);
            this.btnSendLog.TabIndex = 7;
            this.btnSendLog.Text = "Send log to support";
            this.btnSendLog.UseVisualStyleBackColor = true;
            this.btnSendLog.Click += new System.EventHandler(this.btnSendLog_Click);
            // 
            // chkUpdate
            // 
            this.chkUpdate.Location = new System.Drawing.Point(11, 316);
            this.chkUpdate.Name = "chkUpdate";
            this.chkUpdate.Size = new System.Drawing.Size(510, 20);
            this.chkUpdate.TabIndex = 8;
            this.chkUpdate.Text = "Check for updates at start-up";
            this.chkUpdate.UseVisualStyleBackColor = true;
            // 
            // chkAutoRefresh
            // 
            this.chkAutoRefresh.Location = new System.Drawing.Point(11, 339);
            this.chkAutoRefresh.Name = "chkAutoRefresh";
            this.chkAutoRefresh.Size = new System.Drawing.Size(510, 20);
            this.chkAutoRefresh.TabIndex = 9;
            this.chkAutoRefresh.Text = "Reload the event settings from the server every few minutes";
            this.chkAutoRefresh.UseVisualStyleBackColor = true;
            // 
            // chkRemember
            // 
            this.chkRemember.Location = new System.Drawing.Point(11, 362);
            this.chkRemember.Name = "chkRemember";
            this.chkRemember.Size = new System.Drawing.Size(510, 20);
            this.chkRemember.TabIndex = 10;
            this.chkRemember.Text = "Remember my login";
            this.chkRemember.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label43);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(536, 390);
            this.tabPage2.TabIndex = 5;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(8, 10);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(300, 18);
            this.label43.TabIndex = 0;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.label93);
            this.tabPage8.Controls.Add(this.label94);
            this.tabPage8.Controls.Add(this.label98);
            this.tabPage8.Controls.Add(this.label99);
            this.tabPage8.Location = new System.Drawing.Point(4, 24);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(536, 390);
            this.tabPage8.TabIndex = 6;
            // 
            // label93
            // 
            this.label93.Location = new System.Drawing.Point(8, 10);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(300, 18);
            this.label93.TabIndex = 0;
            // 
            // label94
            // 
            this.label94.Location = new System.Drawing.Point(8, 40);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(300, 18);
            this.label94.TabIndex = 1;
            // 
            // label98
            // 
            this.label98.Location = new System.Drawing.Point(8, 70);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(300, 18);
            this.label98.TabIndex = 2;
            // 
            // label99
            // 
            this.label99.Location = new System.Drawing.Point(8, 100);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(300, 18);
            this.label99.TabIndex = 3;
            // 
            // panelLoad
            // 
            this.panelLoad.BackColor = System.Drawing.Color.MidnightBlue;
            this.panelLoad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelLoad.Controls.Add(this.label34);
            this.panelLoad.Controls.Add(this.lblPanelLoad);
            this.panelLoad.Location = new System.Drawing.Point(152, 170);
            this.panelLoad.Name = "panelLoad";
            this.panelLoad.Size = new System.Drawing.Size(255, 116);
            this.panelLoad.TabIndex = 3;
            this.panelLoad.Visible = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label34.Location = new System.Drawing.Point(88, 71);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(80, 15);
            this.label34.TabIndex = 1;
            this.label34.Text = "Please wait...";
            // 
            // lblPanelLoad
            // 
            this.lblPanelLoad.AutoSize = true;
            this.lblPanelLoad.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPanelLoad.ForeColor = System.Drawing.Color.White;
            this.lblPanelLoad.Location = new System.Drawing.Point(29, 16);
            this.lblPanelLoad.MaximumSize = new System.Drawing.Size(195, 150);
            this.lblPanelLoad.MinimumSize = new System.Drawing.Size(195, 15);
            this.lblPanelLoad.Name = "lblPanelLoad";
            this.lblPanelLoad.Size = new System.Drawing.Size(195, 15);
            this.lblPanelLoad.TabIndex = 0;
            this.lblPanelLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AdvancedOptions
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(560, 472);
            this.Controls.Add(this.panelLoad);
            this.Controls.Add(this.copyTab);
            this.Controls.Add(this.saveBtn);
            this.Controls.Add(this.cancelBtn);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Advanced Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdvancedOptions_FormClosing);
            this.copyTab.ResumeLayout(false);
            this.transTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panelHttp.ResumeLayout(false);
            this.panelAltid.ResumeLayout(false);
            this.panelAltid.PerformLayout();
            this.sbTab.ResumeLayout(false);
            this.sbTab.PerformLayout();
            this.ftpTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.netTab.ResumeLayout(false);
            this.netTab.PerformLayout();
            this.expertTab.ResumeLayout(false);
            this.expertTab.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.panelLoad.ResumeLayout(false);
            this.panelLoad.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
