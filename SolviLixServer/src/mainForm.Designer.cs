namespace SolviLixServer
{
    partial class mainForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.monitorTxt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.startBtn = new System.Windows.Forms.Button();
            this.advancedBtn = new System.Windows.Forms.Button();
            this.btnWeb = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuitemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemStart = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemStop = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCurrentEvent = new System.Windows.Forms.TextBox();
            this.ttLoad = new System.Windows.Forms.ToolTip(this.components);
            this.ttStatus = new System.Windows.Forms.ToolTip(this.components);
            this.ttConfigure = new System.Windows.Forms.ToolTip(this.components);
            this.ttWrap = new System.Windows.Forms.ToolTip(this.components);
            this.ttSend = new System.Windows.Forms.ToolTip(this.components);
            this.broadcastrLogo = new System.Windows.Forms.PictureBox();
            this.lblTransmit = new System.Windows.Forms.Label();
            this.listXmit = new System.Windows.Forms.CheckedListBox();
            this.piclight1 = new System.Windows.Forms.PictureBox();
            this.piclight2 = new System.Windows.Forms.PictureBox();
            this.piclight3 = new System.Windows.Forms.PictureBox();
            this.piclight4 = new System.Windows.Forms.PictureBox();
            this.piclight8 = new System.Windows.Forms.PictureBox();
            this.lblLight1 = new System.Windows.Forms.Label();
            this.lblLight2 = new System.Windows.Forms.Label();
            this.lblLight3 = new System.Windows.Forms.Label();
            this.lblLight4 = new System.Windows.Forms.Label();
            this.lblLight8 = new System.Windows.Forms.Label();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnConfigCrew = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.controlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startTransmitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopTransmitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadNewEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadCurrentEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.httpModeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureStatCrewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wrapUpEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showStatsFeedInBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transmitErrorLogToSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToStatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.broadcastrUserGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblTransmitInst = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.helpStatus = new System.Windows.Forms.PictureBox();
            this.helpSend = new System.Windows.Forms.PictureBox();
            this.lblLight5 = new System.Windows.Forms.Label();
            this.piclight5 = new System.Windows.Forms.PictureBox();
            this.piclight6 = new System.Windows.Forms.PictureBox();
            this.lblLight6 = new System.Windows.Forms.Label();
            this.piclight7 = new System.Windows.Forms.PictureBox();
            this.lblLight7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panelLoad = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.lblPanelLoad = new System.Windows.Forms.Label();
            this.confLogo = new System.Windows.Forms.PictureBox();
            this.picBLogo = new System.Windows.Forms.PictureBox();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.panelDestinations = new System.Windows.Forms.Panel();
            this.panelLog = new System.Windows.Forms.Panel();
            this.lblHttpMode = new System.Windows.Forms.Label();
            this.menuIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.broadcastrLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight8)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helpStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight7)).BeginInit();
            this.panelLoad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.confLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBLogo)).BeginInit();
            this.panelStatus.SuspendLayout();
            this.panelDestinations.SuspendLayout();
            this.panelLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // monitorTxt
            // 
            this.monitorTxt.BackColor = System.Drawing.Color.White;
            this.monitorTxt.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitorTxt.Location = new System.Drawing.Point(6, 22);
            this.monitorTxt.Multiline = true;
            this.monitorTxt.Name = "monitorTxt";
            this.monitorTxt.ReadOnly = true;
            this.monitorTxt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.monitorTxt.Size = new System.Drawing.Size(511, 86);
            this.monitorTxt.TabIndex = 11;
            this.monitorTxt.Text = "Waiting for transmit to start...";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(202, 21);
            this.label2.TabIndex = 20;
            this.label2.Text = "Stats Destination Status:";
            // 
            // startBtn
            // 
            this.startBtn.BackColor = System.Drawing.Color.ForestGreen;
            this.startBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.startBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.startBtn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startBtn.ForeColor = System.Drawing.Color.White;
            this.startBtn.Location = new System.Drawing.Point(327, 153);
            this.startBtn.Margin = new System.Windows.Forms.Padding(0);
            this.startBtn.Name = "startBtn";
            this.startBtn.Size = new System.Drawing.Size(200, 30);
            this.startBtn.TabIndex = 13;
            this.startBtn.Text = "Start Transmitting";
            this.startBtn.UseVisualStyleBackColor = false;
            this.startBtn.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.startBtn.Click += new System.EventHandler(this.startStop_Click);
            this.startBtn.MouseHover += new System.EventHandler(this.btnMouseHover);
            // 
            // advancedBtn
            // 
            this.advancedBtn.BackColor = System.Drawing.Color.Black;
            this.advancedBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.advancedBtn.FlatAppearance.BorderSize = 0;
            this.advancedBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advancedBtn.ForeColor = System.Drawing.Color.White;
            this.advancedBtn.Location = new System.Drawing.Point(12, 222);
            this.advancedBtn.Name = "advancedBtn";
            this.advancedBtn.Size = new System.Drawing.Size(200, 30);
            this.advancedBtn.TabIndex = 10;
            this.advancedBtn.Tag = "transTab";
            this.advancedBtn.Text = "Advanced Settings";
            this.advancedBtn.UseVisualStyleBackColor = false;
            this.advancedBtn.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.advancedBtn.Click += new System.EventHandler(this.advancedBtn_Click);
            this.advancedBtn.MouseHover += new System.EventHandler(this.btnMouseHover);
            // 
            // btnWeb
            // 
            this.btnWeb.BackColor = System.Drawing.Color.DarkBlue;
            this.btnWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWeb.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnWeb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btnWeb.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWeb.ForeColor = System.Drawing.Color.White;
            this.btnWeb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWeb.Location = new System.Drawing.Point(12, 153);
            this.btnWeb.Margin = new System.Windows.Forms.Padding(0);
            this.btnWeb.Name = "btnWeb";
            this.btnWeb.Size = new System.Drawing.Size(200, 30);
            this.btnWeb.TabIndex = 23;
            this.btnWeb.Text = "Load new event";
            this.btnWeb.UseVisualStyleBackColor = false;
            this.btnWeb.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnWeb.Click += new System.EventHandler(this.btnWeb_Click);
            this.btnWeb.MouseHover += new System.EventHandler(this.btnMouseHover);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.menuIcon;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Broadcastr";
            this.notifyIcon1.Visible = true;
            // 
            // menuIcon
            // 
            this.menuIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitemRestore,
            this.menuitemStart,
            this.menuitemStop,
            this.menuitemExit});
            this.menuIcon.Name = "menuIcon";
            this.menuIcon.Size = new System.Drawing.Size(174, 92);
            // 
            // menuitemRestore
            // 
            this.menuitemRestore.Enabled = false;
            this.menuitemRestore.Name = "menuitemRestore";
            this.menuitemRestore.Size = new System.Drawing.Size(173, 22);
            this.menuitemRestore.Text = "Bring App To Front";
            this.menuitemRestore.Click += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // menuitemStart
            // 
            this.menuitemStart.Name = "menuitemStart";
            this.menuitemStart.Size = new System.Drawing.Size(173, 22);
            this.menuitemStart.Text = "Start Transmitting";
            this.menuitemStart.Click += new System.EventHandler(this.startBtn_Click);
            // 
            // menuitemStop
            // 
            this.menuitemStop.Enabled = false;
            this.menuitemStop.Name = "menuitemStop";
            this.menuitemStop.Size = new System.Drawing.Size(173, 22);
            this.menuitemStop.Text = "Stop Transmitting";
            this.menuitemStop.Click += new System.EventHandler(this.stopBtn_Click);
            // 
            // menuitemExit
            // 
            this.menuitemExit.Name = "menuitemExit";
            this.menuitemExit.Size = new System.Drawing.Size(173, 22);
            this.menuitemExit.Text = "Exit App";
            this.menuitemExit.Click += new System.EventHandler(this.menuitemExit_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(519, 25);
            this.label1.TabIndex = 27;
            this.label1.Text = "Currently Loaded Event:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCurrentEvent
            // 
            this.txtCurrentEvent.BackColor = System.Drawing.Color.White;
            this.txtCurrentEvent.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtCurrentEvent.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentEvent.Location = new System.Drawing.Point(12, 109);
            this.txtCurrentEvent.Multiline = true;
            this.txtCurrentEvent.Name = "txtCurrentEvent";
            this.txtCurrentEvent.ReadOnly = true;
            this.txtCurrentEvent.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtCurrentEvent.Size = new System.Drawing.Size(515, 41);
            this.txtCurrentEvent.TabIndex = 28;
            this.txtCurrentEvent.Text = "No event currently loaded... \r\nLoad an event or enter settings manually";
            this.txtCurrentEvent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ttLoad
            // 
            this.ttLoad.AutomaticDelay = 200;
            this.ttLoad.AutoPopDelay = 10000;
            this.ttLoad.InitialDelay = 200;
            this.ttLoad.IsBalloon = true;
            this.ttLoad.ReshowDelay = 40;
            this.ttLoad.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttLoad.ToolTipTitle = "Load an event";
            // 
            // ttStatus
            // 
            this.ttStatus.AutomaticDelay = 200;
            this.ttStatus.AutoPopDelay = 10000;
            this.ttStatus.InitialDelay = 200;
            this.ttStatus.IsBalloon = true;
            this.ttStatus.ReshowDelay = 40;
            this.ttStatus.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttStatus.ToolTipTitle = "Network Status and Transmission Log";
            // 
            // ttConfigure
            // 
            this.ttConfigure.AutomaticDelay = 200;
            this.ttConfigure.AutoPopDelay = 10000;
            this.ttConfigure.InitialDelay = 200;
            this.ttConfigure.IsBalloon = true;
            this.ttConfigure.ReshowDelay = 40;
            this.ttConfigure.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttConfigure.ToolTipTitle = "Configure StatCrew Legacy";
            // 
            // ttWrap
            // 
            this.ttWrap.AutomaticDelay = 200;
            this.ttWrap.AutoPopDelay = 10000;
            this.ttWrap.InitialDelay = 200;
            this.ttWrap.IsBalloon = true;
            this.ttWrap.ReshowDelay = 40;
            this.ttWrap.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttWrap.ToolTipTitle = "Wrap up Event";
            // 
            // ttSend
            // 
            this.ttSend.AutomaticDelay = 200;
            this.ttSend.AutoPopDelay = 10000;
            this.ttSend.InitialDelay = 200;
            this.ttSend.IsBalloon = true;
            this.ttSend.ReshowDelay = 40;
            this.ttSend.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttSend.ToolTipTitle = "Send Stats Destinations";
            // 
            // broadcastrLogo
            // 
            this.broadcastrLogo.Image = ((System.Drawing.Image)(resources.GetObject("broadcastrLogo.Image")));
            this.broadcastrLogo.InitialImage = ((System.Drawing.Image)(resources.GetObject("broadcastrLogo.InitialImage")));
            this.broadcastrLogo.Location = new System.Drawing.Point(27, 32);
            this.broadcastrLogo.Name = "broadcastrLogo";
            this.broadcastrLogo.Size = new System.Drawing.Size(415, 50);
            this.broadcastrLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.broadcastrLogo.TabIndex = 53;
            this.broadcastrLogo.TabStop = false;
            // 
            // lblTransmit
            // 
            this.lblTransmit.AutoSize = true;
            this.lblTransmit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransmit.Location = new System.Drawing.Point(2, 4);
            this.lblTransmit.Name = "lblTransmit";
            this.lblTransmit.Size = new System.Drawing.Size(285, 19);
            this.lblTransmit.TabIndex = 57;
            this.lblTransmit.Text = "Transmit stats to these destinations:";
            // 
            // listXmit
            // 
            this.listXmit.BackColor = System.Drawing.Color.White;
            this.listXmit.CheckOnClick = true;
            this.listXmit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listXmit.FormattingEnabled = true;
            this.listXmit.Items.AddRange(new object[] {
            "Cloud"});
            this.listXmit.Location = new System.Drawing.Point(2, 40);
            this.listXmit.Name = "listXmit";
            this.listXmit.Size = new System.Drawing.Size(280, 140);
            this.listXmit.TabIndex = 61;
            this.listXmit.ThreeDCheckBoxes = true;
            this.listXmit.SelectedIndexChanged += new System.EventHandler(this.listXmit_SelectedIndexChanged);
            // 
            // piclight1
            // 
            this.piclight1.Image = ((System.Drawing.Image)(resources.GetObject("piclight1.Image")));
            this.piclight1.Location = new System.Drawing.Point(15, 37);
            this.piclight1.Name = "piclight1";
            this.piclight1.Size = new System.Drawing.Size(20, 21);
            this.piclight1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.piclight1.TabIndex = 62;
            this.piclight1.TabStop = false;
            // 
            // piclight2
            // 
            this.piclight2.Image = ((System.Drawing.Image)(resources.GetObject("piclight2.Image")));
            this.piclight2.Location = new System.Drawing.Point(15, 60);
            this.piclight2.Name = "piclight2";
            this.piclight2.Size = new System.Drawing.Size(20, 21);
            this.piclight2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.piclight2.TabIndex = 63;
            this.piclight2.TabStop = false;
            // 
            // piclight3
            // 
            this.piclight3.Image = ((System.Drawing.Image)(resources.GetObject("piclight3.Image")));
            this.piclight3.Location = new System.Drawing.Point(15, 83);
            this.piclight3.Name = "piclight3";
            this.piclight3.Size = new System.Drawing.Size(20, 21);
            this.piclight3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.piclight3.TabIndex = 64;
            this.piclight3.TabStop = false;
            // 
            // piclight4
            // 
            this.piclight4.Image = ((System.Drawing.Image)(resources.GetObject("piclight4.Image")));
            this.piclight4.Location = new System.Drawing.Point(15, 106);
            this.piclight4.Name = "piclight4";
            this.piclight4.Size = new System.Drawing.Size(20, 21);
            this.piclight4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.piclight4.TabIndex = 65;
            this.piclight4.TabStop = false;
            // 
            // piclight8
            // 
            this.piclight8.Image = ((System.Drawing.Image)(resources.GetObject("piclight8.Image")));
            this.piclight8.Location = new System.Drawing.Point(15, 199);
            this.piclight8.Name = "piclight8";
            this.piclight8.Size = new System.Drawing.Size(20, 21);
            this.piclight8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.piclight8.TabIndex = 66;
            this.piclight8.TabStop = false;
            // 
            // lblLight1
            // 
            this.lblLight1.AutoSize = true;
            this.lblLight1.Location = new System.Drawing.Point(41, 40);
            this.lblLight1.Name = "lblLight1";
            this.lblLight1.Size = new System.Drawing.Size(0, 15);
            this.lblLight1.TabIndex = 67;
            // 
            // lblLight2
            // 
            this.lblLight2.AutoSize = true;
            this.lblLight2.Location = new System.Drawing.Point(41, 63);
            this.lblLight2.Name = "lblLight2";
            this.lblLight2.Size = new System.Drawing.Size(46, 15);
            this.lblLight2.TabIndex = 68;
            this.lblLight2.Text = "FTP #1";
            // 
            // lblLight3
            // 
            this.lblLight3.AutoSize = true;
            this.lblLight3.Location = new System.Drawing.Point(41, 86);
            this.lblLight3.Name = "lblLight3";
            this.lblLight3.Size = new System.Drawing.Size(46, 15);
            this.lblLight3.TabIndex = 69;
            this.lblLight3.Text = "FTP #2";
            // 
            // lblLight4
            // 
            this.lblLight4.AutoSize = true;
            this.lblLight4.Location = new System.Drawing.Point(41, 109);
            this.lblLight4.Name = "lblLight4";
            this.lblLight4.Size = new System.Drawing.Size(46, 15);
            this.lblLight4.TabIndex = 70;
            this.lblLight4.Text = "FTP #3";
            // 
            // lblLight8
            // 
            this.lblLight8.AutoSize = true;
            this.lblLight8.Location = new System.Drawing.Point(41, 202);
            this.lblLight8.Name = "lblLight8";
            this.lblLight8.Size = new System.Drawing.Size(106, 15);
            this.lblLight8.TabIndex = 71;
            this.lblLight8.Text = "Network File Copy";
            // 
            // btnFinish
            // 
            this.btnFinish.BackColor = System.Drawing.Color.Purple;
            this.btnFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinish.Enabled = false;
            this.btnFinish.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinish.ForeColor = System.Drawing.Color.White;
            this.btnFinish.Location = new System.Drawing.Point(327, 187);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(0);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(200, 30);
            this.btnFinish.TabIndex = 72;
            this.btnFinish.Text = "Wrap Up Event";
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            this.btnFinish.MouseHover += new System.EventHandler(this.btnMouseHover);
            // 
            // btnReload
            // 
            this.btnReload.BackColor = System.Drawing.Color.SteelBlue;
            this.btnReload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReload.Enabled = false;
            this.btnReload.FlatAppearance.BorderSize = 0;
            this.btnReload.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReload.ForeColor = System.Drawing.Color.White;
            this.btnReload.Location = new System.Drawing.Point(12, 187);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(200, 30);
            this.btnReload.TabIndex = 73;
            this.btnReload.Text = "Refresh Loaded Event";
            this.btnReload.UseVisualStyleBackColor = false;
            this.btnReload.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            this.btnReload.MouseHover += new System.EventHandler(this.btnMouseHover);
            // 
            // btnConfigCrew
            // 
            this.btnConfigCrew.BackColor = System.Drawing.Color.DimGray;
            this.btnConfigCrew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfigCrew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnConfigCrew.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfigCrew.ForeColor = System.Drawing.Color.White;
            this.btnConfigCrew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfigCrew.Location = new System.Drawing.Point(327, 222);
            this.btnConfigCrew.Margin = new System.Windows.Forms.Padding(0);
            this.btnConfigCrew.Name = "btnConfigCrew";
            this.btnConfigCrew.Size = new System.Drawing.Size(200, 30);
            this.btnConfigCrew.TabIndex = 74;
            this.btnConfigCrew.Text = "Configure StatCrew";
            this.btnConfigCrew.UseVisualStyleBackColor = false;
            this.btnConfigCrew.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnConfigCrew.Click += new System.EventHandler(this.btnConfigCrew_Click);
            this.btnConfigCrew.MouseHover += new System.EventHandler(this.btnMouseHover);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.controlToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(536, 24);
            this.menuStrip1.TabIndex = 75;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // controlToolStripMenuItem
            // 
            this.controlToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startTransmitToolStripMenuItem,
            this.stopTransmitToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.controlToolStripMenuItem.Name = "controlToolStripMenuItem";
            this.controlToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.controlToolStripMenuItem.Text = "File";
            // 
            // startTransmitToolStripMenuItem
            // 
            this.startTransmitToolStripMenuItem.Name = "startTransmitToolStripMenuItem";
            this.startTransmitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.startTransmitToolStripMenuItem.Text = "Start Transmit";
            this.startTransmitToolStripMenuItem.Click += new System.EventHandler(this.startBtn_Click);
            // 
            // stopTransmitToolStripMenuItem
            // 
            this.stopTransmitToolStripMenuItem.Name = "stopTransmitToolStripMenuItem";
            this.stopTransmitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.stopTransmitToolStripMenuItem.Text = "Stop Transmit";
            this.stopTransmitToolStripMenuItem.Click += new System.EventHandler(this.stopBtn_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "Exit Broadcastr";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadNewEventToolStripMenuItem,
            this.reloadCurrentEventToolStripMenuItem,
            this.advancedSettingsToolStripMenuItem,
            this.httpModeMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // loadNewEventToolStripMenuItem
            // 
            this.loadNewEventToolStripMenuItem.Name = "loadNewEventToolStripMenuItem";
            this.loadNewEventToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.loadNewEventToolStripMenuItem.Text = "Load new event";
            this.loadNewEventToolStripMenuItem.Click += new System.EventHandler(this.btnWeb_Click);
            // 
            // reloadCurrentEventToolStripMenuItem
            // 
            this.reloadCurrentEventToolStripMenuItem.Name = "reloadCurrentEventToolStripMenuItem";
            this.reloadCurrentEventToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.reloadCurrentEventToolStripMenuItem.Text = "Refresh current event";
            this.reloadCurrentEventToolStripMenuItem.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // advancedSettingsToolStripMenuItem
            // 
            this.advancedSettingsToolStripMenuItem.Name = "advancedSettingsToolStripMenuItem";
            this.advancedSettingsToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.advancedSettingsToolStripMenuItem.Tag = "transTab";
            this.advancedSettingsToolStripMenuItem.Text = "Advanced Settings...";
            this.advancedSettingsToolStripMenuItem.Click += new System.EventHandler(this.advancedBtn_Click);
            // 
            // httpModeMenuItem
            // 
            this.httpModeMenuItem.CheckOnClick = true;
            this.httpModeMenuItem.Name = "httpModeMenuItem";
            this.httpModeMenuItem.Size = new System.Drawing.Size(212, 22);
            this.httpModeMenuItem.Text = "HTTP Mode (currently off)";
            this.httpModeMenuItem.CheckedChanged += new System.EventHandler(this.httpModeMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configureStatCrewToolStripMenuItem,
            this.wrapUpEventToolStripMenuItem,
            this.showStatsFeedInBrowserToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // configureStatCrewToolStripMenuItem
            // 
            this.configureStatCrewToolStripMenuItem.Name = "configureStatCrewToolStripMenuItem";
            this.configureStatCrewToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.configureStatCrewToolStripMenuItem.Text = "Configure StatCrew Legacy";
            this.configureStatCrewToolStripMenuItem.Click += new System.EventHandler(this.btnConfigCrew_Click);
            // 
            // wrapUpEventToolStripMenuItem
            // 
            this.wrapUpEventToolStripMenuItem.Enabled = false;
            this.wrapUpEventToolStripMenuItem.Name = "wrapUpEventToolStripMenuItem";
            this.wrapUpEventToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.wrapUpEventToolStripMenuItem.Text = "Wrap up Event";
            this.wrapUpEventToolStripMenuItem.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // showStatsFeedInBrowserToolStripMenuItem
            // 
            this.showStatsFeedInBrowserToolStripMenuItem.Enabled = false;
            this.showStatsFeedInBrowserToolStripMenuItem.Name = "showStatsFeedInBrowserToolStripMenuItem";
            this.showStatsFeedInBrowserToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.showStatsFeedInBrowserToolStripMenuItem.Text = "Show stats feed in browser";
            this.showStatsFeedInBrowserToolStripMenuItem.Click += new System.EventHandler(this.showStatsFeedInBrowserToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadUpdateToolStripMenuItem,
            this.transmitErrorLogToSupportToolStripMenuItem,
            this.goToStatToolStripMenuItem,
            this.broadcastrUserGuideToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.aboutToolStripMenuItem.Text = "Support";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // downloadUpdateToolStripMenuItem
            // 
            this.downloadUpdateToolStripMenuItem.Name = "downloadUpdateToolStripMenuItem";
            this.downloadUpdateToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.downloadUpdateToolStripMenuItem.Text = "Download Update";
            this.downloadUpdateToolStripMenuItem.Click += new System.EventHandler(this.downloadUpdateToolStripMenuItem_Click);
            // 
            // transmitErrorLogToSupportToolStripMenuItem
            // 
            this.transmitErrorLogToSupportToolStripMenuItem.Name = "transmitErrorLogToSupportToolStripMenuItem";
            this.transmitErrorLogToSupportToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.transmitErrorLogToSupportToolStripMenuItem.Click += new System.EventHandler(this.transmitErrorLogToSupportToolStripMenuItem_Click);
            // 
            // goToStatToolStripMenuItem
            // 
            this.goToStatToolStripMenuItem.Name = "goToStatToolStripMenuItem";
            this.goToStatToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.goToStatToolStripMenuItem.Click += new System.EventHandler(this.goToStatToolStripMenuItem_Click);
            // 
            // broadcastrUserGuideToolStripMenuItem
            // 
            this.broadcastrUserGuideToolStripMenuItem.Name = "broadcastrUserGuideToolStripMenuItem";
            this.broadcastrUserGuideToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.broadcastrUserGuideToolStripMenuItem.Text = "Broadcastr User Guide";
            this.broadcastrUserGuideToolStripMenuItem.Click += new System.EventHandler(this.broadcastrUserGuideToolStripMenuItem_Click);
            // 
            // lblTransmitInst
            // 
            this.lblTransmitInst.AutoSize = true;
            this.lblTransmitInst.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransmitInst.Location = new System.Drawing.Point(4, 23);
            this.lblTransmitInst.Name = "lblTransmitInst";
            this.lblTransmitInst.Size = new System.Drawing.Size(228, 14);
            this.lblTransmitInst.TabIndex = 76;
            this.lblTransmitInst.Text = "Check the boxes to activate each destination";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(1, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(281, 16);
            this.label10.TabIndex = 77;
            this.label10.Text = "Transmission Log:";
            // 
            // helpStatus
            // 
            this.helpStatus.Image = ((System.Drawing.Image)(resources.GetObject("helpStatus.Image")));
            this.helpStatus.Location = new System.Drawing.Point(180, 20);
            this.helpStatus.Name = "helpStatus";
            this.helpStatus.Size = new System.Drawing.Size(15, 15);
            this.helpStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.helpStatus.TabIndex = 80;
            this.helpStatus.TabStop = false;
            // 
            // helpSend
            // 
            this.helpSend.Image = ((System.Drawing.Image)(resources.GetObject("helpSend.Image")));
            this.helpSend.Location = new System.Drawing.Point(269, 22);
            this.helpSend.Name = "helpSend";
            this.helpSend.Size = new System.Drawing.Size(15, 15);
            this.helpSend.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.helpSend.TabIndex = 81;
            this.helpSend.TabStop = false;
            // 
            // lblLight5
            // 
            this.lblLight5.AutoSize = true;
            this.lblLight5.Location = new System.Drawing.Point(41, 133);
            this.lblLight5.Name = "lblLight5";
            this.lblLight5.Size = new System.Drawing.Size(46, 15);
            this.lblLight5.TabIndex = 84;
            this.lblLight5.Text = "FTP #4";
            // 
            // piclight5
            // 
            this.piclight5.Image = ((System.Drawing.Image)(resources.GetObject("piclight5.Image")));
            this.piclight5.Location = new System.Drawing.Point(15, 129);
            this.piclight5.Name = "piclight5";
            this.piclight5.Size = new System.Drawing.Size(20, 21);
            this.piclight5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.piclight5.TabIndex = 85;
            this.piclight5.TabStop = false;
            // 
            // piclight6
            // 
            this.piclight6.Image = ((System.Drawing.Image)(resources.GetObject("piclight6.Image")));
            this.piclight6.Location = new System.Drawing.Point(15, 152);
            this.piclight6.Name = "piclight6";
            this.piclight6.Size = new System.Drawing.Size(20, 21);
            this.piclight6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.piclight6.TabIndex = 87;
            this.piclight6.TabStop = false;
            // 
            // lblLight6
            // 
            this.lblLight6.AutoSize = true;
            this.lblLight6.Location = new System.Drawing.Point(41, 156);
            this.lblLight6.Name = "lblLight6";
            this.lblLight6.Size = new System.Drawing.Size(46, 15);
            this.lblLight6.TabIndex = 86;
            this.lblLight6.Text = "FTP #5";
            // 
            // piclight7
            // 
            this.piclight7.Image = ((System.Drawing.Image)(resources.GetObject("piclight7.Image")));
            this.piclight7.Location = new System.Drawing.Point(15, 176);
            this.piclight7.Name = "piclight7";
            this.piclight7.Size = new System.Drawing.Size(20, 21);
            this.piclight7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.piclight7.TabIndex = 89;
            this.piclight7.TabStop = false;
            // 
            // lblLight7
            // 
            this.lblLight7.AutoSize = true;
            this.lblLight7.Location = new System.Drawing.Point(41, 180);
            this.lblLight7.Name = "lblLight7";
            this.lblLight7.Size = new System.Drawing.Size(46, 15);
            this.lblLight7.TabIndex = 88;
            this.lblLight7.Text = "FTP #6";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(470, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 15);
            this.label5.TabIndex = 90;
            this.label5.Text = "Version";
            // 
            // txtVersion
            // 
            this.txtVersion.AutoSize = true;
            this.txtVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVersion.Location = new System.Drawing.Point(473, 46);
            this.txtVersion.MinimumSize = new System.Drawing.Size(50, 10);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(50, 16);
            this.txtVersion.TabIndex = 91;
            this.txtVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(4, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(170, 14);
            this.label6.TabIndex = 92;
            this.label6.Text = "Lights will indicate success/error";
            // 
            // panelLoad
            // 
            this.panelLoad.BackColor = System.Drawing.Color.MidnightBlue;
            this.panelLoad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelLoad.Controls.Add(this.label34);
            this.panelLoad.Controls.Add(this.lblPanelLoad);
            this.panelLoad.Location = new System.Drawing.Point(647, 243);
            this.panelLoad.Name = "panelLoad";
            this.panelLoad.Size = new System.Drawing.Size(255, 116);
            this.panelLoad.TabIndex = 93;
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
            // confLogo
            // 
            this.confLogo.Location = new System.Drawing.Point(249, 32);
            this.confLogo.Name = "confLogo";
            this.confLogo.Size = new System.Drawing.Size(212, 50);
            this.confLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.confLogo.TabIndex = 94;
            this.confLogo.TabStop = false;
            this.confLogo.Visible = false;
            // 
            // picBLogo
            // 
            this.picBLogo.Image = ((System.Drawing.Image)(resources.GetObject("picBLogo.Image")));
            this.picBLogo.InitialImage = ((System.Drawing.Image)(resources.GetObject("picBLogo.InitialImage")));
            this.picBLogo.Location = new System.Drawing.Point(10, 27);
            this.picBLogo.Name = "picBLogo";
            this.picBLogo.Size = new System.Drawing.Size(226, 57);
            this.picBLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBLogo.TabIndex = 95;
            this.picBLogo.TabStop = false;
            this.picBLogo.Visible = false;
            // 
            // panelStatus
            // 
            this.panelStatus.Controls.Add(this.helpStatus);
            this.panelStatus.Controls.Add(this.label2);
            this.panelStatus.Controls.Add(this.label6);
            this.panelStatus.Controls.Add(this.piclight6);
            this.panelStatus.Controls.Add(this.lblLight7);
            this.panelStatus.Controls.Add(this.piclight5);
            this.panelStatus.Controls.Add(this.piclight3);
            this.panelStatus.Controls.Add(this.lblLight6);
            this.panelStatus.Controls.Add(this.piclight7);
            this.panelStatus.Controls.Add(this.lblLight2);
            this.panelStatus.Controls.Add(this.lblLight5);
            this.panelStatus.Controls.Add(this.piclight8);
            this.panelStatus.Controls.Add(this.lblLight3);
            this.panelStatus.Controls.Add(this.lblLight8);
            this.panelStatus.Controls.Add(this.piclight4);
            this.panelStatus.Controls.Add(this.lblLight4);
            this.panelStatus.Controls.Add(this.piclight2);
            this.panelStatus.Controls.Add(this.piclight1);
            this.panelStatus.Controls.Add(this.lblLight1);
            this.panelStatus.Location = new System.Drawing.Point(327, 258);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(200, 225);
            this.panelStatus.TabIndex = 96;
            // 
            // panelDestinations
            // 
            this.panelDestinations.Controls.Add(this.listXmit);
            this.panelDestinations.Controls.Add(this.lblTransmit);
            this.panelDestinations.Controls.Add(this.lblTransmitInst);
            this.panelDestinations.Controls.Add(this.helpSend);
            this.panelDestinations.Location = new System.Drawing.Point(10, 258);
            this.panelDestinations.Name = "panelDestinations";
            this.panelDestinations.Size = new System.Drawing.Size(291, 201);
            this.panelDestinations.TabIndex = 97;
            // 
            // panelLog
            // 
            this.panelLog.Controls.Add(this.monitorTxt);
            this.panelLog.Controls.Add(this.label10);
            this.panelLog.Location = new System.Drawing.Point(6, 465);
            this.panelLog.Name = "panelLog";
            this.panelLog.Size = new System.Drawing.Size(521, 108);
            this.panelLog.TabIndex = 98;
            // 
            // lblHttpMode
            // 
            this.lblHttpMode.BackColor = System.Drawing.SystemColors.Control;
            this.lblHttpMode.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHttpMode.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblHttpMode.Location = new System.Drawing.Point(114, 576);
            this.lblHttpMode.Name = "lblHttpMode";
            this.lblHttpMode.Size = new System.Drawing.Size(305, 21);
            this.lblHttpMode.TabIndex = 82;
            this.lblHttpMode.Text = "HTTP Mode is Enabled";
            this.lblHttpMode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblHttpMode.Visible = false;
            // 
            // mainForm
            // 
            this.AcceptButton = this.startBtn;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.startBtn;
            this.ClientSize = new System.Drawing.Size(536, 593);
            this.Controls.Add(this.lblHttpMode);
            this.Controls.Add(this.panelLoad);
            this.Controls.Add(this.panelStatus);
            this.Controls.Add(this.panelDestinations);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.picBLogo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.confLogo);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.txtCurrentEvent);
            this.Controls.Add(this.btnConfigCrew);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.startBtn);
            this.Controls.Add(this.btnWeb);
            this.Controls.Add(this.broadcastrLogo);
            this.Controls.Add(this.advancedBtn);
            this.Controls.Add(this.panelLog);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "mainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Broadcastr";
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.Shown += new System.EventHandler(this.mainForm_FirstLoad);
            this.menuIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.broadcastrLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight8)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helpStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piclight7)).EndInit();
            this.panelLoad.ResumeLayout(false);
            this.panelLoad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.confLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBLogo)).EndInit();
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            this.panelDestinations.ResumeLayout(false);
            this.panelDestinations.PerformLayout();
            this.panelLog.ResumeLayout(false);
            this.panelLog.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button advancedBtn;
        private System.Windows.Forms.TextBox monitorTxt;
        private System.Windows.Forms.Button startBtn;
        private System.Windows.Forms.Button btnWeb;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip menuIcon;
        private System.Windows.Forms.ToolStripMenuItem menuitemRestore;
        private System.Windows.Forms.ToolStripMenuItem menuitemStart;
        private System.Windows.Forms.ToolStripMenuItem menuitemStop;
        private System.Windows.Forms.ToolStripMenuItem menuitemExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCurrentEvent;
        private System.Windows.Forms.ToolTip ttLoad;
        private System.Windows.Forms.ToolTip ttSend;
        private System.Windows.Forms.ToolTip ttStatus;
        private System.Windows.Forms.ToolTip ttConfigure;
        private System.Windows.Forms.ToolTip ttWrap;
        private System.Windows.Forms.PictureBox broadcastrLogo;
        private System.Windows.Forms.Label lblTransmit;
        private System.Windows.Forms.CheckedListBox listXmit;
        private System.Windows.Forms.PictureBox piclight1;
        private System.Windows.Forms.PictureBox piclight2;
        private System.Windows.Forms.PictureBox piclight3;
        private System.Windows.Forms.PictureBox piclight4;
        private System.Windows.Forms.PictureBox piclight8;
        private System.Windows.Forms.Label lblLight1;
        private System.Windows.Forms.Label lblLight2;
        private System.Windows.Forms.Label lblLight3;
        private System.Windows.Forms.Label lblLight4;
        private System.Windows.Forms.Label lblLight8;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.Button btnConfigCrew;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem controlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startTransmitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopTransmitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadNewEventToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadCurrentEventToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transmitErrorLogToSupportToolStripMenuItem;
        private System.Windows.Forms.Label lblTransmitInst;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureStatCrewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wrapUpEventToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToStatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showStatsFeedInBrowserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem broadcastrUserGuideToolStripMenuItem;
        private System.Windows.Forms.PictureBox helpStatus;
        private System.Windows.Forms.PictureBox helpSend;
        private System.Windows.Forms.Label lblLight5;
        private System.Windows.Forms.PictureBox piclight5;
        private System.Windows.Forms.PictureBox piclight6;
        private System.Windows.Forms.Label lblLight6;
        private System.Windows.Forms.PictureBox piclight7;
        private System.Windows.Forms.Label lblLight7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label txtVersion;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelLoad;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lblPanelLoad;
        private System.Windows.Forms.PictureBox confLogo;
        private System.Windows.Forms.ToolStripMenuItem httpModeMenuItem;
        private System.Windows.Forms.PictureBox picBLogo;
        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.Panel panelDestinations;
        private System.Windows.Forms.Panel panelLog;
        private System.Windows.Forms.Label lblHttpMode;
    }
}
