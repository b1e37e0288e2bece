namespace BinUpdater
{
	partial class ZalviRia
	{
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalviRia));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tslblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.tmrCheckService = new System.Windows.Forms.Timer(this.components);
			this.fbdOutbox = new System.Windows.Forms.FolderBrowserDialog();
			this.DralanixServiceControl = new System.Windows.Forms.NotifyIcon(this.components);
			this.cmsTray = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.plControls = new System.Windows.Forms.Panel();
			this.btClose = new System.Windows.Forms.Button();
			this.btStop = new System.Windows.Forms.Button();
			this.btStart = new System.Windows.Forms.Button();
			this.tbSettings = new System.Windows.Forms.TabControl();
			this.tbProgramOptions = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.txtPurgeStations = new System.Windows.Forms.TextBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.txtRows2Skip = new System.Windows.Forms.TextBox();
			this.lblRowsToSkip = new System.Windows.Forms.Label();
			this.txtDelimiter = new System.Windows.Forms.TextBox();
			this.lblDelim = new System.Windows.Forms.Label();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.lblFileName = new System.Windows.Forms.Label();
			this.btFolderIn = new System.Windows.Forms.Button();
			this.txtInbox = new System.Windows.Forms.TextBox();
			this.lblInbox = new System.Windows.Forms.Label();
			this.btSaveService = new System.Windows.Forms.Button();
			this.btFolder = new System.Windows.Forms.Button();
			this.txtOutbox = new System.Windows.Forms.TextBox();
			this.txtInterval = new System.Windows.Forms.TextBox();
			this.lblOutbox = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblInterval = new System.Windows.Forms.Label();
			this.lblService = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.tbEmailInfo = new System.Windows.Forms.TabPage();
			this.chkSSL = new System.Windows.Forms.CheckBox();
			this.lblEnableSSL = new System.Windows.Forms.Label();
			this.lblFrom = new System.Windows.Forms.Label();
			this.txtFrom = new System.Windows.Forms.TextBox();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblErrorEmail = new System.Windows.Forms.Label();
			this.lblSMTP = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblAccount = new System.Windows.Forms.Label();
			this.txtSMTP = new System.Windows.Forms.TextBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.txtAccount = new System.Windows.Forms.TextBox();
			this.btSaveEmail = new System.Windows.Forms.Button();
			this.lblEmail = new System.Windows.Forms.Label();
			this.tbHelixRef = new System.Windows.Forms.TabPage();
			this.dgvHelix = new System.Windows.Forms.DataGridView();
			this.chkEmailYes = new System.Windows.Forms.CheckBox();
			this.lblEnableEmailNotifications = new System.Windows.Forms.Label();
			this.statusStrip1.SuspendLayout();
			this.cmsTray.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.plControls.SuspendLayout();
			this.tbSettings.SuspendLayout();
			this.tbProgramOptions.SuspendLayout();
			this.tbEmailInfo.SuspendLayout();
			this.tbHelixRef.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvHelix)).BeginInit();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tslblStatus});
			this.statusStrip1.Location = new System.Drawing.Point(0, 389);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(361, 22);
			this.statusStrip1.TabIndex = 3;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// tslblStatus
			// 
			this.tslblStatus.Image = BinUpdater.Properties.Resources.dralanix_icon_red;
			this.tslblStatus.Name = "tslblStatus";
			this.tslblStatus.Size = new System.Drawing.Size(119, 17);
			this.tslblStatus.Text = "Service Is Running";
			// 
			// tmrCheckService
			// 
			this.tmrCheckService.Enabled = true;
			this.tmrCheckService.Interval = 5000;
			this.tmrCheckService.Tick += new System.EventHandler(this.tmrCheckService_Tick);
			// 
			// fbdOutbox
			// 
			this.fbdOutbox.RootFolder = System.Environment.SpecialFolder.MyComputer;
			// 
			// DralanixServiceControl
			// 
			this.DralanixServiceControl.ContextMenuStrip = this.cmsTray;
			this.DralanixServiceControl.Icon = ((System.Drawing.Icon)(resources.GetObject("DralanixServiceControl.Icon")));
			this.DralanixServiceControl.Text = "Dralanix Service Control";
			this.DralanixServiceControl.Visible = true;
			this.DralanixServiceControl.DoubleClick += new System.EventHandler(this.DralanixServiceControl_DoubleClick);
			// 
			// cmsTray
			// 
			this.cmsTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.restoreToolStripMenuItem,
			this.closeApplicationToolStripMenuItem});
			this.cmsTray.Name = "cmsTray";
			this.cmsTray.Size = new System.Drawing.Size(114, 48);
			// 
			// restoreToolStripMenuItem
			// 
			this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
			this.restoreToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.restoreToolStripMenuItem.Text = "Restore";
			this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
			// 
			// closeApplicationToolStripMenuItem
			// 
			this.closeApplicationToolStripMenuItem.Name = "closeApplicationToolStripMenuItem";
			this.closeApplicationToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.closeApplicationToolStripMenuItem.Text = "Exit";
			this.closeApplicationToolStripMenuItem.Click += new System.EventHandler(this.closeApplicationToolStripMenuItem_Click);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// plControls
			// 
			this.plControls.Controls.Add(this.btClose);
			this.plControls.Controls.Add(this.btStop);
			this.plControls.Controls.Add(this.btStart);
			this.plControls.Location = new System.Drawing.Point(12, 355);
			this.plControls.Name = "plControls";
			this.plControls.Size = new System.Drawing.Size(338, 29);
			this.plControls.TabIndex = 4;
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(226, 3);
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(100, 23);
			this.btClose.TabIndex = 2;
			this.btClose.Text = "E&xit";
			this.btClose.UseVisualStyleBackColor = true;
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// btStop
			// 
			this.btStop.Location = new System.Drawing.Point(119, 3);
			this.btStop.Name = "btStop";
			this.btStop.Size = new System.Drawing.Size(100, 23);
			this.btStop.TabIndex = 1;
			this.btStop.Text = "S&top Service";
			this.btStop.UseVisualStyleBackColor = true;
			this.btStop.Click += new System.EventHandler(this.btStop_Click);
			// 
			// btStart
			// 
			this.btStart.Location = new System.Drawing.Point(12, 3);
			this.btStart.Name = "btStart";
			this.btStart.Size = new System.Drawing.Size(100, 23);
			this.btStart.TabIndex = 0;
			this.btStart.Text = "&Start Service";
			this.btStart.UseVisualStyleBackColor = true;
			this.btStart.Click += new System.EventHandler(this.btStart_Click);
			// 
			// tbSettings
			// 
			this.tbSettings.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tbSettings.Controls.Add(this.tbProgramOptions);
			this.tbSettings.Controls.Add(this.tbEmailInfo);
			this.tbSettings.Controls.Add(this.tbHelixRef);
			this.tbSettings.Location = new System.Drawing.Point(12, 12);
			this.tbSettings.Multiline = true;
			this.tbSettings.Name = "tbSettings";
			this.tbSettings.SelectedIndex = 0;
			this.tbSettings.Size = new System.Drawing.Size(338, 337);
			this.tbSettings.TabIndex = 5;
			// 
			// tbProgramOptions
			// 
			this.tbProgramOptions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tbProgramOptions.Controls.Add(this.label1);
			this.tbProgramOptions.Controls.Add(this.txtPurgeStations);
			this.tbProgramOptions.Controls.Add(this.checkBox1);
			this.tbProgramOptions.Controls.Add(this.txtRows2Skip);
			this.tbProgramOptions.Controls.Add(this.lblRowsToSkip);
			this.tbProgramOptions.Controls.Add(this.txtDelimiter);
			this.tbProgramOptions.Controls.Add(this.lblDelim);
			this.tbProgramOptions.Controls.Add(this.txtFileName);
			this.tbProgramOptions.Controls.Add(this.lblFileName);
			this.tbProgramOptions.Controls.Add(this.btFolderIn);
			this.tbProgramOptions.Controls.Add(this.txtInbox);
			this.tbProgramOptions.Controls.Add(this.lblInbox);
			this.tbProgramOptions.Controls.Add(this.btSaveService);
			this.tbProgramOptions.Controls.Add(this.btFolder);
			this.tbProgramOptions.Controls.Add(this.txtOutbox);
			this.tbProgramOptions.Controls.Add(this.txtInterval);
			this.tbProgramOptions.Controls.Add(this.lblOutbox);
			this.tbProgramOptions.Controls.Add(this.label2);
			this.tbProgramOptions.Controls.Add(this.lblInterval);
			this.tbProgramOptions.Controls.Add(this.lblService);
			this.tbProgramOptions.Controls.Add(this.label3);
			this.tbProgramOptions.Location = new System.Drawing.Point(4, 4);
			this.tbProgramOptions.Name = "tbProgramOptions";
			this.tbProgramOptions.Padding = new System.Windows.Forms.Padding(3);
			this.tbProgramOptions.Size = new System.Drawing.Size(330, 311);
			this.tbProgramOptions.TabIndex = 1;
			this.tbProgramOptions.Text = "Service Options";
			this.tbProgramOptions.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(3, 254);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(121, 17);
			this.label1.TabIndex = 28;
			this.label1.Text = "Stations to Purge:";
			// 
			// txtPurgeStations
			// 
			this.txtPurgeStations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPurgeStations.Location = new System.Drawing.Point(124, 253);
			this.txtPurgeStations.MaxLength = 200;
			this.txtPurgeStations.Name = "txtPurgeStations";
			this.txtPurgeStations.Size = new System.Drawing.Size(194, 20);
			this.txtPurgeStations.TabIndex = 27;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBox1.Location = new System.Drawing.Point(76, 227);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(66, 20);
			this.checkBox1.TabIndex = 6;
			this.checkBox1.Text = "Purge:";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// txtRows2Skip
			// 
			this.txtRows2Skip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtRows2Skip.Location = new System.Drawing.Point(124, 204);
			this.txtRows2Skip.Name = "txtRows2Skip";
			this.txtRows2Skip.Size = new System.Drawing.Size(69, 20);
			this.txtRows2Skip.TabIndex = 26;
			// 
			// lblRowsToSkip
			// 
			this.lblRowsToSkip.AutoSize = true;
			this.lblRowsToSkip.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRowsToSkip.Location = new System.Drawing.Point(26, 205);
			this.lblRowsToSkip.Name = "lblRowsToSkip";
			this.lblRowsToSkip.Size = new System.Drawing.Size(98, 17);
			this.lblRowsToSkip.TabIndex = 25;
			this.lblRowsToSkip.Text = "Rows To Skip:";
			// 
			// txtDelimiter
			// 
			this.txtDelimiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDelimiter.Location = new System.Drawing.Point(123, 174);
			this.txtDelimiter.MaxLength = 3;
			this.txtDelimiter.Name = "txtDelimiter";
			this.txtDelimiter.Size = new System.Drawing.Size(70, 20);
			this.txtDelimiter.TabIndex = 24;
			// 
			// lblDelim
			// 
			this.lblDelim.AutoSize = true;
			this.lblDelim.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDelim.Location = new System.Drawing.Point(57, 175);
			this.lblDelim.Name = "lblDelim";
			this.lblDelim.Size = new System.Drawing.Size(67, 17);
			this.lblDelim.TabIndex = 23;
			this.lblDelim.Text = "Delimiter:";
			// 
			// txtFileName
			// 
			this.txtFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFileName.Location = new System.Drawing.Point(123, 144);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(172, 20);
			this.txtFileName.TabIndex = 22;
			// 
			// lblFileName
			// 
			this.lblFileName.AutoSize = true;
			this.lblFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFileName.Location = new System.Drawing.Point(49, 145);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(75, 17);
			this.lblFileName.TabIndex = 21;
			this.lblFileName.Text = "File Name:";
			// 
			// btFolderIn
			// 
			this.btFolderIn.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btFolderIn.Location = new System.Drawing.Point(294, 83);
			this.btFolderIn.Name = "btFolderIn";
			this.btFolderIn.Size = new System.Drawing.Size(24, 23);
			this.btFolderIn.TabIndex = 2;
			this.btFolderIn.Text = "...";
			this.btFolderIn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btFolderIn.UseVisualStyleBackColor = true;
			this.btFolderIn.Click += new System.EventHandler(this.btFolderIn_Click);
			// 
			// txtInbox
			// 
			this.txtInbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtInbox.Location = new System.Drawing.Point(122, 84);
			this.txtInbox.Name = "txtInbox";
			this.txtInbox.Size = new System.Drawing.Size(172, 20);
			this.txtInbox.TabIndex = 1;
			// 
			// lblInbox
			// 
			this.lblInbox.AutoSize = true;
			this.lblInbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInbox.Location = new System.Drawing.Point(21, 84);
			this.lblInbox.Name = "lblInbox";
			this.lblInbox.Size = new System.Drawing.Size(103, 17);
			this.lblInbox.TabIndex = 20;
			this.lblInbox.Text = "Inbox Location:";
			// 
			// btSaveService
			// 
			this.btSaveService.Location = new System.Drawing.Point(113, 281);
			this.btSaveService.Name = "btSaveService";
			this.btSaveService.Size = new System.Drawing.Size(100, 23);
			this.btSaveService.TabIndex = 5;
			this.btSaveService.Text = "&Save Changes";
			this.btSaveService.UseVisualStyleBackColor = true;
			this.btSaveService.Click += new System.EventHandler(this.btSaveService_Click);
			// 
			// btFolder
			// 
			this.btFolder.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btFolder.Location = new System.Drawing.Point(294, 113);
			this.btFolder.Name = "btFolder";
			this.btFolder.Size = new System.Drawing.Size(24, 23);
			this.btFolder.TabIndex = 4;
			this.btFolder.Text = "...";
			this.btFolder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btFolder.UseVisualStyleBackColor = true;
			this.btFolder.Click += new System.EventHandler(this.btFolder_Click);
			// 
			// txtOutbox
			// 
			this.txtOutbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOutbox.Location = new System.Drawing.Point(123, 114);
			this.txtOutbox.Name = "txtOutbox";
			this.txtOutbox.Size = new System.Drawing.Size(171, 20);
			this.txtOutbox.TabIndex = 3;
			// 
			// txtInterval
			// 
			this.txtInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtInterval.Location = new System.Drawing.Point(124, 51);
			this.txtInterval.Name = "txtInterval";
			this.txtInterval.Size = new System.Drawing.Size(75, 23);
			this.txtInterval.TabIndex = 0;
			// 
			// lblOutbox
			// 
			this.lblOutbox.AutoSize = true;
			this.lblOutbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOutbox.Location = new System.Drawing.Point(9, 114);
			this.lblOutbox.Name = "lblOutbox";
			this.lblOutbox.Size = new System.Drawing.Size(115, 17);
			this.lblOutbox.TabIndex = 15;
			this.lblOutbox.Text = "Outbox Location:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(202, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 13);
			this.label2.TabIndex = 13;
			this.label2.Text = "In minutes";
			// 
			// lblInterval
			// 
			this.lblInterval.AutoSize = true;
			this.lblInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInterval.Location = new System.Drawing.Point(23, 51);
			this.lblInterval.Name = "lblInterval";
			this.lblInterval.Size = new System.Drawing.Size(101, 17);
			this.lblInterval.TabIndex = 12;
			this.lblInterval.Text = "Import Interval:";
			// 
			// lblService
			// 
			this.lblService.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblService.Location = new System.Drawing.Point(55, 10);
			this.lblService.Name = "lblService";
			this.lblService.Size = new System.Drawing.Size(220, 30);
			this.lblService.TabIndex = 1;
			this.lblService.Text = "Service Options";
			this.lblService.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(26, 269);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(94, 13);
			this.label3.TabIndex = 29;
			this.label3.Text = "Comma Separated";
			// 
			// tbEmailInfo
			// 
			this.tbEmailInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tbEmailInfo.Controls.Add(this.chkEmailYes);
			this.tbEmailInfo.Controls.Add(this.lblEnableEmailNotifications);
			this.tbEmailInfo.Controls.Add(this.chkSSL);
			this.tbEmailInfo.Controls.Add(this.lblEnableSSL);
			this.tbEmailInfo.Controls.Add(this.lblFrom);
			this.tbEmailInfo.Controls.Add(this.txtFrom);
			this.tbEmailInfo.Controls.Add(this.txtEmail);
			this.tbEmailInfo.Controls.Add(this.lblErrorEmail);
			this.tbEmailInfo.Controls.Add(this.lblSMTP);
			this.tbEmailInfo.Controls.Add(this.lblPassword);
			this.tbEmailInfo.Controls.Add(this.lblAccount);
			this.tbEmailInfo.Controls.Add(this.txtSMTP);
			this.tbEmailInfo.Controls.Add(this.txtPassword);
			this.tbEmailInfo.Controls.Add(this.txtAccount);
			this.tbEmailInfo.Controls.Add(this.btSaveEmail);
			this.tbEmailInfo.Controls.Add(this.lblEmail);
			this.tbEmailInfo.Location = new System.Drawing.Point(4, 4);
			this.tbEmailInfo.Name = "tbEmailInfo";
			this.tbEmailInfo.Size = new System.Drawing.Size(330, 311);
			this.tbEmailInfo.TabIndex = 2;
			this.tbEmailInfo.Text = "Email Options";
			this.tbEmailInfo.UseVisualStyleBackColor = true;
			// 
			// chkSSL
			// 
			this.chkSSL.AutoSize = true;
			this.chkSSL.Location = new System.Drawing.Point(167, 218);
			this.chkSSL.Name = "chkSSL";
			this.chkSSL.Size = new System.Drawing.Size(15, 14);
			this.chkSSL.TabIndex = 5;
			this.chkSSL.UseVisualStyleBackColor = true;
			// 
			// lblEnableSSL
			// 
			this.lblEnableSSL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblEnableSSL.AutoSize = true;
			this.lblEnableSSL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEnableSSL.Location = new System.Drawing.Point(70, 216);
			this.lblEnableSSL.Name = "lblEnableSSL";
			this.lblEnableSSL.Size = new System.Drawing.Size(86, 17);
			this.lblEnableSSL.TabIndex = 23;
			this.lblEnableSSL.Text = "Enable SSL:";
			this.lblEnableSSL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFrom
			// 
			this.lblFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFrom.AutoSize = true;
			this.lblFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFrom.Location = new System.Drawing.Point(56, 116);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(100, 17);
			this.lblFrom.TabIndex = 22;
			this.lblFrom.Text = "From Address:";
			// 
			// txtFrom
			// 
			this.txtFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFrom.Location = new System.Drawing.Point(167, 115);
			this.txtFrom.Name = "txtFrom";
			this.txtFrom.Size = new System.Drawing.Size(141, 20);
			this.txtFrom.TabIndex = 2;
			// 
			// txtEmail
			// 
			this.txtEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtEmail.Location = new System.Drawing.Point(167, 185);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(141, 20);
			this.txtEmail.TabIndex = 4;
			// 
			// lblErrorEmail
			// 
			this.lblErrorEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblErrorEmail.AutoSize = true;
			this.lblErrorEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblErrorEmail.Location = new System.Drawing.Point(18, 186);
			this.lblErrorEmail.Name = "lblErrorEmail";
			this.lblErrorEmail.Size = new System.Drawing.Size(138, 17);
			this.lblErrorEmail.TabIndex = 19;
			this.lblErrorEmail.Text = "Error Email Address:";
			this.lblErrorEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSMTP
			// 
			this.lblSMTP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSMTP.AutoSize = true;
			this.lblSMTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSMTP.Location = new System.Drawing.Point(60, 151);
			this.lblSMTP.Name = "lblSMTP";
			this.lblSMTP.Size = new System.Drawing.Size(96, 17);
			this.lblSMTP.TabIndex = 18;
			this.lblSMTP.Text = "SMTP Server:";
			this.lblSMTP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPassword
			// 
			this.lblPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPassword.AutoSize = true;
			this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPassword.Location = new System.Drawing.Point(45, 81);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(111, 17);
			this.lblPassword.TabIndex = 17;
			this.lblPassword.Text = "Email Password:";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAccount
			// 
			this.lblAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblAccount.AutoSize = true;
			this.lblAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAccount.Location = new System.Drawing.Point(55, 46);
			this.lblAccount.Name = "lblAccount";
			this.lblAccount.Size = new System.Drawing.Size(101, 17);
			this.lblAccount.TabIndex = 16;
			this.lblAccount.Text = "Email Account:";
			this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSMTP
			// 
			this.txtSMTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSMTP.Location = new System.Drawing.Point(167, 150);
			this.txtSMTP.Name = "txtSMTP";
			this.txtSMTP.Size = new System.Drawing.Size(141, 20);
			this.txtSMTP.TabIndex = 3;
			// 
			// txtPassword
			// 
			this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPassword.Location = new System.Drawing.Point(167, 80);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(141, 20);
			this.txtPassword.TabIndex = 1;
			// 
			// txtAccount
			// 
			this.txtAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtAccount.Location = new System.Drawing.Point(167, 45);
			this.txtAccount.Name = "txtAccount";
			this.txtAccount.Size = new System.Drawing.Size(141, 20);
			this.txtAccount.TabIndex = 0;
			// 
			// btSaveEmail
			// 
			this.btSaveEmail.Location = new System.Drawing.Point(113, 281);
			this.btSaveEmail.Name = "btSaveEmail";
			this.btSaveEmail.Size = new System.Drawing.Size(100, 23);
			this.btSaveEmail.TabIndex = 6;
			this.btSaveEmail.Text = "&Save Changes";
			this.btSaveEmail.UseVisualStyleBackColor = true;
			this.btSaveEmail.Click += new System.EventHandler(this.btSaveEmail_Click);
			// 
			// lblEmail
			// 
			this.lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEmail.Location = new System.Drawing.Point(55, 10);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(220, 30);
			this.lblEmail.TabIndex = 1;
			this.lblEmail.Text = "Email Options";
			this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbHelixRef
			// 
			this.tbHelixRef.Controls.Add(this.dgvHelix);
			this.tbHelixRef.Location = new System.Drawing.Point(4, 4);
			this.tbHelixRef.Name = "tbHelixRef";
			this.tbHelixRef.Padding = new System.Windows.Forms.Padding(3);
			this.tbHelixRef.Size = new System.Drawing.Size(330, 311);
			this.tbHelixRef.TabIndex = 3;
			this.tbHelixRef.Text = "Helix Reference";
			this.tbHelixRef.UseVisualStyleBackColor = true;
			// 
			// dgvHelix
			// 
			this.dgvHelix.AllowUserToAddRows = false;
			this.dgvHelix.AllowUserToDeleteRows = false;
			this.dgvHelix.AllowUserToOrderColumns = true;
			this.dgvHelix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvHelix.Location = new System.Drawing.Point(3, 3);
			this.dgvHelix.Name = "dgvHelix";
			this.dgvHelix.ReadOnly = true;
			this.dgvHelix.Size = new System.Drawing.Size(321, 287);
			this.dgvHelix.TabIndex = 0;
			// 
			// chkEmailYes
			// 
			this.chkEmailYes.AutoSize = true;
			this.chkEmailYes.Location = new System.Drawing.Point(167, 248);
			this.chkEmailYes.Name = "chkEmailYes";
			this.chkEmailYes.Size = new System.Drawing.Size(15, 14);
			this.chkEmailYes.TabIndex = 24;
			this.chkEmailYes.UseVisualStyleBackColor = true;
			// 
			// lblEnableEmailNotifications
			// 
			this.lblEnableEmailNotifications.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblEnableEmailNotifications.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEnableEmailNotifications.Location = new System.Drawing.Point(40, 234);
			this.lblEnableEmailNotifications.Name = "lblEnableEmailNotifications";
			this.lblEnableEmailNotifications.Size = new System.Drawing.Size(116, 40);
			this.lblEnableEmailNotifications.TabIndex = 25;
			this.lblEnableEmailNotifications.Text = "Enable Email  Notifications:";
			this.lblEnableEmailNotifications.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ZalviRia
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(361, 411);
			this.Controls.Add(this.tbSettings);
			this.Controls.Add(this.plControls);
			this.Controls.Add(this.statusStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "ZalviRia";
			this.Text = "Dralanix Bin Updater Control";
			this.Load += new System.EventHandler(this.ZalviRia_Load);
			this.Resize += new System.EventHandler(this.ZalviRia_Resize);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.cmsTray.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.plControls.ResumeLayout(false);
			this.tbSettings.ResumeLayout(false);
			this.tbProgramOptions.ResumeLayout(false);
			this.tbProgramOptions.PerformLayout();
			this.tbEmailInfo.ResumeLayout(false);
			this.tbEmailInfo.PerformLayout();
			this.tbHelixRef.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvHelix)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Timer tmrCheckService;
		private System.Windows.Forms.FolderBrowserDialog fbdOutbox;
		private System.Windows.Forms.NotifyIcon DralanixServiceControl;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.ContextMenuStrip cmsTray;
		private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeApplicationToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel tslblStatus;
		private System.Windows.Forms.TabControl tbSettings;
		private System.Windows.Forms.TabPage tbProgramOptions;
		private System.Windows.Forms.Button btFolderIn;
		private System.Windows.Forms.TextBox txtInbox;
		private System.Windows.Forms.Label lblInbox;
		private System.Windows.Forms.Button btSaveService;
		private System.Windows.Forms.Button btFolder;
		private System.Windows.Forms.TextBox txtOutbox;
		private System.Windows.Forms.TextBox txtInterval;
		private System.Windows.Forms.Label lblOutbox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblInterval;
		private System.Windows.Forms.Label lblService;
		private System.Windows.Forms.TabPage tbEmailInfo;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.TextBox txtFrom;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Label lblErrorEmail;
		private System.Windows.Forms.Label lblSMTP;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Label lblAccount;
		private System.Windows.Forms.TextBox txtSMTP;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.TextBox txtAccount;
		private System.Windows.Forms.Button btSaveEmail;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Panel plControls;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.Button btStop;
		private System.Windows.Forms.Button btStart;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.TextBox txtRows2Skip;
		private System.Windows.Forms.Label lblRowsToSkip;
		private System.Windows.Forms.TextBox txtDelimiter;
		private System.Windows.Forms.Label lblDelim;
		private System.Windows.Forms.Label lblEnableSSL;
		private System.Windows.Forms.CheckBox chkSSL;
		private System.Windows.Forms.TabPage tbHelixRef;
		private System.Windows.Forms.DataGridView dgvHelix;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtPurgeStations;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox chkEmailYes;
		private System.Windows.Forms.Label lblEnableEmailNotifications;
	}
}
