namespace PCSTAT_TELBEFEN_v1
{
    partial class frmPCSTATUBRU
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPCSTATUBRU));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.t_hideStdCode = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_closethis = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_shutdownthis = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_restartthis = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_line1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_signin_other = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signin_lab1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signin_lab2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signin_lab3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signin_movie_room = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signin_circuration = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signin_librarian = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signin_libcenter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signin_opac = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signin_journal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signin_all = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signin_pcname_or_workgroup = new System.Windows.Forms.ToolStripTextBox();
            this.mnu_signout_other = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signout_lab1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signout_lab2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signout_lab3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signout_movie_room = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signout_circuration = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signout_librarian = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signout_libcenter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signout_opac = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signout_journal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signout_all = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_signout_pcname_or_workgroup = new System.Windows.Forms.ToolStripTextBox();
            this.mnu_line2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_restart_other = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_restart_lab1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_restart_lab2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_restart_lab3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_restart_movie_room = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_restart_circuration = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_restart_librarian = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_restart_libcenter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_restart_opac = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_restart_journal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_restart_all = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_restart_pcname_or_workgroup = new System.Windows.Forms.ToolStripTextBox();
            this.mnu_shutdown_other = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_shutdown_lab1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_shutdown_lab2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_shutdown_lab3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_shutdown_movie_room = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_shutdown_circuration = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_shutdown_librarian = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_shutdown_libcenter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_shutdown_opac = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_shutdown_journal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_shutdown_all = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_shutdown_pcname_or_workgroup = new System.Windows.Forms.ToolStripTextBox();
            this.mnu_line3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_closeprogram_other = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_closeprogram_lab1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_closeprogram_lab2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_closeprogram_lab3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_closeprogram_movie_room = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_closeprogram_circuration = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_closeprogram_librarian = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_closeprogram_libcenter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_closeprogram_opac = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_closeprogram_journal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_closeprogram_all = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_closeprogram_pcname_or_workgroup = new System.Windows.Forms.ToolStripTextBox();
            this.mnu_line4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_addstudent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_report = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_decode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_about = new System.Windows.Forms.ToolStripMenuItem();
            this.timer6 = new System.Windows.Forms.Timer(this.components);
            this.timer7 = new System.Windows.Forms.Timer(this.components);
            this.t_timerout = new System.Windows.Forms.Timer(this.components);
            this.lblpcname = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNoStdTelbefen = new System.Windows.Forms.Button();
            this.btnback = new System.Windows.Forms.Button();
            this.btnIsStdTelbefen = new System.Windows.Forms.Button();
            this.btnFemale = new System.Windows.Forms.Button();
            this.lblConnectstatus = new System.Windows.Forms.Label();
            this.btnMale = new System.Windows.Forms.Button();
            this.txtStdCode = new System.Windows.Forms.TextBox();
            this.wmp1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wmp1)).BeginInit();
            this.SuspendLayout();
            // 
            // t_hideStdCode
            // 
            this.t_hideStdCode.Enabled = true;
            this.t_hideStdCode.Interval = 40000;
            this.t_hideStdCode.Tick += new System.EventHandler(this.t_hideStdCode_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 3000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // timer5
            // 
            this.timer5.Interval = 2000;
            this.timer5.Tick += new System.EventHandler(this.timer5_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = " ทดสอบ บอลลูน Tooltip";
            this.notifyIcon1.BalloonTipTitle = "หัวข้อเรื่อง";
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "โปรแกรมเก็บสถิติการเข้าใช้งานเครื่องคอมพิวเตอร์";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit,
            this.mnu_closethis,
            this.mnu_shutdownthis,
            this.mnu_restartthis,
            this.mnu_line1,
            this.mnu_signin_other,
            this.mnu_signout_other,
            this.mnu_line2,
            this.mnu_restart_other,
            this.mnu_shutdown_other,
            this.mnu_line3,
            this.mnu_closeprogram_other,
            this.mnu_line4,
            this.mnu_addstudent,
            this.mnu_report,
            this.mnu_decode,
            this.mnu_about});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(296, 314);
            // 
            // mnuExit
            // 
            this.mnuExit.Image = ((System.Drawing.Image)(resources.GetObject("mnuExit.Image")));
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(295, 22);
            this.mnuExit.Text = "SignOut ออกจากระบบ";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnu_closethis
            // 
            this.mnu_closethis.Image = ((System.Drawing.Image)(resources.GetObject("mnu_closethis.Image")));
            this.mnu_closethis.Name = "mnu_closethis";
            this.mnu_closethis.Size = new System.Drawing.Size(295, 22);
            this.mnu_closethis.Text = "&Close Program This ปิดโปรแกรมเฉพาะเครื่องนี้";
            this.mnu_closethis.Click += new System.EventHandler(this.mnu_close_Click);
            // 
            // mnu_shutdownthis
            // 
            this.mnu_shutdownthis.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.shutdownthis;
            this.mnu_shutdownthis.Name = "mnu_shutdownthis";
            this.mnu_shutdownthis.Size = new System.Drawing.Size(295, 22);
            this.mnu_shutdownthis.Text = "Shutdown This ปิดเครื่อง เฉพาะเครื่องนี้";
            this.mnu_shutdownthis.Click += new System.EventHandler(this.mnu_shutdownthis_Click);
            // 
            // mnu_restartthis
            // 
            this.mnu_restartthis.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.restartthis;
            this.mnu_restartthis.Name = "mnu_restartthis";
            this.mnu_restartthis.Size = new System.Drawing.Size(295, 22);
            this.mnu_restartthis.Text = "Restart This รีสตาร์ท เฉพาะเครื่องนี้";
            this.mnu_restartthis.Click += new System.EventHandler(this.mnu_restartthis_Click);
            // 
            // mnu_line1
            // 
            this.mnu_line1.Name = "mnu_line1";
            this.mnu_line1.Size = new System.Drawing.Size(292, 6);
            // 
            // mnu_signin_other
            // 
            this.mnu_signin_other.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_signin_other.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_signin_lab1,
            this.mnu_signin_lab2,
            this.mnu_signin_lab3,
            this.mnu_signin_movie_room,
            this.mnu_signin_circuration,
            this.mnu_signin_librarian,
            this.mnu_signin_libcenter,
            this.mnu_signin_opac,
            this.mnu_signin_journal,
            this.mnu_signin_all,
            this.mnu_signin_pcname_or_workgroup});
            this.mnu_signin_other.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signinall;
            this.mnu_signin_other.Name = "mnu_signin_other";
            this.mnu_signin_other.Size = new System.Drawing.Size(295, 22);
            this.mnu_signin_other.Text = "&Unlock Screen ปลดล็อกหน้าจอเครื่องอื่น ๆ";
            // 
            // mnu_signin_lab1
            // 
            this.mnu_signin_lab1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_signin_lab1.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signinall;
            this.mnu_signin_lab1.Name = "mnu_signin_lab1";
            this.mnu_signin_lab1.Size = new System.Drawing.Size(160, 22);
            this.mnu_signin_lab1.Text = "LAB1";
            this.mnu_signin_lab1.ToolTipText = "ปลดล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_signin_lab1.Click += new System.EventHandler(this.mnu_signin_lab1_Click);
            // 
            // mnu_signin_lab2
            // 
            this.mnu_signin_lab2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_signin_lab2.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signinall;
            this.mnu_signin_lab2.Name = "mnu_signin_lab2";
            this.mnu_signin_lab2.ShowShortcutKeys = false;
            this.mnu_signin_lab2.Size = new System.Drawing.Size(160, 22);
            this.mnu_signin_lab2.Text = "LAB2";
            this.mnu_signin_lab2.ToolTipText = "ปลดล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_signin_lab2.Click += new System.EventHandler(this.mnu_signin_lab2_Click);
            // 
            // mnu_signin_lab3
            // 
            this.mnu_signin_lab3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_signin_lab3.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signinall;
            this.mnu_signin_lab3.Name = "mnu_signin_lab3";
            this.mnu_signin_lab3.Size = new System.Drawing.Size(160, 22);
            this.mnu_signin_lab3.Text = "LAB3";
            this.mnu_signin_lab3.ToolTipText = "ปลดล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_signin_lab3.Click += new System.EventHandler(this.mnu_signin_lab3_Click);
            // 
            // mnu_signin_movie_room
            // 
            this.mnu_signin_movie_room.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_signin_movie_room.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signinall;
            this.mnu_signin_movie_room.Name = "mnu_signin_movie_room";
            this.mnu_signin_movie_room.Size = new System.Drawing.Size(160, 22);
            this.mnu_signin_movie_room.Text = "MOVIE_ROOM";
            this.mnu_signin_movie_room.Click += new System.EventHandler(this.mnu_signin_movie_room_Click);
            // 
            // mnu_signin_circuration
            // 
            this.mnu_signin_circuration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_signin_circuration.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signinall;
            this.mnu_signin_circuration.Name = "mnu_signin_circuration";
            this.mnu_signin_circuration.Size = new System.Drawing.Size(160, 22);
            this.mnu_signin_circuration.Text = "CIRCURATION";
            this.mnu_signin_circuration.ToolTipText = "ปลดล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_signin_circuration.Click += new System.EventHandler(this.mnu_signin_circuration_Click);
            // 
            // mnu_signin_librarian
            // 
            this.mnu_signin_librarian.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_signin_librarian.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signinall;
            this.mnu_signin_librarian.Name = "mnu_signin_librarian";
            this.mnu_signin_librarian.Size = new System.Drawing.Size(160, 22);
            this.mnu_signin_librarian.Text = "LIBRARIAN";
            this.mnu_signin_librarian.ToolTipText = "ปลดล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_signin_librarian.Click += new System.EventHandler(this.mnu_signin_librarian_Click);
            // 
            // mnu_signin_libcenter
            // 
            this.mnu_signin_libcenter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_signin_libcenter.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signinall;
            this.mnu_signin_libcenter.Name = "mnu_signin_libcenter";
            this.mnu_signin_libcenter.Size = new System.Drawing.Size(160, 22);
            this.mnu_signin_libcenter.Text = "LIBCENTER";
            this.mnu_signin_libcenter.ToolTipText = "ปลดล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_signin_libcenter.Click += new System.EventHandler(this.mnu_signin_libcenter_Click);
            // 
            // mnu_signin_opac
            // 
            this.mnu_signin_opac.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_signin_opac.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signinall;
            this.mnu_signin_opac.Name = "mnu_signin_opac";
            this.mnu_signin_opac.Size = new System.Drawing.Size(160, 22);
            this.mnu_signin_opac.Text = "OPAC";
            this.mnu_signin_opac.ToolTipText = "ปลดล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_signin_opac.Click += new System.EventHandler(this.mnu_signin_opac_Click);
            // 
            // mnu_signin_journal
            // 
            this.mnu_signin_journal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_signin_journal.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signinall;
            this.mnu_signin_journal.Name = "mnu_signin_journal";
            this.mnu_signin_journal.Size = new System.Drawing.Size(160, 22);
            this.mnu_signin_journal.Text = "JOURNAL";
            this.mnu_signin_journal.Click += new System.EventHandler(this.mnu_signin_journal_Click);
            // 
            // mnu_signin_all
            // 
            this.mnu_signin_all.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_signin_all.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signinall;
            this.mnu_signin_all.Name = "mnu_signin_all";
            this.mnu_signin_all.Size = new System.Drawing.Size(160, 22);
            this.mnu_signin_all.Text = "ALL";
            this.mnu_signin_all.ToolTipText = "ปลดล็อกหน้าจอทุกเครื่องที่ลงโปรแกรมไว้";
            this.mnu_signin_all.Click += new System.EventHandler(this.mnu_signin_all_Click);
            // 
            // mnu_signin_pcname_or_workgroup
            // 
            this.mnu_signin_pcname_or_workgroup.Name = "mnu_signin_pcname_or_workgroup";
            this.mnu_signin_pcname_or_workgroup.Size = new System.Drawing.Size(100, 23);
            this.mnu_signin_pcname_or_workgroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mnu_signin_pcname_or_workgroup_KeyPress);
            // 
            // mnu_signout_other
            // 
            this.mnu_signout_other.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mnu_signout_other.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_signout_lab1,
            this.mnu_signout_lab2,
            this.mnu_signout_lab3,
            this.mnu_signout_movie_room,
            this.mnu_signout_circuration,
            this.mnu_signout_librarian,
            this.mnu_signout_libcenter,
            this.mnu_signout_opac,
            this.mnu_signout_journal,
            this.mnu_signout_all,
            this.mnu_signout_pcname_or_workgroup});
            this.mnu_signout_other.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signoutall;
            this.mnu_signout_other.Name = "mnu_signout_other";
            this.mnu_signout_other.Size = new System.Drawing.Size(295, 22);
            this.mnu_signout_other.Text = "&Lock Screen ล็อกหน้าจอเครื่องอื่น ๆ";
            // 
            // mnu_signout_lab1
            // 
            this.mnu_signout_lab1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mnu_signout_lab1.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signoutall;
            this.mnu_signout_lab1.Name = "mnu_signout_lab1";
            this.mnu_signout_lab1.Size = new System.Drawing.Size(160, 22);
            this.mnu_signout_lab1.Text = "LAB1";
            this.mnu_signout_lab1.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_signout_lab1.Click += new System.EventHandler(this.mnu_signout_lab1_Click);
            // 
            // mnu_signout_lab2
            // 
            this.mnu_signout_lab2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mnu_signout_lab2.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signoutall;
            this.mnu_signout_lab2.Name = "mnu_signout_lab2";
            this.mnu_signout_lab2.Size = new System.Drawing.Size(160, 22);
            this.mnu_signout_lab2.Text = "LAB2";
            this.mnu_signout_lab2.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_signout_lab2.Click += new System.EventHandler(this.mnu_signout_lab2_Click);
            // 
            // mnu_signout_lab3
            // 
            this.mnu_signout_lab3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mnu_signout_lab3.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signoutall;
            this.mnu_signout_lab3.Name = "mnu_signout_lab3";
            this.mnu_signout_lab3.Size = new System.Drawing.Size(160, 22);
            this.mnu_signout_lab3.Text = "LAB3";
            this.mnu_signout_lab3.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_signout_lab3.Click += new System.EventHandler(this.mnu_signout_lab3_Click);
            // 
            // mnu_signout_movie_room
            // 
            this.mnu_signout_movie_room.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mnu_signout_movie_room.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signoutall;
            this.mnu_signout_movie_room.Name = "mnu_signout_movie_room";
            this.mnu_signout_movie_room.Size = new System.Drawing.Size(160, 22);
            this.mnu_signout_movie_room.Text = "MOVIE_ROOM";
            this.mnu_signout_movie_room.Click += new System.EventHandler(this.mnu_signout_movie_room_Click);
            // 
            // mnu_signout_circuration
            // 
            this.mnu_signout_circuration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mnu_signout_circuration.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signoutall;
            this.mnu_signout_circuration.Name = "mnu_signout_circuration";
            this.mnu_signout_circuration.Size = new System.Drawing.Size(160, 22);
            this.mnu_signout_circuration.Text = "CIRCURATION";
            this.mnu_signout_circuration.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_signout_circuration.Click += new System.EventHandler(this.mnu_signout_circuration_Click);
            // 
            // mnu_signout_librarian
            // 
            this.mnu_signout_librarian.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mnu_signout_librarian.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signoutall;
            this.mnu_signout_librarian.Name = "mnu_signout_librarian";
            this.mnu_signout_librarian.Size = new System.Drawing.Size(160, 22);
            this.mnu_signout_librarian.Text = "LIBRARIAN";
            this.mnu_signout_librarian.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_signout_librarian.Click += new System.EventHandler(this.mnu_signout_librarian_Click);
            // 
            // mnu_signout_libcenter
            // 
            this.mnu_signout_libcenter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mnu_signout_libcenter.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signoutall;
            this.mnu_signout_libcenter.Name = "mnu_signout_libcenter";
            this.mnu_signout_libcenter.Size = new System.Drawing.Size(160, 22);
            this.mnu_signout_libcenter.Text = "LIBCENTER";
            this.mnu_signout_libcenter.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_signout_libcenter.Click += new System.EventHandler(this.mnu_signout_libcenter_Click);
            // 
            // mnu_signout_opac
            // 
            this.mnu_signout_opac.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mnu_signout_opac.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signoutall;
            this.mnu_signout_opac.Name = "mnu_signout_opac";
            this.mnu_signout_opac.Size = new System.Drawing.Size(160, 22);
            this.mnu_signout_opac.Text = "OPAC";
            this.mnu_signout_opac.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_signout_opac.Click += new System.EventHandler(this.mnu_signout_opac_Click);
            // 
            // mnu_signout_journal
            // 
            this.mnu_signout_journal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mnu_signout_journal.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signoutall;
            this.mnu_signout_journal.Name = "mnu_signout_journal";
            this.mnu_signout_journal.Size = new System.Drawing.Size(160, 22);
            this.mnu_signout_journal.Text = "JOURNAL";
            this.mnu_signout_journal.Click += new System.EventHandler(this.mnu_signout_journal_Click);
            // 
            // mnu_signout_all
            // 
            this.mnu_signout_all.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mnu_signout_all.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.signoutall;
            this.mnu_signout_all.Name = "mnu_signout_all";
            this.mnu_signout_all.Size = new System.Drawing.Size(160, 22);
            this.mnu_signout_all.Text = "ALL";
            this.mnu_signout_all.ToolTipText = "ล็อกหน้าจอทุกเครื่องที่ลงโปรแกรมไว้";
            this.mnu_signout_all.Click += new System.EventHandler(this.mnu_signout_all_Click);
            // 
            // mnu_signout_pcname_or_workgroup
            // 
            this.mnu_signout_pcname_or_workgroup.Name = "mnu_signout_pcname_or_workgroup";
            this.mnu_signout_pcname_or_workgroup.Size = new System.Drawing.Size(100, 23);
            this.mnu_signout_pcname_or_workgroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mnu_signout_pcname_or_workgroup_KeyPress);
            // 
            // mnu_line2
            // 
            this.mnu_line2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.mnu_line2.Name = "mnu_line2";
            this.mnu_line2.Size = new System.Drawing.Size(292, 6);
            // 
            // mnu_restart_other
            // 
            this.mnu_restart_other.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_restart_other.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_restart_lab1,
            this.mnu_restart_lab2,
            this.mnu_restart_lab3,
            this.mnu_restart_movie_room,
            this.mnu_restart_circuration,
            this.mnu_restart_librarian,
            this.mnu_restart_libcenter,
            this.mnu_restart_opac,
            this.mnu_restart_journal,
            this.mnu_restart_all,
            this.mnu_restart_pcname_or_workgroup});
            this.mnu_restart_other.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.restartall;
            this.mnu_restart_other.Name = "mnu_restart_other";
            this.mnu_restart_other.Size = new System.Drawing.Size(295, 22);
            this.mnu_restart_other.Text = "&Restart All รีสตาร์ท เครื่องอื่น ทุกเครื่อง";
            // 
            // mnu_restart_lab1
            // 
            this.mnu_restart_lab1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_restart_lab1.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.restartall;
            this.mnu_restart_lab1.Name = "mnu_restart_lab1";
            this.mnu_restart_lab1.Size = new System.Drawing.Size(160, 22);
            this.mnu_restart_lab1.Text = "LAB1";
            this.mnu_restart_lab1.ToolTipText = "รีสตาร์ทเฉพาะ workgroup นี้";
            this.mnu_restart_lab1.Click += new System.EventHandler(this.mnu_restart_lab1_Click);
            // 
            // mnu_restart_lab2
            // 
            this.mnu_restart_lab2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_restart_lab2.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.restartall;
            this.mnu_restart_lab2.Name = "mnu_restart_lab2";
            this.mnu_restart_lab2.Size = new System.Drawing.Size(160, 22);
            this.mnu_restart_lab2.Text = "LAB2";
            this.mnu_restart_lab2.ToolTipText = "รีสตาร์ทเฉพาะ workgroup นี้";
            this.mnu_restart_lab2.Click += new System.EventHandler(this.mnu_restart_lab2_Click);
            // 
            // mnu_restart_lab3
            // 
            this.mnu_restart_lab3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_restart_lab3.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.restartall;
            this.mnu_restart_lab3.Name = "mnu_restart_lab3";
            this.mnu_restart_lab3.Size = new System.Drawing.Size(160, 22);
            this.mnu_restart_lab3.Text = "LAB3";
            this.mnu_restart_lab3.ToolTipText = "รีสตาร์ทเฉพาะ workgroup นี้";
            this.mnu_restart_lab3.Click += new System.EventHandler(this.mnu_restart_lab3_Click);
            // 
            // mnu_restart_movie_room
            // 
            this.mnu_restart_movie_room.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_restart_movie_room.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.restartall;
            this.mnu_restart_movie_room.Name = "mnu_restart_movie_room";
            this.mnu_restart_movie_room.Size = new System.Drawing.Size(160, 22);
            this.mnu_restart_movie_room.Text = "MOVIE_ROOM";
            this.mnu_restart_movie_room.Click += new System.EventHandler(this.mnu_restart_movie_room_Click);
            // 
            // mnu_restart_circuration
            // 
            this.mnu_restart_circuration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_restart_circuration.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.restartall;
            this.mnu_restart_circuration.Name = "mnu_restart_circuration";
            this.mnu_restart_circuration.ShowShortcutKeys = false;
            this.mnu_restart_circuration.Size = new System.Drawing.Size(160, 22);
            this.mnu_restart_circuration.Text = "CIRCURATION";
            this.mnu_restart_circuration.ToolTipText = "รีสตาร์ทเฉพาะ workgroup นี้";
            this.mnu_restart_circuration.Click += new System.EventHandler(this.mnu_restart_circuration_Click);
            // 
            // mnu_restart_librarian
            // 
            this.mnu_restart_librarian.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_restart_librarian.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.restartall;
            this.mnu_restart_librarian.Name = "mnu_restart_librarian";
            this.mnu_restart_librarian.Size = new System.Drawing.Size(160, 22);
            this.mnu_restart_librarian.Text = "LIBRARIAN";
            this.mnu_restart_librarian.ToolTipText = "รีสตาร์ทเฉพาะ workgroup นี้";
            this.mnu_restart_librarian.Click += new System.EventHandler(this.mnu_restart_librarian_Click);
            // 
            // mnu_restart_libcenter
            // 
            this.mnu_restart_libcenter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_restart_libcenter.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.restartall;
            this.mnu_restart_libcenter.Name = "mnu_restart_libcenter";
            this.mnu_restart_libcenter.Size = new System.Drawing.Size(160, 22);
            this.mnu_restart_libcenter.Text = "LIBCENTER";
            this.mnu_restart_libcenter.ToolTipText = "รีสตาร์ทเฉพาะ workgroup นี้";
            this.mnu_restart_libcenter.Click += new System.EventHandler(this.mnu_restart_libcenter_Click);
            // 
            // mnu_restart_opac
            // 
            this.mnu_restart_opac.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_restart_opac.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.restartall;
            this.mnu_restart_opac.Name = "mnu_restart_opac";
            this.mnu_restart_opac.Size = new System.Drawing.Size(160, 22);
            this.mnu_restart_opac.Text = "OPAC";
            this.mnu_restart_opac.ToolTipText = "รีสตาร์ทเฉพาะ workgroup นี้";
            this.mnu_restart_opac.Click += new System.EventHandler(this.mnu_restart_opac_Click);
            // 
            // mnu_restart_journal
            // 
            this.mnu_restart_journal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_restart_journal.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.restartall;
            this.mnu_restart_journal.Name = "mnu_restart_journal";
            this.mnu_restart_journal.Size = new System.Drawing.Size(160, 22);
            this.mnu_restart_journal.Text = "JOURNAL";
            this.mnu_restart_journal.ToolTipText = "รีสตาร์ทเฉพาะ workgroup นี้";
            this.mnu_restart_journal.Click += new System.EventHandler(this.mnu_restart_journal_Click);
            // 
            // mnu_restart_all
            // 
            this.mnu_restart_all.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_restart_all.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.restartall;
            this.mnu_restart_all.Name = "mnu_restart_all";
            this.mnu_restart_all.Size = new System.Drawing.Size(160, 22);
            this.mnu_restart_all.Text = "ALL";
            this.mnu_restart_all.ToolTipText = "รีสตาร์ทเฉพาะ workgroup นี้";
            this.mnu_restart_all.Click += new System.EventHandler(this.mnu_restart_all_Click);
            // 
            // mnu_restart_pcname_or_workgroup
            // 
            this.mnu_restart_pcname_or_workgroup.Name = "mnu_restart_pcname_or_workgroup";
            this.mnu_restart_pcname_or_workgroup.Size = new System.Drawing.Size(100, 23);
            this.mnu_restart_pcname_or_workgroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mnu_restart_pcname_or_workgroup_KeyPress);
            // 
            // mnu_shutdown_other
            // 
            this.mnu_shutdown_other.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.mnu_shutdown_other.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_shutdown_lab1,
            this.mnu_shutdown_lab2,
            this.mnu_shutdown_lab3,
            this.mnu_shutdown_movie_room,
            this.mnu_shutdown_circuration,
            this.mnu_shutdown_librarian,
            this.mnu_shutdown_libcenter,
            this.mnu_shutdown_opac,
            this.mnu_shutdown_journal,
            this.mnu_shutdown_all,
            this.mnu_shutdown_pcname_or_workgroup});
            this.mnu_shutdown_other.Image = ((System.Drawing.Image)(resources.GetObject("mnu_shutdown_other.Image")));
            this.mnu_shutdown_other.Name = "mnu_shutdown_other";
            this.mnu_shutdown_other.Size = new System.Drawing.Size(295, 22);
            this.mnu_shutdown_other.Text = "&Shutdown All ปิดเครื่อง เครื่องอื่น ทุกเครื่อง";
            // 
            // mnu_shutdown_lab1
            // 
            this.mnu_shutdown_lab1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.mnu_shutdown_lab1.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.shutdownall;
            this.mnu_shutdown_lab1.Name = "mnu_shutdown_lab1";
            this.mnu_shutdown_lab1.Size = new System.Drawing.Size(160, 22);
            this.mnu_shutdown_lab1.Text = "LAB1";
            this.mnu_shutdown_lab1.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_shutdown_lab1.Click += new System.EventHandler(this.mnu_shutdown_lab1_Click);
            // 
            // mnu_shutdown_lab2
            // 
            this.mnu_shutdown_lab2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.mnu_shutdown_lab2.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.shutdownall;
            this.mnu_shutdown_lab2.Name = "mnu_shutdown_lab2";
            this.mnu_shutdown_lab2.Size = new System.Drawing.Size(160, 22);
            this.mnu_shutdown_lab2.Text = "LAB2";
            this.mnu_shutdown_lab2.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_shutdown_lab2.Click += new System.EventHandler(this.mnu_shutdown_lab2_Click);
            // 
            // mnu_shutdown_lab3
            // 
            this.mnu_shutdown_lab3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.mnu_shutdown_lab3.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.shutdownall;
            this.mnu_shutdown_lab3.Name = "mnu_shutdown_lab3";
            this.mnu_shutdown_lab3.Size = new System.Drawing.Size(160, 22);
            this.mnu_shutdown_lab3.Text = "LAB3";
            this.mnu_shutdown_lab3.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_shutdown_lab3.Click += new System.EventHandler(this.mnu_shutdown_lab3_Click);
            // 
            // mnu_shutdown_movie_room
            // 
            this.mnu_shutdown_movie_room.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.mnu_shutdown_movie_room.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.shutdownall;
            this.mnu_shutdown_movie_room.Name = "mnu_shutdown_movie_room";
            this.mnu_shutdown_movie_room.Size = new System.Drawing.Size(160, 22);
            this.mnu_shutdown_movie_room.Text = "MOVIE_ROOM";
            this.mnu_shutdown_movie_room.Click += new System.EventHandler(this.mnu_shutdown_movie_room_Click);
            // 
            // mnu_shutdown_circuration
            // 
            this.mnu_shutdown_circuration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.mnu_shutdown_circuration.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.shutdownall;
            this.mnu_shutdown_circuration.Name = "mnu_shutdown_circuration";
            this.mnu_shutdown_circuration.Size = new System.Drawing.Size(160, 22);
            this.mnu_shutdown_circuration.Text = "CIRCURATION";
            this.mnu_shutdown_circuration.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_shutdown_circuration.Click += new System.EventHandler(this.mnu_shutdown_circuration_Click);
            // 
            // mnu_shutdown_librarian
            // 
            this.mnu_shutdown_librarian.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.mnu_shutdown_librarian.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.shutdownall;
            this.mnu_shutdown_librarian.Name = "mnu_shutdown_librarian";
            this.mnu_shutdown_librarian.Size = new System.Drawing.Size(160, 22);
            this.mnu_shutdown_librarian.Text = "LIBRARIAN";
            this.mnu_shutdown_librarian.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_shutdown_librarian.Click += new System.EventHandler(this.mnu_shutdown_librarian_Click);
            // 
            // mnu_shutdown_libcenter
            // 
            this.mnu_shutdown_libcenter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.mnu_shutdown_libcenter.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.shutdownall;
            this.mnu_shutdown_libcenter.Name = "mnu_shutdown_libcenter";
            this.mnu_shutdown_libcenter.Size = new System.Drawing.Size(160, 22);
            this.mnu_shutdown_libcenter.Text = "LIBCENTER";
            this.mnu_shutdown_libcenter.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_shutdown_libcenter.Click += new System.EventHandler(this.mnu_shutdown_libcenter_Click);
            // 
            // mnu_shutdown_opac
            // 
            this.mnu_shutdown_opac.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.mnu_shutdown_opac.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.shutdownall;
            this.mnu_shutdown_opac.Name = "mnu_shutdown_opac";
            this.mnu_shutdown_opac.Size = new System.Drawing.Size(160, 22);
            this.mnu_shutdown_opac.Text = "OPAC";
            this.mnu_shutdown_opac.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_shutdown_opac.Click += new System.EventHandler(this.mnu_shutdown_opac_Click);
            // 
            // mnu_shutdown_journal
            // 
            this.mnu_shutdown_journal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.mnu_shutdown_journal.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.shutdownall;
            this.mnu_shutdown_journal.Name = "mnu_shutdown_journal";
            this.mnu_shutdown_journal.Size = new System.Drawing.Size(160, 22);
            this.mnu_shutdown_journal.Text = "JOURNAL";
            this.mnu_shutdown_journal.Click += new System.EventHandler(this.mnu_shutdown_journal_Click);
            // 
            // mnu_shutdown_all
            // 
            this.mnu_shutdown_all.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.mnu_shutdown_all.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.shutdownall;
            this.mnu_shutdown_all.Name = "mnu_shutdown_all";
            this.mnu_shutdown_all.Size = new System.Drawing.Size(160, 22);
            this.mnu_shutdown_all.Text = "ALL";
            this.mnu_shutdown_all.ToolTipText = "ล็อกหน้าจอทุกเครื่องที่ลงโปรแกรมไว้";
            this.mnu_shutdown_all.Click += new System.EventHandler(this.mnu_shutdown_all_Click);
            // 
            // mnu_shutdown_pcname_or_workgroup
            // 
            this.mnu_shutdown_pcname_or_workgroup.Name = "mnu_shutdown_pcname_or_workgroup";
            this.mnu_shutdown_pcname_or_workgroup.Size = new System.Drawing.Size(100, 23);
            this.mnu_shutdown_pcname_or_workgroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mnu_shutdown_pcname_or_workgroup_KeyPress);
            // 
            // mnu_line3
            // 
            this.mnu_line3.Name = "mnu_line3";
            this.mnu_line3.Size = new System.Drawing.Size(292, 6);
            // 
            // mnu_closeprogram_other
            // 
            this.mnu_closeprogram_other.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnu_closeprogram_other.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_closeprogram_lab1,
            this.mnu_closeprogram_lab2,
            this.mnu_closeprogram_lab3,
            this.mnu_closeprogram_movie_room,
            this.mnu_closeprogram_circuration,
            this.mnu_closeprogram_librarian,
            this.mnu_closeprogram_libcenter,
            this.mnu_closeprogram_opac,
            this.mnu_closeprogram_journal,
            this.mnu_closeprogram_all,
            this.mnu_closeprogram_pcname_or_workgroup});
            this.mnu_closeprogram_other.Image = ((System.Drawing.Image)(resources.GetObject("mnu_closeprogram_other.Image")));
            this.mnu_closeprogram_other.Name = "mnu_closeprogram_other";
            this.mnu_closeprogram_other.Size = new System.Drawing.Size(295, 22);
            this.mnu_closeprogram_other.Text = "&Close Program All ปิดโปรแกรม ทุกเครื่อง";
            // 
            // mnu_closeprogram_lab1
            // 
            this.mnu_closeprogram_lab1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnu_closeprogram_lab1.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.closeall;
            this.mnu_closeprogram_lab1.Name = "mnu_closeprogram_lab1";
            this.mnu_closeprogram_lab1.Size = new System.Drawing.Size(160, 22);
            this.mnu_closeprogram_lab1.Text = "LAB1";
            this.mnu_closeprogram_lab1.ToolTipText = "ปิดโปรแกรมเฉพาะ workgroup นี้";
            this.mnu_closeprogram_lab1.Click += new System.EventHandler(this.mnu_closeprogram_lab1_Click);
            // 
            // mnu_closeprogram_lab2
            // 
            this.mnu_closeprogram_lab2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnu_closeprogram_lab2.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.closeall;
            this.mnu_closeprogram_lab2.Name = "mnu_closeprogram_lab2";
            this.mnu_closeprogram_lab2.Size = new System.Drawing.Size(160, 22);
            this.mnu_closeprogram_lab2.Text = "LAB2";
            this.mnu_closeprogram_lab2.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_closeprogram_lab2.Click += new System.EventHandler(this.mnu_closeprogram_lab2_Click);
            // 
            // mnu_closeprogram_lab3
            // 
            this.mnu_closeprogram_lab3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnu_closeprogram_lab3.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.closeall;
            this.mnu_closeprogram_lab3.Name = "mnu_closeprogram_lab3";
            this.mnu_closeprogram_lab3.Size = new System.Drawing.Size(160, 22);
            this.mnu_closeprogram_lab3.Text = "LAB3";
            this.mnu_closeprogram_lab3.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_closeprogram_lab3.Click += new System.EventHandler(this.mnu_closeprogram_lab3_Click);
            // 
            // mnu_closeprogram_movie_room
            // 
            this.mnu_closeprogram_movie_room.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnu_closeprogram_movie_room.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.closeall;
            this.mnu_closeprogram_movie_room.Name = "mnu_closeprogram_movie_room";
            this.mnu_closeprogram_movie_room.Size = new System.Drawing.Size(160, 22);
            this.mnu_closeprogram_movie_room.Text = "MOVIE_ROOM";
            this.mnu_closeprogram_movie_room.Click += new System.EventHandler(this.mnu_closeprogram_movie_room_Click);
            // 
            // mnu_closeprogram_circuration
            // 
            this.mnu_closeprogram_circuration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnu_closeprogram_circuration.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.closeall;
            this.mnu_closeprogram_circuration.Name = "mnu_closeprogram_circuration";
            this.mnu_closeprogram_circuration.Size = new System.Drawing.Size(160, 22);
            this.mnu_closeprogram_circuration.Text = "CIRCURATION";
            this.mnu_closeprogram_circuration.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_closeprogram_circuration.Click += new System.EventHandler(this.mnu_closeprogram_circuration_Click);
            // 
            // mnu_closeprogram_librarian
            // 
            this.mnu_closeprogram_librarian.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnu_closeprogram_librarian.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.closeall;
            this.mnu_closeprogram_librarian.Name = "mnu_closeprogram_librarian";
            this.mnu_closeprogram_librarian.Size = new System.Drawing.Size(160, 22);
            this.mnu_closeprogram_librarian.Text = "LIBRARIAN";
            this.mnu_closeprogram_librarian.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_closeprogram_librarian.Click += new System.EventHandler(this.mnu_closeprogram_librarian_Click);
            // 
            // mnu_closeprogram_libcenter
            // 
            this.mnu_closeprogram_libcenter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnu_closeprogram_libcenter.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.closeall;
            this.mnu_closeprogram_libcenter.Name = "mnu_closeprogram_libcenter";
            this.mnu_closeprogram_libcenter.Size = new System.Drawing.Size(160, 22);
            this.mnu_closeprogram_libcenter.Text = "LIBCENTER";
            this.mnu_closeprogram_libcenter.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_closeprogram_libcenter.Click += new System.EventHandler(this.mnu_closeprogram_libcenter_Click);
            // 
            // mnu_closeprogram_opac
            // 
            this.mnu_closeprogram_opac.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnu_closeprogram_opac.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.closeall;
            this.mnu_closeprogram_opac.Name = "mnu_closeprogram_opac";
            this.mnu_closeprogram_opac.Size = new System.Drawing.Size(160, 22);
            this.mnu_closeprogram_opac.Text = "OPAC";
            this.mnu_closeprogram_opac.ToolTipText = "ล็อกหน้าจอเฉพาะ workgroup นี้";
            this.mnu_closeprogram_opac.Click += new System.EventHandler(this.mnu_closeprogram_opac_Click);
            // 
            // mnu_closeprogram_journal
            // 
            this.mnu_closeprogram_journal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnu_closeprogram_journal.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.closeall;
            this.mnu_closeprogram_journal.Name = "mnu_closeprogram_journal";
            this.mnu_closeprogram_journal.Size = new System.Drawing.Size(160, 22);
            this.mnu_closeprogram_journal.Text = "JOURNAL";
            this.mnu_closeprogram_journal.Click += new System.EventHandler(this.mnu_closeprogram_journal_Click);
            // 
            // mnu_closeprogram_all
            // 
            this.mnu_closeprogram_all.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnu_closeprogram_all.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.closeall;
            this.mnu_closeprogram_all.Name = "mnu_closeprogram_all";
            this.mnu_closeprogram_all.Size = new System.Drawing.Size(160, 22);
            this.mnu_closeprogram_all.Text = "ALL";
            this.mnu_closeprogram_all.ToolTipText = "ล็อกหน้าจอทุกเครื่องที่ลงโปรแกรมไว้";
            this.mnu_closeprogram_all.Click += new System.EventHandler(this.mnu_closeprogram_all_Click);
            // 
            // mnu_closeprogram_pcname_or_workgroup
            // 
            this.mnu_closeprogram_pcname_or_workgroup.Name = "mnu_closeprogram_pcname_or_workgroup";
            this.mnu_closeprogram_pcname_or_workgroup.Size = new System.Drawing.Size(100, 23);
            this.mnu_closeprogram_pcname_or_workgroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mnu_closeprogram_pcname_or_workgroup_KeyPress);
            // 
            // mnu_line4
            // 
            this.mnu_line4.Name = "mnu_line4";
            this.mnu_line4.Size = new System.Drawing.Size(292, 6);
            // 
            // mnu_addstudent
            // 
            this.mnu_addstudent.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.person;
            this.mnu_addstudent.Name = "mnu_addstudent";
            this.mnu_addstudent.Size = new System.Drawing.Size(295, 22);
            this.mnu_addstudent.Text = "เพิ่มรายชื่อนักศึกษา อาจารย์ เจ้าหน้าที่ ผู้ดูแลระบบ ";
            this.mnu_addstudent.Click += new System.EventHandler(this.mnu_addstudent_Click);
            // 
            // mnu_report
            // 
            this.mnu_report.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.chart;
            this.mnu_report.Name = "mnu_report";
            this.mnu_report.Size = new System.Drawing.Size(295, 22);
            this.mnu_report.Text = "ดูสถิติการใช้งานคอมพิวเตอร์";
            this.mnu_report.Visible = false;
            this.mnu_report.Click += new System.EventHandler(this.mnu_report_Click);
            // 
            // mnu_decode
            // 
            this.mnu_decode.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.decode;
            this.mnu_decode.Name = "mnu_decode";
            this.mnu_decode.Size = new System.Drawing.Size(295, 22);
            this.mnu_decode.Text = "ถอดรหัสลับ RSA-2048";
            this.mnu_decode.Visible = false;
            this.mnu_decode.Click += new System.EventHandler(this.mnu_decode_Click);
            // 
            // mnu_about
            // 
            this.mnu_about.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.about;
            this.mnu_about.Name = "mnu_about";
            this.mnu_about.Size = new System.Drawing.Size(295, 22);
            this.mnu_about.Text = "About เกี่ยวกับโปรแกรม";
            this.mnu_about.Click += new System.EventHandler(this.mnu_about_Click);
            // 
            // timer6
            // 
            this.timer6.Interval = 5000;
            this.timer6.Tick += new System.EventHandler(this.timer6_Tick);
            // 
            // timer7
            // 
            this.timer7.Interval = 500;
            this.timer7.Tick += new System.EventHandler(this.timer7_Tick);
            // 
            // t_timerout
            // 
            this.t_timerout.Interval = 10000;
            this.t_timerout.Tick += new System.EventHandler(this.t_timerout_Tick);
            // 
            // lblpcname
            // 
            this.lblpcname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblpcname.BackColor = System.Drawing.Color.Black;
            this.lblpcname.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblpcname.Font = new System.Drawing.Font("Segoe Print", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpcname.ForeColor = System.Drawing.Color.Lime;
            this.lblpcname.Location = new System.Drawing.Point(2, 3);
            this.lblpcname.Margin = new System.Windows.Forms.Padding(5);
            this.lblpcname.Name = "lblpcname";
            this.lblpcname.Padding = new System.Windows.Forms.Padding(1);
            this.lblpcname.Size = new System.Drawing.Size(170, 47);
            this.lblpcname.TabIndex = 7;
            this.lblpcname.Text = "LENOVO_077";
            this.lblpcname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.btnNoStdTelbefen);
            this.panel1.Controls.Add(this.btnback);
            this.panel1.Controls.Add(this.btnIsStdTelbefen);
            this.panel1.Controls.Add(this.btnFemale);
            this.panel1.Controls.Add(this.lblConnectstatus);
            this.panel1.Controls.Add(this.btnMale);
            this.panel1.Controls.Add(this.txtStdCode);
            this.panel1.Controls.Add(this.lblpcname);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 741);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1263, 53);
            this.panel1.TabIndex = 10;
            // 
            // btnNoStdTelbefen
            // 
            this.btnNoStdTelbefen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNoStdTelbefen.BackColor = System.Drawing.SystemColors.Control;
            this.btnNoStdTelbefen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNoStdTelbefen.Font = new System.Drawing.Font("Segoe Print", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNoStdTelbefen.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.uncheck;
            this.btnNoStdTelbefen.Location = new System.Drawing.Point(939, 2);
            this.btnNoStdTelbefen.Name = "btnNoStdTelbefen";
            this.btnNoStdTelbefen.Size = new System.Drawing.Size(324, 48);
            this.btnNoStdTelbefen.TabIndex = 18;
            this.btnNoStdTelbefen.Text = "ฉันไม่ได้เป็นนักศึกษา ม.ตัวอย่าง";
            this.btnNoStdTelbefen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNoStdTelbefen.UseVisualStyleBackColor = false;
            this.btnNoStdTelbefen.Click += new System.EventHandler(this.btnNoStdTelbefen_Click);
            // 
            // btnback
            // 
            this.btnback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnback.BackColor = System.Drawing.SystemColors.Control;
            this.btnback.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnback.Font = new System.Drawing.Font("Segoe Print", 14.25F);
            this.btnback.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.back;
            this.btnback.Location = new System.Drawing.Point(627, 2);
            this.btnback.Name = "btnback";
            this.btnback.Size = new System.Drawing.Size(216, 48);
            this.btnback.TabIndex = 20;
            this.btnback.Text = "ย้อนกลับ Back";
            this.btnback.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnback.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnback.UseVisualStyleBackColor = false;
            this.btnback.Visible = false;
            this.btnback.Click += new System.EventHandler(this.btnback_Click);
            // 
            // btnIsStdTelbefen
            // 
            this.btnIsStdTelbefen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIsStdTelbefen.BackColor = System.Drawing.SystemColors.Control;
            this.btnIsStdTelbefen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIsStdTelbefen.Font = new System.Drawing.Font("Segoe Print", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIsStdTelbefen.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.check;
            this.btnIsStdTelbefen.Location = new System.Drawing.Point(652, 2);
            this.btnIsStdTelbefen.Name = "btnIsStdTelbefen";
            this.btnIsStdTelbefen.Size = new System.Drawing.Size(288, 48);
            this.btnIsStdTelbefen.TabIndex = 17;
            this.btnIsStdTelbefen.Text = "ฉันเป็นนักศึกษา ม.ตัวอย่าง";
            this.btnIsStdTelbefen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnIsStdTelbefen.UseVisualStyleBackColor = false;
            this.btnIsStdTelbefen.Click += new System.EventHandler(this.btnIsStdTelbefen_Click);
            // 
            // btnFemale
            // 
            this.btnFemale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFemale.BackColor = System.Drawing.SystemColors.Control;
            this.btnFemale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFemale.Font = new System.Drawing.Font("Segoe Print", 14.25F);
            this.btnFemale.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.female;
            this.btnFemale.Location = new System.Drawing.Point(938, 2);
            this.btnFemale.Name = "btnFemale";
            this.btnFemale.Size = new System.Drawing.Size(324, 48);
            this.btnFemale.TabIndex = 19;
            this.btnFemale.Text = "ฉันเป็น \"ผู้หญิง\" - Female";
            this.btnFemale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFemale.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFemale.UseVisualStyleBackColor = false;
            this.btnFemale.Visible = false;
            this.btnFemale.Click += new System.EventHandler(this.btnFemale_Click);
            // 
            // lblConnectstatus
            // 
            this.lblConnectstatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConnectstatus.BackColor = System.Drawing.Color.Black;
            this.lblConnectstatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblConnectstatus.Font = new System.Drawing.Font("Segoe Print", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectstatus.ForeColor = System.Drawing.Color.Lime;
            this.lblConnectstatus.Location = new System.Drawing.Point(180, 3);
            this.lblConnectstatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblConnectstatus.Name = "lblConnectstatus";
            this.lblConnectstatus.Size = new System.Drawing.Size(340, 47);
            this.lblConnectstatus.TabIndex = 13;
            this.lblConnectstatus.Text = "กรุณากรอกรหัสนักศึกษาค่ะ - Please type your student id #";
            this.lblConnectstatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMale
            // 
            this.btnMale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMale.BackColor = System.Drawing.SystemColors.Control;
            this.btnMale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMale.Font = new System.Drawing.Font("Segoe Print", 14.25F);
            this.btnMale.Image = global::PCSTAT_TELBEFEN_v1.Properties.Resources.male;
            this.btnMale.Location = new System.Drawing.Point(652, 2);
            this.btnMale.Name = "btnMale";
            this.btnMale.Size = new System.Drawing.Size(288, 48);
            this.btnMale.TabIndex = 18;
            this.btnMale.Text = "ฉันเป็น \"ผู้ชาย\"  - Male";
            this.btnMale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMale.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMale.UseVisualStyleBackColor = false;
            this.btnMale.Visible = false;
            this.btnMale.Click += new System.EventHandler(this.btnMale_Click);
            // 
            // txtStdCode
            // 
            this.txtStdCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStdCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtStdCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStdCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtStdCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.txtStdCode.Location = new System.Drawing.Point(859, 3);
            this.txtStdCode.MaxLength = 13;
            this.txtStdCode.Name = "txtStdCode";
            this.txtStdCode.Size = new System.Drawing.Size(404, 47);
            this.txtStdCode.TabIndex = 12;
            this.txtStdCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStdCode.UseSystemPasswordChar = true;
            this.txtStdCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStdCode_KeyPress);
            // 
            // wmp1
            // 
            this.wmp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wmp1.Enabled = true;
            this.wmp1.Location = new System.Drawing.Point(0, 0);
            this.wmp1.Name = "wmp1";
            this.wmp1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("wmp1.OcxState")));
            this.wmp1.Size = new System.Drawing.Size(1263, 794);
            this.wmp1.TabIndex = 5;
            this.wmp1.OpenStateChange += new AxWMPLib._WMPOCXEvents_OpenStateChangeEventHandler(this.wmp1_OpenStateChange);
            this.wmp1.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.wmp1_PlayStateChange);
            this.wmp1.KeyUpEvent += new AxWMPLib._WMPOCXEvents_KeyUpEventHandler(this.wmp1_KeyUpEvent);
            this.wmp1.MouseUpEvent += new AxWMPLib._WMPOCXEvents_MouseUpEventHandler(this.wmp1_MouseUpEvent);
            this.wmp1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.wmp1_PreviewKeyDown);
            // 
            // frmPCSTATUBRU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1263, 794);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.wmp1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPCSTATUBRU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PCSTAT.TELBEFEN ระบบเก็บสถิติการใช้งานคอมพิวเตอร์";
            this.TransparencyKey = System.Drawing.Color.Transparent;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPCSTATUBRU_FormClosing);
            this.Load += new System.EventHandler(this.frmPCSTATUBRU_Load);
            this.ResizeEnd += new System.EventHandler(this.frmPCSTATUBRU_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPCSTATUBRU_KeyDown);
            this.Resize += new System.EventHandler(this.frmPCSTATUBRU_Resize);
            this.Validated += new System.EventHandler(this.frmPCSTATUBRU_Validated);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wmp1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer t_hideStdCode;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Timer timer5;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnu_closethis;
        private System.Windows.Forms.Timer timer6;
        private System.Windows.Forms.ToolStripMenuItem mnu_shutdown_other;
        private System.Windows.Forms.ToolStripMenuItem mnu_restart_other;
        private System.Windows.Forms.ToolStripMenuItem mnu_signout_other;
        private System.Windows.Forms.ToolStripMenuItem mnu_closeprogram_other;
        private System.Windows.Forms.ToolStripSeparator mnu_line1;
        private System.Windows.Forms.ToolStripMenuItem mnu_shutdownthis;
        private System.Windows.Forms.ToolStripMenuItem mnu_restartthis;
        private System.Windows.Forms.ToolStripSeparator mnu_line2;
        private System.Windows.Forms.ToolStripMenuItem mnu_about;
        private System.Windows.Forms.ToolStripMenuItem mnu_signin_other;
        private System.Windows.Forms.ToolStripMenuItem mnu_signin_lab1;
        private System.Windows.Forms.ToolStripMenuItem mnu_signin_lab2;
        private System.Windows.Forms.ToolStripMenuItem mnu_signin_lab3;
        private System.Windows.Forms.ToolStripMenuItem mnu_signin_circuration;
        private System.Windows.Forms.ToolStripMenuItem mnu_signin_librarian;
        private System.Windows.Forms.ToolStripMenuItem mnu_signin_libcenter;
        private System.Windows.Forms.ToolStripMenuItem mnu_signin_opac;
        private System.Windows.Forms.ToolStripTextBox mnu_signin_pcname_or_workgroup;
        private System.Windows.Forms.ToolStripMenuItem mnu_signin_all;
        private System.Windows.Forms.ToolStripMenuItem mnu_addstudent;
        private System.Windows.Forms.ToolStripMenuItem mnu_signout_lab1;
        private System.Windows.Forms.ToolStripMenuItem mnu_signout_lab2;
        private System.Windows.Forms.ToolStripMenuItem mnu_signout_lab3;
        private System.Windows.Forms.ToolStripMenuItem mnu_signout_circuration;
        private System.Windows.Forms.ToolStripMenuItem mnu_signout_librarian;
        private System.Windows.Forms.ToolStripMenuItem mnu_signout_libcenter;
        private System.Windows.Forms.ToolStripMenuItem mnu_signout_opac;
        private System.Windows.Forms.ToolStripMenuItem mnu_signout_all;
        private System.Windows.Forms.ToolStripTextBox mnu_signout_pcname_or_workgroup;
        private System.Windows.Forms.ToolStripMenuItem mnu_closeprogram_lab1;
        private System.Windows.Forms.ToolStripMenuItem mnu_closeprogram_lab2;
        private System.Windows.Forms.ToolStripMenuItem mnu_closeprogram_lab3;
        private System.Windows.Forms.ToolStripMenuItem mnu_closeprogram_circuration;
        private System.Windows.Forms.ToolStripMenuItem mnu_closeprogram_librarian;
        private System.Windows.Forms.ToolStripMenuItem mnu_closeprogram_libcenter;
        private System.Windows.Forms.ToolStripMenuItem mnu_closeprogram_opac;
        private System.Windows.Forms.ToolStripMenuItem mnu_closeprogram_all;
        private System.Windows.Forms.ToolStripTextBox mnu_closeprogram_pcname_or_workgroup;
        private System.Windows.Forms.ToolStripMenuItem mnu_shutdown_lab1;
        private System.Windows.Forms.ToolStripMenuItem mnu_shutdown_lab2;
        private System.Windows.Forms.ToolStripMenuItem mnu_shutdown_lab3;
        private System.Windows.Forms.ToolStripMenuItem mnu_shutdown_circuration;
        private System.Windows.Forms.ToolStripMenuItem mnu_shutdown_librarian;
        private System.Windows.Forms.ToolStripMenuItem mnu_shutdown_libcenter;
        private System.Windows.Forms.ToolStripMenuItem mnu_shutdown_opac;
        private System.Windows.Forms.ToolStripMenuItem mnu_shutdown_all;
        private System.Windows.Forms.ToolStripTextBox mnu_shutdown_pcname_or_workgroup;
        private System.Windows.Forms.ToolStripMenuItem mnu_restart_lab1;
        private System.Windows.Forms.ToolStripMenuItem mnu_restart_lab2;
        private System.Windows.Forms.ToolStripMenuItem mnu_restart_lab3;
        private System.Windows.Forms.ToolStripMenuItem mnu_restart_circuration;
        private System.Windows.Forms.ToolStripMenuItem mnu_restart_librarian;
        private System.Windows.Forms.ToolStripMenuItem mnu_restart_libcenter;
        private System.Windows.Forms.ToolStripMenuItem mnu_restart_opac;
        private System.Windows.Forms.ToolStripMenuItem mnu_restart_all;
        private System.Windows.Forms.ToolStripTextBox mnu_restart_pcname_or_workgroup;
        private System.Windows.Forms.ToolStripMenuItem mnu_signout_journal;
        private System.Windows.Forms.ToolStripMenuItem mnu_signin_journal;
        private System.Windows.Forms.ToolStripMenuItem mnu_closeprogram_journal;
        private System.Windows.Forms.ToolStripMenuItem mnu_shutdown_journal;
        private System.Windows.Forms.ToolStripMenuItem mnu_restart_journal;
        private System.Windows.Forms.ToolStripSeparator mnu_line4;
        private System.Windows.Forms.ToolStripSeparator mnu_line3;
        private System.Windows.Forms.ToolStripMenuItem mnu_report;
        private System.Windows.Forms.Timer timer7;
        private System.Windows.Forms.ToolStripMenuItem mnu_decode;
        private System.Windows.Forms.Timer t_timerout;
        private System.Windows.Forms.ToolStripMenuItem mnu_signin_movie_room;
        private System.Windows.Forms.ToolStripMenuItem mnu_signout_movie_room;
        private System.Windows.Forms.ToolStripMenuItem mnu_restart_movie_room;
        private System.Windows.Forms.ToolStripMenuItem mnu_shutdown_movie_room;
        private System.Windows.Forms.ToolStripMenuItem mnu_closeprogram_movie_room;
        private System.Windows.Forms.Label lblpcname;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtStdCode;
        private System.Windows.Forms.Label lblConnectstatus;
        private System.Windows.Forms.Button btnFemale;
        private System.Windows.Forms.Button btnNoStdTelbefen;
        private System.Windows.Forms.Button btnIsStdTelbefen;
        private System.Windows.Forms.Button btnback;
        private System.Windows.Forms.Button btnMale;
        private AxWMPLib.AxWindowsMediaPlayer wmp1;
    }
}
